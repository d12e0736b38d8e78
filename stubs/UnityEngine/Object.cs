// Stand-in for Unity's engine (UnityEngine), not Unity itself: the objects, components and
// messages that the game's scripts use, in plain C#. Host.cs holds the host's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model in plain C#: each new GameObject joins Host.objects with a
    /// Transform first, components point back to their object, and SendMessage, Invoke and
    /// InvokeRepeating reach scripts by reflection through Message.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>Copies a GameObject, or a component's whole GameObject, to a point.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Unlike Unity, which also copies the child objects, only the root's own components
            // are copied here.
            foreach (Component part in source.components)
            {
                if (part is Transform)
                    continue;
                Component clone = (Component)((Object)part).MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                    behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
            }
            if (original is GameObject)
                return (T)(Object)copy;
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        /// <summary>Removes a GameObject, with its children, after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t)
        {
            // Unlike Unity, where Destroy on a component removes just that component, the delayed
            // call casts to GameObject and so fails for a component.
            Host.Later(null, t, 0, () => Host.Remove((GameObject)obj));
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public T GetComponent<T>()
        {
            foreach (Component part in components)
                if (part is T found)
                    return found;
            return default;
        }

        /// <summary>
        /// Only the flag changes; Unity also runs OnEnable or OnDisable, which this stub never
        /// calls.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Finds an object by name among the active ones.</summary>
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);

        /// <summary>Calls the named method, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component part in components.ToArray())
                (part as MonoBehaviour)?.Message(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>World position and rotation; a parent is kept for the hierarchy only.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        Quaternion turn = Quaternion.identity;

        public Quaternion rotation
        {
            get => turn;
            set
            {
                float length = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
                turn = new Quaternion(value.x / length, value.y / length, value.z / length, value.w / length);
            }
        }

        public Vector3 eulerAngles
        {
            get => turn.eulerAngles;
            set => turn = Quaternion.Euler(value.x, value.y, value.z);
        }

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turnBy = Quaternion.AngleAxis(angle, axis);
            position = point + turnBy * (position - point);
            rotation = turnBy * turn;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Console.WriteLine(message);

        public void Invoke(string methodName, float time) => Host.Later(this, time, 0, () => Message(methodName));

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.Later(this, time, repeatRate, () => Message(methodName));

        /// <summary>Runs the named method if the script has it; an error is logged, as Unity does, and the frame goes on.</summary>
        internal void Message(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException error)
            {
                Console.WriteLine(GetType().Name + "." + methodName + ": " + error.InnerException);
            }
        }
    }
}
