// Stands in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform and the components the scripts use): plain data, no drawing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;
        internal readonly long id = Engine.NextId();

        static bool IsNull(Object o) => (object)o == null || o.destroyed;

        /// <summary>A destroyed object tests false and compares equal to null.</summary>
        public static implicit operator bool(Object o) => !IsNull(o);

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Clones the object with its children and components. Public fields are copied, and a field
        /// that points inside the original points to the clone's own part.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Engine.Instantiate(original, position, rotation);
        }

        /// <summary>During a step the object goes at the step's end; otherwise at once.</summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.Register(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// During play, activating wakes what has not been woken yet. A body keeps its velocity
        /// while inactive, as in Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
                Engine.Wake(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T t)
                    return t;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            Engine.Wake(this);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Calls the method of that name, private ones too, on each behaviour of an active object.</summary>
        public void SendMessage(string methodName)
        {
            Engine.Dispatch(this, methodName, null);
        }

        /// <summary>The first object with the tag that is active in the hierarchy, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] found = FindGameObjectsWithTag(tag);
            return found.Length > 0 ? found[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.Objects)
            {
                if (go.tag == tag && go.activeInHierarchy)
                    found.Add(go);
            }
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    /// <summary>Positions are world positions; a parent only groups and deactivates its children.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation = Quaternion.identity;

        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation
        {
            get => localRotation;
            set => localRotation = value;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    /// <summary>Moved by its velocity and turned by its angular velocity (degrees a second) each step.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
    }

    public class Collider2D : Behaviour
    {
    }

    /// <summary>A trigger circle: its radius times the larger of the transform's x/y scale.</summary>
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal float WorldRadius => radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y));
    }

    /// <summary>Missing art is a blank placeholder.</summary>
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class AudioSource : Behaviour
    {
        public bool mute;

        /// <summary>Plays nothing: there is no sound here.</summary>
        public void Play()
        {
        }
    }

    /// <summary>
    /// States with a length and an event method that is sent to the animator's own object when the
    /// length has run (an animation event). The first state added is the default.
    /// </summary>
    public class Animator : Behaviour
    {
        sealed class State
        {
            public float Length;
            public string Event;
        }

        Dictionary<string, State> states = new Dictionary<string, State>();
        string defaultState;
        string current;
        float clock;
        bool fired;

        public void AddState(string stateName, float length = 0f, string eventMethod = null)
        {
            states[stateName] = new State { Length = length, Event = eventMethod };
            if (defaultState == null)
            {
                defaultState = stateName;
                Play(stateName);
            }
        }

        public void Play(string stateName)
        {
            current = stateName;
            clock = 0f;
            fired = false;
        }

        /// <summary>Back to the default state, its clock from the start.</summary>
        public void Rebind()
        {
            Play(defaultState);
        }

        internal void CopyStates(Animator original)
        {
            states = original.states;
            defaultState = original.defaultState;
            Play(defaultState);
        }

        internal void Tick(float deltaTime)
        {
            if (current == null || fired || !states.TryGetValue(current, out State state) || state.Event == null)
                return;

            clock += deltaTime;
            if (clock >= state.Length)
            {
                fired = true;
                gameObject.SendMessage(state.Event);
            }
        }
    }

    /// <summary>An orthographic camera: the screen spans 2 * orthographicSize world units high.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        /// <summary>The camera tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / pixelHeight;
            Vector3 center = transform.position;
            return new Vector3(center.x + (position.x - pixelWidth / 2f) * unit, center.y + (position.y - pixelHeight / 2f) * unit, center.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / pixelHeight;
            Vector3 center = transform.position;
            return new Vector3((position.x - center.x) / unit + pixelWidth / 2f, (position.y - center.y) / unit + pixelHeight / 2f, position.z - center.z);
        }
    }
}
