/*
 * Stand-in for Unity: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform, with
 * the members the game's scripts call. The scene is the GameObjects made since the last level load.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject obj in GameObject.scene)
            {
                if (obj.activeSelf)
                {
                    foreach (Component component in obj.components)
                    {
                        if (type.IsInstanceOfType(component))
                        {
                            return component;
                        }
                    }
                }
            }
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }
        /// <summary>
        /// The target's object outlives Application.LoadLevel.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }
        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity calls OnEnable or OnDisable, and Awake on first
            // activation, at once.
            activeSelf = value;
        }
        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits for the next Host.Frame here; Unity calls Awake inside AddComponent when
            // the object is active.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        /// <summary>
        /// Calls the method of that name on each script of this object, as physics (OnTriggerEnter)
        /// and animation events do.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method no script has is skipped silently here; Unity's SendMessage by default logs
            // an error when nothing receives it.
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour script)
                {
                    script.Call(methodName, value);
                }
            }
        }
        public static GameObject Find(string name)
        {
            // Only the object's own flag is checked here; Unity's Find also skips objects under an
            // inactive parent.
            return scene.Find(obj => obj.activeSelf && obj.name == name);
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.Find(obj => obj.activeSelf && obj.tag == tag);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.FindAll(obj => obj.activeSelf && obj.tag == tag).ToArray();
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
        bool awoken;
        bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
        /// <summary>
        /// One step of the player loop: Awake once, Start once while enabled, then Update and
        /// LateUpdate while enabled.
        /// </summary>
        internal void Run(string step)
        {
            if (step == "Awake" && !awoken)
            {
                awoken = true;
                Call(step);
            }
            else if (step == "Start" && awoken && enabled && !started)
            {
                started = true;
                Call(step);
            }
            else if ((step == "Update" || step == "LateUpdate") && started && enabled)
            {
                Call(step);
            }
        }
        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent { get; private set; }
        List<Transform> children = new List<Transform>();

        public Transform GetChild(int index)
        {
            return children[index];
        }
        public int GetSiblingIndex()
        {
            return parent == null ? 0 : parent.children.IndexOf(this);
        }
        public void SetSiblingIndex(int index)
        {
            parent.children.Remove(this);
            parent.children.Insert(index, this);
        }
        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            // A null parent throws here; in Unity SetParent(null) moves the object to the scene
            // root.
            newParent.children.Add(this);
        }
    }
}
