/*
 * Renders vector image resources into small bitmaps and caches each result as an ImageHolder in a
 * static dictionary. GetLocalImageHolder draws a named DrawingImage from a local resource
 * dictionary, and GetControlsWpfImageHolder draws a Path, scaled and offset into a destination
 * rectangle. Both build an ImageHolderKey and return the cached holder when one exists. Otherwise
 * they load the resource, arrange it and render it through RenderTargetBitmap, re-decode it from
 * PNG into a BitmapImage, and store it. ImageHolderKey supplies the value equality and hashing
 * that the dictionary lookup depends on.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public static class ImageHolderCache
    {
        #region Private Fields

        private const string ControlsWpfDictionary = "pack://application:,,,/Melnotro.Controls.Wpf;component/Resources/Common.xaml";
        private const string LocalImagesDictionary = "pack://application:,,,/Melnotro.Designer.PcbDrawing;component/Resources/Images.xaml";

        private const int DefaultWidth = 16;
        private const int DefaultHeight = 16;

        #endregion // Private Fields


        #region Public Properties

        public const string GlobeGridIconImageKey = "GlobeGridIconImage";
        public const string DatabaseSourceIconImageKey = "DatabaseSourceIconImage";
        public const string DocumentParametersIconImageKey = "DocumentParametersIconImage";
        public const string ManualIconImageKey = "ManualIconImage";
        public const string PcbIconImageKey = "PcbIconImage";
        public const string SchematicIconImageKey = "SchematicIconImage";
        public const string VaultHexagonIconImageKey = "VaultHexagonIconImage";
        public const string BomIconImageKey = "BomIconImage";

        #endregion // Public Properties


        #region Cache images handling

        /// <summary>
        /// Shared by both Get methods for the life of the process; entries are only added, never
        /// removed or replaced.
        /// </summary>
        private static Dictionary<ImageHolderKey, ImageHolder> images = new Dictionary<ImageHolderKey, ImageHolder>();

        /// <summary>
        /// Encodes the render target as PNG into a memory stream and decodes it into a plain
        /// BitmapImage.
        /// </summary>
        private static BitmapImage ConvertRenderTargetBitmap(RenderTargetBitmap bitmap)
        {
            var ms = new System.IO.MemoryStream();
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.Save(ms);
            // Save leaves the stream positioned at its end, so it must be rewound or the decoder
            // would find no data.
            ms.Position = 0;
            var image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = ms;
            image.EndInit();

            return image;
        }

        private static BitmapImage ConvertDrawingImage(System.Windows.Media.DrawingImage drawing,
                                                       int width,
                                                       int height)
        {
            var image = new Image()
            {
                Source = drawing,
            };

            // Arrange gives the Image a layout size of width by height without placing it in a
            // visual tree, which Render needs in order to draw anything.
            image.Arrange(new Rect(0, 0, width, height));
            return ConvertVisual(image, width, height);
        }

        private static  BitmapImage ConvertVisual(UIElement element, int width, int height)
        {
            // At 96 DPI one device-independent unit is one pixel, so a 16 by 16 request yields
            // exactly 16 by 16 pixels.
            var target = new RenderTargetBitmap(width,
                                                height,
                                                96.0, 96.0,
                                                System.Windows.Media.PixelFormats.Pbgra32);
            target.Render(element);
            return ConvertRenderTargetBitmap(target);
        }



        #region Logic

        private static ImageHolder CreateLocalImageHolder(string name, int width, int height)
        {
            var resDict = new System.Windows.ResourceDictionary() { Source = new System.Uri(LocalImagesDictionary) };


            // The entry under this name must be a DrawingImage, otherwise the cast throws.
            var bitmap = ConvertDrawingImage((DrawingImage)resDict[name], width, height);

            // The holder gets a WriteableBitmap built from the bitmap as well as the BitmapImage
            // itself.
            return new ImageHolder(new WriteableBitmap(bitmap), bitmap);
        }

        private static ImageHolder CreateControlsWpfImageHolder(ComponentResourceKey key,
                                                          int width,
                                                          int height,
                                                          Rect destRect,
                                                          Path source)
        {
            var resDict = new System.Windows.ResourceDictionary() { Source = new System.Uri(ControlsWpfDictionary)};

            // A caller-supplied Path is used in place of the dictionary entry.
            var res = source ?? (Path)resDict[key];

            // Taking the smaller of the two ratios keeps the aspect ratio: a 32 by 24 path into a
            // 16 by 16 rectangle gives 0.5 and 0.667, so scale 0.5 and a 16 by 12 result.
            var horizScale = destRect.Width / res.Width;
            var vertScale = destRect.Height / res.Height;

            var scale = System.Math.Min(horizScale, vertScale);

            // Create scale and translate transform.
            var transformGroup = new TransformGroup();
            // Scaling comes before translating, so the destRect offset is applied in output pixels
            // rather than being scaled too.
            transformGroup.Children.Add(new ScaleTransform(scale, scale));
            transformGroup.Children.Add(new TranslateTransform(destRect.Left, destRect.Top));

            // Set the path transform.
            res.RenderTransform = transformGroup;

            // Arrange the path.
            res.Arrange(new Rect(0, 0, res.Width, res.Height));

            // The canvas is width by height, so anything the transform moves past those bounds is
            // clipped.
            var bitmap = ConvertVisual(res, width, height);

            return new ImageHolder(new WriteableBitmap(bitmap), bitmap);
        }

        public static ImageHolder GetControlsWpfImageHolder(ComponentResourceKey key,
                                                       int width, 
                                                       int height,
                                                       Rect destRect,
                                                       Path source)
        { 
            // The key holds the resource id, size and rectangle but not the source Path, so a
            // later call with a different Path and the same key gets the first cached image.
            var imageHolderKey = new ImageHolderKey(key.ResourceId.ToString(), new System.Drawing.Size(width, height), destRect);
            if (images.TryGetValue(imageHolderKey, out var imageHolder))
            {
                return imageHolder;
            }

            imageHolder = CreateControlsWpfImageHolder(key, width, height, destRect, source);
            images.Add(imageHolderKey, imageHolder);
            return imageHolder;
        }

        public static ImageHolder GetLocalImageHolder(string key, int width = DefaultWidth, int height = DefaultHeight)
        {
            // Null or empty names return null and add nothing to the cache.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            // Local images always use Rect.Empty as the rectangle part of their key.
            var imageHolderKey = new ImageHolderKey(key, new System.Drawing.Size(width, height), Rect.Empty);
            if (images.TryGetValue(imageHolderKey, out var imageHolder))
            {
                return imageHolder;
            }

            imageHolder = CreateLocalImageHolder(key, width, height);
            images.Add(imageHolderKey, imageHolder);
            return imageHolder;
        }

        #endregion // Logic

        #endregion // Cache images handling
    }

    public class ImageHolderKey
    {
        public ImageHolderKey(string imageHolderId, System.Drawing.Size imageSize, Rect imageRect)
        {
            this.ImageName = imageHolderId;
            this.ImageSize = imageSize;
            this.ImageRect = imageRect;
        }

        public string ImageName { get; }

        public System.Drawing.Size ImageSize { get; }

        public Rect ImageRect { get; }

        public override bool Equals(object obj)
        {
            var item = obj as ImageHolderKey;

            if (item == null)
            {
                return false;
            }

            // All three parts must match for a cache hit; a different size or rectangle renders a
            // separate image.
            return item.ImageName == this.ImageName && item.ImageSize == this.ImageSize && item.ImageRect == this.ImageRect;
        }

        public override int GetHashCode()
        {
            // Equal keys produce equal hashes, as the dictionary requires; a null ImageName would
            // throw here.
            return this.ImageName.GetHashCode() ^ this.ImageSize.GetHashCode() ^ this.ImageRect.GetHashCode();
        }
    }
}
