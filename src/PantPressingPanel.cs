/*
 * Shows the pressed cloth in the trouser colour picked on the selection panel and pushes the
 * trouser chalk-marking panel on Next; the unpressed cloth keeps its own colour.
 */
using UnityEngine;

public class PantPressingPanel : BasePanel
{
    public UITexture clothUnPressed;

    public UITexture clothPressed;

    public GameObject sprayBottle;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("PantPressingScreen");

        clothPressed.color = GameManager.Instance.selectedTrouserColor;
    }

    public void OnNextButtonClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.TrouserChalkMarkingPanel);
    }
}
