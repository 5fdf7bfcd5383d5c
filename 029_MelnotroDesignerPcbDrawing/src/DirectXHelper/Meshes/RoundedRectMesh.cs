/*
 * Stores one VertexLine per rounded rectangle in a fixed array and draws them instanced, six
 * vertices per stored item. Items are added one at a time or through reserved spans while
 * CheckAvailToAdd allows, up to 50000. PrepareBuffers then uploads the array into an immutable
 * vertex buffer and closes the mesh.
 */
using System;
using System.Windows;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Buffer = SharpDX.Direct3D11.Buffer;
using Device = SharpDX.Direct3D11.Device;

namespace DirectXHelper.Meshes;

internal class RoundedRectMesh : BaseVertexMesh<VertexLine>
{
    private const int MaxVertexCount = 50000; 

    protected override void ClearAccumulated()
    {
        accumulatedVertices = null;
    }

    public override bool CheckAvailToAdd(int verticesCount, int indexesCount)
    {
        if (Closed)
        {
            return false;
        }
        if (lastVertex + verticesCount > MaxVertexCount)
        {
            return false;
        }

        return true;
    }

    public RoundedRectMesh(Device dxdevice) : base(dxdevice)
    {
    }

    private VertexLine[] accumulatedVertices;
    private int lastVertex = 0;

    

    public Span<VertexLine> ReserveVertices(int count)
    {
        if (accumulatedVertices == null)
        {
            // The array holds 50000 items, or more if a single request is larger.
            int sz = Math.Max(MaxVertexCount, count);
            accumulatedVertices = new VertexLine[sz];
        }

        Span<VertexLine> res = new Span<VertexLine>(accumulatedVertices, lastVertex, count);
        lastVertex += count;
        return res;
    }
    
    public void Add(VertexLine vertex, Rect bounds)
    {
        if (accumulatedVertices == null)
        {
            accumulatedVertices = new VertexLine[MaxVertexCount];
        }

        accumulatedVertices[lastVertex] = vertex;
        lastVertex++;

        //bound rect 
        BoundRect.AddBound(bounds);        
    }
    
    public override void PrepareBuffers()
    {
        if (Closed)
        {
            return;
        }

        // The whole array is uploaded, including the slots past lastVertex; Draw uses only the
        // first lastVertex instances.
        VertexBuffer = Buffer.Create(Device, BindFlags.VertexBuffer, accumulatedVertices, accumulatedVertices.Length * VertexSize, ResourceUsage.Immutable);

        ClearAccumulated();
        Closed = true;
        
    }

    public override void Draw()
    {
        Device.ImmediateContext.InputAssembler.SetVertexBuffers(0, new VertexBufferBinding(VertexBuffer, VertexSize, 0));
        // Draws lastVertex instances of 6 vertices each, without an index buffer.
        Device.ImmediateContext.DrawInstanced(6, lastVertex, 0, 0);
    }

    public override void Dispose()
    {
        VertexBuffer?.Dispose();
        VertexBuffer = null;
        ClearAccumulated();

        BoundRect.Clear();

    }

    public override int GetIndexCount()
    {
        // Reports six per item, so MeshHelper.Draw skips the mesh only when it holds none.
        return lastVertex * 6;
    }
}
