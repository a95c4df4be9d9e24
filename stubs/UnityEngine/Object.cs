// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): plain C# objects that the engine stand-in in Engine.cs runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o) { return o is not null && !o.destroyed; }

        /// <summary>An active copy of a GameObject with its components and their fields, at that place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied, and only its own components. Child objects are not
            // copied, whereas Unity clones the whole hierarchy and also accepts components.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            var clones = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
            foreach (Component c in source.components.Where(c => c is not Transform && !c.destroyed))
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.go = copy;
                if (clone is MonoBehaviour mb) mb.awoken = mb.started = false;
                clones[c] = clone;
            }
            foreach (Component clone in clones.Values.OfType<Component>().Where(c => c is not Transform))
            {
                for (Type t = clone.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(clone);
                        if (value != null && !f.FieldType.IsValueType && clones.TryGetValue(value, out object mapped)) f.SetValue(clone, mapped);
                    }
                copy.Attach(clone);
            }
            return copy;
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target) { ((target as Component)?.gameObject ?? (GameObject)target).keep = true; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, keep;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Neither OnEnable nor OnDisable is ever sent, here or when a behaviour's enabled field
        /// changes, while Unity sends both. Only Awake runs, for behaviours not yet woken.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy) Wake(this);
        }

        static void Wake(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Engine.Awake(mb);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.active) Wake(child.gameObject);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.FirstOrDefault(c => c is T && !c.destroyed);
        }

        public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

        public Component AddComponent(string className)
        {
            Type type = typeof(GameObject).Assembly.GetTypes().First(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
            return Attach((Component)Activator.CreateInstance(type));
        }

        internal Component Attach(Component c)
        {
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) Engine.Awake(mb);
            return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        /// <summary>Calls the method, public or not, with no argument or the one value, on every component.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
                foreach (Component c in components.ToList())
                {
                    MethodInfo m = c.destroyed ? null : Engine.Method(c.GetType(), methodName);
                    if (m == null) continue;
                    received = true;
                    m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null);
                }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
        }

        static IEnumerable<GameObject> Active() { return Engine.objects.Where(o => o.activeInHierarchy).ToList(); }
        public static GameObject FindGameObjectWithTag(string tag) { return Active().FirstOrDefault(o => o.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Active().Where(o => o.tag == tag).ToArray(); }
        public static GameObject Find(string name) { return Active().FirstOrDefault(o => o.name == name); }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.Later(this, time, () => Engine.Call(this, methodName)); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
            return new Coroutine();
        }
    }

    public class Coroutine { }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// This is a world position that no parent affects, so a child stays in place when its
        /// parent moves. In Unity, children follow their parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation.eulerAngles = value; } }
        public Vector3 forward { get { return rotation.Forward(); } }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
    }
}
