/*
 * Stores a realistic view's settings, and optionally its rendered image, in V1 form. ToData copies
 * the settings and encodes the bitmap as PNG bytes. ToObj rebuilds the settings, and GetBitmap
 * decodes the bytes back into an image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Compatibility;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    class RealisticBitmapData
    {
        [DataMember]
        public byte[] Bitmap { get; set; }

        [DataMember]
        public CustomCameraSettingsData CameraSettings { get; set; }

        /// <summary>
        /// The view side is stored as an int produced by ToDataV2, and ToObj turns it back with
        /// ToObject&lt;BoardRealisticViewSide&gt;.
        /// </summary>
        [DataMember]
        public int ViewSideDataV2 { get; set; }

        [DataMember]
        public int Resolution { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public Tuple<string, string> ViewConfiguration { get; set; }

        [DataMember]
        public string Variant { get; set; }

        public static RealisticBitmapData ToData(BoardRealisticViewSettings obj, Bitmap bitmap)
        {
            var data = new RealisticBitmapData
            {
                CameraSettings = CustomCameraSettingsData.ToData(obj.CameraSettings.GetValueOrDefault()),
                ViewSideDataV2 = obj.ViewSide.ToDataV2(),
                Resolution = obj.Resolution,
                Width = obj.Width,
                ViewConfiguration = obj.ViewConfiguration == null ? null : new Tuple<string, string>(obj.ViewConfiguration.Item1, obj.ViewConfiguration.Item2),
                Variant = obj.Variant,
            };

            // A null bitmap leaves the Bitmap property null. Otherwise the image is written to
            // memory as PNG and its bytes are kept.
            if (bitmap != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    data.Bitmap = ms.ToArray();
                }
            }
            return data;
        }


        public BoardRealisticViewSettings ToObj()
        {
            return new BoardRealisticViewSettings
            {
                ViewSide = this.ViewSideDataV2.ToObject<BoardRealisticViewSide>(),
                CameraSettings = this.CameraSettings.ToObj(),
                Resolution = this.Resolution,
                Width = this.Width,
                ViewConfiguration = this.ViewConfiguration == null ? null : new Tuple<string, string>(this.ViewConfiguration.Item1, this.ViewConfiguration.Item2),
                Variant = this.Variant,
            };
        }

        /// <summary>
        /// Returns null when no bytes are stored or the array is empty. Otherwise it returns a new
        /// Bitmap that the caller owns.
        /// </summary>
        public Bitmap GetBitmap()
        {
            Bitmap bitmap = null;
            if (Bitmap != null && Bitmap.Length > 0)
            {
                using (MemoryStream ms = new MemoryStream(this.Bitmap))
                {
                    // GDI+ expects the stream to live as long as the image, so an independent
                    // copy is returned before the stream is disposed.
                    using (Bitmap loaded = new Bitmap(ms))
                    {
                        bitmap = new Bitmap(loaded);
                    }
                }
            }
            return bitmap;
        }
    }
}
