/*
 * Defines the SI frequency units other than the hertz itself as singleton DimUnit subclasses. Five
 * lie below the hertz (milli to femto) and four above (kilo to tera), and each returns
 * FrequencyHertzUnit.Instance as its BaseUnit. Every class is a fixed table of overridden getters:
 * name, DimUnitId carrying the power-of-ten exponent as UnitId, value type, designator, parse
 * pattern, decimal Scale and zero Offset. GetDisplayDesignator returns the plain designator for
 * the invariant culture. Otherwise it reads a localized string keyed by unit name, using
 * DimPreferences.ActualCurrentCulture when no culture is given. None of these classes overrides
 * NumeratorUnits or DenominatorUnits.
 */
namespace Melnotro.Data.Dimensional
{
	using System;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;
	using System.Resources;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Millihertz. Scale 0.001 and UnitId -3 both express 10^-3 relative to the hertz base.
	/// </summary>
	internal class FrequencyMillihertzUnit : DimUnit
	{
		/// <summary>
		/// Sole instance, created by the static field initializer. The private constructor below
		/// keeps callers from making others.
		/// </summary>
		public static readonly FrequencyMillihertzUnit Instance = new FrequencyMillihertzUnit();

		private FrequencyMillihertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Millihertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				// A fresh DimUnitId is built on each read. Within Frequency, UnitId equals the
				// exponent of Scale, here -3 for 0.001, which keeps the nine ids in this file
				// distinct: -15 to -3 in steps of 3, then 3 to 12.
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = -3
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyMillihertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "mHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				// A new one-element array is returned on every read, so changes a caller makes do
				// not reach later reads. The pattern is the designator behind a || prefix, as in
				// every unit here.
				return new String[]
				{
					"||mHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// Decimal literal, so 10^-3 is held exactly. A double could not represent it
				// exactly.
				return 0.001M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				// The submultiples run 97, 94, 91, 88, 85 from milli to femto, falling by 3 per
				// step of 10^-3. Kilo, mega, giga and tera use 103, 2, 3 and 112.
				return 97;
			}
		}

		/// <summary>
		/// The invariant culture returns Designator with no resource lookup. A null culture, the
		/// default argument, falls back to DimPreferences.ActualCurrentCulture. Any other culture
		/// is passed to ResourceManager.GetString unchanged.
		/// </summary>
		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			// This is a reference comparison, because CultureInfo does not overload ==. Only the
			// shared CultureInfo.InvariantCulture object takes this shortcut, and a separately
			// built invariant culture goes on to the resource lookup.
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			// A caller that omits the argument lands here rather than in the final lookup.
			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Millihertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Millihertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Microhertz. The ASCII letter u stands for the micro prefix in both Designator and the parse
	/// pattern.
	/// </summary>
	internal class FrequencyMicrohertzUnit : DimUnit
	{
		public static readonly FrequencyMicrohertzUnit Instance = new FrequencyMicrohertzUnit();

		private FrequencyMicrohertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Microhertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				// UnitId -6 pairs with Scale 0.000001, that is 10^-6.
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = -6
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyMicrohertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "uHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||uHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				return 0.000001M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				// 94 sits three below millihertz's 97, following the step of 3 per 10^-3.
				return 94;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Microhertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Microhertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Nanohertz: Scale 10^-9, UnitId -9 and DefaultOrdering 91.
	/// </summary>
	internal class FrequencyNanohertzUnit : DimUnit
	{
		public static readonly FrequencyNanohertzUnit Instance = new FrequencyNanohertzUnit();

		private FrequencyNanohertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Nanohertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = -9
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyNanohertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "nHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||nHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// The ninth decimal place gives 10^-9, matching the exponent in UnitId.
				return 0.000000001M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 91;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Nanohertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Nanohertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Picohertz: Scale 10^-12, UnitId -12 and DefaultOrdering 88.
	/// </summary>
	internal class FrequencyPicohertzUnit : DimUnit
	{
		public static readonly FrequencyPicohertzUnit Instance = new FrequencyPicohertzUnit();

