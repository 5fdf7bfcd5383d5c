/*
 * Describes a mesh shape that extends IPCB_3DBaseShape with a vertex list. The list has a settable
 * count, and each vertex has position X, Y, Z and NX, NY, NZ floats that can be read and written
 * by int position. Bulk SetVertex and GetVertex move all six floats in one IDispatch round trip
 * instead of six. GetBounds returns the box, and GetVertexBufferPointer returns a raw address.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3TorvoTraMesh : IPCB_3DBaseShape
    {
        [DispId(510491), TypeLibFunc(1)]
        float GetState_VertexX(int argPos);

        [DispId(510492), TypeLibFunc(1)]
        float GetState_VertexY(int argPos);

        [DispId(510493), TypeLibFunc(1)]
        float GetState_VertexZ(int argPos);

        [DispId(510494), TypeLibFunc(1)]
        float GetState_VertexNX(int argPos);

        [DispId(510495), TypeLibFunc(1)]
        float GetState_VertexNY(int argPos);

        [DispId(510496), TypeLibFunc(1)]
        float GetState_VertexNZ(int argPos);

        [DispId(510497), TypeLibFunc(1)]
        int GetState_Count();

        [DispId(510498), TypeLibFunc(1)]
        void SetState_Count(int argValue);

        [DispId(510499), TypeLibFunc(1)]
        void SetState_VertexX(int argPos, float argValue);

        [DispId(510500), TypeLibFunc(1)]
        void SetState_VertexY(int argPos, float argValue);

        [DispId(510501), TypeLibFunc(1)]
        void SetState_VertexZ(int argPos, float argValue);

        [DispId(510502), TypeLibFunc(1)]
        void SetState_VertexNX(int argPos, float argValue);

        [DispId(510503), TypeLibFunc(1)]
        void SetState_VertexNY(int argPos, float argValue);

        [DispId(510504), TypeLibFunc(1)]
        void SetState_VertexNZ(int argPos, float argValue);

        /// <summary>
        /// For example, SetVertex(0, 1f, 2f, 3f, 0f, 0f, 1f) sets position 0 to (1, 2, 3) with N
        /// components (0, 0, 1) in one call, where the single setters would need six. The
        /// TSimpleMesh.TFloat alias is type-library metadata only, and the values still marshal as
        /// float.
        /// </summary>
        [DispId(510505), TypeLibFunc(1)]
        void SetVertex(int argPos, [ComAliasName("TSimpleMesh.TFloat")] float argX, [ComAliasName("TSimpleMesh.TFloat")] float argY, [ComAliasName("TSimpleMesh.TFloat")] float argZ, [ComAliasName("TSimpleMesh.TFloat")] float argNX, [ComAliasName("TSimpleMesh.TFloat")] float argNY, [ComAliasName("TSimpleMesh.TFloat")] float argNZ);

        [DispId(510506), TypeLibFunc(1)]
        void GetBounds([ComAliasName("TSimpleMesh.TFloat")] out float argMinX, [ComAliasName("TSimpleMesh.TFloat")] out float argMinY, [ComAliasName("TSimpleMesh.TFloat")] out float argMinZ, [ComAliasName("TSimpleMesh.TFloat")] out float argMaxX, [ComAliasName("TSimpleMesh.TFloat")] out float argMaxY, [ComAliasName("TSimpleMesh.TFloat")] out float argMaxZ);

        [DispId(510523), TypeLibFunc(1)]
        void GetVertex(int argPos, [ComAliasName("TSimpleMesh.TFloat")] out float argX, [ComAliasName("TSimpleMesh.TFloat")] out float argY, [ComAliasName("TSimpleMesh.TFloat")] out float argZ, [ComAliasName("TSimpleMesh.TFloat")] out float argNX, [ComAliasName("TSimpleMesh.TFloat")] out float argNY, [ComAliasName("TSimpleMesh.TFloat")] out float argNZ);

        /// <summary>
        /// The address comes back as a 64-bit long with an INT_PTR alias. The interface declares
        /// nothing about the buffer's layout or lifetime.
        /// </summary>
        [DispId(513381), TypeLibFunc(1)]
        [return: ComAliasName("INT_PTR")]
        long GetVertexBufferPointer();
    }
}
