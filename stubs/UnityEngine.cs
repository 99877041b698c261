// Stand-in for the Unity engine (UnityEngine), which can't be had here: the members the game calls,
// each doing its work in the plainest way, and Engine, the loop that runs the frames. What a player
// would see or hear outside the panels prints one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = (object)a == null || a.destroyed;
            bool bIsNull = (object)b == null || b.destroyed;
            return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A deep copy of a GameObject with its children and components, in which every field or
        /// array element that points into the copied tree points at the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = Copy(original, parent, map);

            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (Type type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    // Every declared field from the concrete type down to Component is copied,
                    // including private non-serialized ones; Unity's Instantiate copies only
                    // serialized fields and leaves the rest at their defaults.
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), map));
                    }
                }
            }

            return copy;
        }

        private static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { activeSelf = original.activeSelf, placeholder = original.placeholder };
            copy.transform.SetParent(parent);
            copy.transform.position = original.transform.position;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;

            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                map[component] = copy.AddComponent(component.GetType());
            }

            foreach (Transform child in original.transform)
            {
                Copy(child.gameObject, copy.transform, map);
            }

            return copy;
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out var copy))
            {
                return copy;
            }

            if (value is Array array)
            {
                var copies = (Array)array.Clone();

                for (int i = 0; i < array.Length; i++)
                {
                    copies.SetValue(Remap(array.GetValue(i), map), i);
                }

                return copies;
            }

            return value;
        }

        /// <summary>
        /// Takes the object and its children out of the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.destroys.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            // Components on inactive objects are found too, unlike Unity's FindObjectOfType, which
            // skips inactive objects.
            return Engine.SceneObjects().SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Stands for an object whose art and components are not in the source: GetComponent adds
        /// what it lacks.
        /// </summary>
        internal bool placeholder;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable or OnDisable is called, as Unity would call them.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // No Awake or OnEnable runs here; Unity calls them when the component is added to an
            // active object, while this stub only ever sends Start and Update.
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            var found = components.FirstOrDefault(type.IsInstanceOfType);
            return found == null && placeholder ? AddComponent(type) : found;
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            // The options are ignored: with RequireReceiver, Unity logs an error when no behaviour
            // has the method, while here a missing receiver goes unnoticed.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(behaviour, methodName);
            }

            foreach (Transform child in transform)
            {
                child.gameObject.BroadcastMessage(methodName, options);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(invocation => invocation.target == this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Each transform keeps its own position with no parent offset, so moving a parent leaves
        /// its children where they were, unlike Unity.
        /// </summary>
        public Vector3 position;

        public Vector3 localScale = Vector3.one;

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            if (parent == null)
            {
                Engine.roots.Remove(gameObject);
            }
            else
            {
                parent.children.Remove(this);
            }

            parent = newParent;

            if (parent == null)
            {
                Engine.roots.Add(gameObject);
            }
            else
            {
                parent.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        public static Vector3 operator *(Vector3 v, float f)
        {
            return new Vector3(v.x * f, v.y * f, v.z * f);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            // t is used unclamped, unlike Unity's Vector3.Lerp, which clamps it to the range 0 to
            // 1.
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f); }
        }

        public static Color Lerp(Color a, Color b, float t)
        {
            // t is used unclamped here, while Unity's Color.Lerp clamps it to 0 to 1.
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// The asset put there by the scene under that path, else a blank placeholder named by the
        /// path: the game's art is not part of the source.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            // A path with no asset gives a new blank object here, where Unity's Resources.Load
            // returns null.
            return assets.TryGetValue(path, out var asset) && asset is T found ? found : new T { name = path };
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open url: " + url);
        }
    }

    public static class WWW
    {
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        /// <summary>
        /// A power of two, so that game time adds up exactly.
        /// </summary>
        public static float deltaTime
        {
            // Fixed, unlike Unity, which measures each frame's real length; for example, 32 frames
            // advance Time.time by exactly 1.
            get { return 1f / 32f; }
        }
    }

    public class Animation : Behaviour
    {
        public void Play()
        {
            Console.WriteLine("animation: " + name);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool loop;

        public void Play()
        {
            // With AudioListener.volume at zero this prints nothing, while Unity still plays the
            // source, silently.
            if (AudioListener.volume > 0)
            {
                Console.WriteLine("play sound: " + clip.name + (loop ? " (looping)" : ""));
            }
        }

        public void Stop()
        {
            Console.WriteLine("stop sound: " + clip.name);
        }
    }

    public class ParticleSystem : Component
    {
        public void Play()
        {
            Console.WriteLine("particles: " + name);
        }
    }

    /// <summary>
    /// The engine's loop, the stand-in's own: runs the frames of the scene and resets it.
    /// </summary>
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string methodName;
            public float due;
            public float repeatRate;
        }

        internal static readonly List<GameObject> roots = new List<GameObject>();

        internal static readonly List<Invocation> invokes = new List<Invocation>();

        internal static readonly List<Object> destroys = new List<Object>();

        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Empties the scene: every object in it is destroyed, and time starts again.
        /// </summary>
        public static void Reset()
        {
            foreach (var root in roots.ToList())
            {
                MarkDestroyed(root);
            }

            roots.Clear();
            invokes.Clear();
            destroys.Clear();
            Resources.assets.Clear();
            Time.time = 0f;
            AudioListener.volume = 1f;
        }

        /// <summary>
        /// One frame: pending Starts, time, due Invokes, Update of active enabled behaviours, and
        /// the destroys asked for.
        /// </summary>
        public static void Frame()
        {
            // A behaviour made by a Start starts in the same frame.
            for (var pending = ActiveBehaviours(); pending.Any(b => !b.started); pending = ActiveBehaviours())
            {
                foreach (var behaviour in pending.Where(b => !b.started))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }

            Time.time += Time.deltaTime;

            foreach (var invocation in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (invokes.Remove(invocation))
                {
                    if (invocation.repeatRate > 0f)
                    {
                        invocation.due += invocation.repeatRate;
                        invokes.Add(invocation);
                    }

                    Call(invocation.target, invocation.methodName);
                }
            }

            foreach (var behaviour in ActiveBehaviours().Where(b => b.started))
            {
                Call(behaviour, "Update");
            }

            foreach (var obj in destroys.ToList())
            {
                // Only GameObjects are removed: a Component passed to Destroy stays in place,
                // while Unity would remove that component.
                if (obj is GameObject go)
                {
                    go.transform.SetParent(null);
                    roots.Remove(go);
                    MarkDestroyed(go);
                }
            }

            destroys.Clear();
        }

        /// <summary>
        /// Runs frames for that much game time.
        /// </summary>
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;

            while (Time.time < end)
            {
                Frame();
            }
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            var found = new List<GameObject>();
            var queue = new Queue<GameObject>(roots);

            while (queue.Count > 0)
            {
                var go = queue.Dequeue();
                found.Add(go);

                foreach (Transform child in go.transform)
                {
                    queue.Enqueue(child.gameObject);
                }
            }

            return found;
        }

        private static List<MonoBehaviour> ActiveBehaviours()
        {
            return SceneObjects().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled).ToList();
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            invokes.RemoveAll(invocation => ReferenceEquals(invocation.target.gameObject, go));

            foreach (var component in go.components)
            {
                component.destroyed = true;
            }

            foreach (Transform child in go.transform)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        /// <summary>
        /// Calls a method of the behaviour by name, private ones too, as the engine does; an
        /// exception from it is printed and the frame goes on.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string methodName)
        {
            var key = (behaviour.GetType(), methodName);

            if (!methods.TryGetValue(key, out var method))
            {
                for (Type type = behaviour.GetType(); method == null && type != null; type = type.BaseType)
                {
                    method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                }

                methods[key] = method;
            }

            try
            {
                // A Start written as a coroutine returns an IEnumerator that is dropped here, so
                // none of its body runs; Unity would run such a Start as a coroutine.
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error: " + e.InnerException.Message);
            }
        }
    }
}
