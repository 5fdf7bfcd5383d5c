using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="TemperatureFahrenheitUnit"/> unit.
    ///</summary>
    class TemperatureFahrenheitUnit : DimUnit
    {

        //Singleton instance
        public static readonly TemperatureFahrenheitUnit Instance = new TemperatureFahrenheitUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        TemperatureFahrenheitUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "Fahrenheit"; 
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
            return new DimUnitId { Dimension = Dimension.Temperature, UnitId = (int)TemperatureUnit.Fahrenheit }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(TemperatureFahrenheitValue); 
          } 
        }

        
        public override UnitSystem System 
        { 
          get 
          { 
            return UnitSystem.Imperial; 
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
        public override bool IsStandard { get { return false; } }

        public override string Designator { get { return "F"; } }

        public override string[] DesPatterns { get { return new string[] { "||F" }; } }

        /// <summary>
        /// This unit converts to Celsius first, then onward to kelvin through Celsius's own scale
        /// and offset. That gives a two-step chain.
        /// </summary>
        public override IDimUnit BaseUnit { get { return TemperatureCelsiusUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 0.5555555555555555555555555556M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return -17.777777777777777777777777778M; } }

        /// <summary>
        /// Ordering 1 places Fahrenheit right after Celsius (0).
        /// </summary>
        public override int DefaultOrdering { get { return 1; } }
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Temperature_Units_Fahrenheit_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Temperature_Units_Fahrenheit_DisplayDesignator", cultureInfo);
        }
    }
}
