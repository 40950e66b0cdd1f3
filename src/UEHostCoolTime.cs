using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's cool times by slot, as the server starts them.
/// </summary>
public class UEHostCoolTime
{
    public class CoolTime
    {
        private int mTotal;
        private float mStartTime;

        public CoolTime(int milliseconds)
        {
            mTotal = milliseconds;
            mStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Milliseconds left, counting down with real time to 0.
        /// </summary>
        public int CurTime
        {
            get { return System.Math.Max(0, mTotal - (int)((Time.realtimeSinceStartup - mStartTime) * 1000)); }
        }
    }

    private Dictionary<int, CoolTime> mCoolTimes = new Dictionary<int, CoolTime>();

    /// <summary>
    /// The slot's cool time, or null when none was started.
    /// </summary>
    public CoolTime GetCoolTime(int id)
    {
        CoolTime coolTime;
        mCoolTimes.TryGetValue(id, out coolTime);
        return coolTime;
    }

    public void StartCoolTime(int id, int milliseconds)
    {
        mCoolTimes[id] = new CoolTime(milliseconds);
    }
}
