/*
 * Lists the kinds of dielectric layer, with Description text for display; None is zero and so the
 * default.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    using System.ComponentModel;
    
    internal enum DielectricType {
        [Description("None")]
        None = 0,
        [Description("Core")]
        Core,
        [Description("Prepreg")]
        Prepreg,
        [Description("Surface Material")]
        SurfaceMaterial
    }
}
