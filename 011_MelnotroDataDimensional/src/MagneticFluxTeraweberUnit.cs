/*
 * Defines the teraweber as a singleton magnetic-flux unit that exposes its properties to the rest
 * of the library only through DimUnit overrides. It is not a standard unit. BaseUnit points at
 * MagneticFluxWeberUnit.Instance, and Scale is 10^12, which matches the exponent 12 used as
 * UnitId. GetDisplayDesignator returns the raw designator for the invariant culture and otherwise
 * looks up a localized string by a literal resource key.
 */
using System;
using System.Globalization;
using System.Text;


namespace Melnotro.Data.Dimensional
{
    #region MagneticFluxTeraweberUnit

    internal class MagneticFluxTeraweberUnit : DimUnit
    {
        private MagneticFluxTeraweberUnit()
        {
        }

        public override string Name => "Teraweber";

        public override DimUnitId Id =>
            new DimUnitId
            {
                Dimension = Dimension.MagneticFlux,
                UnitId = 12,
            };

        public override System.Type ValueType => typeof(MagneticFluxTeraweberValue);

        public override UnitSystem System => UnitSystem.SI;

        public override Dimension Dimension => Dimension.MagneticFlux;

        public override bool IsStandard => false;

        public override string Designator => "TWb";

        public override string[] DesPatterns => new [] { "||TWb"};

        public override IDimUnit BaseUnit => MagneticFluxWeberUnit.Instance;

        /// <summary>
        /// The literal has no m suffix, so it is a long constant. It converts implicitly and
        /// exactly to decimal, so Scale is still exactly 10^12.
        /// </summary>
        public override decimal Scale => 1000000000000;

        public override decimal Offset => 0.0m;

        public override int DefaultOrdering => 112;

        public override string GetDisplayDesignator(CultureInfo cultureInfo = null) => cultureInfo == CultureInfo.InvariantCulture ? Designator :
            (cultureInfo == null ? ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Teraweber_DisplayDesignator", DimPreferences.ActualCurrentCulture) :
                ResourceManager.GetString("DimensionalUnits_Dimensions_MagneticFlux_Units_Teraweber_DisplayDesignator", cultureInfo));

        public static readonly MagneticFluxTeraweberUnit Instance = new MagneticFluxTeraweberUnit();
    }

    #endregion MagneticFluxTeraweberUnit
}
