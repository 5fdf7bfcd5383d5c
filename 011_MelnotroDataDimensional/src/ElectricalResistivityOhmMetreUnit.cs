using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="ElectricalResistivityOhmMetreUnit"/> unit.
    ///</summary>
    class ElectricalResistivityOhmMetreUnit : DimUnit
    {

        //Singleton instance
        public static readonly ElectricalResistivityOhmMetreUnit Instance = new ElectricalResistivityOhmMetreUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        ElectricalResistivityOhmMetreUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "OhmMetre"; 
          } 
        }

        
        /// <summary>
        /// A new DimUnitId is built on each read. The Dimension part must match the Dimension
        /// property below.
        /// </summary>
        public override DimUnitId Id 
        { 
          get 
          { 
            return new DimUnitId { Dimension = Dimension.ElectricalResistivity, UnitId = (int)ElectricalResistivityUnit.OhmMetre }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(ElectricalResistivityOhmMetreValue); 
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
            return Dimension.ElectricalResistivity; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return true; } }

        public override string Designator { get { return "ohm*m"; } }

        public override string[] DesPatterns { get { return new string[] { "||ohm*m" }; } }

        /// <summary>
        /// There is no base unit; this is the root of resistivity. Its composition is described
        /// instead by the numerator and denominator lists.
        /// </summary>
        public override IDimUnit BaseUnit { get { return null; } }

        /// <summary>
        /// The list returned is the shared static one, not a copy. Every caller sees the same
        /// instance.
        /// </summary>
        public override IReadOnlyList<IDimUnit> NumeratorUnits { get { return numeratorUnits; } }

        public override IReadOnlyList<IDimUnit> DenominatorUnits { get { return denominatorUnits; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 1.0M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering 100 sorts this unit after ohm*cm (-2).
        /// </summary>
        public override int DefaultOrdering { get { return 100; } }
        /// <summary>
        /// Returns the unit designator in the current locale.
        /// </summary>
        /// <param name="cultureInfo">CultureInfo object representing specific locale. If null, the <see cref="ResourceManager"/> is utilised to get reference to the current locale.</param>
        /// <returns>String containing the unit designator.</returns>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
          // This is a reference check against the invariant singleton. In that case the raw symbol
          // is returned without touching resources.
          if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;
          // A null culture resolves through DimPreferences.ActualCurrentCulture. Otherwise the
          // given culture selects the localized symbol.
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricalResistivity_Units_OhmMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricalResistivity_Units_OhmMetre_DisplayDesignator", cultureInfo);
        }

        /// <summary>
        /// Repeated entries encode exponents: kg·m³ over s³·A². Removing a duplicate changes the
        /// dimension. These statics initialize after Instance, since C# runs static initializers in
        /// textual order.
        /// </summary>
        static List<IDimUnit> numeratorUnits = new List<IDimUnit> {MassKilogramUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance, LengthMetreUnit.Instance};
        /// <summary>
        /// The denominator holds three seconds and two amperes, giving s³·A².
        /// </summary>
        static List<IDimUnit> denominatorUnits = new List<IDimUnit> {TimeSecondUnit.Instance, TimeSecondUnit.Instance, TimeSecondUnit.Instance, ElectricCurrentAmpereUnit.Instance, ElectricCurrentAmpereUnit.Instance};
    }
}
