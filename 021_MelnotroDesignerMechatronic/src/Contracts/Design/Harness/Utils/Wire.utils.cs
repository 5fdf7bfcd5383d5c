/*
 * Compares wires by designator with ordinal rules, ignoring case, and hashes with the matching
 * comparer.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Design.Harness.Utils;

using Melnotro.Designer.Mechatronic.Contracts.Harness;
using System;
using System.Collections.Generic;

public class WireDesignatorComparer : IEqualityComparer<Wire>
{
    public bool Equals(Wire? x, Wire? y)
    {
        // A null wire equals nothing, not even another null; null designators hash to 0.
        if (x is null || y is null)
        {
            return false;
        }
        return string.Equals(x.Designator, y.Designator, StringComparison.OrdinalIgnoreCase);
    }

    public int GetHashCode(Wire obj)
    {
        return obj.Designator is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Designator);
    }
}
