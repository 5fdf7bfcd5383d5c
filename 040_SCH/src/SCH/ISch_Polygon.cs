/*
 * Declares the late-bound COM contract for a schematic polygon, combining graphical-object and
 * container members with fill, transparency, line width and an indexed vertex list. Setters take
 * DispIds 502260 to 502264 and getters 502265 to 502269 in the same order, so each getter is its
 * setter plus 5; IsSolid, for example, goes from 502261 to 502266.
 */
using System;

namespace SCH
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Polygon : ISch_GraphicalObject, ISch_BasicContainer
    {
        [System.Runtime.InteropServices.DispId(502260)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_LineWidth(int argValue);

        [System.Runtime.InteropServices.DispId(502261)]
        void SetState_IsSolid(bool argValue);

        /// <summary>
        /// Vertices are addressed by an int index. SetState_VerticesCount sets the count separately
        /// from InsertVertex and RemoveVertex, which return a bool, and ClearAllVertices, which
        /// returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502262)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Vertex(int argI, DXP.IPoint argLocation);

        [System.Runtime.InteropServices.DispId(502263)]
        void SetState_VerticesCount(int argValue);

        [System.Runtime.InteropServices.DispId(502264)]
        void SetState_Transparent(bool argB);

        [System.Runtime.InteropServices.DispId(502265)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_LineWidth();

        [System.Runtime.InteropServices.DispId(502266)]
        bool GetState_IsSolid();

        [System.Runtime.InteropServices.DispId(502267)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        DXP.IPoint Internal_GetState_Vertex(int argI);

        [System.Runtime.InteropServices.DispId(502268)]
        int GetState_VerticesCount();

        [System.Runtime.InteropServices.DispId(502269)]
        bool GetState_Transparent();

        [System.Runtime.InteropServices.DispId(502270)]
        bool InsertVertex(int argIndex);

        /// <summary>
        /// argIndex is passed by ref, so the caller must supply a variable and should read it after
        /// the call, since the server can write a value back into it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502271)]
        bool RemoveVertex(ref int argIndex);

        [System.Runtime.InteropServices.DispId(502272)]
        void ClearAllVertices();

    }
}
