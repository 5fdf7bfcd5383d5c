/*
 * Declares the late-bound COM contract for a schematic polyline. It lists ISch_Polygon among its
 * bases, so the polygon's vertex list, line width and fill members are also reachable through a
 * polyline reference. It adds three hidden int values for the start and end line shapes and their
 * size. Each value has a getter at an even DispId and its setter one above, from 502984 to 502989.
 */
namespace SCH
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Polyline : ISch_BasicPolyline, ISch_Polygon, ISch_GraphicalObject, ISch_BasicContainer
    {
        [System.Runtime.InteropServices.DispId(502984)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_StartLineShape();

        [System.Runtime.InteropServices.DispId(502985)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_StartLineShape(int argValue);

        [System.Runtime.InteropServices.DispId(502986)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_EndLineShape();

        [System.Runtime.InteropServices.DispId(502987)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_EndLineShape(int argValue);

        [System.Runtime.InteropServices.DispId(502988)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_LineShapeSize();

        [System.Runtime.InteropServices.DispId(502989)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_LineShapeSize(int argValue);
    }
}
