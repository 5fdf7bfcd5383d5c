using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Millivolt per Ampere(mV/A), equal to Voltage to Current Ratio
    /// </summary>
    internal class VoltageToCurrentRatioMillivoltPerAmpereUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToCurrentRatioMillivoltPerAmpereUnit Instance = new VoltageToCurrentRatioMillivoltPerAmpereUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToCurrentRatioMillivoltPerAmpereUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "MillivoltPerAmpere";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -3 is the power of ten of Scale (0.001 = 1E-3). This follows the family rule
                // that gives V/A the id 0.
                return new DimUnitId { Dimension = Dimension.VoltageToCurrentRatio, UnitId = -3 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToCurrentRatioMillivoltPerAmpereValue);
            }
        }

        /// <summary>
        /// Unit system
        /// </summary>
        public override UnitSystem System
        {
            get
            {
                return UnitSystem.SI;
            }
        }

        /// <summary>
        /// Dimension id
        /// </summary>
        public override Dimension Dimension
        {
            get
            {
                return Dimension.VoltageToCurrentRatio;
            }
        }

        /// <summary>
        /// This is not a standard unit
        /// </summary>
        public override bool IsStandard
        {
            get
            {
                // Only the unscaled V/A is marked standard in this dimension.
                return false;
            }
        }

        /// <summary>
        /// Designator is mV/A
        /// </summary>
        public override string Designator
        {
            get
            {
                return "mV/A";
            }
        }

        /// <summary>
        /// Recognised pattern is mV/A
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||mV/A" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToCurrentRatioVoltPerAmpereUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit converts straight to V/A, not through another prefixed unit.
                return VoltageToCurrentRatioVoltPerAmpereUnit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-3
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One mV/A is 0.001 V/A, so 250 mV/A is 0.25 V/A. The decimal literal holds 0.001
                // exactly, which a double would not.
                return 0.001M;
            }
        }

        /// <summary>
        /// No offset (i.e. offset of 0)
        /// </summary>
        public override decimal Offset
        {
            get
            {
                return 0.0M;
            }
        }

        /// <summary>
        /// DefaultOrdering is 97
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is three below V/A's 100, one step for one thousandfold prefix.
                return 97;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture instance itself returns the raw Designator, because the
            // test is ReferenceEquals rather than value equality.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // With no culture given, the lookup uses DimPreferences.ActualCurrentCulture.
            if (cultureInfo == null)
            {
                // The key is spelled out literally and is not derived from Name, so the two do not
                // follow each other on a rename.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_MillivoltPerAmpere_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_MillivoltPerAmpere_DisplayDesignator", cultureInfo);
        }
    }
}
