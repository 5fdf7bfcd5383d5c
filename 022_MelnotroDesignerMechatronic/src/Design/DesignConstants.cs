/*
 * Holds fixed values shared across the designer: a default board-area colour and height, base
 * names for board, keep-out and text-note areas, layer names and IDs, decal image names, file-name
 * prefixes and extensions, and reference-plane names. Every member except ProjectPropertiesPrefix
 * is a read-only expression-bodied property that returns a literal or joins other members.
 */
using System.Drawing;

namespace Melnotro.Designer.Mechatronic.Design
{
    public static class DesignConstants
    {
        /// <summary>
        /// Alpha 150 of 255 makes the colour semi-transparent, with red 210, green 30 and blue 10.
        /// </summary>
        public static Color BoardAreaDefaultColor => Color.FromArgb(150, 210, 30, 10);
        public static int BoardAreaHeightInPCBUnits => 20000;
        public static bool UseEndCapsForKeepouts => false;
        public static string BaseBoardAreaName => "Board area";
        public static string BaseKeepoutAreaName => "Keep Out Area";
        public static string BaseTextNoteAreaName => "Text Note Room";

        public static int DecalPixelsPerInchResolution => 1000;

        public static string InterLayerName => "Interlayer";
        public static string ViaLayerName => "Via";
        public static string CopperLayerPrefix => "Copper_layer_";
        /// <summary>
        /// The result is "Copper_layer_Interlayer", so changing CopperLayerPrefix or InterLayerName
        /// also changes this ID.
        /// </summary>
        public static string InterLayerID => CopperLayerPrefix + InterLayerName;
        /// <summary>
        /// The result is "Copper_layer_Via".
        /// </summary>
        public static string ViasID => CopperLayerPrefix + ViaLayerName;

        public static int CopperInterLayerThickness => 10000;

        /// <summary>
        /// reserved text for fake melnotro layer indicating hole/cutout outside generic layer.
        /// </summary>
        public static string PreviewIndication => "Preview_indication";

        public static int HoleHeightPreviewIndication => 10;
        public static int CutoutHeightPreviewIndication => 5;

        public static string DecalTopName =>"TopDecalImage";
        public static string DecalBottomName => "BottomDecalImage";

        public static string RF20FlexPartFilePrefix => "FlexPart_";
        public static string RF20RigidPartFilePrefix => "RigidPart_";
        public static string RF20RigidAssemblyFilePrefix => "RigidAssembly_";
        /// <summary>
        /// Both extensions include the leading dot.
        /// </summary>
        public static string AssemblyFileNameExtension => ".sldasm";
        public static string PartFileNameExtension => ".sldprt";

        public static string DecalTopSolderName => "TopSolderDecalImage";
        public static string DecalBottomSolderName => "BottomSolderDecalImage";

        public static string ProjectPropertiesPrefix = "PP_";

        public static string AssociatedDesignatorSeparator => "_associated_";

        public static string EcadOriginRefPlaneNameX => "ECAD_X";
        public static string EcadOriginRefPlaneNameY => "ECAD_Y";
    }
}
