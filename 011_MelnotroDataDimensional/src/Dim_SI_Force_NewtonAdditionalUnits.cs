/*
 * Defines the SI force units as singleton DimUnit subclasses. The newton is the reference unit,
 * and six decimal multiples and submultiples point back to it through BaseUnit. Each class is a
 * fixed table of overridden getters: name, DimUnitId, value type, designator, parse pattern,
 * decimal Scale and zero Offset. A private constructor leaves the static Instance field as the
 * only object of each class. Only the newton spells out its composition, as kilogram times metre
 * over second squared. Display designators come from localized resources, except for the invariant
 * culture, which gets the plain Designator.
 */
namespace Melnotro.Data.Dimensional
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;
	using System.Resources;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Reference force unit. BaseUnit is null, Scale is 1 and Offset is 0, and every other class in
	/// this file names this Instance as its base.
	/// </summary>
	internal class ForceNewtonUnit : DimUnit
	{
		/// <summary>
		/// Static field initializers run in textual order, so this object is built before
		/// numeratorUnits and denominatorUnits below are assigned. Anything read while it is being
		/// constructed would find those lists null.
		/// </summary>
		public static readonly ForceNewtonUnit Instance = new ForceNewtonUnit();

		/// <summary>
		/// Kilogram and metre form the numerator of kg·m/s². The getter hands out this same list
		/// object to every caller.
		/// </summary>
		private static List<IDimUnit> numeratorUnits = new List<IDimUnit>
		{
			MassKilogramUnit.Instance, 
			LengthMetreUnit.Instance, 
		};

		/// <summary>
		/// Second is listed twice rather than carried as an exponent, which gives s² in the
		/// denominator.
		/// </summary>
		private static List<IDimUnit> denominatorUnits = new List<IDimUnit>
		{
			TimeSecondUnit.Instance, 
			TimeSecondUnit.Instance, 
		};

		/// <summary>
		/// Private, so Instance is the only object of this class; the prefixed classes below follow
		/// the same pattern.
		/// </summary>
		private ForceNewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Newton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				// A new DimUnitId is built on each read. Across this file UnitId is the
				// power-of-ten exponent of Scale, for example 0 for Scale 1, -3 for 0.001 and 3
				// for 1000, so the seven force units get distinct ids.
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = 0
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForceNewtonValue);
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
				return Dimension.Force;
			}
		}

		public override bool IsStandard
		{
			get
			{
				return true;
			}
		}

		public override String Designator
		{
			get
			{
				return "N";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				// A new array is returned on every read, so a caller that changes it does not
				// affect later reads. Every unit in this file writes its pattern as its designator
				// behind a || prefix.
				return new String[]
				{
					"||N",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				// Null ends the BaseUnit chain here, while each prefixed force unit returns
				// ForceNewtonUnit.Instance.
				return null;
			}
		}

		public override IReadOnlyList<IDimUnit> NumeratorUnits
		{
			get
			{
				return numeratorUnits;
			}
		}

		public override IReadOnlyList<IDimUnit> DenominatorUnits
		{
			get
			{
				return denominatorUnits;
			}
		}

		public override decimal Scale
		{
			get
			{
				return 1.0M;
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
				return 0;
			}
		}

		/// <summary>
		/// Three cases are handled. The invariant culture skips the resource lookup and returns
		/// Designator. A null culture, the default argument, looks up the resource for
		/// DimPreferences.ActualCurrentCulture. Any other culture is passed to the lookup
		/// unchanged.
		/// </summary>
		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			// CultureInfo does not overload ==, so this is a reference test against the shared
			// invariant object. A separately created CultureInfo for the invariant culture fails
			// this test and goes on to the resource lookup.
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Newton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Newton_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// One thousandth of the newton. Scale 0.001 and UnitId -3 both express the factor 10^-3, and
	/// they stay in step across this file.
	/// </summary>
	internal class ForceMillinewtonUnit : DimUnit
	{
		public static readonly ForceMillinewtonUnit Instance = new ForceMillinewtonUnit();

		private ForceMillinewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Millinewton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = -3
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForceMillinewtonValue);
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
				return Dimension.Force;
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
				return "mN";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||mN",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return ForceNewtonUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// Decimal literal, so 10^-3 is held exactly, which a double could not do.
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
				// DefaultOrdering is 0, 1 and 2 for N, mN and kN, and 94, 91, 88 and 85 for uN
				// down to fN, falling by 3 per step of 10^-3.
				return 1;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Millinewton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Millinewton_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// The ASCII letter u stands for the micro prefix in both Designator and the parse pattern.
	/// </summary>
	internal class ForceMicronewtonUnit : DimUnit
	{
		public static readonly ForceMicronewtonUnit Instance = new ForceMicronewtonUnit();

		private ForceMicronewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Micronewton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = -6
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForceMicronewtonValue);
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
				return Dimension.Force;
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
				return "uN";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||uN",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return ForceNewtonUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
				// Scale 0.000001 is 10^-6, which matches UnitId -6.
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
				return 94;
			}
		}

		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Micronewton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Micronewton_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Scale 10^-9 with UnitId -9 against the newton base.
	/// </summary>
	internal class ForceNanonewtonUnit : DimUnit
	{
		public static readonly ForceNanonewtonUnit Instance = new ForceNanonewtonUnit();

		private ForceNanonewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Nanonewton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = -9
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForceNanonewtonValue);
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
				return Dimension.Force;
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
				return "nN";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||nN",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return ForceNewtonUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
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
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Nanonewton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Nanonewton_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Scale 10^-12 with UnitId -12. The decimal type's 28 to 29 significant digits hold this
	/// literal exactly.
	/// </summary>
	internal class ForcePiconewtonUnit : DimUnit
	{
		public static readonly ForcePiconewtonUnit Instance = new ForcePiconewtonUnit();

		private ForcePiconewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Piconewton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = -12
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForcePiconewtonValue);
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
				return Dimension.Force;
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
				return "pN";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||pN",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return ForceNewtonUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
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
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Piconewton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Piconewton_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// Smallest force unit here: Scale 10^-15, UnitId -15 and DefaultOrdering 85.
	/// </summary>
	internal class ForceFemtonewtonUnit : DimUnit
	{
		public static readonly ForceFemtonewtonUnit Instance = new ForceFemtonewtonUnit();

		private ForceFemtonewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Femtonewton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = -15
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForceFemtonewtonValue);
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
				return Dimension.Force;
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
				return "fN";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||fN",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return ForceNewtonUnit.Instance;
			}
		}

		public override decimal Scale
		{
			get
			{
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
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Femtonewton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Femtonewton_DisplayDesignator", cultureInfo);
		}
	}
	/// <summary>
	/// The only multiple above the newton in this file: Scale 1000, UnitId 3 and DefaultOrdering 2.
	/// </summary>
	internal class ForceKilonewtonUnit : DimUnit
	{
		public static readonly ForceKilonewtonUnit Instance = new ForceKilonewtonUnit();

		private ForceKilonewtonUnit() : base()
		{
		}

		public override String Name
		{
			get
			{
				return "Kilonewton";
			}
		}

		public override DimUnitId Id
		{
			get
			{
				return new DimUnitId
				{
					Dimension = Dimension.Force,
				    UnitId = 3
				};
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(ForceKilonewtonValue);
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
				return Dimension.Force;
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
				return "kN";
			}
		}

		public override String[] DesPatterns
		{
			get
			{
				return new String[]
				{
					"||kN",
				};
			}
		}

		public override IDimUnit BaseUnit
		{
			get
			{
				return ForceNewtonUnit.Instance;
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
				return 2;
			}
		}

		/// <summary>
		/// Same three-way lookup as the other units. Only the resource key differs, by the unit
		/// name it contains.
		/// </summary>
		public override String GetDisplayDesignator( CultureInfo cultureInfo = null )
		{
			if (cultureInfo == CultureInfo.InvariantCulture)
				return this.Designator;

			if (cultureInfo == null)
				return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Kilonewton_DisplayDesignator", DimPreferences.ActualCurrentCulture);

			return ResourceManager.GetString("DimensionalUnits_Dimensions_Force_Units_Kilonewton_DisplayDesignator", cultureInfo);
		}
	}
}
