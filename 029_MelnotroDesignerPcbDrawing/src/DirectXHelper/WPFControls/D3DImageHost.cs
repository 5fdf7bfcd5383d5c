/*
 * Hosts Direct3D 11 output inside a WPF Image through a D3DImage11 surface. NeedRender queues a
 * single Render on the dispatcher. Render calls the tick callback, rebuilds helpers when needed
 * and runs two passes: the rendering callback draws into an offscreen prerender texture with a
 * depth-stencil buffer, then a full-screen quad copies that texture into the render target handed
 * to the surface. Nothing is drawn until SetPixelSize has created the textures and depth buffer. A
 * failure after a successful render resets the helpers and retries; a failure following another
 * failure is rethrown.
 */
using DirectXHelper.BoardRendering;
using DirectXHelper.Meshes;
using DirectXHelper.Utils;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Format = SharpDX.DXGI.Format;

namespace DirectXHelper.WPFControls {
	public class D3DImageHost : Image {
		/// <summary>
		/// Scene target for pass one; renderTarget receives the quad's copy and is the texture
		/// given to the surface. SetPixelSize recreates both.
		/// </summary>
		private Texture2D prerenderTarget;
		private RenderTargetView prerenderTargetView;
		private Texture2D renderTarget;
		private RenderTargetView renderTargetView;

		private DepthStencilView depthBuffer;
		private D3DImage11 d3dSurface;
		private Factory1 factory;
		private MeshHelper fullScreenResultQuad;

		/// <summary>
		/// Non-null while a Render is queued, so repeated NeedRender calls before it runs produce
		/// one render.
		/// </summary>
		private DispatcherOperation renderOperation;
		public DepthStencilHelper Stencils { get; private set; }

		public DXHelper DXHelper => d3dSurface.DXHelper;


		public void NeedRender() {
			if ( renderOperation == null ) {
				renderOperation = Dispatcher.BeginInvoke(new Action(Render), DispatcherPriority.DataBind);
			}
		}

		public bool CanRender { get; set; }

		/// <summary>
		/// Helper seen by the previous Render, compared with the surface's current one to detect a
		/// change.
		/// </summary>
		private DXHelper lastdxhelper;
		public int PixelWidth {
			get;
			private set;
		}
		public int PixelHeight {
			get;
			private set;
		}

		private Action onRendering = () => { };
		private Action onTick = () => { };

		/// <summary>
		/// Set true after each completed PrepareAndCallRender and false when Render fails. Catch
		/// blocks rethrow only when it is already false.
		/// </summary>
		private bool renderSuccess = true;

		public D3DImageHost(Action onRendering, Action onTick) {
			this.d3dSurface = new D3DImage11();
			this.PixelWidth = -1;
			this.PixelHeight = -1;
			this.Stretch = Stretch.Fill;
			// Render runs later on the dispatcher, so the callbacks assigned below are in place
			// before it uses them.
			this.NeedRender();
			this.CanRender = true;
			this.onRendering = onRendering;
			this.onTick = onTick;
			this.IsHitTestVisible = false;
		}

		public void DestroySelf(Panel parent) {
			// Aborting the queued Render first keeps it from running on resources EndD3D releases.
			renderOperation?.Abort();
			renderOperation = null;
			parent.Children.Remove(this);
			EndD3D();
		}

		public bool CheckOrCreateD3D() {
			// A non-null quad marks that the helpers exist; ResetD3D clears it to force a rebuild
			// here. Every path returns true or throws.
			if ( fullScreenResultQuad != null ) {
				return true;
			}
			if ( d3dSurface == null ) {
				throw new ObjectDisposedException("D3DImageHost");
			}
			Stencils = new DepthStencilHelper(DXHelper);
			Stencils.D3DSurface = d3dSurface;
			Source = d3dSurface;
			CreateResultQuad();
			return true;
		}

