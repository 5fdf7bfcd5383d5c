/*
 * Lists the view sides a board assembly view model can pick, each with a Description label for
 * display.
 */
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Interfaces.OrthoGraphics;
using Melnotro.Designer.PcbDrawing.Interfaces.OrthoGraphics.Base;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public enum BoardAssemblyViewModelViewSide
    {
        [Description("Top")] Top,
        [Description("Bottom")] Bottom,
        [Description("Left")] Left,
        [Description("Right")] Right,
        [Description("Front")] Front,
        [Description("Back")] Back,
        /// <summary>
        /// The four OCC members repeat Left, Right, Front and Back with "(True Geometry)" labels;
        /// Top and Bottom have no such counterpart.
        /// </summary>
        [Description("Left (True Geometry)")]
        LeftOCC,
        [Description("Right (True Geometry)")]
        RightOCC,
        [Description("Front (True Geometry)")]
        FrontOCC,
        [Description("Back (True Geometry)")]
        BackOCC
    }
}
