/*
 * Pools mesh helpers so that geometry with the same shader and atlas shares one mesh until it is
 * full. FindOrCreateMeshHelper looks for a matching helper with room and otherwise creates a new
 * one. Both paths report through needIncreaseZ whether the caller should step its depth value,
 * based on the previous and the requested mesh type. CollectedMeshHelpers gives the cached draw
 * order, FinalizateMeshes uploads the meshes, and Clear disposes all helpers and resets the type
 * history.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DirectXHelper.AtlasMaker;
using DirectXHelper.Utils;
using SharpDX;

namespace DirectXHelper.Meshes;

public class MeshHelpersCollection
{
    private DXHelper dxhelper;
    public enum MeshType
    {
        NoSet,
        Lines,
        SolidColorTriangles,
        DrawingBrushTriangles,
        Texts,
        Image,
        RoundedRect
    }

    /// <summary>
    /// Type of the previous request, used as the row in needZIncreasingTable.
    /// </summary>
    private MeshType lastGettedMHelperType = MeshType.NoSet;
    private List<MeshHelper> mhelpers = new List<MeshHelper>();
    /// <summary>
    /// Rows are the previous mesh type and columns are the requested one, indexed by the enum
    /// value. The only false entry is Lines followed by Lines (row Lines, column 1), so consecutive
    /// line batches keep the same depth; every other pair asks for a depth step.
    /// </summary>
    private Dictionary<MeshType, bool[]> needZIncreasingTable = new Dictionary<MeshType, bool[]>()
    {
        {MeshType.NoSet, new[] {true, true, true, true, true, true, true} },
        {MeshType.Lines, new[] {true, false, true, true, true, true, true} },
        {MeshType.SolidColorTriangles, new[] {true, true, true, true, true, true, true} },
        {MeshType.DrawingBrushTriangles, new[] {true, true, true, true, true, true, true} },
        {MeshType.Texts, new[] {true, true, true, true, true, true, true} },
        {MeshType.Image, new[] {true, true, true, true, true, true, true} },
        {MeshType.RoundedRect, new[] {true, true, true, true, true, true, true} }//тут true для надёжности, что должно выставляться из-за углубления
    };

    public MeshHelpersCollection(DXHelper dxhelper)
    {
        this.dxhelper = dxhelper;
    }

    private ShaderHelper FindShader(MeshType mtype)
    {
        switch (mtype)
        {
            case MeshType.Lines:
                return dxhelper.LinesShader;
            case MeshType.SolidColorTriangles:
                return dxhelper.SolidColorTrianglesShader;
            case MeshType.DrawingBrushTriangles:
                return dxhelper.DrawingBrushTrianglesShader;
            case MeshType.Texts:
                return dxhelper.TextShader;
            case MeshType.Image:
                return dxhelper.ImageShader;
            case MeshType.RoundedRect:
                return dxhelper.RoundedRectShader;
        }
        // NoSet or any other unlisted type gets no shader.
        return null;
    }

    private BaseMesh GetEmptyMesh(MeshType mtype)
    {
        switch (mtype)
        {
            case MeshType.Lines:
                return new LinesMesh(dxhelper.Device);
            case MeshType.SolidColorTriangles:
                return new PolygonMesh(dxhelper.Device);
            case MeshType.DrawingBrushTriangles:
                return new Mesh<VertexPDB>(dxhelper.Device);
            case MeshType.Texts:
                return new Mesh<VertexPUVC>(dxhelper.Device);
            case MeshType.Image:
                return new Mesh<VertexImg>(dxhelper.Device);
            case MeshType.RoundedRect:
                return new RoundedRectMesh(dxhelper.Device);
        }
        return null;
    }

    

    private MeshHelper FindMeshHelper(ShaderHelper shader, Atlas atlas, int addVerticesCount, int addIndexesCount)
    {
        foreach (MeshHelper mh in mhelpers)
        {
            // A helper matches only with the same shader and the same atlas and enough room left
            // for the whole batch.
            if (mh.Shader == shader && mh.Atlas == atlas && mh.Mesh.CheckAvailToAdd(addVerticesCount, addIndexesCount))
            {
                return mh;
            }
        }

        return null;
    }

    public MeshHelper CreateMeshHelper(MeshType mtype, Atlas atlas, out bool needIncreaseZ)
    {
        ShaderHelper shader = FindShader(mtype);
        BaseMesh mesh = GetEmptyMesh(mtype);
        MeshHelper mh = new MeshHelper(dxhelper, shader, atlas, mesh);
        // New helpers go to the front, so FindMeshHelper tries the newest helper first; the
        // draw-order cache is dropped because the set of helpers changed.
        mhelpers.Insert(0, mh);
        if (collectedMeshHelpers != null)
            collectedMeshHelpers.Clear();
        collectedMeshHelpers = null;
        // Example: after a Lines request, another Lines request gets false, while a Texts request
        // gets true.
        needIncreaseZ = needZIncreasingTable[lastGettedMHelperType][(int)mtype];
        lastGettedMHelperType = mtype;
        return mh;
    }

    public MeshHelper FindOrCreateMeshHelper(MeshType mtype, Atlas atlas, int addVerticesCount, int addIndexesCount, out bool needIncreaseZ)
    {
        ShaderHelper shader = FindShader(mtype);
        MeshHelper mh = FindMeshHelper(shader, atlas, addVerticesCount, addIndexesCount);
        if (mh != null)
        {
            // A reused helper updates the type history the same way as a new one.
            needIncreaseZ = needZIncreasingTable[lastGettedMHelperType][(int)mtype];
            lastGettedMHelperType = mtype;
            return mh;
        }

        return CreateMeshHelper(mtype, atlas, out needIncreaseZ);
    }

    public void Clear()
    {
        foreach (MeshHelper mh in mhelpers)
        {
            mh.Dispose();
        }
        mhelpers.Clear();
        if (collectedMeshHelpers != null)
            collectedMeshHelpers.Clear();
        collectedMeshHelpers = null;
        // Resetting to NoSet makes the next request report a depth step, since that row is all
        // true.
        lastGettedMHelperType = MeshType.NoSet;
    }

    private List<MeshHelper> GetMHelpersByShader(ShaderHelper shader)
    {
        List<MeshHelper> res = new List<MeshHelper>(mhelpers.Count);
        foreach (MeshHelper mh in mhelpers)
        {
            if (mh.Shader == shader)
            {
                res.Add(mh);
            }
        }
        return res;
    }

    private List<MeshHelper> collectedMeshHelpers = null;
    /// <summary>
    /// Cached draw order. Helpers are grouped by shader (text, lines, drawing brush, solid color,
    /// rounded rect, image), then the whole list is reversed. So image helpers come first, text
    /// comes last, and each group runs oldest to newest. The cache is rebuilt only after
    /// CreateMeshHelper or Clear clears it.
    /// </summary>
    public List<MeshHelper> CollectedMeshHelpers
    {
        get
        {
            if (collectedMeshHelpers == null)
            {
                // Helpers whose shader is none of the six listed here are left out of the draw
                // order.
                collectedMeshHelpers = new List<MeshHelper>(mhelpers.Count);
                collectedMeshHelpers.AddRange(GetMHelpersByShader(dxhelper.TextShader));
                collectedMeshHelpers.AddRange(GetMHelpersByShader(dxhelper.LinesShader));
                collectedMeshHelpers.AddRange(GetMHelpersByShader(dxhelper.DrawingBrushTrianglesShader));
                collectedMeshHelpers.AddRange(GetMHelpersByShader(dxhelper.SolidColorTrianglesShader));
                collectedMeshHelpers.AddRange(GetMHelpersByShader(dxhelper.RoundedRectShader));
                collectedMeshHelpers.AddRange(GetMHelpersByShader(dxhelper.ImageShader));
                collectedMeshHelpers.Reverse();
            }

            return collectedMeshHelpers;
        }
    }

    /// <summary>
    /// Calls each helper's FinalizateMeshes, which builds and uploads its mesh buffers.
    /// </summary>
    public void FinalizateMeshes()
    {
        foreach (MeshHelper mh in mhelpers)
        {
            mh.FinalizateMeshes();
        }
    }
}
