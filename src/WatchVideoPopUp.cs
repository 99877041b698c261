using UnityEngine;

/// <summary>
/// The popup of a locked item: shows the item, and unlocks it once a rewarded video has been
/// watched.
/// </summary>
public class WatchVideoPopUp : BasePanel
{
    public UITexture itemTexture;

    public UILabel itemLabel;

    private void Start()
    {
        itemTexture.mainTexture = InAppPurchases.Instance.itemToUnlockTexture;
        itemLabel.text = InAppPurchases.Instance.itemToUnlockText;
    }

    public void OnWatchVideoButtonClicked()
    {
        AdvertisementManager.Instance.ShowRewardedVideo(InAppPurchases.Instance.UnlockItem);
    }
}
