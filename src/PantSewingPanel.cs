/*
 * Runs the trouser sewing step. It tints the pant with the chosen trouser colour, lets the player
 * pick an unlocked thread colour, then runs the sewing machine for a fixed time. Thread entries
 * map to PantSewingDictionary by key enumeration order and by 1-based object name. Picking a
 * thread arms the machine button. Pressing it hides the thread grid and starts the animation,
 * sound, needle and fill tween; 18 seconds later OnMachineAnimationFinished stops them and shows
 * the next button, which leads to the dress-up panel.
 */
using UnityEngine;

public class PantSewingPanel : BasePanel
{
    private BaseItem itemToUnlock;

    public GameObject[] colorsList;

    public Color[] clothColorsArray;

    public UITexture threadTexture;

    public Animation machineAnimation;

    public GameObject machineButton;

    public GameObject nextButton;

    public UITexture pantTexture;

    public GameObject threadsGrid;

    public TweenAlpha needleTween;

    public GameObject[] selectedThreadTick;

    public GameObject gesture;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("PantSewingScreen");


        pantTexture.color = GameManager.Instance.selectedTrouserColor;
        InitializePantSewingColors();
    }

    public void InitializePantSewingColors()
    {
        int index = 0;

        // colorsList must match the dictionary's key order. Only the second child of unlocked
        // entries is hidden, so repeated calls never re-lock an entry.
        foreach (var key in GameManager.Instance.PantSewingDictionary.Keys)
        {
            if (!GameManager.Instance.PantSewingDictionary[key].isLocked)
            {
                colorsList[index].transform.GetChild(1).gameObject.SetActive(false);
            }

            index++;
        }
    }

    private void TurnOffTicks()
    {
        foreach (GameObject tick in selectedThreadTick)
        {
            tick.SetActive(false);
        }
    }

    public void OnThreadClicked(GameObject threadIndex)
    {
        itemToUnlock = GameManager.Instance.PantSewingDictionary[threadIndex.name];

        if (itemToUnlock.isLocked)
        {
            InAppPurchases.Instance.itemToUnlock = itemToUnlock;
            InAppPurchases.Instance.itemToUnlockText = "Thread Color";
            InAppPurchases.Instance.itemToUnlockTexture = threadIndex.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
        else
        {
            // A thread named "2" uses clothColorsArray[1] and selectedThreadTick[1]. The machine
            // button becomes clickable only once its collider and TweenScale are enabled here.
            int index = int.Parse(threadIndex.name);
            threadTexture.color = clothColorsArray[index - 1];
            TurnOffTicks();
            selectedThreadTick[index - 1].SetActive(true);
            machineButton.GetComponent<Collider>().enabled = true;
            machineButton.GetComponent<TweenScale>().enabled = true;


            gesture.SetActive(true);
        }
    }

    public void OnMachineButtonClicked()
    {
        // Hiding the grid and disabling the collider stop the thread from being changed, and the
        // machine from being restarted, while it sews.
        threadsGrid.SetActive(false);
        machineButton.GetComponent<Collider>().enabled = false;
        machineButton.GetComponent<TweenScale>().enabled = false;
        machineButton.GetComponent<Spin>().enabled = true;
        needleTween.enabled = true;
        machineAnimation.Play();
        gesture.SetActive(false);
        SoundManager.Instance.PlayMachineSound();
        Invoke("StartSewingTween", 0f);

        // The fill tween reaches 1 after 17 seconds, about one second before this callback ends
        // the sewing.
        Invoke("OnMachineAnimationFinished", 18f);
    }

    private void StartSewingTween()
    {
        TweenFill.Begin(threadTexture.gameObject, 17f, 1f);
    }

    public void OnMachineAnimationFinished()
    {
        // The machine button's collider stays off, so the sewing cannot be run a second time on
        // this panel.
        SoundManager.Instance.StopInGameLoop();
        EmitShineParticles.Instance.EmitTheParticles();
        needleTween.enabled = false;
        machineButton.GetComponent<Spin>().enabled = false;
        nextButton.SetActive(true);
    }

    public void OnNextButtonClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DressupScreenPanel);
    }

    public void UpdateUIChanges()
    {
        InitializePantSewingColors();
    }

    public void EnableWrapContent(UIWrapContent grid)
    {
        grid.enabled = true;
    }
}
