/*
 * Carries a ray-trace request and its result: UERayTrace holds the ray and a distance alongside a
 * UETraceRt that receives the hit data.
 */
using UnityEngine;

namespace UEEngine
{
	public class UERayTrace
	{
		public float        traceDist;
		public Ray			ray = new Ray();
		//Return
		public UETraceRt traceRt = new UETraceRt();
	}

	public class UETraceRt
	{
		public Vector3  hitPos;
		public Vector3  hitNormal;
		public float    hitDist;
		public uint     hitEntity;
        public long     objectID;
        public Vector2  hituv;
        public bool StartSolid;

		public UETraceRt()
		{
			Reset();
		}

		/// <summary>
		/// Resets to a no-hit state, with hitDist at float.MaxValue so any real hit is nearer and
		/// the normal pointing up; hituv is left unchanged.
		/// </summary>
		public void Reset()
		{
			hitPos = Vector3.zero;
			hitNormal = Vector3.up;	
			hitDist = float.MaxValue;
			hitEntity = 0;
            StartSolid = false;
            objectID = 0;
		}
	}
}
