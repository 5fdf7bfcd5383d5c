/*
 * Turns a System.Drawing bitmap into a Direct3D 11 texture and builds a textured quad mesh that
 * draws it. The constructor wraps the Direct3D device in a Direct2D device and context, which stay
 * alive until Dispose. The texture path runs LoadFromImage, then CopyDXImage, then GetImageAtlas.
 * GetImageMesh runs that path only when the caller's cache slot holds no TextureCacheItem, and
 * builds a fresh mesh on every call.
 */
using Melnotro.Designer.PcbDrawing.Implementation.DirectXHelper.Meshes;
using DirectXHelper.Meshes;
using SharpDX;
using SharpDX.D3DCompiler;
using SharpDX.Direct2D1;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX.Mathematics.Interop;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Media;
using Bitmap = SharpDX.Direct2D1.Bitmap;
using Device = SharpDX.Direct2D1.Device;
using DeviceContext = SharpDX.Direct2D1.DeviceContext;
using Image = System.Drawing.Image;
using Matrix = System.Windows.Media.Matrix;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;

namespace DirectXHelper;

public class ImageHelper
{
  private Device deviceD2D;
  private DeviceContext deviceD2DContext;
  private SharpDX.Direct3D11.Device deviceD3D;

  public ImageHelper(SharpDX.Direct3D11.Device deviceD3D)
  {
    this.deviceD3D = deviceD3D;
    InitD2D();
  }

  private void InitD2D()
  {
    // Direct2D is created from the DXGI interface of the Direct3D device, so both use the same
    // underlying device.
    var dxgiDevice2 = deviceD3D.QueryInterface<SharpDX.DXGI.Device2>();
    deviceD2D = new SharpDX.Direct2D1.Device(dxgiDevice2);
    deviceD2DContext = new DeviceContext(deviceD2D, DeviceContextOptions.None);
  }

  private void ClearD2D()
  {
    // The context is disposed before the device it was created from.
    deviceD2DContext.Dispose();
    deviceD2D.Dispose();
  }

  public void Dispose()
  {
    ClearD2D();
  }

  /// <summary>
  /// Only X and Y go through the matrix, and Y is then negated, so with an identity transform (2,
  /// 3) becomes (2, -3); Z and W pass through unchanged.
  /// </summary>
  private RawVector4 Scale(RawVector4 inputVector, Matrix transform)
  {
    var transformed = transform.Transform(new Point(inputVector.X, inputVector.Y));
    transformed.Y = -transformed.Y;
    return new RawVector4((float)transformed.X, (float)transformed.Y, inputVector.Z, inputVector.W);
  }

  private SharpDX.Direct2D1.Bitmap1 LoadFromImage(DeviceContext renderTarget, System.Drawing.Bitmap image)
  {
    int width = image.Width;
    int height = image.Height;
    var rect = new Rectangle(0, 0, width, height);
    // Premultiplied BGRA matches the Format32bppPArgb lock below, whose 32-bit pixels sit in
    // memory as B, G, R, A bytes.
    var bitmapProperties = new BitmapProperties1(new SharpDX.Direct2D1.PixelFormat(Format.B8G8R8A8_UNorm, SharpDX.Direct2D1.AlphaMode.Premultiplied));
    var size = new SharpDX.Size2(width, height);
    // Rows are packed tightly at 4 bytes per pixel, so a width of 10 gives a pitch of 40 bytes.
    var pitch = width * 4;
    using(var stream = new DataStream(height * pitch, true, true))
    {
      var data = image.LockBits(
        rect, ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

      try
      {
        byte[] pixel = new byte[pitch];
        for(int y = 0; y < height; y++)
        {
          // Stride can be larger than pitch because of row padding, so each row is read at its own
          // stride offset and only pitch bytes are kept.
          int offset = data.Stride * y;
          System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + offset, pixel, 0, pitch);
          stream.Write(pixel, 0, pitch);
        }
      }
      finally
      {
        // Unlocking in finally keeps the bitmap from staying locked if a copy throws.
        image.UnlockBits(data);
      }
      // The stream is rewound so Bitmap1 reads the pixels from the start.
      stream.Position = 0;
      return new SharpDX.Direct2D1.Bitmap1(
        renderTarget, size, stream, pitch, bitmapProperties);
    }
  }

