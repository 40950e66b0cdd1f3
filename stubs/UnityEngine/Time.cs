// Stand-in for the Unity engine's Time: a real clock from start and the time scale.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch mClock = Stopwatch.StartNew();

        public static float timeScale = 1f;

        public static float realtimeSinceStartup { get { return (float)mClock.Elapsed.TotalSeconds; } }
    }
}
