// Stand-in for the Unity engine's Component: the GameObject it sits on and the Get calls.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject { get { return mGameObject; } }

        public Transform transform { get { return mGameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return mGameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return mGameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            return mGameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }
}
