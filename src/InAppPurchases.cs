using UnityEngine;

/// <summary>
/// Holds the locked item the player has tapped, for the watch-video popup.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
    public BaseItem itemToUnlock;

    public string itemToUnlockText;

    public Texture itemToUnlockTexture;
}
