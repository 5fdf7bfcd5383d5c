/*
 * Defines the megacoulomb as one shared unit object scaled from the coulomb, with a
 * culture-dependent display designator read from resources.
 */
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    internal class ElectricChargeMegacoulombUnit : DimUnit
    {
        #region Implementation

        /// <summary>
        /// The private constructor leaves Instance as the only object of this class, so every use
        /// shares it.
        /// </summary>
        private ElectricChargeMegacoulombUnit()
        {
        }

        public static readonly ElectricChargeMegacoulombUnit Instance = new ElectricChargeMegacoulombUnit();

        public override string Name => "Megacoulomb";

        /// <summary>
        /// UnitId 6 equals the power of ten in Scale (10^6).
        /// </summary>
        public override DimUnitId Id => new DimUnitId { Dimension = Dimension.ElectricCharge, UnitId = 6 };

        public override global::System.Type ValueType => typeof(ElectricChargeMegacoulombValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.ElectricCharge;

        public override bool IsStandard => false;

        public override string Designator => "MC";

        public override string[] DesPatterns => new[] { "||MC" };

        public override IDimUnit BaseUnit => ElectricChargeCoulombUnit.Instance;

        /// <summary>
        /// An integer literal converted to decimal: 1 MC corresponds to 1,000,000 C, and Offset
        /// stays zero because the relation is purely proportional.
        /// </summary>
        public override decimal Scale => 1000000;

        public override decimal Offset => 0.0m;

        /// <summary>
        /// 106 is 100 plus 6, between kilo's 103 and giga's 109.
        /// </summary>
        public override int DefaultOrdering => 106;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // This is a reference check, so only the InvariantCulture instance returns "MC"
            // without a lookup.
            if (cultureInfo == CultureInfo.InvariantCulture)
                return Designator;

            return cultureInfo == null
                ? ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Megacoulomb_DisplayDesignator", DimPreferences.ActualCurrentCulture)
                : ResourceManager.GetString("DimensionalUnits_Dimensions_ElectricCharge_Units_Megacoulomb_DisplayDesignator", cultureInfo);
        }

        #endregion
    }
}
