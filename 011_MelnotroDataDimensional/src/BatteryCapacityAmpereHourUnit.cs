using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="BatteryCapacityAmpereHourUnit"/> unit.
    ///</summary>
    class BatteryCapacityAmpereHourUnit : DimUnit
    {

        //Singleton instance
        public static readonly BatteryCapacityAmpereHourUnit Instance = new BatteryCapacityAmpereHourUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        BatteryCapacityAmpereHourUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "AmpereHour"; 
          } 
        }

        
        /// <summary>
        /// A new DimUnitId is built on each read. The Dimension is BatteryCapacity, even though the
        /// base is the coulomb from electric charge.
        /// </summary>
        public override DimUnitId Id 
        { 
          get 
          { 
            return new DimUnitId { Dimension = Dimension.BatteryCapacity, UnitId = (int)BatteryCapacityUnit.AmpereHour }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(BatteryCapacityAmpereHourValue); 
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
            return Dimension.BatteryCapacity; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return true; } }

        public override string Designator { get { return "A*h"; } }

        public override string[] DesPatterns { get { return new string[] { "||A*h" }; } }

        /// <summary>
        /// Scale 3600 reflects 3600 seconds per hour. For example, 2 A*h × 3600 = 7200 C. mA*h
        /// chains through this unit.
        /// </summary>
        public override IDimUnit BaseUnit { get { return ElectricChargeCoulombUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 3600M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering 100 sorts this unit after mA*h (97).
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_AmpereHour_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_AmpereHour_DisplayDesignator", cultureInfo);
        }
    }
}
