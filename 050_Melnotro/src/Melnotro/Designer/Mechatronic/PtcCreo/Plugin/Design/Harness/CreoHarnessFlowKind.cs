/*
 * Distinguishes two harness flow variants: Legacy and NewCreoAsm.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;

internal enum CreoHarnessFlowKind
{
    Legacy,
    NewCreoAsm
}
