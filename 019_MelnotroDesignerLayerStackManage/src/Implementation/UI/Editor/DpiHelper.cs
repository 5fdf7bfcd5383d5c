using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Melnotro.Designer.LayerStackManager.Implementation.UI.Editor
{
    public static class DpiHelper
    {
        /// <summary>
        /// Tolerance is far below float precision, so only an exact factor of 1 on both axes skips
        /// scaling.
        /// </summary>
        private const double Tolerance = 8E-323;

        /// <summary>
        /// Gets all controls which are children of the given <paramref name="control"/> and stretches (bitmap-setettes) all to the DPi of the given <paramref name="control"/>
        /// </summary>
        /// <param name="control">The control, which must be high DPI aware and have children</param>
        /// <returns>A list of disposable items, which includes the stretched bitmap images for each control</returns>
        public static IEnumerable<IDisposable> AdjustControlsThroughDpi(this Control control)
        {
            // The factor is read once from this control and applied to every nested control.
            PointF dpiFactor = control.GetDpiFactor();
            return AdjustControlsThroughDpi(control.Controls, dpiFactor);
        }

        private static PointF GetDpiFactor(this Control control)
        {
            // The Graphics object is disposed at once; it is needed only to read the DPI.
            using (Graphics createdGraphics = control.CreateGraphics())
            {
                // 96 DPI is the 100% baseline, so 144 DPI gives 1.5 and 192 DPI gives 2.
                return new PointF(createdGraphics.DpiX / 96f, createdGraphics.DpiY / 96f);
            }
        }

        /// <summary>
        /// Gets all controls recurisvely which are direct or nested children of the given <paramref name="controls"/> collection and
        /// stretches all supported ones to the given <paramref name="dpiFactor"/>
        /// </summary>
        /// <param name="controls">A control collection which contains at least one <see cref="Control"/></param>
        /// <param name="dpiFactor">The usually too high DPI by the factor X and Y, on which just must be computed, 1.5f for 150%, 2f for 200% as sample</param>
        /// <returns>A list of disposable items, which includes the stretched bitmap images for each control</returns>
        public static IEnumerable<IDisposable> AdjustControlsThroughDpi(this Control.ControlCollection controls, PointF dpiFactor)
        {
            // A factor of 1 on both axes, a null collection or one without controls yields an
            // empty sequence rather than null.
            if ((Math.Abs(dpiFactor.X - 1) < Tolerance && Math.Abs(dpiFactor.Y - 1) < Tolerance) ||
                controls == null || !controls.OfType<Control>().Any())
                return Enumerable.Empty<IDisposable>();

            List<IDisposable> list = new List<IDisposable>();
            foreach (Control control in controls)
            {
                if (control == null)
                    continue;

                SimpleButton simpleButton = control as SimpleButton;
                if (simpleButton != null)
                {
                    // A button's own children are not searched; only its image is replaced.
                    AdjustControlsThroughDpi(simpleButton, list, dpiFactor);
                    continue;
                }

                Control.ControlCollection childCollection = control.Controls;
                if (childCollection.Count == 0)
                    continue;

                IEnumerable<IDisposable> childDisposables = AdjustControlsThroughDpi(childCollection, dpiFactor);
                list.AddRange(childDisposables);
            }

            return list;
        }

        /// <summary>
        /// Factors the bitmap of the button up
        /// </summary>
        /// <param name="button">A simple button</param>
        private static void AdjustControlsThroughDpi(this SimpleButton button, IList<IDisposable> list, PointF dpiFactor)
        {
            Image image = button.Image;
            if (image == null)
                return;

            Image imageToUse = image.GetImageStretchedDpi(dpiFactor);
            button.Image = imageToUse;
            // The caller owns every bitmap in this list and must dispose them once the buttons no
            // longer show them.
            list.Add(imageToUse);
        }

        /// <summary>
        /// Stretches an image to a given dpi via nearest neighbor if aggresively up (X greater or equal 2f) or high quality bicubic otherwise
        /// Stretching will be performed independently on both X and Y axle
        /// </summary>
        /// <param name="imageIn">An image (or bitmap derived)</param>
        /// <param name="dpiFactor">The dpi which the image needs to match, i.e. <code>float dpiFactor = 1.5f</code> for 150%-Dpi</param>
        /// <returns>A new bitmap matching the given dpi</returns>
        private static Image GetImageStretchedDpi(this Image imageIn, PointF dpiFactor)
        {
            // Sizes are truncated, not rounded: a 16x16 image at factor 1.25 gives 20x20, at 1.3
            // gives 20x20 (20.8 cut to 20).
            int newWidth = (int)(imageIn.Width * dpiFactor.X);
            int newHeight = (int)(imageIn.Height * dpiFactor.Y);

            Bitmap bitmapTarget = new Bitmap(newWidth, newHeight);
            using (Graphics graphicsTarget = Graphics.FromImage(bitmapTarget))
            {
                // defaults to highquality bicubic
                // but from 2x in width on we use nearestneighbor
                InterpolationMode imageInterpolationMode = InterpolationMode.HighQualityBicubic;
                // Only the X factor picks the mode; a factor of 1.5 by 2 still uses bicubic.
                if (dpiFactor.X >= 2)
                    imageInterpolationMode = InterpolationMode.NearestNeighbor;
                graphicsTarget.InterpolationMode = imageInterpolationMode;
                graphicsTarget.DrawImage(imageIn, new Rectangle(0, 0, newWidth, newHeight));
            }

            // The original image is disposed here, so a caller must not reuse the image it passed
            // in; the button already holds the new bitmap by the time this runs.
            imageIn.Dispose();
            return bitmapTarget;
        }
    }
}
