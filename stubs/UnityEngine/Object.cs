// Stand-in for the Unity engine, not Unity: objects, components and behaviours with the messages
// and invokes that the game's scripts rely on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject can be destroyed in this stub, since the cast throws for a component,
        /// unlike Unity, which destroys components too.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Player.destroying.Add((GameObject)obj);
        }

        /// <summary>
        /// A copy of the object's name, tag and state at the given place; its components are not copied.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            copy.transform.position = position;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        public readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            Player.objects.Add(this);
        }

        public bool activeSelf
        {
            get { Check(); return active; }
        }

        /// <summary>
        /// SetActive sends no OnEnable or OnDisable in this stub, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            Check();
            active = value;
            if (value)
            {
                Player.Wake(this);
            }
        }

        /// <summary>
        /// No Awake is sent here; it waits for the next frame or scene load, unlike Unity, which
        /// sends Awake at once to a behaviour added to an active object.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        private void Check()
        {
            if (destroyed)
            {
                throw new MissingReferenceException("The GameObject '" + name + "' has been destroyed but is still used.");
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.invokes.Add(new Player.Invoke { target = this, method = methodName, next = Player.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Player.invokes.RemoveAll(i => i.target == this && i.method == methodName);
        }

        internal MethodInfo Method(string methodName)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Calls the method if the behaviour has it; what it throws is logged, as Unity does.
        /// </summary>
        internal void Send(string methodName, params object[] args)
        {
            try
            {
                Method(methodName)?.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }
}
