/*
 * View that maps between content space and screen space and changes zoom and placement.
 * ContentViewAtPoint and ScaleAtScreenPoint adjust the view, and the ToScreen and ToContent
 * methods convert positions and scales both ways. Two events pass the new ContentScale and
 * ScreenSize values, and Handle and Focused expose the native window state.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.View.UIServices;
using Melnotro.Designer.PcbDrawing.Implementation.View.UIServices.Mouse;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    public interface INavigable
    {
        event Action<INavigable, double> OnContentScaleChanged;

        event Action<INavigable, Vector> OnScreenSizeChanged;

        void ContentViewAtPoint(Vector contentPoint, Vector screenPoint);

        void ScaleAtScreenPoint(Vector screenPoint, double scale);

        /// <summary>
        /// Scale conversions are kept separate from position conversions, so a size can be
        /// converted without any offset being applied to it.
        /// </summary>
        Vector ToScreenScale(Vector contentScale);

        Vector ToScreenPosition(Vector contentPosition);

        Vector ToContentScale(Vector screenScale);

        Vector ToContentPosition(Vector screenPosition);

        double ContentScale { get; }

        Vector ScreenSize { get; }

        IntPtr Handle { get; }

        bool Focused { get; }
    }
}
