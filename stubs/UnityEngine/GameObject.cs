// Stand-in for UnityEngine.GameObject (the Unity engine is not rebuilt here).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool _active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return _active; }
        }

        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unlike Unity, which also calls OnDisable on the components, SetActive(false) here only
        /// clears the flag.
        /// </summary>
        public void SetActive(bool value)
        {
            _active = value;
            if (activeInHierarchy)
            {
                Engine.Awake(this);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal List<Component> GetComponentsInTree()
        {
            List<Component> all = new List<Component>(components);
            foreach (Transform child in transform.children)
            {
                all.AddRange(child.gameObject.GetComponentsInTree());
            }
            return all;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.Register(component);
        }
    }
}
