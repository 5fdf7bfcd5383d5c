/*
 * Provides single-pass minimum and maximum selection of LengthValue projections, using
 * LengthValue's comparison operators and returning default for an empty sequence.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Data.Dimensional.Extensions;

/// <summary>
/// Enumerable extension methods.
/// </summary>
public static class EnumerableExtensions
{
    public static LengthValue MinLength<TSource>(this IEnumerable<TSource> source, Func<TSource, LengthValue> selector)
    {
        using IEnumerator<TSource> e = source.GetEnumerator();
        if (e.MoveNext())
        {
            // The first projected value seeds the running minimum, so selector outputs 5, 2, 7
            // yield 2.
            LengthValue min = selector(e.Current);

            while (e.MoveNext())
            {
                LengthValue item = selector(e.Current);
                if (item < min)
                {
                    min = item;
                }
            }

            return min;
        }

        // An empty sequence returns default(LengthValue) instead of throwing.
        return default;
    }

    public static LengthValue MaxLength<TSource>(this IEnumerable<TSource> source, Func<TSource, LengthValue> selector)
    {
        using IEnumerator<TSource> e = source.GetEnumerator();
        if (e.MoveNext())
        {
            LengthValue max = selector(e.Current);

            while (e.MoveNext())
            {
                LengthValue item = selector(e.Current);
                if (item > max)
                {
                    max = item;
                }
            }

            return max;
        }

        return default;
    }
}
