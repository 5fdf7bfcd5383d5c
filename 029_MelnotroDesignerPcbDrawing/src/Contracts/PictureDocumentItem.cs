/*
 * Holds a picture as a bitmap inside a rectangle, with a flag for keeping its aspect ratio and a
 * separate disposable OriginalStream. Dispose releases both objects and clears the references, so
 * a second call finds nothing left to release. Cloning gives the new item its own bitmap copy but
 * the same OriginalStream object.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class PictureDocumentItem : RectangularDrawingDocumentItem, IDisposable
    {
        public PictureDocumentItem(DrawingDocument document)
            : base(document)
        { }

        public PictureDocumentItem(int id)
            : base(id)
        { }

        public const string MaintainAspectRatioPropertyName = nameof(MaintainAspectRatio);
        private bool maintainAspectRatio;
        public bool MaintainAspectRatio
        {
            get => maintainAspectRatio;
            set
            {
                if (maintainAspectRatio == value) { return; }
                maintainAspectRatio = value;
                OnPropertyChanged(MaintainAspectRatioPropertyName);
            }
        }

        public const string BitmapPropertyName = nameof(Bitmap);
        private System.Drawing.Bitmap bitmap;
        public System.Drawing.Bitmap Bitmap
        {
            get => bitmap;
            set
            {
                if (bitmap == value) { return; }
                bitmap = value;
                OnPropertyChanged(BitmapPropertyName);
            }
        }

        public IDisposable OriginalStream { get; set; }

        /// <summary>
        /// A plain auto-property with no change notification, unlike the properties above.
        /// </summary>
        public bool InCreation { get; set; }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Picture;

        /// <summary>
        /// Dispose clears the field directly rather than going through Bitmap, so no
        /// BitmapPropertyName notification is raised.
        /// </summary>
        public void Dispose()
        {
            bitmap?.Dispose();
            OriginalStream?.Dispose();
            bitmap = null;
            OriginalStream = null;
        }

        /// <summary>
        /// Rect and Rotation are carried over along with the picture settings.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            return new PictureDocumentItem(document)
            {
                Rect = Rect,
                MaintainAspectRatio = MaintainAspectRatio,
                Rotation = Rotation,
                Bitmap = Bitmap.Clone() as System.Drawing.Bitmap,
                OriginalStream = OriginalStream
            };
        }
    }
}
