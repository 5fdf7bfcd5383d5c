/*
 * Stores colored polygon vertices and indexes in fixed arrays that callers fill directly through
 * spans, then uploads the filled parts once into immutable buffers and draws them as an indexed
 * list. ReserveVertices hands out space by advancing two cursors. The index cursor also serves as
 * the draw count after the arrays are dropped.
 */
using System;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Buffer = SharpDX.Direct3D11.Buffer;
using Device = SharpDX.Direct3D11.Device;

namespace DirectXHelper.Meshes;

public class PolygonMesh : BaseVertexMesh<VertexPC>
{
    private VertexPC[] accumulatedVertices;
    private uint[] accumulatedIndexes;
    private int lastIndex;
    private int lastVertex;
    private Buffer indexBuffer = null;

    public PolygonMesh(Device dxdevice) : base(dxdevice)
    {
    }

    public override int GetIndexCount()
    {
        return lastIndex;
    }

    public void ReserveVertices(int vertexCount, int indexCount, out Span<VertexPC> vertices, out Span<uint> indices, out uint vertextCount)
    {
        if (accumulatedVertices == null)
        {
            // The first reservation sizes both arrays. It allows the vertex byte limit divided by
            // the vertex size, or the request if that is larger, plus three indexes per vertex: a
            // 1200-byte limit with 12-byte vertices gives 100 vertices and 300 indexes.
            int count = Math.Max(MaxVerticesBytes / VertexSize, vertexCount);
            int idxCount = Math.Max(count * 3, indexCount);
            accumulatedVertices = new VertexPC[count];
            accumulatedIndexes = new uint[idxCount];
        }

        
        // Indexes written into the span must include this base offset because the draw uses base
        // vertex 0: with 10 vertices stored, the new block's first vertex is index 10.
        vertextCount = (UInt32)lastVertex;//т.к. здесь указывает как будто для отдельной сетки, нам надо сместить с помощью указания смещения на начальную точку
        // Creating the span throws if the range runs past the array end, so a reservation must fit
        // within what CheckAvailToAdd reports.
        vertices = new Span<VertexPC>(accumulatedVertices, lastVertex, vertexCount);
        indices = new Span<UInt32>(accumulatedIndexes, lastIndex, indexCount);
        lastVertex += vertexCount;
        lastIndex += indexCount;
    }


    public override bool CheckAvailToAdd(int verticesCount, int indexesCount)
    {
        if (Closed)
        {
            return false;
        }
        if (lastIndex + indexesCount > accumulatedIndexes.Length)
        {
            return false;
        }
        if (lastVertex + verticesCount > accumulatedVertices.Length)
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
        // Only the filled parts of the arrays are sent, sized by the two cursors.
        indexBuffer = Buffer.Create(Device, BindFlags.IndexBuffer, accumulatedIndexes, indexesCount * Utilities.SizeOf<uint>(), ResourceUsage.Immutable);

        VertexBuffer = Buffer.Create(Device, BindFlags.VertexBuffer, accumulatedVertices, lastVertex * VertexSize, ResourceUsage.Immutable);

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
        accumulatedIndexes = null;
        accumulatedVertices = null;

    }
}
