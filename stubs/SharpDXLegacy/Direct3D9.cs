// Plain stand-in for SharpDX.Direct3D9 (not served at 4.0.1). There is no Direct3D 9 runtime on this
// machine: creating a context throws NotSupportedException, as SharpDX does when d3d9.dll cannot be
// loaded, so callers see "Direct3D 9 unavailable". Only the members 029 calls.
using System;

namespace SharpDX.Direct3D9
{
    public enum DeviceType
    {
        Hardware = 1,
    }

    [Flags]
    public enum CreateFlags
    {
        None = 0,
        FpuPreserve = 0x2,
        Multithreaded = 0x4,
        HardwareVertexProcessing = 0x40,
    }

    public enum SwapEffect
    {
        Discard = 1,
    }

    public enum PresentInterval
    {
        Default = 0,
    }

    public enum Format
    {
        Unknown = 0,
        A8R8G8B8 = 21,
        A2B10G10R10 = 31,
        A16B16G16R16F = 113,
    }

    [Flags]
    public enum Usage
    {
        None = 0,
        RenderTarget = 1,
    }

    public enum Pool
    {
        Default = 0,
    }

    public class PresentParameters
    {
        public bool Windowed { get; set; }
        public SwapEffect SwapEffect { get; set; }
        public IntPtr DeviceWindowHandle { get; set; }
        public PresentInterval PresentationInterval { get; set; }
    }

    /// <summary>The Direct3D 9 entry object; none can be made here.</summary>
    public class Direct3D : IDisposable
    {
        protected Direct3D()
        {
            throw new NotSupportedException("Direct3D 9 is not available on this machine.");
        }

        public void Dispose()
        {
        }
    }

    public class Direct3DEx : Direct3D
    {
    }

    public class Device : IDisposable
    {
        public Device(Direct3D direct3D, int adapter, DeviceType deviceType, IntPtr controlHandle, CreateFlags createFlags, params PresentParameters[] presentParameters)
        {
            if (direct3D == null)
            {
                throw new ArgumentNullException(nameof(direct3D));
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A surface of a texture, known to WPF by its native pointer.</summary>
    public class Surface : IDisposable
    {
        internal Surface(IntPtr nativePointer)
        {
            NativePointer = nativePointer;
        }

        public IntPtr NativePointer { get; }

        public void Dispose()
        {
        }
    }

    /// <summary>A texture opened on a shared handle; its surfaces carry that handle.</summary>
    public class Texture : IDisposable
    {
        private readonly IntPtr sharedHandle;

        public Texture(Device device, int width, int height, int levelCount, Usage usage, Format format, Pool pool, ref IntPtr sharedHandle)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }

            this.sharedHandle = sharedHandle;
        }

        public Surface GetSurfaceLevel(int level) => new Surface(sharedHandle);

        public void Dispose()
        {
        }
    }
}
