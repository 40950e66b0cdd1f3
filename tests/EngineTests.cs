/*
 * Exercises engine helpers one at a time: zlib packing in both compress forms, text forms of
 * vectors and rotations, the per-frame clock, the ray-trace result record and JSON
 * pretty-printing. Only the timing test changes shared state, Time.timeScale, so it restores the
 * scale in a finally block.
 */
using System.Linq;
using System.Threading;
using UEEngine;
using UnityEngine;
using Xunit;

public class EngineTests : GameTest
{
    [Fact]
    public void ZLibRoundTripsBothCompressForms()
    {
        // Thirty copies of a 16-character phrase make 480 bytes that compress well, so output
        // buffers the size of the input are large enough.
        byte[] source = System.Text.Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("zlib round trip ", 30)));
        byte[] packed = new byte[source.Length];
        byte[] packedLevel = new byte[source.Length];
        UEZLib.zLibCompress(packed, source);
        UEZLib.zLibCompress(packedLevel, source, 9);
        // 0x78 is the zlib header byte for deflate with a 32 KB window.
        Assert.Equal(0x78, packed[0]);

        byte[] unpacked = new byte[source.Length];
        byte[] unpackedLevel = new byte[source.Length];
        Assert.Equal(UEZLibError.GZ_OK, UEZLib.zLibUnCompress(unpacked, packed));
        UEZLib.zLibUnCompress(unpackedLevel, packedLevel);
        Assert.Equal(source, unpacked);
        Assert.Equal(source, unpackedLevel);
    }

    [Fact]
    public void VectorAndQuaternionTextRoundTripAndWrongPartCount()
    {
        Vector3 vector = (Vector3)UEVector3Jason.DserializeVector3(UEVector3Jason.SerilizeVector3(new Vector3(1, 2.5f, -3)));
        Assert.Equal(new[] { 1f, 2.5f, -3f }, new[] { vector.x, vector.y, vector.z });
        string text = QuaternionJason.SerilizeQuaternion(new Quaternion { w = 0.1f, x = 0.2f, y = 0.3f, z = 0.4f });
        Assert.Equal("0.1|0.2|0.3|0.4", text);
        Quaternion rotation = (Quaternion)QuaternionJason.DserializeQuaternion(text);
        Assert.Equal(new[] { 0.1f, 0.2f, 0.3f, 0.4f }, new[] { rotation.w, rotation.x, rotation.y, rotation.z });

        // Text with the wrong number of parts falls back to the zero vector or the identity
        // rotation; rotations are written w first.
        Assert.Equal(Vector3.zero, (Vector3)UEVector3Jason.DserializeVector3("1|2"));
        Assert.Equal(Quaternion.identity, (Quaternion)QuaternionJason.DserializeQuaternion("1|2|3"));
    }

    [Fact]
    public void FrameTimingScalesDeltaAndAveragesFps()
    {
        try
        {
            // At half speed a 100 ms sleep gives a delta near 0.05 s, with a wide range for sleep
            // jitter; a zero scale then freezes the delta while RealTime keeps following real
            // time.
            Time.timeScale = 0.5f;
            Host.RunFrame();
            Thread.Sleep(100);
            Host.RunFrame();
            Assert.InRange(UEGlobal.GetRealtime().DeltaTime, 0.045f, 0.2f);
            Assert.Equal(UEGlobal.GetRealtime().DeltaTime * 1000, UEGlobal.GetRealtime().MilliDeltaTime);
            Time.timeScale = 0f;
            Thread.Sleep(20);
            Host.RunFrame();
            Assert.Equal(0f, UEGlobal.GetRealtime().DeltaTime);
            Assert.Equal(Time.realtimeSinceStartup, UEGlobal.GetRealtime().RealTime, 0.05f);
        }
        finally
        {
            Time.timeScale = 1f;
        }
        // FPS still reads zero after these few frames; twelve frames about 50 ms apart average
        // near 20, checked loosely.
        Assert.Equal(0f, UEGlobal.GetRealtime().FPS);
        for (int i = 0; i < 12; ++i)
        {
            Thread.Sleep(50);
            Host.RunFrame();
        }
        Assert.InRange(UEGlobal.GetRealtime().FPS, 5f, 25f);
    }

    [Fact]
    public void TraceRecordStartsAndResetsToNoHit()
    {
        UERayTrace trace = new UERayTrace();
        // A fresh trace starts with no hit, marked by the largest distance, and Reset restores
        // every field to that state with an upward normal.
        Assert.Equal(float.MaxValue, trace.traceRt.hitDist);
        trace.traceRt.hitPos = new Vector3(1, 2, 3);
        trace.traceRt.hitNormal = Vector3.zero;
        trace.traceRt.hitDist = 4;
        trace.traceRt.hitEntity = ESENT_TYPE.ESENT_NPC;
        trace.traceRt.objectID = 9;
        trace.traceRt.StartSolid = true;
        trace.traceRt.Reset();
        Assert.Equal(Vector3.zero, trace.traceRt.hitPos);
        Assert.Equal(Vector3.up, trace.traceRt.hitNormal);
        Assert.Equal(float.MaxValue, trace.traceRt.hitDist);
        Assert.Equal(ESENT_TYPE.ESENT_NONE, trace.traceRt.hitEntity);
        Assert.Equal(0, trace.traceRt.objectID);
        Assert.False(trace.traceRt.StartSolid);
    }

    [Fact]
    public void PrettyPrintIndentsNestedInputAndKeepsEscapedQuotes()
    {
        string nl = System.Environment.NewLine;
        // Output indents three spaces per level, puts each array element on its own line and
        // writes keys with " : "; the comma and escaped quotes inside the string stay untouched.
        string text = fastJSON.Formatter.PrettyPrint("{\"a\": [1, {\"b\":\"say \\\"hi\\\", ok\"}]}");
        Assert.Equal("{" + nl + "   \"a\" : [" + nl + "      1," + nl + "      {" + nl + "         \"b\" : \"say \\\"hi\\\", ok\"" + nl + "      }" + nl + "   ]" + nl + "}", text);
    }
}
