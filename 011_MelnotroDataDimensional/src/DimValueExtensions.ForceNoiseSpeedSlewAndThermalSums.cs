/*
 * Adds up sequences of dimensional values for several quantity types, each overload folding the
 * items with that type's + operator. Each type has up to four shapes: a selector returning a plain
 * value, a selector returning a nullable value, a plain sequence and a nullable sequence. Plain
 * shapes start from the first element, or from the type's Zero when the sequence is empty, and add
 * the rest. Nullable shapes drop nulls first and return null when nothing is left. No state is
 * shared, but every overload enumerates the source more than once, so it relies on the sequence
 * yielding the same items on each pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Data.Dimensional
{
    public static partial class DimValueExtensions
    {
        /// <summary>
        /// Nulls from the selector are left out of the sum. With selections 2, null and 5 the
        /// filter keeps 2 and 5, 2 becomes the seed and Skip(1) adds 5, giving 7. An empty source,
        /// or one where every selection is null, returns null rather than Zero.
        /// </summary>
        public static GravitationalForceValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, GravitationalForceValue?> selector)
        {
            // Where is lazy, so the selector runs here for each item tested and is called again on
            // kept items below. The ! further down relies on it returning the same value on every
            // call.
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            // Skip(1) enumerates the filtered sequence again from its start, so the seed item is
            // not added a second time.
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// An empty input returns GravitationalForceValue.Zero, and a single element comes back
        /// unchanged because Skip(1) leaves nothing to add.
        /// </summary>
        public static GravitationalForceValue Sum(this IEnumerable<GravitationalForceValue> source)
        {
            // Zero is used only for an empty sequence. Otherwise the first element is the seed, so
            // Any and First read the source before Skip(1) reads it again.
            var first = source.Any() ? source.First() : GravitationalForceValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// For null, 4, null, 1 the seed is 4 and the result is 5. A sequence holding only nulls
        /// gives null.
        /// </summary>
        public static GravitationalForceValue? Sum(this IEnumerable<GravitationalForceValue?> source)
        {
            var selected = source.Where(item => item is not null);
            // FirstOrDefault on nullable items yields null both for an empty filtered sequence and
            // when there is nothing to take, which is exactly what the ternary tests.
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// The selector maps the first item to the seed and each later item inside the fold, so
        /// every item is projected once. An empty source returns NoiseVoltageDensityValue.Zero
        /// without calling it.
        /// </summary>
        public static NoiseVoltageDensityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, NoiseVoltageDensityValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : NoiseVoltageDensityValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// Counting selector calls: the first kept item is projected three times (Where, Select,
        /// then Where again on the second pass), each later kept item twice, and each null item
        /// once or twice.
        /// </summary>
        public static NoiseVoltageDensityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, NoiseVoltageDensityValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// Elements are added left to right onto the first, so a, b, c gives (a + b) + c.
        /// </summary>
        public static NoiseVoltageDensityValue Sum(this IEnumerable<NoiseVoltageDensityValue> source)
        {
            var first = source.Any() ? source.First() : NoiseVoltageDensityValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// A missing total comes back as null, so callers must handle null as well as an actual
        /// sum.
        /// </summary>
        public static NoiseVoltageDensityValue? Sum(this IEnumerable<NoiseVoltageDensityValue?> source)
        {
            var selected = source.Where(item => item is not null);
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Any is tested before First, so an empty source gets NoiseCurrentDensityValue.Zero
        /// instead of the exception First would throw.
        /// </summary>
        public static NoiseCurrentDensityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, NoiseCurrentDensityValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : NoiseCurrentDensityValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// A null result means the source was empty or every projection was null. A mix of nulls
        /// and values just leaves the null items out.
        /// </summary>
        public static NoiseCurrentDensityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, NoiseCurrentDensityValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// With a single element the seed is that element and the fold adds nothing.
        /// </summary>
        public static NoiseCurrentDensityValue Sum(this IEnumerable<NoiseCurrentDensityValue> source)
        {
            var first = source.Any() ? source.First() : NoiseCurrentDensityValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// The seed and the remaining items come from the same filtered sequence, so the ! on item
        /// never meets a null.
        /// </summary>
        public static NoiseCurrentDensityValue? Sum(this IEnumerable<NoiseCurrentDensityValue?> source)
        {
            var selected = source.Where(item => item is not null);
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Selections 1 and 3 give seed 1, then 1 + 3 = 4. An empty source returns
        /// TemperatureCoefficientValue.Zero and never calls the selector.
        /// </summary>
        public static TemperatureCoefficientValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, TemperatureCoefficientValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : TemperatureCoefficientValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// This follows the same filter-then-fold path as the other nullable selector overloads, so
        /// the selector must be repeatable.
        /// </summary>
        public static TemperatureCoefficientValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, TemperatureCoefficientValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// Items are added strictly in enumeration order onto the first element.
        /// </summary>
        public static TemperatureCoefficientValue Sum(this IEnumerable<TemperatureCoefficientValue> source)
        {
            var first = source.Any() ? source.First() : TemperatureCoefficientValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// Only a sequence with no non-null entry yields null. One non-null entry returns that
        /// entry.
        /// </summary>
        public static TemperatureCoefficientValue? Sum(this IEnumerable<TemperatureCoefficientValue?> source)
        {
            var selected = source.Where(item => item is not null);
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Rotational speeds are folded the same way: one projection per item, and Zero for an
        /// empty source.
        /// </summary>
        public static RotationalSpeedValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, RotationalSpeedValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : RotationalSpeedValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// For selections null, 6 the first kept value 6 is the seed and nothing follows, so the
        /// result is 6.
        /// </summary>
        public static RotationalSpeedValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, RotationalSpeedValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// The source is read by Any, First and Skip(1), so a one-shot sequence would lose items
        /// between passes.
        /// </summary>
        public static RotationalSpeedValue Sum(this IEnumerable<RotationalSpeedValue> source)
        {
            var first = source.Any() ? source.First() : RotationalSpeedValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// An all-null input returns null here, not RotationalSpeedValue.Zero.
        /// </summary>
        public static RotationalSpeedValue? Sum(this IEnumerable<RotationalSpeedValue?> source)
        {
            var selected = source.Where(item => item is not null);
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// The total is built from the first projected slew rate plus each later projection, so
        /// input order fixes the order of the additions.
        /// </summary>
        public static VoltageSlewRateValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, VoltageSlewRateValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : VoltageSlewRateValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// Items whose projection is null are skipped both when finding the seed and in the fold.
        /// </summary>
        public static VoltageSlewRateValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, VoltageSlewRateValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// An empty sequence gives VoltageSlewRateValue.Zero. Otherwise Zero is never added.
        /// </summary>
        public static VoltageSlewRateValue Sum(this IEnumerable<VoltageSlewRateValue> source)
        {
            var first = source.Any() ? source.First() : VoltageSlewRateValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// Nulls are filtered before the seed is chosen, so a leading null does not become the
        /// seed.
        /// </summary>
        public static VoltageSlewRateValue? Sum(this IEnumerable<VoltageSlewRateValue?> source)
        {
            var selected = source.Where(item => item is not null);
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Current slew rates are projected once per item, and an empty source yields
        /// CurrentSlewRateValue.Zero.
        /// </summary>
        public static CurrentSlewRateValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, CurrentSlewRateValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : CurrentSlewRateValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// A null result signals that no projection produced a value.
        /// </summary>
        public static CurrentSlewRateValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, CurrentSlewRateValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// Two elements x and y return x + y, and one element returns itself.
        /// </summary>
        public static CurrentSlewRateValue Sum(this IEnumerable<CurrentSlewRateValue> source)
        {
            var first = source.Any() ? source.First() : CurrentSlewRateValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }

        /// <summary>
        /// For null, null the filtered sequence is empty, so the result is null.
        /// </summary>
        public static CurrentSlewRateValue? Sum(this IEnumerable<CurrentSlewRateValue?> source)
        {
            var selected = source.Where(item => item is not null);
            var first = selected.FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Thermal conductivities are summed by seeding with the first projection, and the selector
        /// is untouched when the source is empty.
        /// </summary>
        public static ThermalConductivityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ThermalConductivityValue> selector)
        {
            var first = source.Any() ? source.Select(selector).First() : ThermalConductivityValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// The seed is the first non-null projection, and later non-null projections are added in
        /// order.
        /// </summary>
        public static ThermalConductivityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ThermalConductivityValue?> selector)
        {
            var selected = source.Where(item => selector(item) is not null);
            var first = selected.Select(selector).FirstOrDefault();
            return first is null ? null : selected.Skip(1).Aggregate(first.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// The sum falls back to ThermalConductivityValue.Zero only for an empty sequence.
        /// </summary>
        public static ThermalConductivityValue Sum(this IEnumerable<ThermalConductivityValue> source)
        {
            var first = source.Any() ? source.First() : ThermalConductivityValue.Zero;
            return source.Skip(1).Aggregate(first, (sum, item) => sum + item);
        }
    }
}
