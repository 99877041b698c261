/*
 * Tints every shirt image with the shirt colour chosen earlier, then waits for the chalk progress
 * bar to fill before revealing the next button, which pushes the shirt cutting panel.
 */
using UnityEngine;

public class ShirtChalkMarkingPanel : BasePanel
{
    public GameObject nextButton;

    public GameObject chalk;

    public UITexture[] shirts;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("ShirtChalkMarkingScreen");

        foreach (var img in shirts)
        {
            img.color = GameManager.Instance.selectedShirtColor;
        }
    }

    public void ChalkMarkingProgress()
    {
        // This reads UIProgressBar.current, so it must be a progress bar's change handler; at
        // exactly 1 the chalk loses its collider and moves to (1500, 1500, 0) over one second.
        if (UIProgressBar.current.value == 1)
        {
            EmitShineParticles.Instance.EmitTheParticles();
            nextButton.SetActive(true);
            chalk.GetComponent<Collider>().enabled = false;
            TweenPosition.Begin(chalk, 1.0f, new Vector3(1500, 1500, 0));
        }
    }

    public void OnNextButtonClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.ShirtCuttingPanel);
    }
}
