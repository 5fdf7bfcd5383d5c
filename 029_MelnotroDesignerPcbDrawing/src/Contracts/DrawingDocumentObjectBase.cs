namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Root of the document's object hierarchy (pages, items, board information). Every object has
    /// an Id unique in its document: one created for a document takes the document's next id, one
    /// read from a file keeps the stored id.
    /// </summary>
    public abstract class DrawingDocumentObjectBase
    {
        private DrawingDocument document;

        protected DrawingDocumentObjectBase(DrawingDocument document)
        {
            this.document = document;
            Id = document?.GetNextObjectId() ?? 0;
        }

        protected DrawingDocumentObjectBase(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public DrawingDocument Document
        {
            get => document;
            set
            {
                if (ReferenceEquals(document, value))
                {
                    return;
                }

                OnDocumentChanging();
                document = value;
                document?.RegisterObjectId(Id);
                OnDocumentChanged();
            }
        }

        /// <summary>
        /// Called before Document changes, while it still is the old document.
        /// </summary>
        protected virtual void OnDocumentChanging()
        {
        }

        /// <summary>
        /// Called after Document changed; objects that own other objects pass the document on.
        /// </summary>
        protected virtual void OnDocumentChanged()
        {
        }
    }
}
