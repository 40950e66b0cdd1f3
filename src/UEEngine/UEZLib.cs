/*
 * Wraps the zlib port's ZOutputStream to compress or decompress whole byte arrays into
 * caller-supplied buffers, and adds pipe-separated text conversion for Vector3 and Quaternion.
 * Each zlib method wraps the destination array in a MemoryStream, pumps the source through
 * CopyStream, and closes every stream in a finally block. The Vector3 and Quaternion helpers split
 * text with UEJsonUtil.StringToStringArray and fall back to zero or identity when the field count
 * is wrong.
 */
using ComponentAce.Compression.Libs.zlib;
using System.IO;
using UnityEngine;

namespace UEEngine
{
    public class UEZLib
    {
        public UEZLib() 
        {
        }

        public static UEZLibError zLibCompress(byte[] dest, byte[] source)
        {
            // A MemoryStream over an existing array cannot grow, so dest must hold the whole
            // output or the write throws; the method returns only a status, not the number of
            // bytes written.
            MemoryStream msDest = new MemoryStream(dest);
            // Level -1 is zlib's default; the one-argument form would inflate.
            ZOutputStream outStream = new ZOutputStream(msDest, -1);

            MemoryStream msSource = new MemoryStream(source);
            try
            {
                CopyStream(msSource, outStream);
            }
            finally
            {
                // Closing outStream before msDest lets it finish writing its final bytes into
                // msDest while that stream is still open.
                outStream.Close();
                msDest.Close();
                msSource.Close();
            }

            // The status is always GZ_OK; any failure surfaces as an exception instead.
            return UEZLibError.GZ_OK;
        }

        /// <summary>
        /// Same as the default overload but with an explicit zlib level, conventionally 0 (store
        /// only) to 9 (best compression).
        /// </summary>
        public static UEZLibError zLibCompress(byte[] dest, byte[] source, int level)
        {
            MemoryStream msDest = new MemoryStream(dest);
            ZOutputStream outStream = new ZOutputStream(msDest, level);

            MemoryStream msSource = new MemoryStream(source);
            try
            {
                CopyStream(msSource, outStream);
            }
            finally
            {
                outStream.Close();
                msDest.Close();
                msSource.Close();
            }

            return UEZLibError.GZ_OK;
        }

        public static UEZLibError zLibUnCompress(byte[] dest, byte[] source)
        {
            MemoryStream msDest = new MemoryStream(dest);
            // Inflated bytes are written into dest, which must already be sized for the full
            // uncompressed length.
            ZOutputStream outStream = new ZOutputStream(msDest);

            MemoryStream msSource = new MemoryStream(source);

            try
            {
                CopyStream(msSource, outStream);
            }
            finally
            {
                outStream.Close();
                msDest.Close();
                msSource.Close();
            }

            return UEZLibError.GZ_OK;
        }

        public static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            // Copies in 2000-byte chunks until Read returns 0, then flushes; for example, a
            // 4500-byte MemoryStream source produces writes of 2000, 2000 and 500.
            byte[] buffer = new byte[2000];
            int len;
            while ((len = input.Read(buffer, 0, 2000)) > 0)
            {
                output.Write(buffer, 0, len);
            }
            output.Flush();
        }
    }


    public class UEVector3Jason
    {
        public UEVector3Jason()
        {
        }

        public static string SerilizeVector3(object obj)
        {
            Vector3 data = (Vector3)obj;
            // Concatenation formats floats in the current culture, and the parser uses float.Parse
            // with that culture too, so both ends must share one.
            return data.x + "|" + data.y + "|" + data.z;
        }

        public static object DserializeVector3(string str)
        {
            string[] data = UEJsonUtil.StringToStringArray(str);
            Vector3 ret = Vector3.zero;
            // Any field count other than three yields Vector3.zero rather than an error, though a
            // malformed number still throws from float.Parse.
            if (data.Length == 3)
            {
                ret.x = float.Parse(data[0]);
                ret.y = float.Parse(data[1]);
                ret.z = float.Parse(data[2]);
            }
            return ret;
        }
    }

    public class QuaternionJason
    {
        public QuaternionJason()
        {
        }

        public static string SerilizeQuaternion(object obj)
        {
            Quaternion data = (Quaternion)obj;
            // Components are written w first, then x, y, z, and the deserializer reads them back
            // in that same order.
            return data.w + "|" + data.x + "|" + data.y + "|" + data.z;
        }

        public static object DserializeQuaternion(string str)
        {
            string[] data = UEJsonUtil.StringToStringArray(str);
            Quaternion ret = Quaternion.identity;
            // A wrong field count returns identity rather than an all-zero quaternion.
            if (data.Length == 4)
            {
                ret.w = float.Parse(data[0]);
                ret.x = float.Parse(data[1]);
                ret.y = float.Parse(data[2]);
                ret.z = float.Parse(data[3]);
            }
            return ret;
        }
    }


}