		void CreateResultQuad() {
			// Clip-space quad at depth 0.5: (-1,1) maps to texture (0,0) and (1,-1) to (1,1), so
			// the prerender texture fills the viewport upright. Indices 0-1-2 and 0-2-3 form its
			// two triangles.
			Mesh<VertexFST> screenQuad = new Mesh<VertexFST>(DXHelper.Device);
			VertexFST[] vertexScreenQuad = {
				new VertexFST(new SharpDX.Mathematics.Interop.RawVector4(-1f, 1f, 0.5f, 1f), new SharpDX.Mathematics.Interop.RawVector2(0, 0)),
				new VertexFST(new SharpDX.Mathematics.Interop.RawVector4(1f, 1f, 0.5f, 1f), new SharpDX.Mathematics.Interop.RawVector2(1, 0)),
				new VertexFST(new SharpDX.Mathematics.Interop.RawVector4(1f, -1f, 0.5f, 1f), new SharpDX.Mathematics.Interop.RawVector2(1, 1)),
				new VertexFST(new SharpDX.Mathematics.Interop.RawVector4(-1f, -1f, 0.5f, 1f), new SharpDX.Mathematics.Interop.RawVector2(0, 1))
					};
			uint[] indexScreenQuad = {
				0, 1, 2,
				0, 2, 3
			};
			screenQuad.Add(vertexScreenQuad, indexScreenQuad);
			fullScreenResultQuad = new MeshHelper(DXHelper, DXHelper.ResultEffectShader, null, screenQuad);
		}

		/// <summary>
		/// Drops only the quad and stencil helper; the textures stay, and the next CheckOrCreateD3D
		/// rebuilds the helpers.
		/// </summary>
		private void ResetD3D() {
			fullScreenResultQuad?.Dispose();
			fullScreenResultQuad = null;
			Stencils?.Dispose();
			Stencils = null;
		}

		/// <summary>
		/// Full teardown used by DestroySelf: unlike ResetD3D, it also releases the targets, depth
		/// view, factory and the surface.
		/// </summary>
		void EndD3D() {
			fullScreenResultQuad = null;
			Source = null;
			if ( Stencils != null ) {
				Stencils.Dispose();
			}
			Stencils = null;
			Disposer.RemoveAndDispose(ref prerenderTargetView);
			Disposer.RemoveAndDispose(ref prerenderTarget);

			Disposer.RemoveAndDispose(ref renderTargetView);

			Disposer.RemoveAndDispose(ref factory);

			Disposer.RemoveAndDispose(ref d3dSurface);

			Disposer.RemoveAndDispose(ref renderTarget);

			Disposer.RemoveAndDispose(ref depthBuffer);

		}

		public void SetImageSize(double width, double height) {
			// Changes whose summed deltas are below one unit are ignored, e.g. 100 to 100.4 wide
			// at equal height. WPF's default NaN Width makes the sum NaN, so the test fails and
			// the size is applied.
			double deltaW = Math.Abs(Width - width);
			double deltaH = Math.Abs(Height - height);
			if ( Math.Abs(deltaW + deltaH) < 1.0 ) {
				return;
			}
			if ( Width != width || Height != height ) {
				this.Width = width;
				this.Height = height;
				this.MinWidth = this.Width;
				this.MinHeight = this.Height;
			}
		}

		private Texture2DDescription CreateRenderDescription(int width, int height) {
			SampleDescription desc = new SampleDescription(1, 0);
			// ShaderResource lets pass two sample the prerender texture, and Shared lets another
			// device open it; both targets use this description.
			return new Texture2DDescription {
				BindFlags = SharpDX.Direct3D11.BindFlags.RenderTarget | SharpDX.Direct3D11.BindFlags.ShaderResource,
				Format = SharpDX.DXGI.Format.B8G8R8A8_UNorm,
				Width = width,
				Height = height,
				MipLevels = 1,
				SampleDescription = desc,
				Usage = SharpDX.Direct3D11.ResourceUsage.Default,
				OptionFlags = SharpDX.Direct3D11.ResourceOptionFlags.Shared,
				CpuAccessFlags = SharpDX.Direct3D11.CpuAccessFlags.None,
				ArraySize = 1,
			};
		}

