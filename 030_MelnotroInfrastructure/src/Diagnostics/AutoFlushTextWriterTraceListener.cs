/*
 * Trace listener that timestamps each WriteLine and flushes its writer one second after the most
 * recent write. Every Write or WriteLine restarts one shared one-shot timer, so a burst of output
 * is flushed once after the writes pause instead of once per message. The timer is created on
 * first use and runs Flush on a thread-pool thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Melnotro.Infrastructure.Diagnostics
{
    public class AutoFlushTextWriterTraceListener : TextWriterTraceListener
    {
        public AutoFlushTextWriterTraceListener()
        { }

        public AutoFlushTextWriterTraceListener(Stream stream)
            : base(stream)
        { }

        public AutoFlushTextWriterTraceListener(TextWriter writer)
            : base(writer)
        { }

        public AutoFlushTextWriterTraceListener(string fileName)
            : base(fileName)
        { }

        public AutoFlushTextWriterTraceListener(Stream stream, string name)
            : base(stream, name)
        { }

        public AutoFlushTextWriterTraceListener(TextWriter writer, string name)
            : base(writer, name)
        { }

        public AutoFlushTextWriterTraceListener(string fileName, string name)
            : base(fileName, name)
        { }

        public override void Write(string message)
        {
            base.Write(message);
            ResetTimer();
        }

        public override void WriteLine(string message)
        {
            // Only WriteLine adds the local-time prefix, in yyyyMMdd HH:mm:ss form followed by a
            // space; Write passes text through unchanged.
            base.WriteLine(string.Format("{0:yyyyMMdd HH:mm:ss} {1}", DateTime.Now, message));
            ResetTimer();
        }

        private void ResetTimer()
        {
            // Due time 1000 ms with period -1 (infinite) fires once; each new write calls Change
            // before it fires and pushes the flush back by another second.
            Timer.Change(1000, -1);
        }

        protected Timer Timer
        {
            get
            {
                if (timer == null)
                {
                    timer = new Timer(TimerCallback, null, -1, -1);
                }
                return timer;
            }
        }

        private void TimerCallback(object context)
        {
            Flush();
        }

        private Timer timer;
    }
}
