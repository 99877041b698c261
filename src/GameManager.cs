using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's choices, and the items of each kind with their lock state, in the order of the
/// panels' lists.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    public int selectedCharacetrIndex;

    public Color selectedShirtColor = Color.white;

    public Color selectedTrouserColor = Color.white;

    // Character1 is Amber.
    public Dictionary<string, BaseItem> charactersDictionary = Items("Character", 0, 3, 1);

    public Dictionary<string, BaseItem> ShirtSelectionDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> PantSelectionDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> ShirtSewingDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> PantSewingDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> shirtsDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> boyPantsDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> girlPantsDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> shoesDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> hatsDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> dressesDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> boyOutfitsDictionary = Items("", 1, 6, 5, 6);

    public Dictionary<string, BaseItem> girlOutfitsDictionary = Items("", 1, 6, 5, 6);

    /// <summary>
    /// Keys prefix + first to prefix + last, in order; the numbers in locked start locked.
    /// </summary>
    private static Dictionary<string, BaseItem> Items(string prefix, int first, int last, params int[] locked)
    {
        var items = new Dictionary<string, BaseItem>();

        for (int i = first; i <= last; i++)
        {
            items[prefix + i] = new BaseItem { isLocked = Array.IndexOf(locked, i) >= 0 };
        }

        return items;
    }
}
