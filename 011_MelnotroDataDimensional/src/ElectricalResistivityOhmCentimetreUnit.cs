using System;
using System.Text;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
    ///<summary>
    /// Represents the <see cref="ElectricalResistivityOhmCentimetreUnit"/> unit.
    ///</summary>
    class ElectricalResistivityOhmCentimetreUnit : DimUnit
    {

        //Singleton instance
        public static readonly ElectricalResistivityOhmCentimetreUnit Instance = new ElectricalResistivityOhmCentimetreUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        ElectricalResistivityOhmCentimetreUnit() : base() { }

        public override string Name 
        { 
          get 
          { 
            return "OhmCentimetre"; 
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
            return new DimUnitId { Dimension = Dimension.ElectricalResistivity, UnitId = (int)ElectricalResistivityUnit.OhmCentimetre }; 
          } 
        }
        
        public override System.Type ValueType 
        { 
          get 
          { 
            return typeof(ElectricalResistivityOhmCentimetreValue); 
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
        public override bool IsStandard { get { return false; } }

        public override string Designator { get { return "ohm*cm"; } }

        public override string[] DesPatterns { get { return new string[] { "||ohm*cm" }; } }

        /// <summary>
        /// The base is ohm*m with Scale 0.01. For example, 250 ohm*cm × 0.01 = 2.5 ohm*m.
        /// </summary>
        public override IDimUnit BaseUnit { get { return ElectricalResistivityOhmMetreUnit.Instance; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Scale { get { return 0.01M; } }

        /// <summary>
        /// Value that must be applied to BaseUnit's value in order to get this unit's value.
        /// </summary>
        public override decimal Offset { get { return 0.0M; } }

        /// <summary>
        /// A negative ordering places this unit before ohm*m (100).
        /// </summary>
        public override int DefaultOrdering { get { return -2; } }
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
          return cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricalResistivity_Units_OhmCentimetre_DisplayDesignator", DimPreferences.ActualCurrentCulture) : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricalResistivity_Units_OhmCentimetre_DisplayDesignator", cultureInfo);
        }
    }
}
