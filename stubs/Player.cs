// Stand-in for the engine's player, which runs the game from the command line: it loads the scene
// stand-in, runs the frames, and turns each line of standard input into a tap on the panel on top.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
    public static void Main()
    {
        Scene.Load();
        Engine.Frame();
        var navigation = GameNavigationController.Instance;
        var state = navigation.currentState;
        Console.WriteLine("screen: " + state);
        string line;

        // Between commands no frames run and game time stands still, whereas Unity's player runs
        // frames continuously; only a tap on an existing method (one frame) or wait (frames for
        // that many seconds) advances the scene.
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);

            if (words.Length == 0)
            {
                continue;
            }

            try
            {
                Run(words, navigation.currentPanel.GetComponent<BasePanel>());
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }

            if (navigation.currentState != state)
            {
                state = navigation.currentState;
                Console.WriteLine("screen: " + state);
            }
        }
    }

    private static void Run(string[] words, BasePanel panel)
    {
        string argument = words.Length > 1 ? words[1] : "";

        switch (words[0])
        {
            case "wait":
                Engine.Run(float.Parse(argument));
                break;
            case "bar":
                UIProgressBar.current = new UIProgressBar { value = float.Parse(argument) };
                break;
            case "show":
                var target = argument == "" ? panel : UnityEngine.Object.FindObjectOfType(typeof(Player).Assembly.GetType(argument, true));
                Show(target ?? throw new ArgumentException("no " + argument + " in the scene"));
                break;
            default:
                Tap(panel, words[0], argument);
                break;
        }
    }

    /// <summary>
    /// Calls the panel's public method, as NGUI's button event does; a GameObject parameter gets
    /// the nearest object of that name under the panel, a component parameter that object's
    /// component. Then one frame runs.
    /// </summary>
    private static void Tap(BasePanel panel, string methodName, string objectName)
    {
        var method = panel.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);

        if (method == null)
        {
            Console.WriteLine("error: " + panel.GetType().Name + " has no method " + methodName);
            return;
        }

        var arguments = method.GetParameters().Select(parameter =>
        {
            var target = Find(panel.transform, objectName) ?? Scene.Node(objectName, panel.transform);
            return parameter.ParameterType == typeof(GameObject) ? target : (object)target.GetComponent(parameter.ParameterType);
        });
        method.Invoke(panel, arguments.ToArray());
        Engine.Frame();
    }

    private static GameObject Find(Transform root, string name)
    {
        var queue = new Queue<Transform>();
        queue.Enqueue(root);

        while (queue.Count > 0)
        {
            foreach (Transform child in queue.Dequeue())
            {
                if (child.name == name)
                {
                    return child.gameObject;
                }

                queue.Enqueue(child);
            }
        }

        return null;
    }

    private static void Show(UnityEngine.Object target)
    {
        foreach (var field in target.GetType().GetFields().Where(f => f.DeclaringType != typeof(Behaviour)))
        {
            var value = field.GetValue(target);

            if (value is Array array)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    Console.WriteLine(field.Name + "[" + i + "]: " + Describe(array.GetValue(i)));
                }
            }
            else
            {
                Console.WriteLine(field.Name + ": " + Describe(value));
            }
        }
    }

    private static string Describe(object value)
    {
        switch (value)
        {
            case GameObject go:
                return go.activeSelf ? "active" : "inactive";
            case UITexture texture:
                return Describe(texture.gameObject) + ", texture " + (texture.mainTexture == null ? "none" : texture.mainTexture.name)
                    + ", colour " + texture.color + ", fill " + texture.fillAmount;
            case UILabel label:
                return Describe(label.gameObject) + ", text " + label.text;
            case UISprite sprite:
                return Describe(sprite.gameObject) + ", sprite " + sprite.spriteName;
            case Behaviour behaviour:
                return Describe(behaviour.gameObject) + (behaviour.enabled ? ", enabled" : ", disabled");
            case Component component:
                return Describe(component.gameObject);
            case UnityEngine.Object asset:
                return asset.name;
            case BaseItem item:
                return item.isLocked ? "locked" : "open";
            case IDictionary<string, BaseItem> items:
                return string.Join(", ", items.Select(item => item.Key + " " + Describe(item.Value)));
            case null:
                return "none";
            default:
                return value.ToString();
        }
    }
}
