// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only the members the game calls, plus what the Player needs to build screens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Destroyed objects never compare equal to null here, unlike Unity, whose Object overloads ==
    /// to report a destroyed object as null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        /// <summary>Takes effect at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.pendingDestroy.Add(obj);
        }

        /// <summary>Components on active objects, enabled or not.</summary>
        public static T FindObjectOfType<T>() where T : class
            => Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.kept = true;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Active objects only; null when none has that name.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(need.type.IsInstanceOfType)) AddComponent(need.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false);
        public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs at once up to the first yield, then with the frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        public Coroutine StartCoroutine(string methodName)
            => StartCoroutine((IEnumerator)Engine.FindMethod(GetType(), methodName, 0).Invoke(this, null));

        /// <summary>Ends every coroutine of this behaviour.</summary>
        public void StopAllCoroutines() => Engine.StopRoutines(this);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Transform : Component
    {
        Vector3 local;
        Vector3 scale = new Vector3(1f, 1f, 1f);
        Vector3 euler;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        /// <summary>Turns true on every change; nothing resets it.</summary>
        public bool hasChanged { get; set; }

        public Vector3 localPosition { get => local; set { local = value; hasChanged = true; } }
        public Vector3 position
        {
            // The world position is the parent's position plus the local one, ignoring the
            // parent's scale and rotation, unlike Unity, which applies both.
            get => parentTransform == null ? local : parentTransform.position + local;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }
        public Vector3 localScale { get => scale; set { scale = value; hasChanged = true; } }
        public Vector3 lossyScale
        {
            get
            {
                var up = parentTransform?.lossyScale ?? new Vector3(1f, 1f, 1f);
                return new Vector3(up.x * scale.x, up.y * scale.y, up.z * scale.z);
            }
        }
        public Vector3 eulerAngles { get => euler; set { euler = value; hasChanged = true; } }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal IEnumerable<Transform> Children => children;
    }

    public sealed class Coroutine
    {
    }
}
