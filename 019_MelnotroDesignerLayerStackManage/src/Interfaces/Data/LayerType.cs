/*
 * Classifies layers by function, each value carrying a Description used as display text; values
 * are implicit, so None is zero and reordering the members renumbers the rest.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    using System.ComponentModel;
    
    internal enum LayerType {
        [Description("None")]
        None = 0,
        [Description("Dielectric")]
        Dielectric,
        [Description("Mechanical")]
        Mechanical,
        [Description("Internal Plane")]
        InternalPlane,
        [Description("Signal")]
        Signal,
        /// <summary>
        /// One value covers both solder mask and coverlay layers, as its display text shows.
        /// </summary>
        [Description("Solder Mask/Coverlay")]
        SolderMask,
        [Description("Overlay")]
        Overlay,
        [Description("Paste Mask")]
        PasteMask
    }
}
