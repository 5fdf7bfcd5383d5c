using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="TemperatureCelsiusUnit"/> unit.
    ///</summary>
    class TemperatureCelsiusUnit : DimUnit
    {

        //Singleton instance
        public static readonly TemperatureCelsiusUnit Instance = new TemperatureCelsiusUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        TemperatureCelsiusUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "Celsius"; 
          } 
        }

        
        /// <summary>
        /// A new DimUnitId is built on each read. The Dimension is Temperature, even though the
        /// base unit belongs to the thermodynamic temperature dimension.
        /// </summary>
        public override DimUnitId Id 
        { 
          get 
          { 
            return new DimUnitId { Dimension = Dimension.Temperature, UnitId = (int)TemperatureUnit.Celsius }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(TemperatureCelsiusValue); 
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
            return Dimension.Temperature; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return true; } }

        public override string Designator { get { return "C"; } }

        public override string[] DesPatterns { get { return new string[] { "||C" }; } }

        /// <summary>
        /// The base lies in a different dimension, so conversion to kelvin crosses dimensions.
        /// Fahrenheit in turn uses this unit as its base.
        /// </summary>
        public override IDimUnit BaseUnit { get { return ThermodynamicTemperatureKelvinUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 1.0M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 273.15M; } }

        /// <summary>
        /// Ordering 0 with Fahrenheit at 1 keeps Celsius listed first.
        /// </summary>
        public override int DefaultOrdering { get { return 0; } }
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Temperature_Units_Celsius_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Temperature_Units_Celsius_DisplayDesignator", cultureInfo);
        }
    }
}
