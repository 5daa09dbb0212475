// Stand-in for UnityEngine.GameObject: a named object of the scene with its components.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        // Creates the component and runs its Awake, as the engine does.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(go => go.name == name);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
                Call(component, methodName, value);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponents<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        // Calls a script's method by name, whatever its access, as the engine does; null when it has none.
        internal static object Call(object target, string methodName, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method == null ? null : method.Invoke(target, args);
        }
    }
}
