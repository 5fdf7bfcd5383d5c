// Plain stand-in for K4os.Compression.LZ4.Legacy.LZ4Stream, which no registry serves. A stream that
// compresses what is written to it into the inner stream, or decompresses what it reads from the inner
// stream, through the served K4os.Compression.LZ4.Streams encoder/decoder (LZ4 frame format).
// Only the members the parts call. The inner stream is left open when this stream is disposed.
using System;
using System.IO;

namespace K4os.Compression.LZ4.Legacy
{
    public enum LZ4StreamMode
    {
        Compress,
        Decompress
    }

    public class LZ4Stream : Stream
    {
        private readonly Stream inner;
        private readonly LZ4StreamMode mode;

        public LZ4Stream(Stream innerStream, LZ4StreamMode mode)
        {
            this.mode = mode;
            inner = mode == LZ4StreamMode.Compress
                ? (Stream)Streams.LZ4Stream.Encode(innerStream, leaveOpen: true)
                : Streams.LZ4Stream.Decode(innerStream, leaveOpen: true);
        }

        public override bool CanRead => mode == LZ4StreamMode.Decompress;
        public override bool CanSeek => false;
        public override bool CanWrite => mode == LZ4StreamMode.Compress;
        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Flush()
        {
            inner.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!CanRead)
            {
                throw new NotSupportedException();
            }

            return inner.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!CanWrite)
            {
                throw new NotSupportedException();
            }

            inner.Write(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
