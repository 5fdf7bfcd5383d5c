using System;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    /// <summary>
    /// The members of AdBoardUtil this part calls that its older copy (020 src/AD/AdBoardUtil.cs, built here) lacks.
    /// </summary>
    internal static partial class AdBoardUtil
    {
        /// <summary>
        /// Distance (board units, 10 mil) of a region's inner point from the split line that bounds it.
        /// </summary>
        private const int SplitLineInnerPointOffset = 100000;

        /// <summary>
        /// The board of the current document, or null when there is no PCB server or no board open.
        /// </summary>
        public static IPCB_Board GetCurrentBoard()
        {
            return Board;
        }

        /// <summary>
        /// Sum of the copper thickness of the electrical layers and of the height of the dielectric
        /// layers, leaving out solder and paste mask layers.
        /// </summary>
        public static int GetBoardThickness(this IPCB_Board board)
        {
            var iterator = board.LayerIterator();
            var thickness = 0;
            if (iterator.First())
            {
                do
                {
                    var layerObject = iterator.LayerObject();
                    var layer = new V7_Layer(iterator.Layer());
                    if (layer.IsElectricalLayer())
                        thickness += ((IPCB_ElectricalLayer)layerObject).GetState_CopperThickness();
                    else if (layerObject is IPCB_DielectricLayer && !layer.IsTopSolder() && !layer.IsBottomSolder() && !layer.IsPasteMaskLayer())
                        thickness += ((IPCB_DielectricLayer)layerObject).GetState_DielectricHeight();
                } while (iterator.Next());
            }
            return thickness;
        }

        /// <summary>
        /// Gives a placed component the identity of the board component it stands for: its
        /// designator and, when component recognition is on and the type has a company component id,
        /// that id as the component's design item id.
        /// </summary>
        public static void SetComponentIds(IPCB_Component component, BoardComponent boardComponent, IServerSettingsService serverSettingsService)
        {
            if (!string.IsNullOrEmpty(boardComponent.Designator))
            {
                component.SetState_SourceDesignator(boardComponent.Designator);
                (component.Internal_GetState_Name() as IPCB_Text)?.SetState_Text(boardComponent.Designator);
            }
            if (serverSettingsService != null && serverSettingsService.EnableComponentsRecognition && boardComponent.ComponentType != null && boardComponent.ComponentType.HasCCID)
                component.SetState_SourceCompDesignItemID(boardComponent.ComponentType.CompanyComponentId);
        }

        /// <summary>
        /// The board's primitives as the exporter collects them (progress and error log are not
        /// used by the collection).
        /// </summary>
        public static IPCB_Primitive[] GetBoardPrimitives(IPCB_Board board, UiProgressData progressData, IErrorHandlingService errorHandlingService)
        {
            return GetBoardPrimitives(board);
        }

        /// <summary>
        /// Key of a standalone 3D body, a pad and a pad's unique id in the board index: the names
        /// the exporter gives them (a body and a pad are designated by their identifier).
        /// </summary>
        public static string GetComponentBodyDesignator(IPCB_ComponentBody body) => body.GetState_Identifier();

        public static string GetPadDesignator(IPCB_Pad pad) => pad.GetState_Identifier();

        public static string GetPadUniqueID(IPCB_Pad pad) => pad.GetState_UniqueId();

        /// <summary>
        /// Points just left and just right of the middle of a split line (seen from its start to its
        /// end): one lies in the region on each side.
        /// </summary>
        public static void ComputeLeftRightRegionInnerPoint(SplitLine splitLine, out BoardPoint leftInnerPoint, out BoardPoint rightInnerPoint)
        {
            double dx = splitLine.EndPoint.X - splitLine.StartPoint.X;
            double dy = splitLine.EndPoint.Y - splitLine.StartPoint.Y;
            var length = Math.Sqrt(dx * dx + dy * dy);
            double midX = (splitLine.StartPoint.X + splitLine.EndPoint.X) / 2.0;
            double midY = (splitLine.StartPoint.Y + splitLine.EndPoint.Y) / 2.0;
            if (length == 0)
            {
                leftInnerPoint = rightInnerPoint = new BoardPoint((int)midX, (int)midY);
                return;
            }
            // The left normal of (dx, dy) is (-dy, dx).
            var nx = -dy / length * SplitLineInnerPointOffset;
            var ny = dx / length * SplitLineInnerPointOffset;
            leftInnerPoint = new BoardPoint((int)Math.Round(midX + nx), (int)Math.Round(midY + ny));
            rightInnerPoint = new BoardPoint((int)Math.Round(midX - nx), (int)Math.Round(midY - ny));
        }
    }
}
