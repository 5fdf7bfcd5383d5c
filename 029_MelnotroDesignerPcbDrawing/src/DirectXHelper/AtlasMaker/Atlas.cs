/*
 * Packs rectangles into a fixed-size, alpha-only Direct2D bitmap and turns that bitmap into a
 * Direct3D texture that shaders can sample. Atlas owns a binary space-partition tree of AtlasNode
 * objects. TryToAddRect reserves a free region in that tree, and DrawChar renders one character at
 * a reserved region through the given context. The Texture property lazily copies the bitmap into
 * a Texture2D. Every DrawChar discards the cached texture, so the next Texture read rebuilds it
 * with the new glyph. ClearSelf releases the bitmap and texture and empties the tree.
 */
using System;
using System.Collections.Generic;
using SharpDX;
using SharpDX.Direct3D11;
using SharpDX.Direct2D1;

using Device = SharpDX.Direct2D1.Device;
using DeviceContext = SharpDX.Direct2D1.DeviceContext;
using Rectangle = System.Drawing.Rectangle;
using SizeF = SharpDX.Mathematics.Interop.RawVector2;
using PointF = SharpDX.Mathematics.Interop.RawVector2;
using PixelFormat = SharpDX.Direct2D1.PixelFormat;
using Color = SharpDX.Color4;
using Color2D = SharpDX.Mathematics.Interop.RawColor4;
using Color3D = SharpDX.Mathematics.Interop.RawColor3;
using RectangleF = SharpDX.Mathematics.Interop.RawRectangleF;
using RectF = SharpDX.Mathematics.Interop.RawRectangleF;
using SharpDX.Mathematics.Interop;
using DirectXHelper.FontHelper;
using SharpDX.DXGI;
using Matrix = SharpDX.Mathematics.Interop.RawMatrix3x2;
using Matrix4x4 = SharpDX.Mathematics.Interop.RawMatrix;
using Brush = SharpDX.Direct2D1.Brush;


namespace DirectXHelper.AtlasMaker
{
    public class Atlas
    {
        /// <summary>
        /// The Direct2D bitmap and the Direct3D texture both use this single-channel alpha format,
        /// so the mapped bitmap rows can be handed to the texture as they are.
        /// </summary>
        private const Format TextureFormat = Format.A8_UNorm;

        AtlasNode rootAtlasNode;

       
        Texture2D texture;

        /// <summary>
        /// Layout rectangle reused and overwritten by every DrawChar call.
        /// </summary>
        RectF rect = new RectF(0, 0, 0, 0);

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Reciprocals of the atlas size, so a pixel position becomes a 0–1 fraction by
        /// multiplication; for a width of 1024, UnWidth is about 0.000977.
        /// </summary>
        public float UnWidth { get; private set; }
        public float UnHeight { get; private set; } 

        public IDisposable Resource { get; private set; }

        public Bitmap1 Bitmap { get; private set; }

        private SharpDX.Direct2D1.Device device2D;
        private SharpDX.Direct3D11.Device device3D;
        private SharpDX.Direct2D1.DeviceContext deviceD2DContext;
        
        /// <summary>
        /// Becomes true on the first DrawChar, so the target is cleared to transparent only once
        /// and later glyphs accumulate on it.
        /// </summary>
        public bool IsCleared { get; private set; }

        public Atlas(int width, int height, SharpDX.Direct3D11.Device device3d, SharpDX.Direct2D1.Device device2d, SharpDX.Direct2D1.DeviceContext context2d)
        {
            Width = width;
            Height = height;
            
            UnWidth = 1.0f / Width;
            UnHeight = 1.0f / Height;

            device3D = device3d;
            device2D = device2d;
            deviceD2DContext = context2d;

            rootAtlasNode = new AtlasNode(Width, Height);
            // Target lets a context render into the bitmap, and CannotDraw keeps it from being
            // used as a drawing source; Texture reads it back through CopyFromBitmap instead.
            BitmapProperties1 bitmapProperties = new BitmapProperties1(
                new SharpDX.Direct2D1.PixelFormat(TextureFormat, SharpDX.Direct2D1.AlphaMode.Premultiplied),
                96, 96, BitmapOptions.Target | BitmapOptions.CannotDraw);
            Bitmap = new Bitmap1(deviceD2DContext, new SharpDX.Size2(width, height), bitmapProperties);
            IsCleared = false;
        }
        


       
        /// <summary>
        /// Returns the rectangle of the leaf that was taken, or null when no free leaf is large
        /// enough; the leaf is marked occupied because Insert stores 0 in its Data, which is no
        /// longer -1.
        /// </summary>
        public AtlasNodeRect TryToAddRect(int width, int height)
        {
            var node = rootAtlasNode.Insert(width, height, 0);
            if (node != null) return node.Rect;
            return null;
        }

        /// <summary>
        /// After this call the root rectangle and Bitmap are null, so TryToAddRect and Texture can
        /// no longer be used on this instance.
        /// </summary>
        public void ClearSelf()
        {
            rootAtlasNode.ClearSelf();
            if(Bitmap != null)
                Bitmap.Dispose();
            Bitmap = null;
            if(texture != null)
                texture.Dispose();
            texture = null;
        }
     
