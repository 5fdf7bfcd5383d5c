using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="BatteryCapacityMilliampereHourUnit"/> unit.
    ///</summary>
    class BatteryCapacityMilliampereHourUnit : DimUnit
    {

        //Singleton instance
        public static readonly BatteryCapacityMilliampereHourUnit Instance = new BatteryCapacityMilliampereHourUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        BatteryCapacityMilliampereHourUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "MilliampereHour"; 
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
            return new DimUnitId { Dimension = Dimension.BatteryCapacity, UnitId = (int)BatteryCapacityUnit.MilliampereHour }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(BatteryCapacityMilliampereHourValue); 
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
        public override bool IsStandard { get { return false; } }

        public override string Designator { get { return "mA*h"; } }

        public override string[] DesPatterns { get { return new string[] { "||mA*h" }; } }

        /// <summary>
        /// The base is A*h, not the coulomb. For example, 2500 mA*h × 0.001 = 2.5 A*h, which × 3600
        /// = 9000 C.
        /// </summary>
        public override IDimUnit BaseUnit { get { return BatteryCapacityAmpereHourUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 0.001M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering 97 sorts this unit before A*h (100).
        /// </summary>
        public override int DefaultOrdering { get { return 97; } }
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_MilliampereHour_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_BatteryCapacity_Units_MilliampereHour_DisplayDesignator", cultureInfo);
        }
    }
}
