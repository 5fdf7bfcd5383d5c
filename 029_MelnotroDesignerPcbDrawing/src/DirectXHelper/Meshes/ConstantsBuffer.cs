/*
 * Base for shader constant buffers. It holds the device and records which shader stages (vertex,
 * pixel or both) get the buffer. Subclasses create their buffers through CreateBuffer, keep a CPU
 * copy of the data and, in SetConstants, call the generic overloads, which bind the buffer to a
 * slot and then copy the CPU data into it.
 */
using SharpDX.Direct3D11;
using SharpDX;

namespace DirectXHelper.Meshes
{
    public abstract class ConstantsBuffer
    {
        Device device;
        bool useForVertexShader;
        bool useForPixelShader;

        public abstract void SetConstants(DeviceContext deviceContext);

        public ConstantsBuffer(Device device, bool useForVertexShader, bool useForPixelShader)
        {
            this.device = device;
            this.useForVertexShader = useForVertexShader;
            this.useForPixelShader = useForPixelShader;
        }

        protected Buffer CreateBuffer<T>(ref T data) where T : struct
        {
            return Buffer.Create(device, BindFlags.ConstantBuffer, ref data);
        }

        protected Buffer CreateBuffer<T>(T[] data) where T : struct
        {
            return Buffer.Create(device, BindFlags.ConstantBuffer, data);
        }

        /// <summary>
        /// Binds first and then uploads, so the data the next draw reads is the current CPU copy.
        /// Each call copies the whole struct or array.
        /// </summary>
        public void SetConstants<T>(DeviceContext deviceContext, Buffer buffer, int slot, ref T data) where T : struct
        {
            SetBuffer(slot, deviceContext, buffer);
            deviceContext.UpdateSubresource(ref data, buffer);
        }

        public void SetConstants<T>(DeviceContext deviceContext, Buffer buffer, int slot, T[] data) where T : struct
        {
            SetBuffer(slot, deviceContext, buffer);
            deviceContext.UpdateSubresource(data, buffer);
        }

        /// <summary>
        /// A buffer is bound to the vertex stage, the pixel stage, both or neither, depending on
        /// the constructor flags.
        /// </summary>
        private void SetBuffer(int slot, DeviceContext deviceContext, Buffer buffer)
        {
            if (useForVertexShader)
                deviceContext.VertexShader.SetConstantBuffer(slot, buffer);

            if (useForPixelShader)
                deviceContext.PixelShader.SetConstantBuffer(slot, buffer);
        }

        public virtual void Dispose()
        {
        }
    }
}
