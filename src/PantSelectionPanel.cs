/*
 * Lets the player pick a trouser colour from a list tied to GameManager's PantSelectionDictionary
 * by key enumeration order and by GameObject name. A click on a locked entry hands the item, a
 * label and its texture to InAppPurchases and opens the watch-video popup. A click on an unlocked
 * entry stores the colour in selectedTrouserColor, moves the tick and tweens the cloth to that
 * colour. The next button appears only after an unlocked colour is picked.
 */
using UnityEngine;

public class PantSelectionPanel : BasePanel
{
    private BaseItem itemToUnlock;

    public GameObject[] colorsList;

    public Color[] clothColorsArray;

    public UITexture clothUnPressed;

    public UITexture clothPressed;

    public GameObject nextButton;

    public TweenColor clothColorTween;

    public GameObject[] selectedClothTick;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("PantSelectionScreen");

        InitializePantSelectionColors();
    }

    public void InitializePantSelectionColors()
    {
        // colorsList must follow the order in which the dictionary's keys enumerate and hold at
        // least as many entries. Only unlocked entries get their second child hidden, so calling
        // this again never re-shows anything.
        int index = 0;

        foreach (var key in GameManager.Instance.PantSelectionDictionary.Keys)
        {
            if (!GameManager.Instance.PantSelectionDictionary[key].isLocked)
            {
                colorsList[index].transform.GetChild(1).gameObject.SetActive(false);
            }

            index++;
        }
    }

    private void TurnOffTicks()
    {
        foreach (GameObject tick in selectedClothTick)
        {
            tick.SetActive(false);
        }
    }

    public void OnClothClicked(GameObject selectedIndex)
    {
        itemToUnlock = GameManager.Instance.PantSelectionDictionary[selectedIndex.name];

        if (itemToUnlock.isLocked)
        {
            InAppPurchases.Instance.itemToUnlock = itemToUnlock;
            InAppPurchases.Instance.itemToUnlockText = "Cloth Color";
            InAppPurchases.Instance.itemToUnlockTexture = selectedIndex.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
        else
        {
            // The clicked object's name is both the dictionary key and a 1-based index: a name of
            // "3" selects clothColorsArray[2] and selectedClothTick[2].
            int index = int.Parse(selectedIndex.name);
            GameManager.Instance.selectedTrouserColor = clothColorsArray[index - 1];

            TurnOffTicks();
            selectedClothTick[index - 1].SetActive(true);

            // The tween starts from clothPressed's current colour and is reset first, so a second
            // pick replays from the colour now shown.
            clothColorTween.from = clothPressed.color;
            clothColorTween.to = clothColorsArray[index - 1];

            clothColorTween.ResetToBeginning();
            clothColorTween.PlayForward();
            nextButton.gameObject.SetActive(true);
        }
    }

    public void OnNextButtonPressed()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.TrouserPressingPanel);
    }

    public void UpdateUIChanges()
    {
        InitializePantSelectionColors();
    }

    public void EnableWrapContent(UIWrapContent grid)
    {
        grid.enabled = true;
    }
}
