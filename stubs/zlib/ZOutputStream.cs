// Stand-in for ComponentAce's zlib ZOutputStream (not served by NuGet): collects what is written
// and, on Close, inflates it into the wrapped stream, or deflates it at the given level, through
// System.IO.Compression.ZLibStream.
using System.IO;
using System.IO.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
    public class ZOutputStream : MemoryStream
    {
        private readonly Stream mOutput;
        private readonly int? mLevel;

        /// <summary>
        /// Inflates: what is written is zlib data.
        /// </summary>
        public ZOutputStream(Stream output)
        {
            mOutput = output;
        }

        /// <summary>
        /// Deflates at level -1 (zlib's default) or 0 to 9.
        /// </summary>
        public ZOutputStream(Stream output, int level)
        {
            mOutput = output;
            mLevel = level;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && CanRead)
            {
                if (mLevel == null)
                {
                    using (ZLibStream inflater = new ZLibStream(new MemoryStream(ToArray()), CompressionMode.Decompress))
                    {
                        inflater.CopyTo(mOutput);
                    }
                }
                else
                {
                    using (ZLibStream deflater = new ZLibStream(mOutput, new ZLibCompressionOptions { CompressionLevel = mLevel.Value }, true))
                    {
                        deflater.Write(GetBuffer(), 0, (int)Length);
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