  private SharpDX.Direct2D1.Bitmap1 CopyDXImage(Bitmap1 bitmap)
  {
    // CpuRead with CannotDraw gives a bitmap that can be mapped for reading, which the source
    // bitmap cannot be.
    BitmapProperties1 copyBitmapProps = new BitmapProperties1(bitmap.PixelFormat, 96, 96, BitmapOptions.CpuRead | BitmapOptions.CannotDraw);
    var img = new SharpDX.Direct2D1.Bitmap1(deviceD2DContext, bitmap.PixelSize, copyBitmapProps);
    img.CopyFromBitmap(bitmap);
    return img;
  }

  private Texture2D GetImageAtlas(System.Drawing.Bitmap bitmap)
  {
    using (var bitmap1 = LoadFromImage(deviceD2DContext, bitmap))
    using(var bitmap2 = CopyDXImage(bitmap1))
    {
      var mappedRectangle = bitmap2.Map(MapOptions.Read);
      var texture2DDesc = new Texture2DDescription()
      {
        Format = SharpDX.DXGI.Format.B8G8R8A8_UNorm,
        ArraySize = 1,
        MipLevels = 1,
        Width = bitmap.Width,
        Height = bitmap.Height,
        SampleDescription = new SharpDX.DXGI.SampleDescription(1, 0),
        BindFlags = BindFlags.ShaderResource,
        CpuAccessFlags = CpuAccessFlags.None
      };
      // The mapped rows are the texture's initial data, so the texture is created before bitmap2
      // is disposed.
      return new Texture2D(deviceD3D, texture2DDesc, new DataRectangle[] { mappedRectangle });
    }
  }

  /// <summary>
  /// Two triangles, 0-1-2 and 0-2-3, cover the quad.
  /// </summary>
  private static uint[] indexesTemplate = [0, 1, 2, 0, 2, 3];

  /// <summary>
  /// Once cache holds a TextureCacheItem, later calls ignore bitmap and reuse that texture.
  /// </summary>
  public Tuple<Mesh<VertexImg>, Texture2D> GetImageMesh(System.Drawing.Bitmap bitmap, RawVector2 position, RawVector2 size, Matrix transform, float zoffset, ref IDisposable cache)
  {
    var textureCache = cache as TextureCacheItem;
    if(textureCache == null)
    {
      var texture = GetImageAtlas(bitmap);
      textureCache = new TextureCacheItem
      {
        Texture = texture
      };
      cache = textureCache;
    }
    
    var mesh = new Mesh<VertexImg>(deviceD3D);

    // Position (10, 20) and size (5, 4) span x 10..15 and y 20..24, with texture coordinate (0, 0)
    // at the start corner.
    float xStart = position.X;
    float yStart = position.Y;
    float xEnd = position.X + size.X;
    float yEnd = position.Y + size.Y;
    mesh.Add(
    [
      new VertexImg(Scale(new RawVector4(xStart, yStart, zoffset, 1), transform), new RawVector2(0, 0))
    , new VertexImg(Scale(new RawVector4(xEnd  , yStart, zoffset, 1), transform), new RawVector2(1, 0))
    , new VertexImg(Scale(new RawVector4(xEnd  , yEnd,   zoffset, 1), transform), new RawVector2(1, 1))
    , new VertexImg(Scale(new RawVector4(xStart, yEnd,   zoffset, 1), transform), new RawVector2(0, 1))
    ], indexesTemplate);

    return new Tuple<Mesh<VertexImg>, Texture2D>(mesh, textureCache.Texture);
  }

}
