/*
 * Fits a rectangle to a picture's aspect ratio, keeping the given Corner where it is.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPictureService
    {
        Rect GetRectMaintainAspectRatio(PictureDocumentItem picture, Rect rect, Corner fixedCorner);
    }
}
