// Harness length checks of the harness export and its views (044's harness rows, HarnessItemViewModel, show the
// warning); no part held the class. Written from that caller: a user-corrected length more than 5% away from the
// calculated one is flagged.
using System;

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
    }
}
