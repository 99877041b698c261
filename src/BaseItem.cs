/// <summary>
/// An item the player can choose: a character, a colour, a thread or a piece of clothing.
/// </summary>
public class BaseItem
{
    public bool isLocked;
}
