// Stand-in for the game's Unity scene and the panel prefabs under Resources/Panels, which are engine
// files and not part of the source: the managers on their own objects, one prefab a state, and blank
// placeholders for every object and asset that their public fields point at.
using System;
using UnityEngine;
using GameState = GameNavigationController.GameState;

public static class Scene
{
    public static void Load()
    {
        Engine.Reset();
        Fill(new GameObject("GameNavigationController").AddComponent<GameNavigationController>());
        Fill(new GameObject("GameManager").AddComponent<GameManager>());
        Fill(new GameObject("InAppPurchases").AddComponent<InAppPurchases>());
        Fill(new GameObject("SoundManager").AddComponent<SoundManager>());
        var shine = new GameObject("EmitShineParticles");
        shine.AddComponent<ParticleSystem>();
        Fill(shine.AddComponent<EmitShineParticles>());

        Prefab(GameState.MainMenuPanel, typeof(MainMenuPanel));
        Prefab(GameState.SelectionScene, typeof(SelectionScreenPanel));
        Prefab(GameState.ShirtSelectionPanel, typeof(ShirtSelectionPanel));
        Prefab(GameState.ShirtPressingPanel, typeof(ShirtPressingPanel));
        Prefab(GameState.ShirtChalkMarkingPanel, typeof(ShirtChalkMarkingPanel));
        Prefab(GameState.ShirtCuttingPanel, typeof(ShirtCuttingPanel));
        Prefab(GameState.ShirtSewingPanel, typeof(ShirtSewingPanel));
        Prefab(GameState.TrouserSelectionPanel, typeof(PantSelectionPanel));
        Prefab(GameState.TrouserPressingPanel, typeof(PantPressingPanel));
        Prefab(GameState.TrouserChalkMarkingPanel, typeof(PantChalkMarkingPanel));
        Prefab(GameState.TrouserCuttingPanel, typeof(PantCuttingPanel));
        Prefab(GameState.TrouserSewingPanel, typeof(PantSewingPanel));
        Prefab(GameState.DressupScreenPanel, typeof(DressupScreenPanel));
        Prefab(GameState.RateUsPopUp, typeof(RateScript));
        Prefab(GameState.WatchVideoPopUp, typeof(WatchVideoPopUp));
        Prefab(GameState.DailyBonusPopUp, typeof(BasePanel));
        Prefab(GameState.Store, typeof(BasePanel));
        Prefab(GameState.PrivacyPolicyPanel, typeof(BasePanel));
    }

    /// <summary>
    /// A prefab is an asset: outside the scene, with no Start or Update of its own.
    /// </summary>
    private static void Prefab(GameState state, Type panelType)
    {
        var prefab = new GameObject(state.ToString());
        Engine.roots.Remove(prefab);
        Fill(prefab.AddComponent(panelType));
        Resources.assets["Panels/" + state] = prefab;
    }

    /// <summary>
    /// Fills the component's public fields in field order: an object or a component gets a
    /// placeholder named after the field, an array of them ten named "1" to "10", a texture or a
    /// clip a blank asset named after the field, and a Color[] ten distinct colours.
    /// </summary>
    private static void Fill(Component owner)
    {
        foreach (var field in owner.GetType().GetFields())
        {
            Type type = field.FieldType;

            if (IsSceneObject(type))
            {
                field.SetValue(owner, Placeholder(field.Name, type, owner.transform));
            }
            else if (type.IsArray && IsSceneObject(type.GetElementType()))
            {
                var array = Array.CreateInstance(type.GetElementType(), 10);

                for (int i = 0; i < 10; i++)
                {
                    array.SetValue(Placeholder((i + 1).ToString(), type.GetElementType(), owner.transform), i);
                }

                field.SetValue(owner, array);
            }
            else if (type == typeof(Texture) || type == typeof(AudioClip))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = field.Name;
                field.SetValue(owner, asset);
            }
            else if (type == typeof(Color[]))
            {
                var colors = new Color[10];

                for (int i = 0; i < 10; i++)
                {
                    colors[i] = new Color((i + 1) / 10f, 1f - i / 10f, 0.5f);
                }

                field.SetValue(owner, colors);
            }
        }
    }

    private static bool IsSceneObject(Type type)
    {
        return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
    }

    /// <summary>
    /// An inactive object holding ten active children named "1" to "10", each with two children
    /// of its own (the lock icons and ticks the code hides and shows); the object itself, or its
    /// component of that type.
    /// </summary>
    private static object Placeholder(string name, Type type, Transform parent)
    {
        var placeholder = Node(name, parent);
        placeholder.SetActive(false);

        for (int i = 1; i <= 10; i++)
        {
            var child = Node(i.ToString(), placeholder.transform);
            Node("1", child.transform);
            Node("2", child.transform);
        }

        return type == typeof(GameObject) ? placeholder : placeholder.GetComponent(type);
    }

    internal static GameObject Node(string name, Transform parent)
    {
        var node = new GameObject(name) { placeholder = true };
        node.transform.SetParent(parent);
        return node;
    }
}
