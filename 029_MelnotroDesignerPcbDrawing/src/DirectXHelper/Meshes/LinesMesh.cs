/*
 * Collects line instances into a CPU array of at least 50,000 VertexLine entries. Callers reserve
 * spans and fill them in. PrepareBuffers then uploads the array once as an immutable vertex
 * buffer, drops the CPU copy and closes the mesh. Draw issues one instanced draw with 6 vertices
 * per stored VertexLine.
 */
using SharpDX.Direct3D11;
using System.Runtime.CompilerServices;
using SharpDX;
using System;

namespace DirectXHelper.Meshes
{
    class LinesMesh : BaseVertexMesh<VertexLine>
    {
        private const int MaxVertexCount = 50000;

        VertexLine[] accumulatedVertices;
        int lastVertex = 0;
        protected override void ClearAccumulated()
        {
            accumulatedVertices = null;
        }

        public override bool CheckAvailToAdd(int verticesCount, int indexesCount)
        {
            if (Closed) return false;

            if (lastVertex + verticesCount > MaxVertexCount)
                return false;

            return true;
        }

        public LinesMesh(SharpDX.Direct3D11.Device dxdevice):base(dxdevice)
        {
        }

        /// <summary>
        /// The array is allocated on first use. The span covers the next count entries and advances
        /// lastVertex. Span throws if the range passes the end of the array, so check
        /// CheckAvailToAdd first.
        /// </summary>
        public System.Span<VertexLine> ReserveVertices(int count)
        {
            if (accumulatedVertices == null)
            {
                int length = Math.Max(MaxVertexCount, count);
                accumulatedVertices = new VertexLine[length];
            }

            var span = new System.Span<VertexLine>(accumulatedVertices, lastVertex, count);
            lastVertex += count;
            return span;
        }

        public override void PrepareBuffers()
        {
            if (Closed) return;

            // The whole array is uploaded, including unused entries past lastVertex. Immutable
            // means the data cannot change afterwards, so the mesh is closed.
            VertexBuffer = SharpDX.Direct3D11.Buffer.Create(Device, BindFlags.VertexBuffer, accumulatedVertices, accumulatedVertices.Length * VertexSize, SharpDX.Direct3D11.ResourceUsage.Immutable, CpuAccessFlags.None, ResourceOptionFlags.None, 0);
            ClearAccumulated();
            Closed = true;
        }

        public override void Draw()
        {
            Device.ImmediateContext.InputAssembler.SetVertexBuffers(0, new VertexBufferBinding(VertexBuffer, VertexSize, 0));
            // Draws lastVertex instances, matching the count that GetIndexCount reports.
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
            return lastVertex * 6;
        }
    }
}