		private FrequencyPicohertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Picohertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = -12
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyPicohertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "pHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||pHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// Twelve decimal places. Decimal keeps this literal exact, since it has far fewer
				// digits than the type's precision.
				return 0.000000000001M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 88;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Picohertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Picohertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Smallest frequency unit here: Scale 10^-15, UnitId -15 and DefaultOrdering 85, the lowest of
	/// the submultiples.
	/// </summary>
	internal class FrequencyFemtohertzUnit : DimUnit
	{
		public static readonly FrequencyFemtohertzUnit Instance = new FrequencyFemtohertzUnit();

		private FrequencyFemtohertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Femtohertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = -15
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyFemtohertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "fHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||fHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// Fifteen decimal places, matching UnitId -15. The decimal type still holds the
				// literal exactly.
				return 0.000000000000001M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 85;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Femtohertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Femtohertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Kilohertz: Scale 1000 and UnitId 3. DefaultOrdering 103 sits above the 85 to 97 range of the
	/// submultiples.
	/// </summary>
	internal class FrequencyKilohertzUnit : DimUnit
	{
		public static readonly FrequencyKilohertzUnit Instance = new FrequencyKilohertzUnit();

		private FrequencyKilohertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Kilohertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = 3
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyKilohertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				// Lower-case k, as the kilonewton's kN also uses.
				return "kHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||kHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				return 1000M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 103;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Kilohertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Kilohertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Megahertz: Scale 10^6 and UnitId 6. Its DefaultOrdering of 2 does not follow the kilo value
	/// of 103.
	/// </summary>
	internal class FrequencyMegahertzUnit : DimUnit
	{
		public static readonly FrequencyMegahertzUnit Instance = new FrequencyMegahertzUnit();

		private FrequencyMegahertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Megahertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = 6
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyMegahertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				// Case matters: capital M here against lower-case m in mHz. A pattern match that
				// ignored case could not tell these two units apart.
				return "MHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||MHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				return 1000000M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 2;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Megahertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Megahertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Gigahertz: Scale 10^9, UnitId 9 and DefaultOrdering 3.
	/// </summary>
	internal class FrequencyGigahertzUnit : DimUnit
	{
		public static readonly FrequencyGigahertzUnit Instance = new FrequencyGigahertzUnit();

		private FrequencyGigahertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Gigahertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = 9
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyGigahertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "GHz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||GHz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// Nine zeros give 10^9, matching UnitId 9.
				return 1000000000M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 3;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Gigahertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Gigahertz_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Largest frequency unit here: Scale 10^12, UnitId 12 and DefaultOrdering 112.
	/// </summary>
	internal class FrequencyTerahertzUnit : DimUnit
	{
		public static readonly FrequencyTerahertzUnit Instance = new FrequencyTerahertzUnit();

		private FrequencyTerahertzUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Terahertz";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Frequency,
				    UnitId = 12
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(FrequencyTerahertzValue);
			}
		}

		public override UnitSystem System
		{
			get
			{
				return UnitSystem.SI;
			}
		}

		public override Dimension Dimension
		{
			get
			{
				return Dimension.Frequency;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return false;
			}
		}

		public override String Designator
		{
			get
			{
				return "THz";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||THz",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return FrequencyHertzUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// 10^12 written as an integer literal with the M suffix. It is well inside
				// decimal's range, so no rounding occurs.
				return 1000000000000M;
			}
		}

		public override decimal Offset
		{
			get
			{
				return 0.0M;
			}
		}

		public override int DefaultOrdering
		{
			get
			{
				return 112;
			}
		}

		/// <summary>
		/// Same three-way lookup as every unit above. Only the resource key changes, by the unit
		/// name embedded in it.
		/// </summary>
		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Terahertz_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Frequency_Units_Terahertz_DisplayDesignator", cultureInfo);
		}
	}
}
