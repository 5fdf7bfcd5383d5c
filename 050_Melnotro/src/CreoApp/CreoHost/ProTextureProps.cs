using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>An RGB colour of the host, each component from 0 to 1.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ProColor
    {
        public double Red;
        public double Green;
        public double Blue;

        public ProColor(double red, double green, double blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        /// <summary>From a collaboration colour 0xBBGGRR (as ColorUtils reads it).</summary>
        public ProColor(uint color)
        {
            var rgb = Melnotro.Designer.Mechatronic.Core.Utils.ColorUtils.GetColorFromRgb(color);
            Red = rgb.R / 255.0;
            Green = rgb.G / 255.0;
            Blue = rgb.B / 255.0;
        }
    }

    /// <summary>A host name of at most 31 characters (wide characters, fixed buffer).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ProName
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Value;

        public ProName(string value)
        {
            Value = value;
        }

        public static ProName CreateDefault() => new ProName(string.Empty);

        public override string ToString() => Value;
    }

    /// <summary>A host path of at most 259 wide characters (fixed buffer).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ProPath
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string Value;

        public ProPath(string value)
        {
            Value = value;
        }

        public override string ToString() => Value;
    }

    /// <summary>A host path of at most 259 single-byte characters (fixed buffer).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ProCharPath
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string Value;

        public ProCharPath(string value)
        {
            Value = value;
        }

        public static explicit operator string(ProCharPath path) => path.Value;

        public override string ToString() => Value;
    }

    /// <summary>Appearance of a surface side: lighting, transparency, colour and the appearance's names.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ProTextureAppearanceProps
    {
        public double Ambient;
        public double Diffuse;
        public double Highlite;
        public double Shininess;
        public double Transparency;
        public ProColor Color;
        public ProColor HighlightColor;
        public double Reflection;
        public ProPath Name;
        public ProPath Label;
        public ProPath Description;
        public ProPath Keywords;

        /// <summary>A white appearance with the host's default lighting and the given transparency.</summary>
        public static ProTextureAppearanceProps CreateDefault(double transparency = 0)
        {
            return new ProTextureAppearanceProps
            {
                Ambient = 0.7,
                Diffuse = 0.8,
                Highlite = 0.0,
                Shininess = 0.0,
                Transparency = transparency,
                Color = new ProColor(1, 1, 1),
                HighlightColor = new ProColor(1, 1, 1),
                Reflection = 0.0,
                Name = new ProPath(string.Empty),
                Label = new ProPath(string.Empty),
                Description = new ProPath(string.Empty),
                Keywords = new ProPath(string.Empty),
            };
        }
    }

    /// <summary>Texture of a surface side: its kind and, for decals, the image file.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ProTextureProps
    {
        public ProTextureType Type;
        public double BumpHeight;
        public double DecalIntensity;
        public ProCharPath DecalPath;

        /// <summary>No texture.</summary>
        public static ProTextureProps CreateDefault()
        {
            return new ProTextureProps
            {
                Type = ProTextureType.PRO_NULL_TEXTURE,
                BumpHeight = 0,
                DecalIntensity = 1,
                DecalPath = new ProCharPath(string.Empty),
            };
        }
    }

    /// <summary>How a texture is placed on a surface side: projection, offsets, scale and rotation.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ProTexturePlacementProps
    {
        public ProTextureType Type;
        public ProTextureProjectionType Projection;
        public double HorizontalOffset;
        public double VerticalOffset;
        public double HorizontalScale;
        public double VerticalScale;
        public double Rotate;
        public int FlipHorizontal;
        public int FlipVertical;

        /// <summary>Placement of a colour texture, unscaled and unrotated.</summary>
        public static ProTexturePlacementProps CreateDefaultColor() => CreateDefault(ProTextureType.PRO_COLOR_TEXTURE);

        /// <summary>Placement of a decal, projected on the surface's plane, unscaled and unrotated.</summary>
        public static ProTexturePlacementProps CreateDefaultDecal() => CreateDefault(ProTextureType.PRO_DECAL_TEXTURE);

        static ProTexturePlacementProps CreateDefault(ProTextureType type)
        {
            return new ProTexturePlacementProps
            {
                Type = type,
                Projection = ProTextureProjectionType.PRO_TEXTURE_PROJECTION_PLANER,
                HorizontalOffset = 0,
                VerticalOffset = 0,
                HorizontalScale = 1,
                VerticalScale = 1,
                Rotate = 0,
                FlipHorizontal = 0,
                FlipVertical = 0,
            };
        }
    }

    /// <summary>A unit of the host (used to ask for lengths in a unit); the native side fills it.</summary>
    public class ProUnitItem : CreoApiObject
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUnititemWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiAlloc();
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUnititemWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr unitItem);

        public ProUnitItem() : base(ApiAlloc(), ApiFree)
        {
        }
    }

    /// <summary>Spline data of a curve; the native spline query gives nothing the add-in reads.</summary>
    public class Spline3D
    {
    }
}
