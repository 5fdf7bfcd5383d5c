/*
 * Builds five fixed depth/stencil states and switches among them to mask drawing. The states are:
 * no tests at all, depth only, stamp a stencil value, draw where the stencil equals it, and draw
 * where it differs. A counter supplies the reference value. Each new mask takes the next value, so
 * earlier stamps do not match and the stencil needs clearing only when the counter passes 255. All
 * states are applied through dxhelper together with a reference value.
 */
using DirectXHelper.WPFControls;
using SharpDX.Direct3D11;

namespace DirectXHelper.Utils
{
    public class DepthStencilHelper
    {
        public DepthStencilView DepthBuffer { get; set; }
        public D3DImage11 D3DSurface { get; set; }
        /// <summary>
        /// Created once in the constructor and reused; released in Dispose.
        /// </summary>
        DepthStencilState stateIgnoreAll = null;
        DepthStencilState stateIgnoreStencil = null;
        DepthStencilState stateWriteStencil = null;
        DepthStencilState stateReadStencil = null;
        DepthStencilState stateReadInvertedStencil = null;
        DXHelper dxhelper;
        int currentStencilNum = 0;

        public DepthStencilHelper(DXHelper dxhelper)
        {
            this.dxhelper = dxhelper;
            DepthBuffer = null;
            D3DSurface = null;

            stateIgnoreAll = CreateIgnoreAll();
            stateIgnoreStencil = CreateIgnoreStencil();
            stateReadStencil = CreateStateReadStencil();
            stateReadInvertedStencil = CreateStateReadInvertedStencil();
            stateWriteStencil = CreateStateWriteStencil();
        }

        /// <summary>
        /// Normal depth testing with depth writes; the stencil is off.
        /// </summary>
        private DepthStencilState CreateIgnoreStencil()
        {
            var dsDescription = new DepthStencilStateDescription();
            dsDescription.IsDepthEnabled = true;
            dsDescription.DepthWriteMask = DepthWriteMask.All;
            dsDescription.DepthComparison = Comparison.LessEqual;
            dsDescription.IsStencilEnabled = false;

            return new DepthStencilState(this.dxhelper.Device, dsDescription);
        }

        /// <summary>
        /// Neither depth nor stencil is tested.
        /// </summary>
        private DepthStencilState CreateIgnoreAll()
        {
            var dsDescription = new DepthStencilStateDescription();
            dsDescription.IsDepthEnabled = false;
            dsDescription.IsStencilEnabled = false;
            return new DepthStencilState(this.dxhelper.Device, dsDescription);
        }

        /// <summary>
        /// With all operations set to Keep, the stencil is never changed. A pixel passes only where
        /// the stored value equals the current reference.
        /// </summary>
        private DepthStencilState CreateStateReadStencil()
        {
            var dsDescription = new DepthStencilStateDescription();
            dsDescription.IsDepthEnabled = true;
            dsDescription.DepthWriteMask = DepthWriteMask.All;
            dsDescription.DepthComparison = Comparison.LessEqual;

            dsDescription.IsStencilEnabled = true;
            dsDescription.StencilReadMask = 0xFF; 
            dsDescription.StencilWriteMask = 0xFF;

            dsDescription.FrontFace.FailOperation = StencilOperation.Keep;
            dsDescription.FrontFace.DepthFailOperation = StencilOperation.Keep;
            dsDescription.FrontFace.PassOperation = StencilOperation.Keep;
            dsDescription.FrontFace.Comparison = Comparison.Equal;

            dsDescription.BackFace.FailOperation = StencilOperation.Keep;
            dsDescription.BackFace.DepthFailOperation = StencilOperation.Keep;
            dsDescription.BackFace.PassOperation = StencilOperation.Keep;
            dsDescription.BackFace.Comparison = Comparison.Equal;

            return new DepthStencilState(this.dxhelper.Device, dsDescription);
        }

