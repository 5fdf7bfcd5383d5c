/*
 * Adds up sequences of quantity values of several kinds through LINQ-style Sum extension methods:
 * per-unit-length resistance, capacitance and inductance, density, electric and magnetic field
 * intensity, dielectric strength and electrical resistivity. Every kind but resistivity gets four
 * overloads: with or without a selector, each in a non-nullable and a nullable form. Resistivity
 * has only the selector, non-nullable form. Non-nullable forms seed the fold with the first value,
 * add the rest with the type's + operator, and use the type's Zero only for an empty sequence.
 * Nullable forms drop null values first and return null when nothing is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Data.Dimensional
{
    public static partial class DimValueExtensions
    {
        /// <summary>
        /// Projects each item to a per-unit-length resistance and adds the results. The source is
        /// enumerated more than once (Any, First, then Skip), so it must yield the same items in
        /// the same order each time.
        /// </summary>
        public static ElectricResistancePerUnitLengthValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricResistancePerUnitLengthValue> selector)
        {
            // The first projected value becomes the seed, so Zero is used only when the source is
            // empty. A single item comes back as its own projected value, with nothing added to
            // it.
            var total = source.Any() ? source.Select(selector).First() : ElectricResistancePerUnitLengthValue.Zero;
            // Folds the remaining items onto the seed with the type's + operator. For projected
            // values 2, 3 and 5 the seed is 2, then 2 + 3 = 5, then 5 + 5 = 10. On an empty source
            // Skip(1) yields nothing and the Zero seed is returned as is.
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// Nullable counterpart: items whose projection is null are ignored. The result is null
        /// only when no item projects to a value.
        /// </summary>
        public static ElectricResistancePerUnitLengthValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricResistancePerUnitLengthValue?> selector)
        {
            // The filter is lazy, and the selector runs here and again in the fold. It must
            // therefore return the same result for an item on each call.
            var notNullSource = source.Where(item => selector(item).HasValue);
            // FirstOrDefault over nullable values yields null when the filtered sequence is empty,
            // which is the condition tested next.
            var total = notNullSource.Select(selector).FirstOrDefault();
            // An empty or all-null input ends here with null rather than Zero. Such an input stays
            // distinguishable from a total that adds up to zero.
            if (!total.HasValue) 
                return null;
            // The null-forgiving ! cannot meet a null, because the filter kept only items whose
            // projection has a value. For projections null, 4, null, 6 the filtered values are 4
            // and 6, giving 4 + 6 = 10.
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
        }

        /// <summary>
        /// Same seed-then-fold as the selector form, applied to the values themselves; an empty
        /// sequence gives Zero.
        /// </summary>
        public static ElectricResistancePerUnitLengthValue Sum(this IEnumerable<ElectricResistancePerUnitLengthValue> source)
        {
            var total = source.Any() ? source.First() : ElectricResistancePerUnitLengthValue.Zero;
            // For a single-element sequence the fold has no steps and that element is returned
            // unchanged.
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        /// <summary>
        /// Skips null entries. For null, null the result is null, while for 7, null it is 7 with no
        /// addition performed.
        /// </summary>
        public static ElectricResistancePerUnitLengthValue? Sum(this IEnumerable<ElectricResistancePerUnitLengthValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            // total holds the first non-null entry, or null when the sequence has none.
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            // Every item reaching the fold passed the HasValue filter, so item!.Value always has a
            // value here.
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Capacitance per unit length follows the same pattern as the resistance overloads: the
        /// first value is the seed, and Zero appears only for empty input.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricCapacitancePerUnitLengthValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : ElectricCapacitancePerUnitLengthValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        /// <summary>
        /// As in the resistance form, the selector runs twice for each item that yields a value:
        /// once in the filter and once in the fold.
        /// </summary>
        public static ElectricCapacitancePerUnitLengthValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricCapacitancePerUnitLengthValue?> selector)
        {
            var notNullSource = source.Where(item => selector(item).HasValue);
            var total = notNullSource.Select(selector).FirstOrDefault();
            if (!total.HasValue) 
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
        }

        public static ElectricCapacitancePerUnitLengthValue Sum(this IEnumerable<ElectricCapacitancePerUnitLengthValue> source)
        {
            var total = source.Any() ? source.First() : ElectricCapacitancePerUnitLengthValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        public static ElectricCapacitancePerUnitLengthValue? Sum(this IEnumerable<ElectricCapacitancePerUnitLengthValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Inductance per unit length uses the same four-overload layout. Results depend only on
        /// the type's + operator and its Zero.
        /// </summary>
        public static ElectricInductancePerUnitLengthValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricInductancePerUnitLengthValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : ElectricInductancePerUnitLengthValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        public static ElectricInductancePerUnitLengthValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricInductancePerUnitLengthValue?> selector)
        {
            var notNullSource = source.Where(item => selector(item).HasValue);
            var total = notNullSource.Select(selector).FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
		}

        public static ElectricInductancePerUnitLengthValue Sum(this IEnumerable<ElectricInductancePerUnitLengthValue> source)
        {
            var total = source.Any() ? source.First() : ElectricInductancePerUnitLengthValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        public static ElectricInductancePerUnitLengthValue? Sum(this IEnumerable<ElectricInductancePerUnitLengthValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Density values are added exactly as projected, with no weighting by any other quantity.
        /// For densities 3 and 4 the result is 3 + 4 = 7.
        /// </summary>
        public static DensityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DensityValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : DensityValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        public static DensityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DensityValue?> selector)
        {
            var notNullSource = source.Where(item => selector(item).HasValue);
            var total = notNullSource.Select(selector).FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
        }

        public static DensityValue Sum(this IEnumerable<DensityValue> source)
        {
            var total = source.Any() ? source.First() : DensityValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        /// <summary>
        /// For nullable density entries, an empty or all-null sequence gives null, not
        /// DensityValue.Zero.
        /// </summary>
        public static DensityValue? Sum(this IEnumerable<DensityValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }


        /// <summary>
        /// Electric field intensity overloads repeat the same scheme: seed from the first value,
        /// then add the rest in sequence order.
        /// </summary>
        public static ElectricFieldIntensityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricFieldIntensityValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : ElectricFieldIntensityValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        public static ElectricFieldIntensityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricFieldIntensityValue?> selector)
        {
            var notNullSource = source.Where(item => selector(item).HasValue);
            var total = notNullSource.Select(selector).FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
        }

        public static ElectricFieldIntensityValue Sum(this IEnumerable<ElectricFieldIntensityValue> source)
        {
            var total = source.Any() ? source.First() : ElectricFieldIntensityValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        public static ElectricFieldIntensityValue? Sum(this IEnumerable<ElectricFieldIntensityValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Magnetic field intensity overloads follow the same scheme. The addition order is the
        /// sequence order, left to right.
        /// </summary>
        public static MagneticFieldIntensityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, MagneticFieldIntensityValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : MagneticFieldIntensityValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        public static MagneticFieldIntensityValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, MagneticFieldIntensityValue?> selector)
        {
            var notNullSource = source.Where(item => selector(item).HasValue);
            var total = notNullSource.Select(selector).FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
        }

        public static MagneticFieldIntensityValue Sum(this IEnumerable<MagneticFieldIntensityValue> source)
        {
            var total = source.Any() ? source.First() : MagneticFieldIntensityValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        public static MagneticFieldIntensityValue? Sum(this IEnumerable<MagneticFieldIntensityValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }

        /// <summary>
        /// Dielectric strength overloads use the same scheme. For values 10 and 15 the result is 10
        /// + 15 = 25.
        /// </summary>
        public static DielectricStrengthValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DielectricStrengthValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : DielectricStrengthValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }

        public static DielectricStrengthValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DielectricStrengthValue?> selector)
        {
            var notNullSource = source.Where(item => selector(item).HasValue);
            var total = notNullSource.Select(selector).FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + selector(item)!.Value);
        }

        public static DielectricStrengthValue Sum(this IEnumerable<DielectricStrengthValue> source)
        {
            var total = source.Any() ? source.First() : DielectricStrengthValue.Zero;
            return source.Skip(1).Aggregate(total, (sum, item) => sum + item);
        }

        /// <summary>
        /// Nulls are removed before the fold, so a null entry never contributes to the sum or ends
        /// it early.
        /// </summary>
        public static DielectricStrengthValue? Sum(this IEnumerable<DielectricStrengthValue?> source)
        {
            var notNullSource = source.Where(item => item.HasValue);
            var total = notNullSource.FirstOrDefault();
            if (!total.HasValue)
                return null;
            return notNullSource.Skip(1).Aggregate(total.Value, (sum, item) => sum + item!.Value);
        }


        /// <summary>
        /// An empty source gives ElectricalResistivityValue.Zero; otherwise the seed is the first
        /// projected value.
        /// </summary>
        public static ElectricalResistivityValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricalResistivityValue> selector)
        {
            var total = source.Any() ? source.Select(selector).First() : ElectricalResistivityValue.Zero;
            // Adds each later projection to the running total. For projections 1.5 and 2.5 the
            // result is 1.5 + 2.5 = 4.
            return source.Skip(1).Aggregate(total, (sum, item) => sum + selector(item));
        }
    }
}
