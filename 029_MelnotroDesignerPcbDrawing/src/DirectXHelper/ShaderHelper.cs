/*
 * Compiles one HLSL source into a vertex and pixel shader pair with a matching input layout, and
 * binds them on the given Direct3D 11 context when drawing. Callers call SetConstants or Set
 * before a draw, and may call SetSampler to bind a texture at pixel-shader slot 0. A static field
 * remembers the last helper bound, so repeated Set calls on the same helper skip the state
 * changes. The static InputElement arrays describe the vertex structs, with offsets in each
 * struct's field order.
 */
using DirectXHelper.Meshes;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX.D3DCompiler;
using Format = SharpDX.DXGI.Format;
using Device = SharpDX.Direct3D11.Device;
using System;
using System.Collections.Generic;
using Buffer = SharpDX.Direct3D11.Buffer;

namespace DirectXHelper
{
    public class ShaderHelper
    {
        private Device device;
        private DeviceContext deviceContext;
        /// <summary>
        /// Only stored and exposed here; nothing in this class changes blend state based on it.
        /// </summary>
        public bool IsTransparent { get; }
        private VertexShader vertexShader;
        private PixelShader pixelShader;
        private ShaderSignature inputSignature;
        private InputLayout inputLayout;

        private SamplerState samplerState;
        private ShaderResourceView resourceView;

        public ShaderHelper(Device dxdevice, DeviceContext dxdeviceContext, bool isTransparent, byte[] shaderFileBytes, InputElement[] inputElements)
        {
            device = dxdevice;
            deviceContext = dxdeviceContext;
            IsTransparent = isTransparent;
            // The same source is compiled twice, with entry points VSMain and PSMain under shader
            // model 4.0 profiles, so both functions must exist in the one file.
            using (var vertexShaderByteCode = ShaderBytecode.Compile(CorrectShaderBytesArray(shaderFileBytes), "VSMain", "vs_4_0"))
            {
                // The input signature comes from the vertex shader bytecode, and the input layout
                // below is checked against it.
                inputSignature = ShaderSignature.GetInputSignature(vertexShaderByteCode);
                vertexShader = new VertexShader(device, vertexShaderByteCode);
            }

            using (var pixelShaderByteCode = SharpDX.D3DCompiler.ShaderBytecode.Compile(CorrectShaderBytesArray(shaderFileBytes), "PSMain", "ps_4_0"))
            {
                pixelShader = new PixelShader(device, pixelShaderByteCode);
            }

            // This sets topology on the shared context rather than per helper, so it holds for
            // every later draw on that context.
            deviceContext.InputAssembler.PrimitiveTopology = PrimitiveTopology.TriangleList;
            // Creation fails if inputElements do not supply what the VSMain input signature
            // requires.
            inputLayout = new InputLayout(device, inputSignature, inputElements);
        }
        /// <summary>
        /// Drops the first three bytes of the file contents before compiling; an array shorter than
        /// three bytes makes RemoveRange throw.
        /// </summary>
        private byte[] CorrectShaderBytesArray(byte[] bytes)
        {
            var list = new List<byte>(bytes);
            list.RemoveRange(0, 3);
            return list.ToArray();
        }

        /// <summary>
        /// Binds this helper's shaders first, then lets each buffer upload itself in the order
        /// given; with no arguments it only binds the shaders.
        /// </summary>
        public void SetConstants(params ConstantsBuffer[] constants)
        {
            Set();
            foreach(var cb in constants)
            {
                cb.SetConstants(deviceContext);
            }
        }
        /// <summary>
        /// Shared by all instances; Set compares against it to skip redundant binds, so it only
        /// tracks changes made through Set.
        /// </summary>
        private static ShaderHelper lastSettedShaderHelper = null;
        public void Set()
        {
            if (lastSettedShaderHelper == this) return;
            lastSettedShaderHelper = this;
            deviceContext.VertexShader.Set(vertexShader);
            deviceContext.PixelShader.Set(pixelShader);
            deviceContext.InputAssembler.InputLayout = inputLayout;
            
        }

