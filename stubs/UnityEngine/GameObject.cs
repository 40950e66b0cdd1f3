// Stand-in for the Unity engine's GameObject: components, a transform tree, the active state and
// SendMessage. Every live GameObject is kept so that Host.RunFrame can update it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> sAll = new List<GameObject>();
        internal readonly List<Component> mComponents = new List<Component>();
        private bool mActive = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Add(typeof(Transform));
            sAll.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get { return mActive; } }

        public bool activeInHierarchy
        {
            get { return mActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only sets the flag; unlike Unity, no OnEnable or OnDisable reaches the components.
        /// </summary>
        public void SetActive(bool value)
        {
            mActive = value;
        }

        internal Component Add(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.mGameObject = this;
            mComponents.Add(component);
            return component;
        }

        /// <summary>
        /// Awake runs at once even on an inactive GameObject, whereas Unity waits until the object
        /// is activated.
        /// </summary>
        public T AddComponent<T>() where T : Component
        {
            Component component = Add(typeof(T));
            Host.Call(component, "Awake");
            return (T)component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in mComponents)
            {
                if (component is T)
                {
                    return component as T;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : class
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found, bool includeInactive) where T : class
        {
            if (!mActive && !includeInactive)
            {
                return;
            }
            foreach (Component component in mComponents)
            {
                if (component is T)
                {
                    found.Add(component as T);
                }
            }
            foreach (Transform child in transform.mChildren)
            {
                child.gameObject.Collect(found, includeInactive);
            }
        }

        /// <summary>
        /// Calls the named method on every component that has it, as Unity and NGUI deliver messages.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A component without the method is skipped silently, where Unity's default for a
            // message nobody receives is to log an error.
            foreach (Component component in mComponents.ToArray())
            {
                Host.Call(component, methodName, value);
            }
        }

        internal GameObject CopyTree(Dictionary<Object, Object> copies, Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.mActive = mActive;
            copy.transform.parent = parent;
            copies[this] = copy;
            copies[transform] = copy.transform;
            foreach (Component component in mComponents)
            {
                if (component != transform)
                {
                    copies[component] = copy.Add(component.GetType());
                }
            }
            foreach (Transform child in transform.mChildren)
            {
                child.gameObject.CopyTree(copies, copy.transform);
            }
            return copy;
        }

        internal void Unregister()
        {
            sAll.Remove(this);
            foreach (Transform child in transform.mChildren)
            {
                child.gameObject.Unregister();
            }
        }
    }
}