        private DepthStencilState CreateStateReadInvertedStencil()
        {
            var dsDescription = new DepthStencilStateDescription();
            dsDescription.IsDepthEnabled = true;
            dsDescription.DepthWriteMask = DepthWriteMask.All;
            dsDescription.DepthComparison = Comparison.LessEqual;

            dsDescription.IsStencilEnabled = true;
            dsDescription.StencilReadMask = 0xFF;
            dsDescription.StencilWriteMask = 0xFF;

            dsDescription.FrontFace.FailOperation = StencilOperation.Keep;
            dsDescription.FrontFace.DepthFailOperation = StencilOperation.Keep;
            dsDescription.FrontFace.PassOperation = StencilOperation.Keep;
            dsDescription.FrontFace.Comparison = Comparison.NotEqual;

            dsDescription.BackFace.FailOperation = StencilOperation.Keep;
            dsDescription.BackFace.DepthFailOperation = StencilOperation.Keep;
            dsDescription.BackFace.PassOperation = StencilOperation.Keep;
            dsDescription.BackFace.Comparison = Comparison.NotEqual;

            return new DepthStencilState(this.dxhelper.Device, dsDescription);
        }

        /// <summary>
        /// The stencil test never passes, so pixels are discarded and nothing reaches colour or
        /// depth. Because the test fails, FailOperation Replace still writes the reference value
        /// into the stencil, which stamps a mask shape.
        /// </summary>
        private DepthStencilState CreateStateWriteStencil()
        {
            var dsDescription = new DepthStencilStateDescription();
            dsDescription.IsDepthEnabled = true;
            dsDescription.DepthWriteMask = DepthWriteMask.All;
            dsDescription.DepthComparison = Comparison.LessEqual;

            dsDescription.IsStencilEnabled = true;
            dsDescription.StencilReadMask = 0xFF;
            dsDescription.StencilWriteMask = 0xFF;

            dsDescription.FrontFace.FailOperation = StencilOperation.Replace;
            dsDescription.FrontFace.DepthFailOperation = StencilOperation.Replace;
            dsDescription.FrontFace.PassOperation = StencilOperation.Replace;
            dsDescription.FrontFace.Comparison = Comparison.Never;

            dsDescription.BackFace.FailOperation = StencilOperation.Replace;
            dsDescription.BackFace.DepthFailOperation = StencilOperation.Replace;
            dsDescription.BackFace.PassOperation = StencilOperation.Replace;
            dsDescription.BackFace.Comparison = Comparison.Never;

            return new DepthStencilState(this.dxhelper.Device, dsDescription);
        }

        public void Dispose()
        {
            stateIgnoreAll?.Dispose();
            stateIgnoreAll = null;
            stateIgnoreStencil.Dispose();
            stateIgnoreStencil = null;
            stateReadStencil.Dispose();
            stateReadStencil = null;
            stateReadInvertedStencil.Dispose();
            stateReadInvertedStencil = null;
            stateWriteStencil.Dispose();
            stateWriteStencil = null;
        }

        /// <summary>
        /// Sets the counter to 0, the value ClearStencil writes.
        /// </summary>
        public void ResetCounter()
        {
            currentStencilNum = 0;
        }

        public void ClearStencil()
        {
            if (D3DSurface == null) return;
            if (DepthBuffer == null) return;
            // Clears only the stencil, to 0; the depth value is ignored. It does nothing until
            // both the surface and the depth buffer are set.
            D3DSurface.DXHelper.DeviceContext.ClearDepthStencilView(DepthBuffer, DepthStencilClearFlags.Stencil, 1.0f, 0);
        }

        public void SetStencilIgnore()
        {
            // The reference value 1 has no effect because the stencil is disabled in this state.
            dxhelper.SetStencilState(stateIgnoreStencil, 1);
        }

        public void SetIgnoreAll()
        {
            dxhelper.SetStencilState(stateIgnoreAll, 1);
        }

        /// <summary>
        /// Values 1 to 255 fit the 8-bit masks. Moving from 255 goes to 1 and clears, so no stale 1
        /// remains from earlier masks.
        /// </summary>
        public void IncreaseStencilValue()
        {
            currentStencilNum++;

            if (currentStencilNum > 255)
            {
                currentStencilNum = 1;
                ClearStencil();
            }
        }

        public void SetStencilWrite()
        {
            // Stamps the current counter value. Call IncreaseStencilValue first to get a value
            // that no earlier mask uses.
            dxhelper.SetStencilState(stateWriteStencil, currentStencilNum);
        }

        public void SetStencilRead(bool stencilInverted)
        {
            dxhelper.SetStencilState(stencilInverted ? stateReadInvertedStencil : stateReadStencil, currentStencilNum);
        }
    }
}
