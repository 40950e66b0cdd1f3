// Stand-in for the Unity engine's Ray.
namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }
}
