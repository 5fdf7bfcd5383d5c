using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="DielectricStrengthVoltPerMilUnit"/> unit.
    ///</summary>
    class DielectricStrengthVoltPerMilUnit : DimUnit
    {

        //Singleton instance
        public static readonly DielectricStrengthVoltPerMilUnit Instance = new DielectricStrengthVoltPerMilUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        DielectricStrengthVoltPerMilUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "VoltPerMil"; 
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
            return new DimUnitId { Dimension = Dimension.DielectricStrength, UnitId = (int)DielectricStrengthUnit.VoltPerMil }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(DielectricStrengthVoltPerMilValue); 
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
            return Dimension.DielectricStrength; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return false; } }

        public override string Designator { get { return "V/mil"; } }

        public override string[] DesPatterns { get { return new string[] { "||V/mil" }; } }

        /// <summary>
        /// The base is kV/mm, so conversion to V/m chains through it. The Scale is 1/25.4: 1 V/mil
        /// = 0.03937… kV/mm, which then × 1000000 gives about 39370 V/m.
        /// </summary>
        public override IDimUnit BaseUnit { get { return DielectricStrengthKilovoltPerMillimetreUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 0.0393700787401574803149606299M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering 101 sorts this unit directly after kV/mm (100).
        /// </summary>
        public override int DefaultOrdering { get { return 101; } }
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DielectricStrength_Units_VoltPerMil_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DielectricStrength_Units_VoltPerMil_DisplayDesignator", cultureInfo);
        }
    }
}
