/*
 * Lets WPF show a Direct3D 11 render target by reopening its shared handle as a Direct3D 9Ex
 * texture and handing that surface to the D3DImage back buffer. The Direct3D 9Ex device, a
 * Direct3D 11 device and a DXHelper are static and shared by every instance; StartD3D creates them
 * lazily and records whether that worked. Each instance raises a client count when built and
 * lowers it on Dispose, and the last to dispose tears the shared devices down. A caller renders
 * into a shared texture, passes it to SetRenderTargetDX11, then calls InvalidateD3DImage after
 * each frame.
 */
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.Direct3D9;
using SharpDX.DXGI;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using DirectXHelper.Utils;

namespace DirectXHelper.WPFControls
{
    /// <summary>
    /// Represents an image source that shares DirectX 10+ render targets with WPF through DirectX 9.
    /// </summary>
    public class D3DImage11 : D3DImage, IDisposable
    {
        /// <summary>
        /// Unavailable is sticky, so a failed start is never retried, while NotInited lets StartD3D
        /// run again.
        /// </summary>
        private enum D3DXAvailable
        {
            NotInited,
            Inited,
            Unavailable
        }

        #region static part

        private static D3DXAvailable dxrenderingAvailable = D3DXAvailable.NotInited;
        /// <summary>
        /// Changed with Interlocked; reaching 0 in Dispose releases the shared devices.
        /// </summary>
        private static int activeClients;
        private static Direct3D context;
        private static SharpDX.Direct3D9.Device device;
        private static SharpDX.Direct3D11.Device deviced3d;

        private static DXHelper dxhelper;
        /// <summary>
        /// Per-instance Direct3D 9 view of the shared texture currently used as this image's back
        /// buffer.
        /// </summary>
        private Texture renderTarget;

        [DllImport("user32.dll", SetLastError = false)]
        public static extern IntPtr GetDesktopWindow();

        private static bool IsShareable(SharpDX.Direct3D11.Texture2D sharedTexture)
        {
            return (sharedTexture.Description.OptionFlags & ResourceOptionFlags.Shared) != 0;
        }
        private static IntPtr GetSharedHandle(SharpDX.Direct3D11.Texture2D sharedTexture)
        {
            using (SharpDX.DXGI.Resource dxgiResource = sharedTexture.QueryInterface<SharpDX.DXGI.Resource>())
            {
                return dxgiResource.SharedHandle;
            }
        }
        /// <summary>
        /// Maps the three DXGI formats to their Direct3D 9 counterparts; DXGI names channels from
        /// the low bits and Direct3D 9 from the high bits, so R10G10B10A2 becomes A2B10G10R10. Any
        /// other format gives Unknown, which SetRenderTargetDX11 rejects.
        /// </summary>
        private static SharpDX.Direct3D9.Format TranslateFormat(SharpDX.Direct3D11.Texture2D sharedTexture)
        {
            switch (sharedTexture.Description.Format)
            {
                case SharpDX.DXGI.Format.R10G10B10A2_UNorm:
                    return SharpDX.Direct3D9.Format.A2B10G10R10;

                case SharpDX.DXGI.Format.R16G16B16A16_Float:
                    return SharpDX.Direct3D9.Format.A16B16G16R16F;

                case SharpDX.DXGI.Format.B8G8R8A8_UNorm:
                    return SharpDX.Direct3D9.Format.A8R8G8B8;
            }
            return SharpDX.Direct3D9.Format.Unknown;
        }

        /// <summary>
        /// Reading this property runs the one-time device creation as a side effect.
        /// </summary>
        public static bool DirectXAvailable
        {
            get
            {
                StartD3D();
                return dxrenderingAvailable == D3DXAvailable.Inited;
            }
        }

        /// <summary>
        /// Starts a DirectX 9 communication channel to manage a shared surface.
        /// </summary>
        public static void StartD3D()
        {
            if (dxrenderingAvailable != D3DXAvailable.NotInited)
            {
                return;
            }
            bool created = false;
            try
            {
                // Direct3D 9Ex can open shared resource handles, which a plain Direct3D 9 device
                // cannot.
                context = new Direct3DEx();
                SharpDX.Direct3D9.PresentParameters parameters = new SharpDX.Direct3D9.PresentParameters
                {
                    Windowed = true,
                    SwapEffect = SharpDX.Direct3D9.SwapEffect.Discard,
                    DeviceWindowHandle = D3DImage11.GetDesktopWindow(),
                    PresentationInterval = SharpDX.Direct3D9.PresentInterval.Default
                };
                // The device is never presented, so the desktop window only satisfies creation;
                // FpuPreserve stops Direct3D from lowering the FPU precision .NET code uses.
                device = new SharpDX.Direct3D9.Device(context, 0, SharpDX.Direct3D9.DeviceType.Hardware, IntPtr.Zero, SharpDX.Direct3D9.CreateFlags.HardwareVertexProcessing | SharpDX.Direct3D9.CreateFlags.Multithreaded | SharpDX.Direct3D9.CreateFlags.FpuPreserve, new SharpDX.Direct3D9.PresentParameters[]
                {
                    parameters
                });
                // BgraSupport enables the BGRA formats that Direct2D interop requires.
                deviced3d = new SharpDX.Direct3D11.Device(DriverType.Hardware, DeviceCreationFlags.BgraSupport);
                dxhelper = new DXHelper(deviced3d);
                created = true;
            }
            catch
            {
                
            }
            finally
            {
                // Any exception in creation leaves created false, so the state becomes Unavailable
                // and DirectXAvailable reports false.
                dxrenderingAvailable = (created ? D3DXAvailable.Inited : D3DXAvailable.Unavailable);
            }
        }
        #endregion

