/*
 * Converts a GDI+ bitmap into a WPF BitmapSource by way of a GDI bitmap handle.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public static class BitmapUtilities {
        [DllImport("gdi32")]
        static extern int DeleteObject(IntPtr o);


        public static BitmapSource LoadBitmap(System.Drawing.Bitmap source) {
            IntPtr ip = source.GetHbitmap();
            BitmapSource bs = null;
            try {
                bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                   BitmapSizeOptions.FromEmptyOptions());
            }
            finally {
                // GetHbitmap creates a GDI object that the conversion does not free; deleting it
                // in finally releases it even when CreateBitmapSourceFromHBitmap throws.
                DeleteObject(ip);
            }

            return bs;
        }

    }       
}
