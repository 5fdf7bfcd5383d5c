/*
 * Names the styles a master stack can follow; values are implicit, so Pairs is zero.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    internal enum MasterStackStyle
    {
        Pairs,
        InsidePairs,
        Buildup,
        Custom
    }
}
