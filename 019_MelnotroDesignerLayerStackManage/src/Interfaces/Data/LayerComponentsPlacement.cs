/*
 * Says where components may go on a layer: Top, Bottom or None, shown as Not Allowed; values are
 * fixed at 0, 1 and 2.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    using System.ComponentModel;
    
    internal enum LayerComponentsPlacement {
        [Description("Not Allowed")]
        None = 0,
        [Description("Top")]
        Top = 1,
        [Description("Bottom")]
        Bottom = 2
    }
}
