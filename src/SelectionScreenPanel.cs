/*
 * Shows the character selection screen. On start it requests a banner and an interstitial ad,
 * reveals the unlocked characters and starts four staggered blink loops. Characters map to
 * charactersDictionary by key enumeration order and by the key "Character" plus the clicked
 * object's name. An unlocked pick stores the parsed number in GameManager and pushes the shirt
 * selection panel; a locked pick fills InAppPurchases and opens the watch-video popup.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel
{
    private BaseItem itemToUnlock;

    public GameObject[] characters;

    public GameObject[] blink;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("CharacterSelectionScreen");

        AdvertisementManager.Instance.ShowBannerAd();
        ShowAd();
        InitializeCharacters();

        // The start delays range from 0.3 to 1.2 seconds, so the four characters don't blink in
        // unison.
        Invoke("StartJakeBlinking", 1f);
        Invoke("StartAmberBlinking", 0.3f);
        Invoke("StartDrakeBlinking", 0.7f);
        Invoke("StartKellyBlinking", 1.2f);
    }

    private void ShowAd()
    {
        AdvertisementManager.Instance.ShowAd(eAdsLoop.MAINMENU);
    }

    public void InitializeCharacters()
    {
        // Only unlocked characters are activated and have their first child hidden; locked ones
        // keep whatever state the scene gives them.
        int index = 0;

        foreach (var key in GameManager.Instance.charactersDictionary.Keys)
        {
            if (!GameManager.Instance.charactersDictionary[key].isLocked)
            {
                characters[index].SetActive(true);
                characters[index].transform.GetChild(0).gameObject.SetActive(false);
            }

            index++;
        }
    }

    public void OnCharacterClicked(GameObject characterClicked)
    {
        // A click on object "2" looks up "Character2" and, if unlocked, stores 2 as the selected
        // index.
        itemToUnlock = GameManager.Instance.charactersDictionary["Character" + characterClicked.name];

        if (!GameManager.Instance.charactersDictionary["Character" + characterClicked.name].isLocked)
        {
            GameManager.Instance.selectedCharacetrIndex = int.Parse(characterClicked.name);
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.ShirtSelectionPanel);
        }
        else
        {
            InAppPurchases.Instance.itemToUnlock = itemToUnlock;
            InAppPurchases.Instance.itemToUnlockText = "Amber";
            InAppPurchases.Instance.itemToUnlockTexture = Resources.Load<Texture>("Characters/1");
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    public void UpdateUIChanges()
    {
        InitializeCharacters();
    }

    /// <summary>
    /// Each loop shows blink[i] for 0.2 seconds and then waits 3 seconds, so each character blinks
    /// every 3.2 seconds.
    /// </summary>
    private void StartJakeBlinking()
    {
        blink[0].SetActive(true);
        Invoke("OpenJakeEyes", .2f);
    }

    private void OpenJakeEyes()
    {
        blink[0].SetActive(false);
        Invoke("StartJakeBlinking", 3f);
    }

    private void StartAmberBlinking()
    {
        blink[1].SetActive(true);
        Invoke("OpenAmberEyes", .2f);
    }

    private void OpenAmberEyes()
    {
        blink[1].SetActive(false);
        Invoke("StartAmberBlinking", 3f);
    }

    private void StartDrakeBlinking()
    {
        blink[2].SetActive(true);
        Invoke("OpenDrakeEyes", .2f);
    }

    private void OpenDrakeEyes()
    {
        blink[2].SetActive(false);
        Invoke("StartDrakeBlinking", 3f);
    }

    private void StartKellyBlinking()
    {
        blink[3].SetActive(true);
        Invoke("OpenKellyEyes", .2f);
    }

    private void OpenKellyEyes()
    {
        blink[3].SetActive(false);
        Invoke("StartKellyBlinking", 3f);
    }
}
