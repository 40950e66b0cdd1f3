/*
 * Tracks unscaled wall-clock time per frame and derives a scaled frame delta and an averaged frame
 * rate from it. Start must run before the first Update, or the first delta spans all time since
 * startup, because realTime begins at zero.
 */
using Assets.Scripts.UI.common;
using UnityEngine;

namespace UEEngine
{
    public class UERealtime : IUERealtime
    {
        private float realTime;
        private float deltaTime;
        private float mLastTimeRec;
        private int mFrameCnt;
        private float mFPS;
        private float mUpdateInterval = 0.5f;

        internal void Start()
        {
            realTime = Time.realtimeSinceStartup;
            mLastTimeRec = Time.realtimeSinceStartup;
            mFrameCnt = 0;
        }

        public float FPS { get { return mFPS; } }

        public float DeltaTime { get { return deltaTime; } }

        public float MilliDeltaTime { get { return deltaTime * 1000.0f; } }
                   
        public float RealTime { get { return realTime; } }

        internal void Update()
        {
            // Elapsed real time is multiplied by timeScale, so with timeScale 0 the delta is zero
            // even though realTime still advances.
            deltaTime = (Time.realtimeSinceStartup - realTime) * Time.timeScale;
            realTime = Time.realtimeSinceStartup;

            mFrameCnt++;

            // FPS is averaged over windows of at least 0.5 s; for example, 30 frames over 0.52 s
            // gives about 57.7.
            if (Time.realtimeSinceStartup > mLastTimeRec + mUpdateInterval)
            {
                mFPS = mFrameCnt/(Time.realtimeSinceStartup - mLastTimeRec);

                mFrameCnt = 0;
                mLastTimeRec = Time.realtimeSinceStartup;
            }
        }
    }
}
