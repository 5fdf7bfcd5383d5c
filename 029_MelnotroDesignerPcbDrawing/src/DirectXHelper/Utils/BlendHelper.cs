/*
 * Builds two blend states in the constructor and switches one device context's output merger
 * between them. Both blend color as source over destination but differ in alpha: NORMAL
 * accumulates it, while CUTOUT writes zero. SetState caches the last state it applied and returns
 * early on a repeat, so changes made to the context elsewhere are not seen. Dispose releases both
 * state objects.
 */
using SharpDX.Direct3D11;

namespace DirectXHelper.Utils {
	public class BlendHelper {
		private BlendState normalDrawingBlendState;
		private SharpDX.Mathematics.Interop.RawColor4? normalDrawingBlendFactorColor;
		private int normalDrawingSampleMask;

		private BlendState transparentcutoutDrawingBlendState;
		private SharpDX.Mathematics.Interop.RawColor4? transparentcutoutDrawingBlendFactorColor;
		private int transparentcutoutDrawingSampleMask;

		public enum State {
			NOSET,
			NORMAL,
			CUTOUT
		}


		private Device device3d;
		private DeviceContext deviceContext3d;
		/// <summary>
		/// Starts as NOSET, the enum's default, so a constructor default of NOSET applies nothing.
		/// </summary>
		private State cachedState;
		public BlendHelper(Device device, DeviceContext deviceContext, State defaultState = State.NOSET) {
			device3d = device;
			deviceContext3d = deviceContext;

			var blendStateNormalDescription = new BlendStateDescription();
			blendStateNormalDescription.AlphaToCoverageEnable = false;
			blendStateNormalDescription.IndependentBlendEnable = false;

			// Color result = src*srcAlpha + dst*(1-srcAlpha); for example, red at alpha 0.25 over
			// white gives (1, 0.75, 0.75).
			blendStateNormalDescription.RenderTarget[0].IsBlendEnabled = true;
			blendStateNormalDescription.RenderTarget[0].SourceBlend = BlendOption.SourceAlpha;
			blendStateNormalDescription.RenderTarget[0].DestinationBlend = BlendOption.InverseSourceAlpha;
			blendStateNormalDescription.RenderTarget[0].BlendOperation = BlendOperation.Add;
			// Alpha = srcA*srcA + dstA*dstA; for example, 0.5 over 1 gives 1.25, which a UNorm
			// target stores as 1.
			blendStateNormalDescription.RenderTarget[0].SourceAlphaBlend = BlendOption.SourceAlpha;
			blendStateNormalDescription.RenderTarget[0].DestinationAlphaBlend = BlendOption.DestinationAlpha;
			blendStateNormalDescription.RenderTarget[0].AlphaBlendOperation = BlendOperation.Add;
			blendStateNormalDescription.RenderTarget[0].RenderTargetWriteMask = ColorWriteMaskFlags.All;

			this.normalDrawingBlendState = new BlendState(device3d, blendStateNormalDescription);
			this.normalDrawingBlendFactorColor = null;
			// -1 has all bits set, enabling every sample.
			this.normalDrawingSampleMask = -1;


			var blendStateTransparentCutoutDescription = new BlendStateDescription();
			blendStateTransparentCutoutDescription.AlphaToCoverageEnable = false;
			blendStateTransparentCutoutDescription.IndependentBlendEnable = false;

			blendStateTransparentCutoutDescription.RenderTarget[0].IsBlendEnabled = true;
			blendStateTransparentCutoutDescription.RenderTarget[0].SourceBlend = BlendOption.SourceAlpha;
			blendStateTransparentCutoutDescription.RenderTarget[0].DestinationBlend = BlendOption.InverseSourceAlpha;
			blendStateTransparentCutoutDescription.RenderTarget[0].BlendOperation = BlendOperation.Add;
			// With both factors Zero, ReverseSubtract gives dst*0 - src*0, so each blended pixel
			// gets alpha 0 while color blends as in NORMAL.
			blendStateTransparentCutoutDescription.RenderTarget[0].SourceAlphaBlend = BlendOption.Zero;
			blendStateTransparentCutoutDescription.RenderTarget[0].DestinationAlphaBlend = BlendOption.Zero;
			blendStateTransparentCutoutDescription.RenderTarget[0].AlphaBlendOperation = BlendOperation.ReverseSubtract;
			blendStateTransparentCutoutDescription.RenderTarget[0].RenderTargetWriteMask = ColorWriteMaskFlags.All;

			this.transparentcutoutDrawingBlendState = new BlendState(device3d, blendStateTransparentCutoutDescription);
			// No blend option here uses the blend factor, so this color does not affect results.
			this.transparentcutoutDrawingBlendFactorColor = new SharpDX.Mathematics.Interop.RawColor4(0, 0, 0, 0);
			// Enables sample 0 only; on single-sample targets like those D3DImageHost creates,
			// this equals -1.
			this.transparentcutoutDrawingSampleMask = 1;

			SetState(defaultState);
		}

		public void SetState(State state) {
			if ( cachedState == state ) {
				return;
			}
			cachedState = state;
			// NOSET matches no case: it is cached but the context keeps its last blend state.
			switch ( cachedState ) {
				case State.NORMAL: {
						this.deviceContext3d.OutputMerger.SetBlendState(
							normalDrawingBlendState,
							normalDrawingBlendFactorColor,
							normalDrawingSampleMask);
					}
					break;
				case State.CUTOUT: {
						this.deviceContext3d.OutputMerger.SetBlendState(
							transparentcutoutDrawingBlendState,
							transparentcutoutDrawingBlendFactorColor,
							transparentcutoutDrawingSampleMask);
					}
					break;
			}
		}

		public void Dispose() {
			this.normalDrawingBlendState.Dispose();
			this.normalDrawingBlendFactorColor = null;

			this.transparentcutoutDrawingBlendState.Dispose();
			this.transparentcutoutDrawingBlendFactorColor = null;
		}
	}
}