        public void DrawChar(SharpDX.Direct2D1.SolidColorBrush brush, SharpDX.Direct2D1.DeviceContext context2d, CharDescription cdescr)
        {
            // Clears whatever target context2d currently has, and only on the first character.
            if (!IsCleared)
            {
                context2d.Clear(new Color2D(0, 0, 0, 0));
                IsCleared = true;
            }

            // Drops the cached texture so the next Texture read copies the bitmap again, including
            // this character.
            if(texture != null)
            {
                texture.Dispose();
                texture = null;
            }

            // Shifts the layout origin by the glyph's offsets so the glyph lands inside its
            // reserved cell with a one-pixel margin; with a cell Left of 40 and a ToLeft of 3,
            // text starts at x = 38.
            rect.Left = cdescr.AtlasNodeRect.Left - cdescr.ToLeft +1;
            rect.Top = cdescr.AtlasNodeRect.Top - cdescr.ToTop + 1;
            rect.Right = Width * 2; // must be bigger than left + width
            rect.Bottom = Height * 2; // must be bigger than top + height
            string line = Convert.ToString(cdescr.Char);
            context2d.DrawText(line, cdescr.ParentCharCollection.TextFormat, rect, brush);
        }

        // Trigger creation of ShaderResource here.
        public Texture2D Texture
        {
            get
            {
                {
                    if (texture == null)
                    {
                        PixelFormat format = Bitmap.PixelFormat;
                        // Direct2D can map only CPU-readable bitmaps, and the target bitmap is not
                        // one, so its pixels go through this staging copy first.
                        BitmapProperties1 bitmapProperties = new BitmapProperties1(
                            format,
                            96, 96, BitmapOptions.CannotDraw | 
                            BitmapOptions.CpuRead);

                        Bitmap1 copyTexture2D = new Bitmap1(deviceD2DContext, Bitmap.PixelSize, bitmapProperties);
                        copyTexture2D.CopyFromBitmap(Bitmap);

                        // The mapped pointer and row pitch become the texture's initial data;
                        // Direct3D copies that data when it creates the texture, so the staging
                        // bitmap can be disposed afterwards.
                        DataRectangle rectangle = copyTexture2D.Map(SharpDX.Direct2D1.MapOptions.Read);

                        var description = new Texture2DDescription();
                        description.Format = TextureFormat;
                        description.ArraySize = 1;
                        description.MipLevels = 1;
                        description.Width = Bitmap.PixelSize.Width;
                        description.Height = Bitmap.PixelSize.Height;
                        description.SampleDescription = new SharpDX.DXGI.SampleDescription(1, 0);
                        description.BindFlags = BindFlags.ShaderResource;
                        description.CpuAccessFlags = CpuAccessFlags.None;
                        texture = new Texture2D(device3D, description, new DataRectangle[] { rectangle });

                        copyTexture2D.Dispose();
                    }
                }

                return texture;
            }
            
        }
    }

    /// <summary>
    /// A node of the packing tree. A leaf with Data equal to -1 is free. After a split, a node has
    /// exactly two children and never stores data itself.
    /// </summary>
    public class AtlasNode
    {
        List<AtlasNode> children;

        public AtlasNodeRect Rect { get; private set; }
        public int Data { get; private set; }
        public AtlasNode(int width = 0, int height = 0)
        {
            children = new List<AtlasNode>();
            Rect = new AtlasNodeRect(0, 0, width, height);
            Data = -1; 
        }

        public AtlasNode(AtlasNodeRect rect)
        {
            children = new List<AtlasNode>();
            Rect = rect;
            Data = -1;
        }

        public void ClearSelf()
        {
            foreach (var child in children)
                child.ClearSelf();
            Rect = null;
           children.Clear();
        }

        /// <summary>
        /// Guillotine insertion. For example, inserting 32x16 into a free 256x256 root: deltaW 224
        /// is not greater than deltaH 240, so the root splits into (0,0,256,16) and (0,16,256,240).
        /// The first part, 256x16, then splits into (0,0,32,16) and (32,0,224,16). (0,0,32,16) fits
        /// exactly and takes the data.
        /// </summary>
        public AtlasNode Insert(int width, int height, int data)
        {
            // Internal node: tries the first child and falls back to the second, so space is
            // filled depth-first from the top-left.
            if (children.Count > 0)
            {
                var node = children[0].Insert(width, height, data);
                if (node != null) return node;
                return children[1].Insert(width, height, data);
            }
            // An occupied leaf never takes a second rectangle.
            if (Data != -1) return null;

            if ((width > Rect.Width) || (height > Rect.Height)) return null;

            if ((width == Rect.Width) && (height == Rect.Height))
            {
                Data = data;
                return this;
            }

            int deltaW = Rect.Width - width;
            int deltaH = Rect.Height - height;

            // Splits along the axis with more leftover space. Because both children are inserted
            // at index 0, the remainder ends up at index 1 and the part that matches the requested
            // width or height ends up at index 0.
            children.Insert(0, new AtlasNode((deltaW > deltaH) ?
                new AtlasNodeRect(Rect.Left + width, Rect.Top, Rect.Width - width, Rect.Height) :
                new AtlasNodeRect(Rect.Left, Rect.Top + height, Rect.Width, Rect.Height - height)));

            children.Insert(0, new AtlasNode((deltaW > deltaH) ?
               new AtlasNodeRect(Rect.Left, Rect.Top, width, Rect.Height) :
               new AtlasNodeRect(Rect.Left ,Rect.Top, Rect.Width, height)));

            // The first child already matches one requested dimension, so this recursion ends
            // after at most one more split.
            return children[0].Insert(width, height, data);
        }
    }

    /// <summary>
    /// Mutable integer rectangle in atlas pixels; the class itself does not check its values.
    /// </summary>
    public class AtlasNodeRect
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public AtlasNodeRect(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
    }
}
