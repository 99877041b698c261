/*
 * Runs the main menu. It logs a screen view and starts a repeating timer. Each button callback
 * pushes a state onto the shared GameNavigationController. The Play and Store handlers cancel
 * every pending Invoke on this panel before navigating; the other buttons push without cancelling.
 * The sound toggle flips the global AudioListener volume between 0 and 1 and shows whichever of
 * musicOn or musicOff matches the new state.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel
{
    public GameObject playButton;

    public GameObject musicOn;

    public GameObject musicOff;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("MainMenuScreen");
        // The repeat interval is drawn only once, here, so it stays fixed for the panel's
        // lifetime; the first call comes after 2 seconds.
        InvokeRepeating("EyeBlinkOn", 2.0f, NGUITools.RandomRange(1, 3));
    }

    private void Update()
    {
    }

    private void EyeBlinkOn()
    {
        Invoke("EyeBlinkOff", 0.3f);
    }

    private void EyeBlinkOff()
    {
    }

    public void OnPlayButtonClicked()
    {
        CancelInvoke();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
    }

    public void OnMoreFunButtonClicked()
    {
        // If Chartboost reports no more-apps content for the default location, the click does
        // nothing.
        if (ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default))
        {
            ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
        }
    }

    public void DailyBonusButtonClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DailyBonusPopUp);
    }

    public void OnStoreButtonClicked()
    {
        CancelInvoke();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
    }

    public void OnFeedbackButtonClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUsPopUp);
    }

    public void OnPrivacyPolicyClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.PrivacyPolicyPanel);
    }

    public void SoundOnBtnCallBack()
    {
        // Any non-zero volume counts as on, so a volume of 0.5 is muted by the next tap rather
        // than raised to 1.
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
        else
        {
            AudioListener.volume = 0;
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }
    }
}
