/*
 * Vertex structs whose memory is uploaded to GPU buffers and read through ShaderHelper's
 * InputElement arrays, so field order and offsets here must stay in step with those arrays. Each
 * returns its X and Y as a WPF Point for IVertex, dropping Z and W. Some pack extra shape data
 * into spare components, such as VertexPDB keeping rotation in W and a flag in the sign of Z.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using DirectXHelper.Meshes;
using DirectXHelper.Utils;
using SharpDX.Mathematics.Interop;

namespace DirectXHelper
{
    /// <summary>
    /// Explicit offsets fix the GPU layout: three vectors back to back, then a packed colour, read
    /// per instance by the line shader.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1 * Constants.Vector4Size + 2 * Constants.IntSize + Constants.ShortSize)]
    public struct VertexLine : IVertex
    {
        [FieldOffset(0 * Constants.Vector4Size)]
        public readonly RawVector4 Position;
        [FieldOffset(1 * Constants.Vector4Size)]
        public readonly RawVector4 Info;
        //X: alignStart(start arrow if 0),
        //Y: alignEnd(end arrow if 0)
        //Z: angle
        //W: defaultWidth
        [FieldOffset(2 * Constants.Vector4Size)]
        public readonly RawVector4 Style;
        //X: horizontalAlignStart,
        //Y: horizontalAlignEnd,
        //Z: scale(width/length)
        //W: useBasePoints
        [FieldOffset(3 * Constants.Vector4Size)]
        public readonly uint Color;
        

        public VertexLine(RawVector4 position, RawVector4 info, RawVector4 style, uint color)
        {
            Position = position;
            Info = info;
            Style = style;
            Color = color;
        }

        public Point GetPoint()
        {
            return new Point(Position.X, Position.Y);
        }
    }

    /// <summary>
    /// Represents a vertex for a textured polygon.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2 * Constants.Vector4Size)]
    public struct VertexPUVC : IVertex
    {
        /// <summary>
        /// Position of polygon in XYZ
        /// </summary>
        [FieldOffset(0)]
        public readonly RawVector4 Position;

        /// <summary>
        /// Color of polygon in RGBA
        /// </summary>
        [FieldOffset(16)]
        public readonly uint Color;

        /// <summary>
        /// The position of this texture in a texture atlas/texture picture.
        /// </summary>
        [FieldOffset(20)]
        public readonly RawVector2 AtlasPosition;

        /// <summary>
        /// uv is stored as AtlasPosition, which the text layout reads at offset 20.
        /// </summary>
        public VertexPUVC(RawVector4 position, uint color, RawVector2 uv)
        {
            Position = position;
            Color = color;
            AtlasPosition = uv;
        }

        public Point GetPoint()
        {
            return new Point(Position.X, Position.Y);
        }
    }

    /// <summary>
    /// No StructLayout attribute, so sequential layout applies and Color follows the vector at
    /// offset 16, as the solid-coloured layout expects.
    /// </summary>
    public struct VertexPC : IVertex
    {
        public readonly RawVector4 PositionColor;
        public readonly uint Color;

        public VertexPC(RawVector4 position, uint color)
        {
            // W is forced to 0 whatever the caller passes.
            PositionColor = new RawVector4(position.X, position.Y, position.Z, 0);
            Color = color;
        }

        public Point GetPoint()
        {
            return new Point(PositionColor.X, PositionColor.Y);
        }
    }

   /// <summary>
   /// Two packed colours follow the vector, then the two sizes, matching the brush-coloured
   /// triangle layout.
   /// </summary>
   [StructLayout(LayoutKind.Explicit, Size = 2 * Constants.Vector4Size + 2 * Constants.IntSize)]
    public struct VertexPDB : IVertex
    {
        [FieldOffset(0)]
        public readonly RawVector4 PositionRotation;
        [FieldOffset(1 * Constants.Vector4Size)]
        public readonly uint Color;
        [FieldOffset(1 * Constants.Vector4Size + 1 * Constants.IntSize)]
        public readonly uint ColorSpacing;
        [FieldOffset(1 * Constants.Vector4Size + 2 * Constants.IntSize)]
        public readonly RawVector2 Sizes;

        public VertexPDB(RawVector4 position, DXDrawingBrush drawingBrush)
        {
            // Z carries a flag in its sign and W holds the rotation angle; for example (10, 5,
            // 0.5) with crossing and angle 45 becomes (10, 5, -0.5, 45).
            PositionRotation = new(position.X, position.Y, drawingBrush.HasCrossing ? -position.Z : position.Z, drawingBrush.RotationAngle);
            // Thickness and hatch spacing are narrowed to float for the R32G32_Float input.
            Sizes = new((float)drawingBrush.LineThickness, (float)drawingBrush.HatchSpacing);
            Color = drawingBrush.Color;
            ColorSpacing = drawingBrush.BackgroundColor;
        }

        public Point GetPoint()
        {
            return new Point(PositionRotation.X, PositionRotation.Y);
        }
    }

    /// <summary>
    /// Sequential layout puts Texcoords at offset 16, where the fullscreen-texture layout reads
    /// them.
    /// </summary>
    public struct VertexFST : IVertex
    {
        public readonly RawVector4 Position;
        public readonly RawVector2 Texcoords;

        public VertexFST(RawVector4 position, RawVector2 texcoords)
        {
            Position = position;
            Texcoords = texcoords;
        }

        public Point GetPoint()
        {
            return new Point(Position.X, Position.Y);
        }
    }

    public struct VertexImg : IVertex
    {
        public readonly RawVector4 Position;
        public readonly RawVector2 Texcoords;

        public VertexImg(RawVector4 position, RawVector2 texcoords)
        {
            Position = position;
            Texcoords = texcoords;
        }

        public Point GetPoint()
        {
            return new Point(Position.X, Position.Y);
        }
    }
}
