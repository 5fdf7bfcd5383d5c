/*
 * Editor toolbar icons drawn in code. Each public property runs a paint routine through Draw,
 * which returns a new anti-aliased 16x16 bitmap. Every read therefore allocates a bitmap that the
 * caller owns and should dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melnotro.Designer.LayerStackManager.Properties
{
    /// <summary>
    /// Toolbar images of the editor. The part carries no resource file, so these 16x16 images are
    /// drawn here (written for this build); each property returns a new bitmap.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The Graphics is disposed before the bitmap is returned, so all painting is complete. The
        /// bitmap itself stays undisposed for the caller.
        /// </summary>
        private static Bitmap Draw(System.Action<Graphics> paint)
        {
            var bitmap = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                paint(graphics);
            }
            return bitmap;
        }

        /// <summary>
        /// DrawRectangle outlines w+1 by h+1 pixels, so Sheet(g, 1, 1, 14, 14) reaches pixel 15,
        /// the last column and row of the image.
        /// </summary>
        private static void Sheet(Graphics g, int x, int y, int w, int h)
        {
            g.FillRectangle(Brushes.White, x, y, w, h);
            g.DrawRectangle(Pens.DimGray, x, y, w, h);
        }

        private static void Arrow(Graphics g, bool left)
        {
            using (var pen = new Pen(Color.RoyalBlue, 2f))
            {
                // Both cases draw the top half of the ellipse at (3,4) sized 10x9: clockwise from
                // 180 degrees for Undo, counterclockwise from 0 for Redo.
                g.DrawArc(pen, 3, 4, 10, 9, left ? 180 : 0, left ? 180 : -180);
                int x = left ? 3 : 13;
                // This is a down-pointing head at the arc's left or right end. For Undo x is 3,
                // giving corners (0,7) and (6,7) and tip (3,12).
                g.FillPolygon(Brushes.RoyalBlue, new[] { new Point(x - 3, 7), new Point(x + 3, 7), new Point(x, 12) });
            }
        }

        public static Bitmap Undo => Draw(g => Arrow(g, true));

        public static Bitmap Redo => Draw(g => Arrow(g, false));

        public static Bitmap Copy => Draw(g =>
        {
            Sheet(g, 1, 1, 9, 11);
            Sheet(g, 5, 4, 9, 11);
        });

        public static Bitmap Paste => Draw(g =>
        {
            g.FillRectangle(Brushes.Peru, 1, 2, 11, 13);
            g.FillRectangle(Brushes.DimGray, 4, 1, 5, 3);
            Sheet(g, 6, 6, 9, 9);
        });

        public static Bitmap CopyImage => Draw(g =>
        {
            Sheet(g, 1, 1, 14, 14);
            g.FillRectangle(Brushes.Goldenrod, 3, 4, 10, 2);
            g.FillRectangle(Brushes.YellowGreen, 3, 7, 10, 3);
            g.FillRectangle(Brushes.Goldenrod, 3, 11, 10, 2);
        });
    }
}
