/*
 * Scales for display DPI: it picks a double-size resource image at high DPI, and converts points
 * between WPF units and device pixels using the desktop's DPI.
 */
using System.Drawing;
using Properties = Melnotro.Designer.PcbDrawing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    public static class DpiHelper
    {
        /// <summary>
        /// 144 DPI and 192 DPI are 150% and 200% of the 96 DPI baseline.
        /// </summary>
        public const int Font150PercentDpi = 144;
        public const int Font200PercentDpi = 192;

        public static bool IsHighDpi(float dpi)
        {
            return dpi >= Font150PercentDpi;
        }

        public static Bitmap GetDpiAwareBitmapFromResources(string imageName, float dpi)
        {
            Bitmap bitmap = null;
            if (IsHighDpi(dpi))
            {
                // Looks for the resource name with an _x2 suffix, for example "Open_x2" for
                // "Open". If that is missing or is not a Bitmap, it falls back to the plain name,
                // which can also yield null.
                bitmap = Properties.Resources.ResourceManager.GetObject(imageName + "_x2") as Bitmap;
            }
            return bitmap ?? Properties.Resources.ResourceManager.GetObject(imageName) as Bitmap;
        }

        /// <summary>
        /// WPF units (1/96 inch) to screen pixels at the system DPI.
        /// </summary>
        public static System.Windows.Point LogicalPixelsToDevice(System.Windows.Point point)
        {
            var scale = GetSystemDpiScale();
            return new System.Windows.Point(point.X * scale.Width, point.Y * scale.Height);
        }

        public static System.Windows.Point DevicePixelsToLogical(System.Windows.Point point)
        {
            var scale = GetSystemDpiScale();
            return new System.Windows.Point(point.X / scale.Width, point.Y / scale.Height);
        }

        private static SizeF GetSystemDpiScale()
        {
            // A Graphics created for the zero window handle reads the desktop's DPI. For example,
            // 120 DPI gives a scale of 1.25, which maps the point (100, 40) to (125, 50).
            using (var graphics = Graphics.FromHwnd(System.IntPtr.Zero))
            {
                return new SizeF(graphics.DpiX / 96f, graphics.DpiY / 96f);
            }
        }
    }
}