		public void SetPixelSize(int visualWidth, int visualHeight, bool force) {
			try {
				if ( !CheckOrCreateD3D() ) {
					return;
				}
				if ( !force ) {
					// PixelWidth starts at -1, so the first real size passes this check; e.g. 800
					// gives a delta of 801.
					int deltaW = Math.Abs(PixelWidth - visualWidth);
					int deltaH = Math.Abs(PixelHeight - visualHeight);
					if ( Math.Abs(deltaW + deltaH) < 1 ) {
						return;
					}
				}

				PixelWidth = visualWidth;
				PixelHeight = visualHeight;
				RenderSize = new Size(visualWidth, visualHeight);

				// The surface is detached before the old textures go; PrepareAndCallRender
				// attaches the new render target when the surface has none.
				d3dSurface.SetRenderTargetDX11(null);
				Disposer.RemoveAndDispose(ref prerenderTargetView);
				Disposer.RemoveAndDispose(ref prerenderTarget);

				Disposer.RemoveAndDispose(ref renderTargetView);
				Disposer.RemoveAndDispose(ref renderTarget);

				Disposer.RemoveAndDispose(ref depthBuffer);

				// Keeps textures at least 2x2, so a 0x0 layout still yields valid resources.
				int resultWidth = Math.Max(this.PixelWidth, 2);
				int resultHeight = Math.Max(this.PixelHeight, 2);
				var description = CreateRenderDescription(resultWidth, resultHeight);

				prerenderTarget = new Texture2D(d3dSurface.DXHelper.Device, description);
				prerenderTargetView = new RenderTargetView(d3dSurface.DXHelper.Device, prerenderTarget);


				renderTarget = new Texture2D(d3dSurface.DXHelper.Device, description);
				renderTargetView = new RenderTargetView(d3dSurface.DXHelper.Device, renderTarget);

				SetRasterizerState();

				SetDepthBuffer();

				NeedRender();
			} catch {
				// Resets helpers and queues a render to rebuild; the exception is swallowed unless
				// the last render had failed.
				ResetD3D();
				d3dSurface?.EndD3D();
				NeedRender();
				if ( !renderSuccess ) {
					throw;
				}
			}
		}

		private void SetRasterizerState() {
			var rasterizerStateDescription = new RasterizerStateDescription() {
				CullMode = CullMode.None,
				DepthBias = 0,
				DepthBiasClamp = 0,
				FillMode = FillMode.Solid,
				IsAntialiasedLineEnabled = true,
				IsDepthClipEnabled = true,
				IsFrontCounterClockwise = true,
				IsMultisampleEnabled = true,
				IsScissorEnabled = false,
				SlopeScaledDepthBias = 0,
			};
			var rasterizerState = new RasterizerState(d3dSurface.DXHelper.Device, rasterizerStateDescription);
			d3dSurface.DXHelper.Device.ImmediateContext.Rasterizer.State = rasterizerState;
		}

		private void SetDepthBuffer() {
			// Matches the render target size, which equals the prerender size because both share
			// one description; 24-bit depth plus 8-bit stencil.
			var texture2DDescription = new Texture2DDescription {
				Width = renderTarget.Description.Width,
				Height = renderTarget.Description.Height,
				MipLevels = 1,
				ArraySize = 1,
				Format = Format.D24_UNorm_S8_UInt,
				SampleDescription = new SampleDescription(1, 0),
				Usage = ResourceUsage.Default,
				BindFlags = BindFlags.DepthStencil,
				CpuAccessFlags = CpuAccessFlags.None,
				OptionFlags = ResourceOptionFlags.None,
			};

			var depthStencilViewDescription = new DepthStencilViewDescription() {
				Format = texture2DDescription.Format,
				Dimension = DepthStencilViewDimension.Texture2D,
				Texture2D = new DepthStencilViewDescription.Texture2DResource() { MipSlice = 0 },
			};

			// The view holds its own reference to the texture, so disposing the local texture
			// leaves the view usable.
			using ( var texture = new Texture2D(d3dSurface.DXHelper.Device, texture2DDescription) ) {
				depthBuffer = new DepthStencilView(d3dSurface.DXHelper.Device, texture, depthStencilViewDescription);
			}
			Stencils.DepthBuffer = depthBuffer;
		}


