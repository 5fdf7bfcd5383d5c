using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="DecibelDecibelUnit"/> unit.
    ///</summary>
    class DecibelDecibelUnit : DimUnit
    {

        //Singleton instance
        public static readonly DecibelDecibelUnit Instance = new DecibelDecibelUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        DecibelDecibelUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "Decibel"; 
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
            return new DimUnitId { Dimension = Dimension.Decibel, UnitId = (int)DecibelUnit.Decibel }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(DecibelDecibelValue); 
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
            return Dimension.Decibel; 
          } 
        }


        /// <summary>
        /// Returns true if this unit is standard, or false if it's non-standard.
        /// </summary>
        public override bool IsStandard { get { return true; } }

        public override string Designator { get { return "dB"; } }

        public override string[] DesPatterns { get { return new string[] { "||dB" }; } }

        /// <summary>
        /// There is no base unit, so this unit is the root of its dimension. Scale 1 and Offset 0
        /// make conversion to itself the identity.
        /// </summary>
        public override IDimUnit BaseUnit { get { return null; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 1.0M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// Ordering 100 is the value the standard units shown here use.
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_Decibel_Units_Decibel_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_Decibel_Units_Decibel_DisplayDesignator", cultureInfo);
        }
    }
}
