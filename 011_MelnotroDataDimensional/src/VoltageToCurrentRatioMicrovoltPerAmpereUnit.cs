using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Microvolt per Ampere(uV/A), equal to Voltage to Current Ratio
    /// </summary>
    internal class VoltageToCurrentRatioMicrovoltPerAmpereUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToCurrentRatioMicrovoltPerAmpereUnit Instance = new VoltageToCurrentRatioMicrovoltPerAmpereUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToCurrentRatioMicrovoltPerAmpereUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "MicrovoltPerAmpere";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -6 is the power of ten of Scale (0.000001 = 1E-6). V/A is 0 and mV/A is -3 in
                // the same family.
                return new DimUnitId { Dimension = Dimension.VoltageToCurrentRatio, UnitId = -6 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToCurrentRatioMicrovoltPerAmpereValue);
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
        /// Designator is uV/A
        /// </summary>
        public override string Designator
        {
            get
            {
                // Plain ASCII "u" stands for micro here, and the same letter is used in the
                // pattern.
                return "uV/A";
            }
        }

        /// <summary>
        /// Recognised pattern is uV/A
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||uV/A" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToCurrentRatioVoltPerAmpereUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit converts straight to V/A, not through mV/A.
                return VoltageToCurrentRatioVoltPerAmpereUnit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-6
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One uV/A is 0.000001 V/A, so 250 uV/A is 0.00025 V/A. A decimal keeps this
                // factor exact.
                return 0.000001M;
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
        /// DefaultOrdering is 94
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is two thousandfold steps below V/A at 3 each: 100 - 6 = 94.
                return 94;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The comparison is by reference, so only the InvariantCulture instance returns the
            // raw Designator. Any other culture object goes through the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class does not rename the resource
                // entry.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_MicrovoltPerAmpere_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_MicrovoltPerAmpere_DisplayDesignator", cultureInfo);
        }
    }
}
