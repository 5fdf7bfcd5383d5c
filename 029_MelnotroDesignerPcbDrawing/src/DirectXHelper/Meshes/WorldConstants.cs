/*
 * Holds the per-frame transform for the vertex shader in constant slot 0. The setters change only
 * the CPU copy of the struct, and SetConstants binds the buffer and uploads the whole struct. Call
 * it after the last setter and before drawing.
 */
using SharpDX.Direct3D11;
using SharpDX;

namespace DirectXHelper.Meshes
{
    public class WorldConstants : ConstantsBuffer
    {
        /// <summary>
        /// Three Vector4 values make 48 bytes, a multiple of 16 bytes as Direct3D constant buffers
        /// require.
        /// </summary>
        public struct ConstantBufferData
        {
            public Vector4 Translate;      // x,y - offset
                                           // z,w - scale
            public Vector4 ScreenInfo;     // x-1/screenWidth, y-1/screenHeight
                                           // z-depth
            public Vector4 ColorCorrection;// x-red, y-green z-blue w-transparency
        }

        ConstantBufferData cbufferData;
        Buffer constantsBuffer;

        public static readonly Vector4 ColorCorrectionZero = Vector4.Zero;
        public static readonly Vector4 ColorCorrectionHalf = new Vector4(0.5f, 0.5f, 0.5f, 0);

        public WorldConstants(Device device) : base(device, true, false)
        {
            cbufferData = new ConstantBufferData();
            cbufferData.Translate = new Vector4(0, 0, 1, 1);
            // X stays 1000 until SetRenderingScreenSize stores a reciprocal there.
            cbufferData.ScreenInfo = new Vector4(1000, 0, 0, 0);
            cbufferData.ColorCorrection = new Vector4(0, 0, 0, 0);

            constantsBuffer = CreateBuffer(ref cbufferData);
        }

        public override void SetConstants(DeviceContext deviceContext)
        {
            SetConstants(deviceContext, constantsBuffer, 0, ref cbufferData);
        }

        public void SetOffset(float offsetX, float offsetY)
        {
            cbufferData.Translate.X = offsetX;
            cbufferData.Translate.Y = offsetY;
        }

        public void SetScale(float scaleX, float scaleY)
        {
            cbufferData.Translate.Z = scaleX;
            cbufferData.Translate.W = scaleY;
        }

        public void SetRenderingScreenSize(int width, int height)
        {
            // Stores reciprocals, for example width 800 gives 0.00125. A zero size divides by zero
            // and gives infinity.
            cbufferData.ScreenInfo.X = 1.0f / width;
            cbufferData.ScreenInfo.Y = 1.0f / height;
        }

        public void SetWorldDepth(int depth)
        {
            // Depth 0 gives -1 and depth 3 gives -0.25, so larger depths approach 0.
            cbufferData.ScreenInfo.Z = -1.0f / (1.0f + depth);
            cbufferData.ScreenInfo.W = 1.0f;
        }

        public void SetColorCorrection(Vector4 colorCorrection)
        {
            cbufferData.ColorCorrection = colorCorrection;
        }

        public override void Dispose()
        {
            constantsBuffer.Dispose();
            base.Dispose();
        }
    }
}
