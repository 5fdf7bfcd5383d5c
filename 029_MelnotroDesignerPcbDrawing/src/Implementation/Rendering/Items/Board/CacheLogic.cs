/*
 * Debounces changes to the render scale of a WPF BitmapCache. Setting Scale restarts a
 * DispatcherTimer, and the new scale is copied to the cache's RenderAtScale only when that timer
 * finally ticks. The copy runs inside a CounterLogic scope on the shared processing counter. While
 * that counter reports IsCounting, Scale changes do not start the timer and ticks change nothing.
 * Dispose unhooks and stops the timer, then drops both the timer and the cache.
 */
using System;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DispatcherTimer = System.Windows.Threading.DispatcherTimer;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board
{
    public class CacheLogic : IDisposable
    {
        private DispatcherTimer timer;
        public CacheLogic(TimeSpan delay)
        {
            // Counter read by both StartScaleProcess and TimerTick to tell whether an update of
            // the cache scale is under way.
            this.processing = new Counter();
            this.cache = new System.Windows.Media.BitmapCache();
            this.cache.SnapsToDevicePixels = true;
            this.cache.EnableClearType = true;
            this.timer = new System.Windows.Threading.DispatcherTimer();
            // Delay maps straight onto the timer Interval, so this is the quiet period a Scale
            // change must wait out.
            Delay = delay;
            this.timer.Tick += TimerTick;
        }
        public void Dispose()
        {
            if (this.timer != null)
            {
                this.timer.Tick -= TimerTick;
                if (this.timer.IsEnabled)
                {
                    this.timer.Stop();
                }
                this.timer = null;
                this.cache = null;
            }
        }
        public TimeSpan Delay
        {
            get { return this.timer.Interval; }
            set
            {
                this.timer.Interval = value;
            }
        }
        private double scale;
        public double Scale
        {
            get { return scale; }
            set
            {
                // Assigning the current value returns early, so a repeated scale does not restart
                // the timer.
                if (this.scale == value)
                {
                    return;
                }
                scale = value;
                StartScaleProcess();
            }
        }
        private void StartScaleProcess()
        {
            if (processing.IsCounting)
            {
                return;
            }
            // Stopping before starting resets the interval. With a 200 ms delay, changes at 0, 100
            // and 150 ms give a single tick at about 350 ms.
            if (this.timer.IsEnabled)
            {
                this.timer.Stop();
            }
            this.timer.Start();
        }
        private System.Windows.Media.BitmapCache cache;
        public System.Windows.Media.BitmapCache Cache
        {
            get { return this.cache; }
        }

        private readonly Counter processing;
        private void TimerTick(object sender, EventArgs e)
        {
            // Stopping at once makes each Scale change produce at most one tick.
            this.timer.Stop();
            if (!this.processing.IsCounting)
            {
                // Nothing to do when the cache already renders at the requested scale.
                if (this.cache.RenderAtScale == this.Scale)
                {
                    return;
                }
                // The assignment happens inside a CounterLogic scope over processing, and during
                // that scope StartScaleProcess returns early.
                using (CounterLogic logic = new CounterLogic(processing))
                {
                    this.cache.RenderAtScale = this.Scale;
                }
            }
        }
    }
}