		private void Render() {
			renderOperation = null;
			// If the surface's DXHelper changed since the last render, the helpers are dropped;
			// the null-quad check below then rebuilds them and the targets through a forced
			// SetPixelSize.
			if ( lastdxhelper != null && d3dSurface.DXHelper != lastdxhelper ) {
				ResetD3D();
			}
			D3DImage11.StartD3D();
			lastdxhelper = d3dSurface.DXHelper;
			// Sequence example: success, then a failure (retried via NeedRender), then another
			// failure (rethrown).
			bool renderedSuccessFirstTime = renderSuccess;
			try {
				onTick();
				if ( !CanRender ) {
					return;
				}
				// No targets exist before the first SetPixelSize.
				if ( renderTarget == null ) {
					return;
				}
				// After a reset the helpers and depth buffer are rebuilt along with the targets.
				if ( fullScreenResultQuad == null ) {
					SetPixelSize(PixelWidth, PixelHeight, true);
				}

				PrepareAndCallRender();
			} catch {
				renderSuccess = false;
				ResetD3D();
				d3dSurface?.EndD3D();
				if ( renderedSuccessFirstTime ) {
					NeedRender();
				} else {
					throw;
				}
			}
		}

		public void ClearDepth() {

			if ( !CheckOrCreateD3D() ) {
				return;
			}

			// Clears depth to 1, the far value, and leaves stencil untouched.
			DXHelper.DeviceContext.ClearDepthStencilView(depthBuffer, DepthStencilClearFlags.Depth, 1, 0);
		}


		private void PrepareAndCallRender() {
			// Begin D3D11 scene.
			d3dSurface.Lock();
			try {
				// Pass one: the scene is drawn into the prerender texture with depth-stencil,
				// cleared to transparent black.
				d3dSurface.DXHelper.DeviceContext.OutputMerger.SetTargets(depthBuffer, prerenderTargetView);
				d3dSurface.DXHelper.DeviceContext.ClearRenderTargetView(prerenderTargetView, new SharpDX.Color4(0.0f, 0.0f, 0.0f, 0.0f));

				d3dSurface.DXHelper.DeviceContext.Rasterizer.SetViewport(0, 0, prerenderTarget.Description.Width, prerenderTarget.Description.Height, 0.0f, 1.0f);
				d3dSurface.DXHelper.WorldParams.SetRenderingScreenSize(prerenderTarget.Description.Width, prerenderTarget.Description.Height);

				// Blocks until the GPU has finished the commands onRendering issued.
				using ( var q = new D3D11EventQuery(d3dSurface.DXHelper.DeviceContext) ) {
					onRendering();
					q.WaitFor();
				}

				if ( !d3dSurface.HasRenderTarget ) {
					d3dSurface.SetRenderTargetDX11(renderTarget);
				}

				// Pass two: the full-screen quad copies the prerender texture into the shared
				// target with no depth buffer bound.
				d3dSurface.DXHelper.DeviceContext.OutputMerger.SetTargets(renderTargetView);
				d3dSurface.DXHelper.DeviceContext.ClearRenderTargetView(renderTargetView, new SharpDX.Color4(0.0f, 0.0f, 0.0f, 0.0f));

				d3dSurface.DXHelper.DeviceContext.Rasterizer.SetViewport(0, 0, renderTarget.Description.Width, renderTarget.Description.Height, 0.0f, 1.0f);
				Stencils.SetIgnoreAll();
				fullScreenResultQuad.SetTexture(prerenderTarget, false);

				// Waiting ensures the copy is complete before the surface is marked dirty for WPF.
				using ( var q = new D3D11EventQuery(d3dSurface.DXHelper.DeviceContext) ) {
					fullScreenResultQuad.Draw();
					q.WaitFor();
				}
				d3dSurface.AddDirtyRect(new Int32Rect(0, 0, d3dSurface.PixelWidth, d3dSurface.PixelHeight));
				renderSuccess = true;
			} finally {
				// End D3D11 scene.
				d3dSurface?.Unlock();
			}
		}

		/// <summary>
		/// Same recovery as SetPixelSize: a failure resets the helpers and queues a render, and it
		/// is rethrown only after a failed render.
		/// </summary>
		public void FinalizateContext(DXRenderingContext context) {
			try {
				context.FinalizateMeshes();
			} catch {
				ResetD3D();
				d3dSurface?.EndD3D();
				NeedRender();
				if ( !renderSuccess ) {
					throw;
				}
			}
		}
	}
}
