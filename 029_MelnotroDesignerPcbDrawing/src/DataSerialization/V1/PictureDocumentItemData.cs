/*
 * Serializes a picture item: its rectangle, rotation, aspect-ratio flag and image bytes. Rotation
 * is written twice, as an orthogonal value and as the exact double, and ToObject prefers the
 * double when it is present. A PNG image goes into Bitmap. An image in any other format is written
 * to Bitmap2 in its own format, and Bitmap then receives a 1x1 PNG. ToObject decodes Bitmap2 if
 * present, else Bitmap, and keeps the decoding stream on the item.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Drawing.Imaging;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Picture")]
    internal class PictureDocumentItemData : DrawingDocumentItemData
    {
        [DataMember]
        public RectData Rect { get; set; }

        [DataMember]
        public OrthogonalRotation Rotation { get; set; }

        [DataMember]
        public double? Rotation2 { get; set; }

        [DataMember]
        public bool MaintainAspectRatio { get; set; }

        [DataMember]
        [ObsoleteV21]
        public byte[] Bitmap { get; set; }

        [DataMember]
        public byte[] Bitmap2 { get; set; }

        public static PictureDocumentItemData FromObject(PictureDocumentItem obj, IFillDataEnvironment environment)
        {
            var data = new PictureDocumentItemData()
            {
                Rect = RectData.FromObject(obj.Rect),
                Rotation = RotationHelper.GetOrthogonalRotation(obj.Rotation),
                Rotation2 = obj.Rotation,
                MaintainAspectRatio = obj.MaintainAspectRatio
            };
            
            // A null bitmap also takes this branch through the ?? true.
            if (obj.Bitmap?.RawFormat.Equals(ImageFormat.Png) ?? true)
            {
                data.Bitmap = obj.Bitmap.BitmapToArray(ImageFormat.Png);
            }
            else
            {
                // The 1x1 PNG keeps Bitmap holding PNG data while the real image goes to Bitmap2.
                using var bit = new System.Drawing.Bitmap(1,1);
                data.Bitmap = bit.BitmapToArray(ImageFormat.Png);
                data.Bitmap2 = obj.Bitmap.BitmapToArray(obj.Bitmap?.RawFormat ?? ImageFormat.Png);
            }

            FillData(data, obj, environment);

            return data;
        }
        
        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var obj = new PictureDocumentItem(Id)
            {
                Rect = Rect.ToObject(),
                Rotation = Rotation2 ?? Rotation.GetViewRotationValue(),
                MaintainAspectRatio = MaintainAspectRatio,
            };

            // Bitmap2 takes precedence over Bitmap; the out stream is kept on the item as
            // OriginalStream.
            obj.Bitmap = (Bitmap2 ?? Bitmap).ArrayToBitmap(out var originalStream);
            obj.OriginalStream = originalStream;

            FillObject(obj, environment);

            return obj;
        }
    }
}
