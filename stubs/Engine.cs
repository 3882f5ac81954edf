// Stands in for the Unity engine's player loop: scene loading, the fixed step and its messages,
// simple 2D triggers, Instantiate and Destroy. It draws nothing. The host calls Play, Step and Reset.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>One fixed step in seconds; Time.deltaTime is this in FixedUpdate and Update alike.</summary>
        public const float StepTime = 0.02f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), (MethodInfo, bool)> methods = new Dictionary<(Type, string), (MethodInfo, bool)>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        static long lastId;
        static bool stepping;

        public static bool Playing { get; private set; }

        /// <summary>Every object of the scene, prefabs kept under inactive parents included.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static long NextId() => ++lastId;

        internal static void Register(GameObject go) => objects.Add(go);

        /// <summary>Empties the scene, for a new one to be built.</summary>
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            contacts.Clear();
            Playing = false;
        }

        /// <summary>
        /// Loads the scene that was built: Awake for what is active, now that all fields are set, then the
        /// first step, as Unity runs a first frame before the player sees anything.
        /// </summary>
        public static void Play()
        {
            Playing = true;
            foreach (GameObject go in objects.ToArray())
                WakeComponents(go);
            Step();
        }

        /// <summary>Runs the fixed steps of that many seconds.</summary>
        public static void Run(float seconds)
        {
            int steps = (int)Math.Round(seconds / StepTime);
            for (int i = 0; i < steps; i++)
                Step();
        }

        public static void Step()
        {
            stepping = true;

            // Update runs once for each fixed step here, so the two always come in equal numbers,
            // whereas Unity runs Update once a rendered frame and FixedUpdate as often as the
            // elapsed time needs.
            Broadcast("FixedUpdate");
            Physics();
            Triggers();
            Broadcast("Update");

            foreach (GameObject go in objects.ToArray())
            {
                Animator animator = go.GetComponent<Animator>();
                if (animator != null && animator.enabled && go.activeInHierarchy)
                    animator.Tick(StepTime);
            }

            stepping = false;
            foreach (Object obj in doomed.ToArray())
                Remove(obj);
            doomed.Clear();

            // PlayerPrefs are saved at the end of every step, whereas Unity writes them to disk on
            // quit or on an explicit Save.
            PlayerPrefs.Save();
        }

        internal static void Wake(GameObject go)
        {
            if (!Playing || !go.activeInHierarchy)
                return;
            WakeComponents(go);
            foreach (Transform child in go.transform.children.ToArray())
                Wake(child.gameObject);
        }

        static void WakeComponents(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.awoken)
                {
                    mb.awoken = true;
                    // Only Awake is sent. OnEnable, which Unity sends right after Awake and on
                    // each later activation, never comes from this engine.
                    Send(mb, "Awake", null);
                }
            }
        }

        static bool Live(Behaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

        /// <summary>
        /// Start for every live behaviour not yet started, with no time passing: in Unity a press comes in a
        /// later frame than the one that showed its panel, and Start has run by then.
        /// </summary>
        public static void StartPending()
        {
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && Live(mb) && !mb.started)
                        Begin(mb);
                }
            }
        }

        static void Begin(MonoBehaviour mb)
        {
            mb.started = true;
            Send(mb, "Start", null);
        }

        /// <summary>Sends the message to every live behaviour, with Start first for one not yet started.</summary>
        static void Broadcast(string message)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && Live(mb))
                    {
                        if (!mb.started)
                            Begin(mb);
                        if (Live(mb))
                            Send(mb, message, null);
                    }
                }
            }
        }

        static void Physics()
        {
            foreach (GameObject go in objects)
            {
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                if (body == null || !go.activeInHierarchy)
                    continue;
                // Bodies only drift by their velocity, with no gravity, drag, mass or collision
                // response. Unity's Rigidbody2D falls under gravity by default.
                go.transform.position += (Vector3)(body.velocity * StepTime);
                Vector3 euler = go.transform.localRotation.eulerAngles;
                go.transform.localRotation = Quaternion.Euler(new Vector3(euler.x, euler.y, euler.z + body.angularVelocity * StepTime));
            }
        }

        /// <summary>Enter once for a pair that starts to overlap, Stay after, Exit when it parts.</summary>
        static void Triggers()
        {
            List<CircleCollider2D> circles = new List<CircleCollider2D>();
            foreach (GameObject go in objects)
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components)
                {
                    if (c is CircleCollider2D circle && circle.enabled)
                        circles.Add(circle);
                }
            }

            // Any two enabled circles on different objects count, and only x and y are compared.
            // No Rigidbody2D or isTrigger is needed here, whereas Unity sends trigger messages
            // only when a trigger collider is involved and at least one side has a Rigidbody2D.
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < circles.Count; i++)
            {
                for (int j = i + 1; j < circles.Count; j++)
                {
                    CircleCollider2D a = circles[i], b = circles[j];
                    if (a.gameObject == b.gameObject)
                        continue;
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = a.WorldRadius + b.WorldRadius;
                    if (d.x * d.x + d.y * d.y < reach * reach)
                        now.Add(a.id < b.id ? (a, b) : (b, a));
                }
            }

            foreach ((Collider2D a, Collider2D b) in contacts)
            {
                if (!now.Contains((a, b)))
                    Pair(a, b, "OnTriggerExit2D");
            }
            foreach ((Collider2D a, Collider2D b) in now)
                Pair(a, b, contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            contacts = now;
        }

        static void Pair(Collider2D a, Collider2D b, string message)
        {
            Dispatch(a.gameObject, message, b);
            Dispatch(b.gameObject, message, a);
        }

        internal static void Dispatch(GameObject go, string message, object argument)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && Live(mb))
                    Send(mb, message, argument);
            }
        }

        /// <summary>Calls the method, private ones too. As in Unity, an exception is logged and play goes on.</summary>
        static void Send(MonoBehaviour target, string message, object argument)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, message), out (MethodInfo, bool) found))
            {
                MethodInfo method = null;
                for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == message && m.GetParameters().Length <= 1)
                        {
                            method = m;
                            break;
                        }
                    }
                }
                found = (method, method != null && method.GetParameters().Length == 1);
                methods[(type, message)] = found;
            }
            (MethodInfo handler, bool takesArgument) = found;
            if (handler == null)
                return;

            try
            {
                handler.Invoke(target, takesArgument ? new[] { argument } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(source, map);

            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            }

            root.name = source.name + "(Clone)";
            Vector3 shift = position - source.transform.position;
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Value is Transform t)
                    t.position += shift;
            }
            root.transform.localRotation = rotation;

            Wake(root);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localRotation = source.transform.localRotation;

            foreach (Component c in source.components)
            {
                if (c is Transform)
                    continue;
                Component made = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        /// <summary>
        /// Copies the public fields a scene would keep (values, objects and arrays of them); the others
        /// keep their initializers.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Private fields marked SerializeField, and fields holding a List or a Serializable
            // class, stay at their initializers, though Unity copies them into the clone.
            foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!Kept(field.FieldType))
                    continue;
                object value = field.GetValue(from);
                if (value is Array array)
                {
                    Array copy = (Array)array.Clone();
                    for (int i = 0; i < copy.Length; i++)
                        copy.SetValue(Remap(copy.GetValue(i), map), i);
                    value = copy;
                }
                field.SetValue(to, Remap(value, map));
            }
            if (from is Animator animator)
                ((Animator)to).CopyStates(animator);
        }

        static bool Kept(Type type)
        {
            if (type.IsArray)
                return Kept(type.GetElementType());
            return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            return value is Object obj && map.TryGetValue(obj, out Object copy) ? copy : value;
        }

        internal static void Destroy(Object obj)
        {
            // Outside a step the object goes at once, whereas Unity always waits until the current
            // frame's update loop is over.
            if (stepping)
                doomed.Add(obj);
            else
                Remove(obj);
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                    Remove(child.gameObject);
                go.transform.parent = null;
                foreach (Component c in go.components)
                    c.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
            // OnDestroy is never sent to the removed behaviours, as Unity would do for those that
            // had been woken.
            obj.destroyed = true;
        }
    }

    public static class Time
    {
        public static float deltaTime => Engine.StepTime;
    }

    public static class Input
    {
        /// <summary>The pointer in screen pixels; the host sets it.</summary>
        public static Vector3 mousePosition;
    }

    public static class Application
    {
        /// <summary>Prints the address.</summary>
        public static void OpenURL(string url)
        {
            // Nothing is opened, whereas Unity hands the address to the system's browser or
            // handler.
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