        /// <summary>
        /// The sampler is built on the first call and reused, so the filter given on later calls
        /// has no effect. Each call makes a new view over texture, binds view and sampler to slot
        /// 0, and only then disposes the previous view, so the context never holds a released view.
        /// </summary>
        public void SetSampler(SharpDX.Direct3D11.Texture2D texture, Filter filter)
        {
            if (samplerState == null)
            {

                var desc = new SamplerStateDescription()
                {
                    AddressU = TextureAddressMode.Clamp,
                    AddressV = TextureAddressMode.Clamp,
                    AddressW = TextureAddressMode.Clamp,
                    Filter = filter
                };
                samplerState = new SamplerState(device, desc);
            }
            var old = resourceView;
            resourceView = new ShaderResourceView(device, texture);
            deviceContext.PixelShader.SetShaderResource(0, resourceView);
            deviceContext.PixelShader.SetSampler(0, samplerState);
            old?.Dispose();
        }

        public void Dispose()
        {
            vertexShader.Dispose();
            pixelShader.Dispose();
            samplerState?.Dispose();
            resourceView?.Dispose();
        }


        /// <summary>
        /// Read once per instance (step rate 1) instead of per vertex: slots at offsets 0, 16, 32
        /// and 48, in VertexLine's field order.
        /// </summary>
        public static readonly InputElement[] InputElementsLine = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerInstanceData, 1),
            new InputElement("NORMAL", 0, Format.R32G32B32A32_Float, 16, 0, InputClassification.PerInstanceData, 1),
            new InputElement("TEXCOORDS", 0, Format.R32G32B32A32_Float, 32, 0, InputClassification.PerInstanceData, 1),
            new InputElement("COLOR", 0, SharpDX.DXGI.Format.R8G8B8A8_UNorm, 48, 0, InputClassification.PerInstanceData, 1),
        };

        /// <summary>
        /// Position at 0 and packed RGBA colour at 16, as in VertexPC.
        /// </summary>
        public static readonly InputElement[] InputElementsSolidColoredTriangle = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerVertexData, 0),
            new InputElement("COLOR", 0, SharpDX.DXGI.Format.R8G8B8A8_UNorm, 16, 0, InputClassification.PerVertexData, 0),
        };

        /// <summary>
        /// Offsets 0, 16, 20 and 24 follow VertexPDB: position with rotation, colour, background
        /// colour, then thickness and hatch spacing.
        /// </summary>
        public static readonly InputElement[] InputElementsBrushColoredTriangle = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerVertexData, 0),
            new InputElement("COLOR", 0, SharpDX.DXGI.Format.R8G8B8A8_UNorm, 16, 0, InputClassification.PerVertexData, 0),
            new InputElement("COLORSPACING", 0, Format.R8G8B8A8_UNorm, 20, 0, InputClassification.PerVertexData, 0),
            new InputElement("TEXCOORDS", 0, Format.R32G32_Float, 24, 0, InputClassification.PerVertexData, 0),
        };

        /// <summary>
        /// Offsets 0, 16 and 20 match VertexPUVC's position, colour and atlas coordinates.
        /// </summary>
        public static readonly InputElement[] InputElementsText = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerVertexData, 0),
            new InputElement("COLOR", 0, SharpDX.DXGI.Format.R8G8B8A8_UNorm, 16, 0, InputClassification.PerVertexData, 0),
            new InputElement("TEXCOORDS", 0, Format.R32G32_Float, 20, 0, InputClassification.PerVertexData, 0)
        };

        /// <summary>
        /// The second element uses the COLOR semantic but carries two floats at offset 16, lining
        /// up with VertexFST's Texcoords.
        /// </summary>
        public static readonly InputElement[] InputElementsFullscreenTexture = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerVertexData, 0),
            new InputElement("COLOR", 0, Format.R32G32_Float, 16, 0, InputClassification.PerVertexData, 0),
        };

        /// <summary>
        /// Matches VertexImg: position, then two texture coordinates at 16.
        /// </summary>
        public static readonly InputElement[] InputElementsImageTexture = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerVertexData, 0),
            new InputElement("TEXCOORDS", 0, Format.R32G32_Float, 16, 0, InputClassification.PerVertexData, 0),
        };

        public static readonly InputElement[] InputElementsRoundedRect = new InputElement[]{
            new InputElement("SV_POSITION", 0, Format.R32G32B32A32_Float, 0, 0, InputClassification.PerInstanceData, 1),
            new InputElement("NORMAL", 0, Format.R32G32B32A32_Float, 16, 0, InputClassification.PerInstanceData, 1),
            new InputElement("TEXCOORDS", 0, Format.R32G32B32A32_Float, 32, 0, InputClassification.PerInstanceData, 1),
            new InputElement("COLOR", 0, SharpDX.DXGI.Format.R8G8B8A8_UNorm, 48, 0, InputClassification.PerInstanceData, 1),
        };
    }
}
