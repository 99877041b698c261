/*
 * Base behaviour for panels; the close handler pops whichever panel is on top of the navigation
 * stack, which need not be this one.
 */
using UnityEngine;

public class BasePanel : MonoBehaviour
{
    public void OnCloseButtonClicked()
    {
        GameNavigationController.Instance.PopMenu();
    }
}