        public DXHelper DXHelper => dxhelper;

        public D3DImage11()
        {
            Interlocked.Increment(ref activeClients);
        }

        public void Dispose()
        {
            // Detaching the back buffer first releases this instance's texture before the shared
            // devices may be torn down.
            SetRenderTargetDX11(null);
            Interlocked.Decrement(ref activeClients);
            if (activeClients == 0)
            {
                EndD3D();
            }
        }

        public void InvalidateD3DImage()
        {
            if (renderTarget != null)
            {
                // D3DImage needs Lock around AddDirtyRect; marking the full PixelWidth by
                // PixelHeight area makes WPF take the whole frame.
                Lock();
                AddDirtyRect(new Int32Rect(0, 0, PixelWidth, PixelHeight));
                Unlock();
            }
        }

        private void DisposeRenderTarget()
        {
            if (renderTarget == null)
            {
                return;
            }
            Disposer.RemoveAndDispose(ref renderTarget);
            Lock();
            try
            {
                // A zero back buffer detaches WPF from the surface just released.
                SetBackBuffer(D3DResourceType.IDirect3DSurface9, IntPtr.Zero);
            }
            finally
            {
                Unlock();
            }
        }

        private void SetRenderTarget(Texture target)
        {
            DisposeRenderTarget();
            this.renderTarget = target;
            // Level 0 is the only surface, as the texture is made with one level; the third
            // argument enables WPF's software fallback.
            using (SharpDX.Direct3D9.Surface surfaceLevel = renderTarget.GetSurfaceLevel(0))
            {
                Lock();
                try
                {
                    SetBackBuffer(D3DResourceType.IDirect3DSurface9, surfaceLevel.NativePointer, true);
                }
                finally
                {
                    Unlock();
                }
            }
        }
        /// <summary>
        /// Set the render target to a DirectX 10+ texture (Texture2d).
        /// </summary>
        /// <param name="target">A texture in DirectX 10+ or null.If specifies null, the DisposeRenderTarget method is called.</param>
        public void SetRenderTargetDX11(SharpDX.Direct3D11.Texture2D target)
        {
            if (target == null)
            {
                DisposeRenderTarget();
                return;
            }
            // Checks run as shared flag, format, then a non-zero handle, and each failure throws
            // before the current target is replaced.
            if (!IsShareable(target))
            {
                throw new ArgumentException("Texture must be created with ResourceOptionFlags.Shared");
            }
            SharpDX.Direct3D9.Format format = TranslateFormat(target);
            if(format == SharpDX.Direct3D9.Format.Unknown)
            {
                throw new ArgumentException("Texture format is not compatible with OpenSharedResource");
            }
            IntPtr sharedHandle = GetSharedHandle(target);
            if (sharedHandle == IntPtr.Zero)
            {
                throw new ArgumentNullException("Handle");
            }
            // Passing the handle by ref opens the existing shared resource rather than allocating
            // new memory, so size and format must match the source texture.
            Texture sharedTexture = new Texture(device, target.Description.Width, target.Description.Height, 1, SharpDX.Direct3D9.Usage.RenderTarget, format, Pool.Default, ref sharedHandle);
            SetRenderTarget(sharedTexture);
        }

        /// <summary>
        /// Disposes a DirectX 9 communication channel to manage a shared surface.
        /// </summary>
        public void EndD3D()
        {
            // Only Inited is reset, so a later StartD3D can rebuild the devices while Unavailable
            // stays as is.
            if (dxrenderingAvailable == D3DXAvailable.Inited)
            {
                dxrenderingAvailable = D3DXAvailable.NotInited;
            }
            if (dxhelper != null)
            {
                dxhelper.Dispose();
            }
            dxhelper = null;
            // The DXHelper goes before the Direct3D 11 device it was built on, and the Direct3D 9
            // device before the object that created it.
            Disposer.RemoveAndDispose(ref deviced3d);
            Disposer.RemoveAndDispose(ref renderTarget);
            Disposer.RemoveAndDispose(ref device);
            Disposer.RemoveAndDispose(ref context);
        }

        public bool HasRenderTarget => renderTarget != null;
    }
}
