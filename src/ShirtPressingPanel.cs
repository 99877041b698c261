/*
 * Shows the pressed cloth in the shirt colour chosen on the selection panel; Next pushes the shirt
 * chalk-marking panel, and the unpressed cloth keeps its own colour.
 */
using UnityEngine;

public class ShirtPressingPanel : BasePanel
{
    public UITexture clothUnPressed;

    public UITexture clothPressed;

    public GameObject sprayBottle;

    private void Start()
    {
        GoogleAnalytics.LogScreenView("ShirtPressingScreen");

        clothPressed.color = GameManager.Instance.selectedShirtColor;
    }

    
    private void Update()
    {
    }

    public void OnNextButtonClicked()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.ShirtChalkMarkingPanel);
    }
}
