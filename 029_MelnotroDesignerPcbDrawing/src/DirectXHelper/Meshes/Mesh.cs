/*
 * Collects vertices and 32-bit indexes of one vertex type in growable lists, then uploads them
 * once into immutable GPU buffers and draws them as an indexed list. Callers add batches while
 * CheckAvailToAdd allows it. PrepareBuffers then creates the buffers, frees the lists and closes
 * the mesh, and Draw binds and draws them. After closing, the index count comes from a saved copy
 * because the lists are empty by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Buffer = SharpDX.Direct3D11.Buffer;
using Device = SharpDX.Direct3D11.Device;

namespace DirectXHelper.Meshes;

public class Mesh<T> : BaseVertexMesh<T> where T: struct, IVertex
{
    private readonly List<T> accumulatedVertices;
    private readonly List<uint> accumulatedIndexes;
    /// <summary>
    /// Index count saved at close, because the index list is cleared then.
    /// </summary>
    private int accumulatedIndexesCount;

    //indexes + vertex buffers
    private Buffer indexBuffer = null;

    public Mesh(Device dxdevice) : base(dxdevice)
    {
        accumulatedVertices = new List<T>();
        accumulatedIndexes = new List<uint>();
    }

    public List<T> GetAccumulatedVertices()
    {
        return accumulatedVertices;
    }

    public override int GetIndexCount()
    {
        return Closed ? accumulatedIndexesCount : accumulatedIndexes.Count;
    }

    public uint[] GetAccumulatedIndexes()
    {
        return accumulatedIndexes.ToArray();
    }


    public void Add(T[] vertices, uint[] indexes)
    {
        // Each batch's indexes are local to its own vertices, so they are shifted by the number of
        // vertices stored before the batch: with 4 vertices already stored, a triangle {0,1,2} is
        // stored as {4,5,6}.
        uint shiftedIndexes = (uint)accumulatedVertices.Count;
        accumulatedVertices.AddRange(vertices);
        BoundRect.AddVertices(vertices);
        accumulatedIndexes.AddRange(indexes);
        // Only the newly appended tail is shifted; the caller's array keeps its values.
        for (int i = accumulatedIndexes.Count - indexes.Length; i < accumulatedIndexes.Count; i++)
        {
            accumulatedIndexes[i] += shiftedIndexes;
        }
    }

    public void Add(T[] vertices, uint[] indexes, Rect bounds)
    {
        uint shiftedIndexes = (uint)accumulatedVertices.Count;
        accumulatedVertices.AddRange(vertices);
        // Extends the bounds by the given rectangle instead of by the vertex positions.
        BoundRect.AddBound(bounds);
        accumulatedIndexes.AddRange(indexes);
        for (int i = accumulatedIndexes.Count - indexes.Length; i < accumulatedIndexes.Count; i++)
        {
            accumulatedIndexes[i] += shiftedIndexes;
        }
    }

    public override bool CheckAvailToAdd(int verticesCount, int indexesCount)
    {
        if (Closed)
        {
            return false;
        }
        if (accumulatedIndexes.Count + indexesCount > MaxIndexesCount)
        {
            return false;
        }
        // The vertex limit is in bytes, so the count is multiplied by the vertex size.
        if ((accumulatedVertices.Count + verticesCount) * VertexSize > MaxVerticesBytes)
        {
            return false;
        }

        return true;
    }


    

    public override void PrepareBuffers()
    {
        if (Closed)
        {
            return;
        }
        int indexesCount = GetIndexCount();
        uint[] indices = GetAccumulatedIndexes();
        // The buffer is immutable and cannot change after this, which is why the mesh closes once
        // it is built.
        indexBuffer = Buffer.Create(Device, BindFlags.IndexBuffer, indices, indexesCount * Utilities.SizeOf<uint>(), ResourceUsage.Immutable);

        T[] vertices = GetAccumulatedVertices().ToArray();
        VertexBuffer = Buffer.Create(Device, BindFlags.VertexBuffer, vertices, vertices.Length *  VertexSize, ResourceUsage.Immutable);

        ClearAccumulated();
        Closed = true;
    }

    public override void Draw()
    {
        if (indexBuffer == null)
        {
            return;
        }

        Device.ImmediateContext.InputAssembler.SetIndexBuffer(indexBuffer, Format.R32_UInt, 0);
        Device.ImmediateContext.InputAssembler.SetVertexBuffers(0, new VertexBufferBinding(VertexBuffer, VertexSize, 0));
        Device.ImmediateContext.DrawIndexed(GetIndexCount(), 0, 0);
    }

    public override void Dispose()
    {
        indexBuffer?.Dispose();
        base.Dispose();
    }

    protected override void ClearAccumulated()
    {
        // Must run after the buffers are built, since the count is read from the list; setting
        // Capacity to 0 releases the list storage.
        accumulatedIndexesCount = accumulatedIndexes.Count;
        accumulatedIndexes.Clear();
        accumulatedIndexes.Capacity = 0;
        accumulatedVertices.Clear();
        accumulatedVertices.Capacity = 0;
    }

    /// <summary>
    /// Adds vertices and bounds only; no indexes are added, so these vertices are drawn only if
    /// other indexes refer to their absolute positions.
    /// </summary>
    public void Add(T[] vertices)
    {
        accumulatedVertices.AddRange(vertices);
        BoundRect.AddVertices(vertices);
    }
}
