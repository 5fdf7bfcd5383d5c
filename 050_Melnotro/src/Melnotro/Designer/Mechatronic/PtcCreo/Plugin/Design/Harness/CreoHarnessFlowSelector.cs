/*
 * Picks the harness flow from a Creo version, falling back to the legacy flow when no version is
 * given.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    using System;

    using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils;

    internal static class CreoHarnessFlowSelector
    {
        public static CreoHarnessFlowKind Select(Version creoVersion)
        {
            // A version equal to the threshold already gets the new flow, and null skips the
            // comparison.
            if (creoVersion != null && creoVersion >= CreoUtils.CreoNewHarnessVersion)
            {
                return CreoHarnessFlowKind.NewCreoAsm;
            }

            return CreoHarnessFlowKind.Legacy;
        }
    }
}
