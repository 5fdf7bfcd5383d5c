/*
 * Adds LINQ-style Sum overloads for dimensional value types, combining elements with each type's
 * own + operator rather than numeric addition. Most types get four shapes: a plain-sequence sum
 * and a selector sum, each in a non-nullable form and a nullable form. The non-nullable form falls
 * back to the type's Zero on empty input. The nullable form ignores null items and returns null
 * when none remain. In every overload the first element (or first non-null element) becomes the
 * seed, and the remaining elements are folded left onto it, so Zero is never added to a non-empty
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Data.Dimensional
{
	public static partial class DimValueExtensions
	{
		/// <summary>
		/// Projects each item with selector and sums the projections. Selector runs once per item:
		/// First consumes the first projection, and the fold covers the rest.
		/// </summary>
		public static ElectricVoltageValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricVoltageValue> selector)
		{
			// An empty source yields ElectricVoltageValue.Zero. Otherwise the seed is the first
			// projection, so a one-item source returns that projection without any + call. Any,
			// First and the Skip below each start a fresh enumeration, so source must yield the
			// same items on every pass.
			ElectricVoltageValue seed = source.Any() ? source.Select(selector).First() : ElectricVoltageValue.Zero;
			// Left fold over the items after the first. For items a, b, c the result is
			// (selector(a) + selector(b)) + selector(c). On an empty source Skip(1) is also empty,
			// and Zero comes back unchanged.
			return source.Skip(1).Aggregate(seed, (ElectricVoltageValue sum, TSource item) => sum + selector(item));
		}

		/// <summary>
		/// Items whose projection is null are ignored. The result is null rather than Zero when the
		/// source is empty or every projection is null.
		/// </summary>
		public static ElectricVoltageValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricVoltageValue?> selector)
		{
			// This filter is lazy and is re-run by both FirstOrDefault and Skip, and the lambdas
			// call selector again on the items that pass. Selector is therefore invoked several
			// times per item and must give the same answer each time.
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			// FirstOrDefault over nullable structs returns null when nothing passed the filter,
			// which is how the no-values case is detected.
			ElectricVoltageValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			// Skip(1) drops the item that supplied the seed. Value cannot throw here because the
			// filter kept only items with a value. Example: projections null, x, null, y give seed
			// x and result x + y.
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (ElectricVoltageValue sum, TSource item) => sum + selector(item).Value);
		}

		/// <summary>
		/// Applies the same seed-then-fold scheme to the values themselves. Empty input gives Zero,
		/// and a single item is returned as is.
		/// </summary>
		public static ElectricVoltageValue Sum(this IEnumerable<ElectricVoltageValue> source)
		{
			// The source is enumerated again by First and by Skip, so it must produce the same
			// sequence each time.
			ElectricVoltageValue firstVal = (source.Any() ? source.First() : ElectricVoltageValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (ElectricVoltageValue sum, ElectricVoltageValue item) => sum + item);
		}

		/// <summary>
		/// Null entries are skipped, and null is returned only when no entry has a value. For
		/// example, { null, null } gives null, while { null, v } gives v.
		/// </summary>
		public static ElectricVoltageValue? Sum(this IEnumerable<ElectricVoltageValue?> source)
		{
			IEnumerable<ElectricVoltageValue?> nonNullSource = source.Where((ElectricVoltageValue? item) => item.HasValue);
			ElectricVoltageValue? first = nonNullSource.FirstOrDefault();
			if (!first.HasValue)
			{
				return null;
			}
			// Every remaining item passed the HasValue filter, so item.Value cannot throw.
			return nonNullSource.Skip(1).Aggregate(first.Value, (ElectricVoltageValue sum, ElectricVoltageValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Follows the voltage pattern: Zero on empty, first projection as seed, then a left fold
		/// using ElectricResistanceValue's + operator.
		/// </summary>
		public static ElectricResistanceValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricResistanceValue> selector)
		{
			ElectricResistanceValue seed = source.Any() ? source.Select(selector).First() : ElectricResistanceValue.Zero;
			return source.Skip(1).Aggregate(seed, (ElectricResistanceValue sum, TSource item) => sum + selector(item));
		}

		/// <summary>
		/// Null projections are dropped, and null is returned when none remain. Selector is
		/// evaluated more than once per surviving item by the filter, the seed lookup and the fold.
		/// </summary>
		public static ElectricResistanceValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricResistanceValue?> selector)
		{
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			ElectricResistanceValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (ElectricResistanceValue sum, TSource item) => sum + selector(item).Value);
		}

		public static ElectricResistanceValue Sum(this IEnumerable<ElectricResistanceValue> source)
		{
			// An empty source returns ElectricResistanceValue.Zero; otherwise the first element is
			// the seed.
			ElectricResistanceValue firstVal = (source.Any() ? source.First() : ElectricResistanceValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (ElectricResistanceValue sum, ElectricResistanceValue item) => sum + item);
		}

		/// <summary>
		/// Returns null only when the sequence has no non-null entries; otherwise it sums those
		/// entries in order.
		/// </summary>
		public static ElectricResistanceValue? Sum(this IEnumerable<ElectricResistanceValue?> source)
		{
			IEnumerable<ElectricResistanceValue?> nonNullSource = source.Where((ElectricResistanceValue? item) => item.HasValue);
			ElectricResistanceValue? first = nonNullSource.FirstOrDefault();
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (ElectricResistanceValue sum, ElectricResistanceValue? item) => sum + item.Value);
		}

		/// <summary>
		/// The accumulation is exactly what repeated ElectricCapacitanceValue + produces, seeded
		/// with the first projection.
		/// </summary>
		public static ElectricCapacitanceValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricCapacitanceValue> selector)
		{
			ElectricCapacitanceValue seed = source.Any() ? source.Select(selector).First() : ElectricCapacitanceValue.Zero;
			return source.Skip(1).Aggregate(seed, (ElectricCapacitanceValue sum, TSource item) => sum + selector(item));
		}

		public static ElectricCapacitanceValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricCapacitanceValue?> selector)
		{
			// Selector is called here for filtering and again below, so it must be deterministic.
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			ElectricCapacitanceValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (ElectricCapacitanceValue sum, TSource item) => sum + selector(item).Value);
		}

		public static ElectricCapacitanceValue Sum(this IEnumerable<ElectricCapacitanceValue> source)
		{
			// Zero is used only when the sequence is empty; a single element is returned without
			// passing through +.
			ElectricCapacitanceValue firstVal = (source.Any() ? source.First() : ElectricCapacitanceValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (ElectricCapacitanceValue sum, ElectricCapacitanceValue item) => sum + item);
		}

		public static ElectricCapacitanceValue? Sum(this IEnumerable<ElectricCapacitanceValue?> source)
		{
			IEnumerable<ElectricCapacitanceValue?> nonNullSource = source.Where((ElectricCapacitanceValue? item) => item.HasValue);
			// Null here means no element had a value.
			ElectricCapacitanceValue? first = nonNullSource.FirstOrDefault();
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (ElectricCapacitanceValue sum, ElectricCapacitanceValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Sums inductance projections in source order with the type's + operator, returning Zero
		/// for an empty source.
		/// </summary>
		public static ElectricInductanceValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricInductanceValue> selector)
		{
			ElectricInductanceValue seed = source.Any() ? source.Select(selector).First() : ElectricInductanceValue.Zero;
			return source.Skip(1).Aggregate(seed, (ElectricInductanceValue sum, TSource item) => sum + selector(item));
		}

		public static ElectricInductanceValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ElectricInductanceValue?> selector)
		{
			// The filter removes items with a null projection before seeding, so a leading null
			// never becomes the seed.
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			ElectricInductanceValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (ElectricInductanceValue sum, TSource item) => sum + selector(item).Value);
		}

		public static ElectricInductanceValue Sum(this IEnumerable<ElectricInductanceValue> source)
		{
			// For values p, q the result is p + q; for an empty sequence it is
			// ElectricInductanceValue.Zero.
			ElectricInductanceValue firstVal = (source.Any() ? source.First() : ElectricInductanceValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (ElectricInductanceValue sum, ElectricInductanceValue item) => sum + item);
		}

		public static ElectricInductanceValue? Sum(this IEnumerable<ElectricInductanceValue?> source)
		{
			IEnumerable<ElectricInductanceValue?> nonNullSource = source.Where((ElectricInductanceValue? item) => item.HasValue);
			ElectricInductanceValue? first = nonNullSource.FirstOrDefault();
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (ElectricInductanceValue sum, ElectricInductanceValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Power projections are summed left to right, seeded with the first one; Zero is returned
		/// only for an empty source.
		/// </summary>
		public static PowerValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, PowerValue> selector)
		{
			PowerValue seed = source.Any() ? source.Select(selector).First() : PowerValue.Zero;
			return source.Skip(1).Aggregate(seed, (PowerValue sum, TSource item) => sum + selector(item));
		}

		public static PowerValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, PowerValue?> selector)
		{
			// Null power projections are excluded, so a partly null source still sums its non-null
			// items instead of returning null.
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			PowerValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (PowerValue sum, TSource item) => sum + selector(item).Value);
		}

		public static PowerValue Sum(this IEnumerable<PowerValue> source)
		{
			PowerValue firstVal = (source.Any() ? source.First() : PowerValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (PowerValue sum, PowerValue item) => sum + item);
		}

		public static PowerValue? Sum(this IEnumerable<PowerValue?> source)
		{
			IEnumerable<PowerValue?> nonNullSource = source.Where((PowerValue? item) => item.HasValue);
			// Null means the sequence held no non-null power value.
			PowerValue? first = nonNullSource.FirstOrDefault();
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (PowerValue sum, PowerValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Energy projections are summed with EnergyValue's + operator, seeded with the first
		/// projection.
		/// </summary>
		public static EnergyValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, EnergyValue> selector)
		{
			EnergyValue seed = source.Any() ? source.Select(selector).First() : EnergyValue.Zero;
			return source.Skip(1).Aggregate(seed, (EnergyValue sum, TSource item) => sum + selector(item));
		}

		public static EnergyValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, EnergyValue?> selector)
		{
			// Selector is evaluated again on filtered items during seeding and folding, so its
			// results must not change between calls.
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			EnergyValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (EnergyValue sum, TSource item) => sum + selector(item).Value);
		}

		public static EnergyValue Sum(this IEnumerable<EnergyValue> source)
		{
			EnergyValue firstVal = (source.Any() ? source.First() : EnergyValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (EnergyValue sum, EnergyValue item) => sum + item);
		}

		public static EnergyValue? Sum(this IEnumerable<EnergyValue?> source)
		{
			// Keeps only entries that have a value; an all-null or empty sequence leads to a null
			// result.
			IEnumerable<EnergyValue?> nonNullSource = source.Where((EnergyValue? item) => item.HasValue);
			EnergyValue? first = nonNullSource.FirstOrDefault();
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (EnergyValue sum, EnergyValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Decibel values are combined only through DecibelValue's + operator, and this method
		/// applies no conversion of its own.
		/// </summary>
		public static DecibelValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DecibelValue> selector)
		{
			// An empty source gives DecibelValue.Zero; a single item is returned as projected and
			// never passes through +.
			DecibelValue seed = source.Any() ? source.Select(selector).First() : DecibelValue.Zero;
			return source.Skip(1).Aggregate(seed, (DecibelValue sum, TSource item) => sum + selector(item));
		}

		public static DecibelValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DecibelValue?> selector)
		{
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			DecibelValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (DecibelValue sum, TSource item) => sum + selector(item).Value);
		}

		public static DecibelValue Sum(this IEnumerable<DecibelValue> source)
		{
			// The first element seeds the fold and later elements are added one by one.
			DecibelValue firstVal = (source.Any() ? source.First() : DecibelValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (DecibelValue sum, DecibelValue item) => sum + item);
		}

		public static DecibelValue? Sum(this IEnumerable<DecibelValue?> source)
		{
			IEnumerable<DecibelValue?> nonNullSource = source.Where((DecibelValue? item) => item.HasValue);
			DecibelValue? first = nonNullSource.FirstOrDefault();
			// Example: entries null, d1, d2 give d1 + d2; entries null, null give null.
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (DecibelValue sum, DecibelValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Temperature projections are folded with ThermodynamicTemperatureValue's + operator,
		/// giving Zero only for an empty source.
		/// </summary>
		public static ThermodynamicTemperatureValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ThermodynamicTemperatureValue> selector)
		{
			ThermodynamicTemperatureValue seed = source.Any() ? source.Select(selector).First() : ThermodynamicTemperatureValue.Zero;
			return source.Skip(1).Aggregate(seed, (ThermodynamicTemperatureValue sum, TSource item) => sum + selector(item));
		}

		public static ThermodynamicTemperatureValue? Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ThermodynamicTemperatureValue?> selector)
		{
			// The filter is re-enumerated, so selector runs more than once per item.
			IEnumerable<TSource> nonNullSource = source.Where((TSource item) => selector(item).HasValue);
			ThermodynamicTemperatureValue? nullableSeed = nonNullSource.Select(selector).FirstOrDefault();
			if (!nullableSeed.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(nullableSeed.Value, (ThermodynamicTemperatureValue sum, TSource item) => sum + selector(item).Value);
		}

		public static ThermodynamicTemperatureValue Sum(this IEnumerable<ThermodynamicTemperatureValue> source)
		{
			// A one-element sequence returns its element unchanged.
			ThermodynamicTemperatureValue firstVal = (source.Any() ? source.First() : ThermodynamicTemperatureValue.Zero);
			return source.Skip(1).Aggregate(firstVal, (ThermodynamicTemperatureValue sum, ThermodynamicTemperatureValue item) => sum + item);
		}

		public static ThermodynamicTemperatureValue? Sum(this IEnumerable<ThermodynamicTemperatureValue?> source)
		{
			IEnumerable<ThermodynamicTemperatureValue?> nonNullSource = source.Where((ThermodynamicTemperatureValue? item) => item.HasValue);
			ThermodynamicTemperatureValue? first = nonNullSource.FirstOrDefault();
			// No non-null temperature was found, so the result is null rather than Zero.
			if (!first.HasValue)
			{
				return null;
			}
			return nonNullSource.Skip(1).Aggregate(first.Value, (ThermodynamicTemperatureValue sum, ThermodynamicTemperatureValue? item) => sum + item.Value);
		}

		/// <summary>
		/// Sums amount-of-substance projections: Zero for an empty source, otherwise the first
		/// projection folded with the later ones.
		/// </summary>
		public static AmountOfSubstanceValue Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, AmountOfSubstanceValue> selector)
		{
			// Selector is applied to the first item here and to every later item in the fold, once
			// each.
			AmountOfSubstanceValue seed = source.Any() ? source.Select(selector).First() : AmountOfSubstanceValue.Zero;
			// Skip(1) avoids adding the seed item twice. For items a, b the result is selector(a)
			// + selector(b).
			return source.Skip(1).Aggregate(seed, (AmountOfSubstanceValue sum, TSource item) => sum + selector(item));
		}
	}
}
