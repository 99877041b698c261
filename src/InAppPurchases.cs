using UnityEngine;

/// <summary>
/// Holds the locked item the player has tapped, for the watch-video popup, which unlocks it.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
    public BaseItem itemToUnlock;

    public string itemToUnlockText;

    public Texture itemToUnlockTexture;

    /// <summary>
    /// Unlocks the item, closes the popup, and has every panel still open re-apply its locks.
    /// </summary>
    public void UnlockItem()
    {
        itemToUnlock.isLocked = false;
        GameNavigationController.Instance.PopMenu();
        GameNavigationController.Instance.gameObject.BroadcastMessage("UpdateUIChanges", SendMessageOptions.DontRequireReceiver);
    }
}
