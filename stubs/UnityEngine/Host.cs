// Stand-in for the Unity engine's host side: runs a frame, builds blank prefabs and delivers the
// messages (Awake, Update, OnDestroy, OnClick, OnPress) that the engine calls by name.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Calls Update once on every MonoBehaviour of every active GameObject.
        /// </summary>
        public static void RunFrame()
        {
            foreach (GameObject go in GameObject.sAll.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component component in go.mComponents.ToArray())
                    {
                        if (component is MonoBehaviour)
                        {
                            // As in Unity, an exception in one Update is logged and the frame goes on.
                            try
                            {
                                Call(component, "Update");
                            }
                            catch (Exception e)
                            {
                                Debug.LogError(e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Destroys every GameObject, as loading a new scene does.
        /// </summary>
        public static void UnloadScene()
        {
            foreach (GameObject go in GameObject.sAll.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Object.Destroy(go);
                }
            }
        }

        /// <summary>
        /// An inactive GameObject with a T, each public Component or GameObject field holding a new
        /// child of that type, filled the same way; arrays, strings and numbers keep their defaults.
        /// </summary>
        public static T BlankPrefab<T>() where T : Component
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            return (T)Fill(go.Add(typeof(T)));
        }

        private static Component Fill(Component component)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                if (type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform)))
                {
                    GameObject child = new GameObject(field.Name);
                    child.transform.parent = component.transform;
                    field.SetValue(component, type == typeof(GameObject) ? child : Fill(child.Add(type)));
                }
            }
            return component;
        }

        internal static void Call(object target, string methodName, object value = null)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
                    method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }
}
