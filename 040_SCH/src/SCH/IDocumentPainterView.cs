/*
 * Declares a dispatch interface for painting a schematic document view: choosing the document,
 * painting or redrawing single graphical objects, refreshing, invalidating and measuring text.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDocumentPainterView
{
    [DispId(502800)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DocumentToPaint(object argDocument);

    [DispId(502801)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void PaintSingleObject(object argGraphicalObject);

    [DispId(502802)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Redraw(object argGraphicalObject);

    [DispId(502803)]
    void DrawCurrentZoomRectangle_Invert();

    [DispId(502804)]
    void RefreshCurrentZoomWindow();

    [DispId(502805)]
    void Refresh();

    [DispId(502806)]
    void Invalidate();

    /// <summary>
    /// Takes a location, a text and a font id and fills argBoundingRect through the out parameter;
    /// its DispId sits apart from the 502800–502806 run used by the other members.
    /// </summary>
    [DispId(508072)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GetStringMaxMin(
        DXP.IPoint argLocation,
        string argText,
        int argFontId,
        out ICoordRect argBoundingRect);
}
