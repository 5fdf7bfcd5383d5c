/*
 * Converts points and distances between page coordinates and a board item's content coordinates,
 * using the transforms a renderer supplies through a delegate called with a zero origin. Point
 * conversions chain scale, translation, rotation and the control's canvas offset, and combine them
 * with the page renderer's page-to-canvas mapping. Distance conversions use only the scale.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    class BoardCoordinatesConversionHelper
    {
        /// <summary>
        /// Has the same signature as the renderers' GetBoardRenderTransforms, so that method can be
        /// passed directly.
        /// </summary>
        public delegate void GetBoardRenderTransformsDelegate(Point origin, out TranslateTransform translation,
            out ScaleTransform scale, out RotateTransform rotation);

        public static Point PointOnPageToItemContent(Point value, IDrawingPageRenderer pageRenderer,
            GetBoardRenderTransformsDelegate getBoardRenderTransformsDelegate, Point controlLocation)
        {
            GetBoardRenderTransformsDelegate getTransforms = getBoardRenderTransformsDelegate;
            TranslateTransform translation;
            ScaleTransform scale;
            RotateTransform rotation;
            getTransforms(new Point(), out translation, out scale, out rotation);
            // Order matches rendering: scale, then translation, then rotation, then the shift to
            // the control's canvas location. The inverse undoes these in reverse after the page
            // point is converted to canvas.
            TransformGroup transforms = new TransformGroup();
            transforms.Children.Add(scale);
            transforms.Children.Add(translation);
            transforms.Children.Add(rotation);
            transforms.Children.Add(new TranslateTransform(controlLocation.X, controlLocation.Y));
            return transforms.Inverse.Transform(pageRenderer.PointOnPageToCanvas(value));
        }

        public static Point ItemContentPointToPage(Point value, IDrawingPageRenderer pageRenderer,
            GetBoardRenderTransformsDelegate getBoardRenderTransformsDelegate, Point controlLocation)
        {
            GetBoardRenderTransformsDelegate getTransforms = getBoardRenderTransformsDelegate;
            TranslateTransform translation;
            ScaleTransform scale;
            RotateTransform rotation;
            getTransforms(new Point(), out translation, out scale, out rotation);
            // The same chain is applied forward, and the canvas result is then mapped back to the
            // page.
            TransformGroup transforms = new TransformGroup();
            transforms.Children.Add(scale);
            transforms.Children.Add(translation);
            transforms.Children.Add(rotation);
            TranslateTransform controlTransform = new TranslateTransform(controlLocation.X, controlLocation.Y);
            transforms.Children.Add(controlTransform);
            return pageRenderer.PointOnCanvasToPage(transforms.Transform(value));
        }

        /// <summary>
        /// Only the scale is inverted, so the result is value divided by the x scale, with the sign
        /// dropped. For example, 10 page units at x scale -2 give -5, and Abs makes it 5.
        /// </summary>
        public static double DistanceOnPageToItemContent(double value,
            GetBoardRenderTransformsDelegate getBoardRenderTransformsDelegate)
        {
            GetBoardRenderTransformsDelegate getTransforms = getBoardRenderTransformsDelegate;
            TranslateTransform translation;
            ScaleTransform scale;
            RotateTransform rotation;
            getTransforms(new Point(), out translation, out scale, out rotation);
            TransformGroup transforms = new TransformGroup();
            transforms.Children.Add(scale);
            Point p = transforms.Inverse.Transform(new Point(value, 0));
            return Math.Abs(p.X);
        }

        /// <summary>
        /// Multiplies by the x scale and drops the sign; for example, 5 at x scale -2 gives 10.
        /// </summary>
        public static double ItemContentDistanceToPage(double value,
            GetBoardRenderTransformsDelegate getBoardRenderTransformsDelegate)
        {
            GetBoardRenderTransformsDelegate getTransforms = getBoardRenderTransformsDelegate;
            TranslateTransform translation;
            ScaleTransform scale;
            RotateTransform rotation;
            getTransforms(new Point(), out translation, out scale, out rotation);
            TransformGroup transforms = new TransformGroup();
            transforms.Children.Add(scale);
            Point p = transforms.Transform(new Point(value, 0));
            return Math.Abs(p.X);
        }

    }


}
