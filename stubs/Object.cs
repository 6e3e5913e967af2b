// Stands in for the engine: the objects of a scene, their components and the scripts' messages,
// Invoke calls and coroutines. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of what a scene holds; it converts to false once destroyed.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        /// <summary>
        /// A destroyed object leaves the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        /// <summary>
        /// Puts an active copy of the object, with copies of its components, into the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Where(c => c is not Transform))
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(o => o && o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
        }
    }

    /// <summary>
    /// An object of the scene: a Transform and the components added to it.
    /// </summary>
    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            foreach (Type type in components)
            {
                AddComponent(type);
            }
            scene.Add(this);
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Calls the named method, public or private, on every script of the object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                script.Call(methodName, value);
            }
        }

        public static GameObject FindWithTag(string tag)
        {
            return scene.FirstOrDefault(o => o && o.activeSelf && o.tag == tag);
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// Position, scale and rotation of a GameObject; rotation is kept as Euler angles in degrees.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Quaternion rotation
        {
            get { return new Quaternion { eulerAngles = eulerAngles }; }
            set { eulerAngles = value.eulerAngles; }
        }

        public Vector3 forward
        {
            get
            {
                float x = eulerAngles.x * MathF.PI / 180, y = eulerAngles.y * MathF.PI / 180;
                return new Vector3(MathF.Sin(y) * MathF.Cos(x), -MathF.Sin(x), MathF.Cos(y) * MathF.Cos(x));
            }
        }

        public void Rotate(Vector3 eulers)
        {
            Vector3 sum = eulerAngles + eulers;
            eulerAngles = new Vector3((sum.x % 360 + 360) % 360, (sum.y % 360 + 360) % 360, (sum.z % 360 + 360) % 360);
        }
    }

    /// <summary>
    /// A script: the engine calls its messages (Start, FixedUpdate, Update, OnCollisionEnter2D, ...)
    /// by name, public or private.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal static List<Pending> pending = new List<Pending>();
        internal bool started;

        internal void Call(string method, object value)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                object[] arguments = info.GetParameters().Length == 0 ? null : new[] { value };
                info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }

        public void Invoke(string methodName, float time)
        {
            pending.Add(new Pending(this, Time.time + time, methodName, null));
        }

        /// <summary>
        /// Runs the routine up to its first yield; the frame loop resumes it when its wait is over.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Resume(routine);
        }

        internal void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds delay ? delay.seconds : Time.deltaTime;
                pending.Add(new Pending(this, Time.time + wait, null, routine));
            }
        }
    }

    /// <summary>
    /// An Invoke call or a coroutine waiting for its time.
    /// </summary>
    internal record Pending(MonoBehaviour owner, double due, string method, IEnumerator routine);

    /// <summary>
    /// What a coroutine yields to wait for some seconds of the scene's time.
    /// </summary>
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Marks a private field that the Inspector sets.
    /// </summary>
    public class SerializeField : Attribute
    {
    }
}
