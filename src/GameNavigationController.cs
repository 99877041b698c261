/*
 * Keeps the open screens as a stack in two parallel lists, the states and their panel instances,
 * whose last entries are the top screen. PushPanel instantiates the prefab at Panels/ plus the
 * state's name as a child of this object. PopMenu destroys the top panel and drops the last entry
 * of both lists. Start pushes the main menu first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stack of open panels: each is an instance of its prefab under Resources/Panels, a child of
/// this object, over the panels beneath.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{
    public enum GameState
    {
        MainMenuPanel,
        SelectionScene,
        ShirtSelectionPanel,
        ShirtPressingPanel,
        ShirtChalkMarkingPanel,
        ShirtCuttingPanel,
        ShirtSewingPanel,
        TrouserSelectionPanel,
        TrouserPressingPanel,
        TrouserChalkMarkingPanel,
        TrouserCuttingPanel,
        TrouserSewingPanel,
        DressupScreenPanel,
        WatchVideoPopUp,
        RateUsPopUp,
        DailyBonusPopUp,
        Store,
        PrivacyPolicyPanel
    }

    private readonly List<GameState> states = new List<GameState>();

    private readonly List<GameObject> panels = new List<GameObject>();

    public GameState currentState
    {
        // Throws ArgumentOutOfRangeException once the stack is empty, which is also how
        // PopMenuToState ends when the state is never on the stack.
        get { return states[states.Count - 1]; }
    }

    public GameObject currentPanel
    {
        get { return panels[panels.Count - 1]; }
    }

    private void Start()
    {
        PushPanel(GameState.MainMenuPanel);
    }

    public void PushPanel(GameState state)
    {
        panels.Add(Instantiate(Resources.Load<GameObject>("Panels/" + state), transform));
        states.Add(state);
    }

    public void PopMenu()
    {
        Destroy(currentPanel);
        // The entries are removed at once even though Destroy takes effect later, so currentPanel
        // already names the panel beneath.
        panels.RemoveAt(panels.Count - 1);
        states.RemoveAt(states.Count - 1);
    }

    public void PopMenuToState(GameState state)
    {
        while (currentState != state)
        {
            PopMenu();
        }
    }
}
