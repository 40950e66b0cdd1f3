// Stand-in for the Unity engine's Mathf.
namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Where value lies between a and b, clamped to [0, 1]; 0 when a equals b.
        /// </summary>
        public static float InverseLerp(float a, float b, float value)
        {
            if (a == b)
            {
                return 0f;
            }
            float t = (value - a) / (b - a);
            return t < 0 ? 0 : (t > 1 ? 1 : t);
        }
    }
}
