using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="DielectricStrengthKilovoltPerMillimetreUnit"/> unit.
    ///</summary>
    class DielectricStrengthKilovoltPerMillimetreUnit : DimUnit
    {

        //Singleton instance
        public static readonly DielectricStrengthKilovoltPerMillimetreUnit Instance = new DielectricStrengthKilovoltPerMillimetreUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        DielectricStrengthKilovoltPerMillimetreUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "KilovoltPerMillimetre"; 
          } 
        }

        
        /// <summary>
        /// A new DimUnitId is built on each read. The Dimension is DielectricStrength, even though
        /// the base unit is in the electric field intensity dimension.
        /// </summary>
        public override DimUnitId Id 
        { 
          get 
          { 
            return new DimUnitId { Dimension = Dimension.DielectricStrength, UnitId = (int)DielectricStrengthUnit.KilovoltPerMillimetre }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(DielectricStrengthKilovoltPerMillimetreValue); 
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
            return Dimension.DielectricStrength; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return true; } }

        public override string Designator { get { return "kV/mm"; } }

        public override string[] DesPatterns { get { return new string[] { "||kV/mm" }; } }

        /// <summary>
        /// The base is volt per metre with Scale 1000000. For example, 2 kV/mm × 1000000 = 2000000
        /// V/m. V/mil uses this unit as its own base.
        /// </summary>
        public override IDimUnit BaseUnit { get { return ElectricFieldIntensityVoltPerMetreUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 1000000M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering 100 sorts this unit ahead of V/mil (101).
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_DielectricStrength_Units_KilovoltPerMillimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_DielectricStrength_Units_KilovoltPerMillimetre_DisplayDesignator", cultureInfo);
        }
    }
}
