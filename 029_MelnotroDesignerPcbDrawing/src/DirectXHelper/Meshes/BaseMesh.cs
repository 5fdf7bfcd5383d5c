/*
 * Abstract base for meshes: subclasses report capacity through CheckAvailToAdd, upload in
 * PrepareBuffers, render in Draw and release in Dispose, while Closed and BoundRect can be set
 * only by subclasses.
 */
namespace DirectXHelper.Meshes
{
    public abstract class BaseMesh : System.IDisposable
    {
        protected const int MaxVerticesBytes = 5000000;
        protected const int MaxIndexesCount = 500000;

        public bool Closed { get; protected set; }
        public BoundRect BoundRect { get; protected set; }

        protected BaseMesh()
        {
        }

        public abstract int GetIndexCount();
        public abstract bool CheckAvailToAdd(int verticesCount, int indexesCount);

        public abstract void PrepareBuffers();
        public abstract void Draw();
        public abstract void Dispose();
    }
}
