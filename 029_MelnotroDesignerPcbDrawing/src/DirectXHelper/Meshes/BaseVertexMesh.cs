/*
 * Extends BaseMesh with the Direct3D device, a vertex buffer and the byte size of the vertex
 * struct T. Bounds updates are forwarded to the BoundRect that the constructor creates.
 */
using SharpDX;
using SharpDX.Direct3D11;

namespace DirectXHelper.Meshes
{
    public abstract class BaseVertexMesh<T> : BaseMesh where T : struct, IVertex 
    {
        protected Device Device { get; }

        protected abstract void ClearAccumulated();

        protected Buffer VertexBuffer { get; set; }
        protected int VertexSize { get; }

        public BaseVertexMesh(Device dxdevice)
        {
            // The unmanaged size of T serves as the vertex stride and sizes whole-buffer uploads.
            VertexSize = Utilities.SizeOf<T>();
            Device = dxdevice;
            BoundRect = new BoundRect();
        }

        public void AddBounds(System.Windows.Rect bounds)
        {
            BoundRect.AddBound(bounds);
        }

        public void AddBounds(System.Windows.Point[] points)
        {
            BoundRect.AddPoints(points);
        }

        /// <summary>
        /// Releases the GPU buffer, drops the CPU-side vertices through the subclass hook and
        /// empties the bounds, so a disposed mesh reports itself as not visible.
        /// </summary>
        public override void Dispose()
        {
            VertexBuffer?.Dispose();
            ClearAccumulated();
            BoundRect.Clear();
        }
    }
}
