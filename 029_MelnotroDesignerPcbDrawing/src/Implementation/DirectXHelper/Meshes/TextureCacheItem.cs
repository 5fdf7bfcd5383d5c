/*
 * Wraps one SharpDX Direct3D 11 texture so cache entries can be handled through IDisposable.
 */
using System;
using SharpDX.Direct3D11;

namespace Melnotro.Designer.PcbDrawing.Implementation.DirectXHelper.Meshes;

public class TextureCacheItem : IDisposable
{
    /// <summary>
    /// SharpDx Texture2D
    /// </summary>
    public Texture2D Texture { get; set; }

    public void Dispose()
    {
    }
}
