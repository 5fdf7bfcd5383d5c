namespace DirectXHelper.Utils
{
    /// <summary>
    /// Byte sizes of the vertex fields the explicit vertex layouts (Vertices.cs) and the shader
    /// input elements (ShaderHelper) are built from: a float4 is 16 bytes, a uint 4, a short 2.
    /// </summary>
    public static class Constants
    {
        public const int Vector4Size = 16;
        public const int IntSize = 4;
        public const int ShortSize = 2;
    }
}
