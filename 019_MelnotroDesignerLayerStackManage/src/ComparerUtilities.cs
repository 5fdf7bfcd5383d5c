using System;
using System.Collections.Generic;

namespace Melnotro.Designer.LayerStackManager
{
    /// <summary>
    /// Comparer helpers. Written for this build from its caller (MoveLayerCommand).
    /// </summary>
    internal static class ComparerUtilities
    {
        public static IComparer<T> FromComparison<T>(Comparison<T> comparison)
        {
            return Comparer<T>.Create(comparison);
        }
    }
}
