using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Nanovolt per Ampere(nV/A), equal to Voltage to Current Ratio
    /// </summary>
    internal class VoltageToCurrentRatioNanovoltPerAmpereUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToCurrentRatioNanovoltPerAmpereUnit Instance = new VoltageToCurrentRatioNanovoltPerAmpereUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToCurrentRatioNanovoltPerAmpereUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "NanovoltPerAmpere";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -9 is the power of ten of Scale (0.000000001 = 1E-9). It sits after mV/A at -3
                // and uV/A at -6.
                return new DimUnitId { Dimension = Dimension.VoltageToCurrentRatio, UnitId = -9 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToCurrentRatioNanovoltPerAmpereValue);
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
        /// Designator is nV/A
        /// </summary>
        public override string Designator
        {
            get
            {
                return "nV/A";
            }
        }

        /// <summary>
        /// Recognised pattern is nV/A
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||nV/A" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToCurrentRatioVoltPerAmpereUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit converts straight to V/A, not through uV/A or mV/A.
                return VoltageToCurrentRatioVoltPerAmpereUnit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-9
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One nV/A is 1E-9 V/A, so 250 nV/A is 0.00000025 V/A. The decimal literal keeps
                // the factor exact.
                return 0.000000001M;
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
        /// DefaultOrdering is 91
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is three thousandfold steps below V/A at 3 each: 100 - 9 = 91.
                return 91;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // ReferenceEquals is used, so only the InvariantCulture instance returns the raw
            // Designator. An equal but separate culture object reads the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class leaves the resource entry
                // unchanged.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_NanovoltPerAmpere_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_NanovoltPerAmpere_DisplayDesignator", cultureInfo);
        }
    }
}
