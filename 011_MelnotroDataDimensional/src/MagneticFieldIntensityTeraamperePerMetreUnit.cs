using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="MagneticFieldIntensityTeraamperePerMetreUnit"/> unit.
    ///</summary>
    class MagneticFieldIntensityTeraamperePerMetreUnit : DimUnit
    {

        //Singleton instance
        public static readonly MagneticFieldIntensityTeraamperePerMetreUnit Instance = new MagneticFieldIntensityTeraamperePerMetreUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        MagneticFieldIntensityTeraamperePerMetreUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "TeraamperePerMetre"; 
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
            return new DimUnitId { Dimension = Dimension.MagneticFieldIntensity, UnitId = (int)MagneticFieldIntensityUnit.TeraamperePerMetre }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(MagneticFieldIntensityTeraamperePerMetreValue); 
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
            return Dimension.MagneticFieldIntensity; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return false; } }

        public override string Designator { get { return "TA/m"; } }

        public override string[] DesPatterns { get { return new string[] { "||TA/m" }; } }

        /// <summary>
        /// The base is ampere per metre. Values in this unit are multiplied by 1e12 on the way to
        /// the base, so large inputs lose room in decimal's range.
        /// </summary>
        public override IDimUnit BaseUnit { get { return MagneticFieldIntensityAmperePerMetreUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 1000000000000M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Highest ordering of the magnetic field intensity units shown, so this unit sorts last.
        /// </summary>
        public override int DefaultOrdering { get { return 112; } }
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_TeraamperePerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_TeraamperePerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
