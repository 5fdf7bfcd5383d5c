// Harness length checks of the harness export and its views (044's harness rows, HarnessItemViewModel, show the
// warning); no part held the class. Written from that caller: a user-corrected length more than 5% away from the
// calculated one is flagged.
using System;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;

namespace Melnotro.Designer.Mechatronic.Design.Harness
{
    public static class ExportUtils
    {
        /// <summary>Largest allowed difference of the corrected length from the calculated one, as a fraction of it.</summary>
        public const double CalculatedLengthDifferenceLimit = 0.05;

        /// <summary>
        /// True when both lengths are known and the user's length differs from the calculated one by more than
        /// 5% of the calculated length.
        /// </summary>
        public static bool IsCalculatedLengthDifferenceOverLimit(long? calculatedLength, long? userLength)
        {
            if (!calculatedLength.HasValue || !userLength.HasValue)
                return false;

            return Math.Abs(userLength.Value - calculatedLength.Value) > Math.Abs(calculatedLength.Value) * CalculatedLengthDifferenceLimit;
        }

        /// <summary>
        /// The Creo add-in's (050) harness export: the user lengths saved with the project's harness design are
        /// written to the exported design's cables and wires (keepExisting leaves a user length it already has).
        /// </summary>
        public static void UpdateDesignWithUserLengths(IHarnessDesign design, IHarnessDesign savedDesign, bool keepExisting)
        {
            if (design == null || savedDesign == null)
                return;
            design.UpdateObjectsUserLength(savedDesign.GetObjectsWithLength(), keepExisting);
        }

        /// <summary>
        /// Logs a warning for every cable and wire whose corrected length differs from the calculated one by more
        /// than the limit (the check the harness rows mark).
        /// </summary>
        public static void ShowWarningsForWrongCustomLengths(IHarnessDesign design, IErrorHandlingService errorHandlingService)
        {
            foreach (var item in design.GetObjectsWithLength().Where(o => IsCalculatedLengthDifferenceOverLimit(o.CalculatedLength, o.UserLength)))
            {
                errorHandlingService.LogWarning($"{(item as DesignatedObject)?.Designator}: the corrected length differs from the calculated one for more than 5%");
            }
        }
    }

    /// <summary>
    /// A cable's or wire's length as exported: a user length given for it (its custom length) is the length.
    /// </summary>
    public static class OverrideLengthState
    {
        public static void ForceCustomLengths(HarnessLink link)
        {
            if (link?.UserLength != null)
                link.Length = link.UserLength.Value;
        }
    }
}
