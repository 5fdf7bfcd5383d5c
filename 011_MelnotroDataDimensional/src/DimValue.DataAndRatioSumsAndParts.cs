/*
 * Adds LINQ-style Sum extensions for several dimensional value types, then declares a plain holder
 * for the pieces of a dimensional value. Each Sum seeds a fold with the first element and adds the
 * rest with the type's own + operator, so the result depends on how that operator combines values.
 * Non-nullable overloads give the type's Zero for an empty sequence. Nullable overloads skip null
 * entries and give null when none remain. Selector overloads project each item first and follow
 * the same empty and null rules as the matching sequence overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Data.Dimensional;

public static partial class DimValueExtensions
{
    /// <summary>
    /// Adds the non-null entries in order, ignoring nulls rather than treating them as zero; an
    /// empty or all-null sequence yields null. For example, [null, 2, 5] gives 2 + 5 = 7.
    /// </summary>
    public static ThermalConductivityValue? Sum(this IEnumerable<ThermalConductivityValue?> source)
    {
        // The filter is lazy, so the source is walked again by FirstOrDefault and once more by
        // Skip(1).Aggregate.
        IEnumerable<ThermalConductivityValue?> nonNullSource = source.Where(item => item.HasValue);
        // Every item that passes the filter has a value, so a null here can only mean nothing
        // passed.
        ThermalConductivityValue? first = nonNullSource.FirstOrDefault();

        // Returning null rather than Zero lets a caller tell an input with no values apart from a
        // real sum of zero.
        if (first is null)
        {
            return null;
        }

        // Seeding with the first value means + only ever sees real elements, and Skip(1) keeps
        // that seed from being counted twice. item.Value cannot throw here because the filter
        // removed nulls.
        return nonNullSource.Skip(1).Aggregate(first.Value, (ThermalConductivityValue sum, ThermalConductivityValue? item) =>
        {
            return (sum + item.Value);
        });
    }
    /// <summary>
    /// Projects each item with selector and adds the results; an empty source yields
    /// DataTransferRateValue.Zero. For projections 3, 4 and 8 the fold runs 3, then 3+4=7, then
    /// 7+8=15.
    /// </summary>
    public static DataTransferRateValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,DataTransferRateValue> selector)
    {
        // Any, First and the later Skip each start a fresh enumeration, so source is read up to
        // three times. selector runs once for the first item here and once for each later item in
        // the fold.
        DataTransferRateValue first = source.Any() ? source.Select(selector).First() : DataTransferRateValue.Zero;

        // With a single-item source Skip(1) is empty, and Aggregate returns the seed unchanged.
        return source.Skip(1).Aggregate(first, (DataTransferRateValue sum, TSource item) =>
        {
            return (sum + selector(item));
        });
    }
    /// <summary>
    /// Works like the overload above but drops null projections; an empty source or all-null
    /// projections give null instead of Zero.
    /// </summary>
    public static DataTransferRateValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,DataTransferRateValue?> selector)
    {
        // selector runs in this filter and again in Select and in the fold, so each kept item is
        // projected at least twice. It must return the same result for the same item each time.
        IEnumerable<TSource> nonNullSource = source.Where(item => selector(item).HasValue);
        DataTransferRateValue? first = nonNullSource.Select(selector).FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        // The second projection of each item must again have a value, since .Value throws
        // InvalidOperationException on null.
        return nonNullSource.Skip(1).Aggregate(first.Value, (DataTransferRateValue sum, TSource item) =>
        {
            return (sum + selector(item).Value);
        });
    }
    /// <summary>
    /// Adds the elements directly. An empty sequence gives Zero, and a single element is returned
    /// as is.
    /// </summary>
    public static DataTransferRateValue Sum(this IEnumerable<DataTransferRateValue> source)
    {
        // Zero is used only for the empty case, so a non-empty sum never gains an extra Zero term.
        DataTransferRateValue first = source.Any() ? source.First() : DataTransferRateValue.Zero;

        return source.Skip(1).Aggregate(first, (DataTransferRateValue sum, DataTransferRateValue item) =>
        {
            return (sum + item);
        });
    }
    /// <summary>
    /// Skips null entries; [null, null] and an empty sequence both give null, not Zero.
    /// </summary>
    public static DataTransferRateValue? Sum(this IEnumerable<DataTransferRateValue?> source)
    {
        IEnumerable<DataTransferRateValue?> nonNullSource = source.Where(item => item.HasValue);
        DataTransferRateValue? first = nonNullSource.FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (DataTransferRateValue sum, DataTransferRateValue? item) =>
        {
            return (sum + item.Value);
        });
    }
    /// <summary>
    /// Same scheme as the DataTransferRateValue selector overload: empty source yields
    /// SymbolDataTransferRateValue.Zero, otherwise the projections are folded from the first.
    /// </summary>
    public static SymbolDataTransferRateValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,SymbolDataTransferRateValue> selector)
    {
        SymbolDataTransferRateValue first = source.Any() ? source.Select(selector).First() : SymbolDataTransferRateValue.Zero;

        return source.Skip(1).Aggregate(first, (SymbolDataTransferRateValue sum, TSource item) =>
        {
            return (sum + selector(item));
        });
    }
    /// <summary>
    /// Null projections are dropped, and the result is null when none remain; selector is called
    /// more than once per kept item.
    /// </summary>
    public static SymbolDataTransferRateValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,SymbolDataTransferRateValue?> selector)
    {
        IEnumerable<TSource> nonNullSource = source.Where(item => selector(item).HasValue);
        SymbolDataTransferRateValue? first = nonNullSource.Select(selector).FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (SymbolDataTransferRateValue sum, TSource item) =>
        {
            return (sum + selector(item).Value);
        });
    }
    /// <summary>
    /// An empty sequence returns Zero; otherwise the elements are added left to right starting from
    /// the first.
    /// </summary>
    public static SymbolDataTransferRateValue Sum(this IEnumerable<SymbolDataTransferRateValue> source)
    {
        SymbolDataTransferRateValue first = source.Any() ? source.First() : SymbolDataTransferRateValue.Zero;

        return source.Skip(1).Aggregate(first, (SymbolDataTransferRateValue sum, SymbolDataTransferRateValue item) =>
        {
            return (sum + item);
        });
    }
    /// <summary>
    /// Nulls are ignored, so [null, 6, 1] gives 6 + 1 = 7 and an all-null input gives null.
    /// </summary>
    public static SymbolDataTransferRateValue? Sum(this IEnumerable<SymbolDataTransferRateValue?> source)
    {
        IEnumerable<SymbolDataTransferRateValue?> nonNullSource = source.Where(item => item.HasValue);
        SymbolDataTransferRateValue? first = nonNullSource.FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (SymbolDataTransferRateValue sum, SymbolDataTransferRateValue? item) =>
        {
            return (sum + item.Value);
        });
    }
    /// <summary>
    /// Empty source gives SamplingRateValue.Zero; each item is passed through selector before being
    /// added.
    /// </summary>
    public static SamplingRateValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,SamplingRateValue> selector)
    {
        SamplingRateValue first = source.Any() ? source.Select(selector).First() : SamplingRateValue.Zero;

        return source.Skip(1).Aggregate(first, (SamplingRateValue sum, TSource item) =>
        {
            return (sum + selector(item));
        });
    }
    /// <summary>
    /// Returns null instead of Zero when no projection has a value.
    /// </summary>
    public static SamplingRateValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,SamplingRateValue?> selector)
    {
        IEnumerable<TSource> nonNullSource = source.Where(item => selector(item).HasValue);
        SamplingRateValue? first = nonNullSource.Select(selector).FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (SamplingRateValue sum, TSource item) =>
        {
            return (sum + selector(item).Value);
        });
    }
    /// <summary>
    /// Direct sum of the elements, Zero when there are none.
    /// </summary>
    public static SamplingRateValue Sum(this IEnumerable<SamplingRateValue> source)
    {
        SamplingRateValue first = source.Any() ? source.First() : SamplingRateValue.Zero;

        return source.Skip(1).Aggregate(first, (SamplingRateValue sum, SamplingRateValue item) =>
        {
            return (sum + item);
        });
    }
    /// <summary>
    /// Null entries are skipped; the result is null only when no entry has a value.
    /// </summary>
    public static SamplingRateValue? Sum(this IEnumerable<SamplingRateValue?> source)
    {
        IEnumerable<SamplingRateValue?> nonNullSource = source.Where(item => item.HasValue);
        SamplingRateValue? first = nonNullSource.FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (SamplingRateValue sum, SamplingRateValue? item) =>
        {
            return (sum + item.Value);
        });
    }
    /// <summary>
    /// Projections are summed from the first one; an empty source returns MemoryCapacityValue.Zero.
    /// </summary>
    public static MemoryCapacityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,MemoryCapacityValue> selector)
    {
        MemoryCapacityValue first = source.Any() ? source.Select(selector).First() : MemoryCapacityValue.Zero;

        return source.Skip(1).Aggregate(first, (MemoryCapacityValue sum, TSource item) =>
        {
            return (sum + selector(item));
        });
    }
    /// <summary>
    /// Items whose projection is null are left out; if that leaves nothing, the result is null.
    /// </summary>
    public static MemoryCapacityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,MemoryCapacityValue?> selector)
    {
        IEnumerable<TSource> nonNullSource = source.Where(item => selector(item).HasValue);
        MemoryCapacityValue? first = nonNullSource.Select(selector).FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (MemoryCapacityValue sum, TSource item) =>
        {
            return (sum + selector(item).Value);
        });
    }
    /// <summary>
    /// For [1, 2, 3] the fold runs 1, then 3, then 6; an empty sequence gives Zero.
    /// </summary>
    public static MemoryCapacityValue Sum(this IEnumerable<MemoryCapacityValue> source)
    {
        MemoryCapacityValue first = source.Any() ? source.First() : MemoryCapacityValue.Zero;

        return source.Skip(1).Aggregate(first, (MemoryCapacityValue sum, MemoryCapacityValue item) =>
        {
            return (sum + item);
        });
    }
    /// <summary>
    /// Nulls are filtered before the fold, so they neither add to the sum nor turn it into null
    /// unless every entry is null.
    /// </summary>
    public static MemoryCapacityValue? Sum(this IEnumerable<MemoryCapacityValue?> source)
    {
        IEnumerable<MemoryCapacityValue?> nonNullSource = source.Where(item => item.HasValue);
        MemoryCapacityValue? first = nonNullSource.FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (MemoryCapacityValue sum, MemoryCapacityValue? item) =>
        {
            return (sum + item.Value);
        });
    }
    /// <summary>
    /// Same projection-and-fold pattern; an empty source returns VoltageToCurrentRatioValue.Zero.
    /// </summary>
    public static VoltageToCurrentRatioValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,VoltageToCurrentRatioValue> selector)
    {
        VoltageToCurrentRatioValue first = source.Any() ? source.Select(selector).First() : VoltageToCurrentRatioValue.Zero;

        return source.Skip(1).Aggregate(first, (VoltageToCurrentRatioValue sum, TSource item) =>
        {
            return (sum + selector(item));
        });
    }
    /// <summary>
    /// Null projections are excluded, and an input with no non-null projection yields null.
    /// </summary>
    public static VoltageToCurrentRatioValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,VoltageToCurrentRatioValue?> selector)
    {
        IEnumerable<TSource> nonNullSource = source.Where(item => selector(item).HasValue);
        VoltageToCurrentRatioValue? first = nonNullSource.Select(selector).FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (VoltageToCurrentRatioValue sum, TSource item) =>
        {
            return (sum + selector(item).Value);
        });
    }
    /// <summary>
    /// Adds the elements in order, starting from the first, with Zero only for an empty sequence.
    /// </summary>
    public static VoltageToCurrentRatioValue Sum(this IEnumerable<VoltageToCurrentRatioValue> source)
    {
        VoltageToCurrentRatioValue first = source.Any() ? source.First() : VoltageToCurrentRatioValue.Zero;

        return source.Skip(1).Aggregate(first, (VoltageToCurrentRatioValue sum, VoltageToCurrentRatioValue item) =>
        {
            return (sum + item);
        });
    }
    /// <summary>
    /// Ignores null entries; empty or all-null input returns null.
    /// </summary>
    public static VoltageToCurrentRatioValue? Sum(this IEnumerable<VoltageToCurrentRatioValue?> source)
    {
        IEnumerable<VoltageToCurrentRatioValue?> nonNullSource = source.Where(item => item.HasValue);
        VoltageToCurrentRatioValue? first = nonNullSource.FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (VoltageToCurrentRatioValue sum, VoltageToCurrentRatioValue? item) =>
        {
            return (sum + item.Value);
        });
    }
    /// <summary>
    /// Empty source returns VoltageToAccelerationRatioValue.Zero; otherwise the projections are
    /// added from the first.
    /// </summary>
    public static VoltageToAccelerationRatioValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,VoltageToAccelerationRatioValue> selector)
    {
        VoltageToAccelerationRatioValue first = source.Any() ? source.Select(selector).First() : VoltageToAccelerationRatioValue.Zero;

        return source.Skip(1).Aggregate(first, (VoltageToAccelerationRatioValue sum, TSource item) =>
        {
            return (sum + selector(item));
        });
    }
    /// <summary>
    /// Null projections are skipped; the result is null when none has a value.
    /// </summary>
    public static VoltageToAccelerationRatioValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource,VoltageToAccelerationRatioValue?> selector)
    {
        IEnumerable<TSource> nonNullSource = source.Where(item => selector(item).HasValue);
        VoltageToAccelerationRatioValue? first = nonNullSource.Select(selector).FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (VoltageToAccelerationRatioValue sum, TSource item) =>
        {
            return (sum + selector(item).Value);
        });
    }
    /// <summary>
    /// Direct sum of the elements; Zero when the sequence is empty.
    /// </summary>
    public static VoltageToAccelerationRatioValue Sum(this IEnumerable<VoltageToAccelerationRatioValue> source)
    {
        VoltageToAccelerationRatioValue first = source.Any() ? source.First() : VoltageToAccelerationRatioValue.Zero;

        return source.Skip(1).Aggregate(first, (VoltageToAccelerationRatioValue sum, VoltageToAccelerationRatioValue item) =>
        {
            return (sum + item);
        });
    }
    /// <summary>
    /// Nulls are ignored, and the result is null only if no entry holds a value.
    /// </summary>
    public static VoltageToAccelerationRatioValue? Sum(this IEnumerable<VoltageToAccelerationRatioValue?> source)
    {
        IEnumerable<VoltageToAccelerationRatioValue?> nonNullSource = source.Where(item => item.HasValue);
        VoltageToAccelerationRatioValue? first = nonNullSource.FirstOrDefault();

        if (first is null)
        {
            return null;
        }

        return nonNullSource.Skip(1).Aggregate(first.Value, (VoltageToAccelerationRatioValue sum, VoltageToAccelerationRatioValue? item) =>
        {
            return (sum + item.Value);
        });
    }
}


/// <summary>
/// Holds the pieces of a dimensional value: sign and special-value flags, number text, exponent,
/// parsed number, the parse error and several strings. Apart from PatternName and IsSecialValue,
/// every member is a public auto-property with no checks. The fields agree with each other only as
/// far as the code filling them keeps them so.
/// </summary>
internal class DimValueParts : IDimValueParts
{
    #region IDimValueParts implementation

    public DimPatternDescriptor Pattern { get; set; }
        
    /// <summary>
    /// Read through Pattern on every access, so it follows any later change to Pattern.
    /// </summary>
    public string PatternName => Pattern.Name;
        
    public bool IsValid { get; set; }
        
    public bool IsNegative { get; set; }
        
    public bool IsInfinity { get; set; } 

    public bool IsNaN { get; set; } 
    
    /// <summary>
    /// True when either IsInfinity or IsNaN is set. IsNegative plays no part, so a negative
    /// infinity shows in both IsNegative and IsInfinity.
    /// </summary>
    public bool IsSecialValue => IsInfinity || IsNaN;

    public string ValueString { get; set; }
    
    /// <summary>
    /// Stored separately from Value; nothing in this class combines the two.
    /// </summary>
    public int Exponent { get; set; }
        
    public double Value { get; set; }
        
    /// <summary>
    /// Set independently of IsValid; nothing here ties the two together.
    /// </summary>
    public Exception ValueParseException { get; set; }


    /// <summary>
    /// These strings are set independently, with no format checks in this class.
    /// </summary>
    public string DesPattern { get; set; }
        
    public string IntValueString { get; set; }
        
    public string FracValueString { get; set; }
        
    public string DesL { get; set; }
        
    public string DesM { get; set; }
        
    public string DesR { get; set; }

    #endregion

}
