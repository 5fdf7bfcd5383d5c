using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="MagneticFieldIntensityFemtoamperePerMetreUnit"/> unit.
    ///</summary>
    class MagneticFieldIntensityFemtoamperePerMetreUnit : DimUnit
    {

        //Singleton instance
        public static readonly MagneticFieldIntensityFemtoamperePerMetreUnit Instance = new MagneticFieldIntensityFemtoamperePerMetreUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type and units can be
        /// compared by reference.
        /// </summary>
        MagneticFieldIntensityFemtoamperePerMetreUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "FemtoamperePerMetre"; 
          } 
        }

        
        /// <summary>
        /// A new DimUnitId is built on each read. Dimension must stay MagneticFieldIntensity,
        /// matching the Dimension property, or lookups by id and by dimension would disagree.
        /// </summary>
        public override DimUnitId Id 
        { 
          get 
          { 
            return new DimUnitId { Dimension = Dimension.MagneticFieldIntensity, UnitId = (int)MagneticFieldIntensityUnit.FemtoamperePerMetre }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(MagneticFieldIntensityFemtoamperePerMetreValue); 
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

        /// <summary>
        /// Designator is the culture-neutral symbol. GetDisplayDesignator returns it unchanged for
        /// the invariant culture.
        /// </summary>
        public override string Designator { get { return "fA/m"; } }

        public override string[] DesPatterns { get { return new string[] { "||fA/m" }; } }

        /// <summary>
        /// Conversions go through the ampere per metre unit, not through another prefixed unit, so
        /// each prefix needs only one scale.
        /// </summary>
        public override IDimUnit BaseUnit { get { return MagneticFieldIntensityAmperePerMetreUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 0.000000000000001M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering value 85 sorts this unit before the larger prefixes kA/m (103), MA/m (106),
        /// GA/m (109) and TA/m (112).
        /// </summary>
        public override int DefaultOrdering { get { return 85; } }
        /// <summary>
        /// Returns the unit designator in the current locale.
        /// </summary>
        /// <param name="cultureInfo">CultureInfo object representing specific locale. If null, the <see cref="ResourceManager"/> is utilised to get reference to the current locale.</param>
        /// <returns>String containing the unit designator.</returns>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
          // This is a reference comparison with the invariant singleton. Any other culture
          // instance takes the resource lookup path.
          if (cultureInfo == CultureInfo.InvariantCulture)
            return Designator;
          // A null culture falls back to DimPreferences.ActualCurrentCulture rather than the
          // thread culture. The same resource key is used on both branches, so only the culture
          // differs.
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_FemtoamperePerMetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFieldIntensity_Units_FemtoamperePerMetre_DisplayDesignator", cultureInfo);
        }
    }
}
