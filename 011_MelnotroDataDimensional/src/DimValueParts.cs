/*
 * Describes the pieces of a parsed value and a pattern match that pairs those pieces with units;
 * IntValueString and FracValueString are the only members callers can set.
 */
using System;
using System.Collections.Generic;
namespace Melnotro.Data.Dimensional;

public interface IDimValueParts
{
    string PatternName { get; }

    bool IsValid { get; }

    bool IsNegative { get; }

    bool IsInfinity { get; }

    string ValueString { get; }

    int Exponent { get; }

    double Value { get; }

    Exception? ValueParseException { get; }

    string DesPattern { get; }

    string IntValueString { get; set; }

    string FracValueString { get; set; }
}

public interface IMatchedPattern
{
    IDimValueParts ValueParts { get; }

    IReadOnlyList<IDimUnit> Units { get; }
}
