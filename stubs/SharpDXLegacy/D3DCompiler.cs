// Plain stand-in for SharpDX.D3DCompiler (not served at 4.0.1). There is no HLSL compiler on this
// machine: ShaderBytecode.Compile throws NotSupportedException. The result types convert to the byte
// arrays the Direct3D 11 shader and layout constructors take. Only the members 029 calls.
using System;

namespace SharpDX.D3DCompiler
{
    public class ShaderBytecode : IDisposable
    {
        public ShaderBytecode(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }

        public static CompilationResult Compile(byte[] shaderSource, string entryPoint, string profile)
        {
            throw new NotSupportedException("The HLSL shader compiler is not available on this machine.");
        }

        public static implicit operator byte[](ShaderBytecode bytecode) => bytecode?.Data;

        public void Dispose()
        {
        }
    }

    public class CompilationResult : IDisposable
    {
        public CompilationResult(ShaderBytecode bytecode)
        {
            Bytecode = bytecode;
        }

        public ShaderBytecode Bytecode { get; }

        public static implicit operator byte[](CompilationResult result) => result?.Bytecode?.Data;

        public void Dispose()
        {
            Bytecode?.Dispose();
        }
    }

    /// <summary>The input signature part of a compiled vertex shader.</summary>
    public class ShaderSignature : IDisposable
    {
        public ShaderSignature(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; }

        /// <summary>The stand-in keeps the whole bytecode as the signature.</summary>
        public static ShaderSignature GetInputSignature(byte[] shaderBytecode) => new ShaderSignature(shaderBytecode);

        public static implicit operator byte[](ShaderSignature signature) => signature?.Data;

        public void Dispose()
        {
        }
    }
}
