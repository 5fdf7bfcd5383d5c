using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Picovolt per Ampere(pV/A), equal to Voltage to Current Ratio
    /// </summary>
    internal class VoltageToCurrentRatioPicovoltPerAmpereUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToCurrentRatioPicovoltPerAmpereUnit Instance = new VoltageToCurrentRatioPicovoltPerAmpereUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToCurrentRatioPicovoltPerAmpereUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "PicovoltPerAmpere";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -12 is the power of ten of Scale (0.000000000001 = 1E-12). This is the last step
                // after -3, -6 and -9.
                return new DimUnitId { Dimension = Dimension.VoltageToCurrentRatio, UnitId = -12 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToCurrentRatioPicovoltPerAmpereValue);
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
        /// Designator is pV/A
        /// </summary>
        public override string Designator
        {
            get
            {
                return "pV/A";
            }
        }

        /// <summary>
        /// Recognised pattern is pV/A
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||pV/A" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToCurrentRatioVoltPerAmpereUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit converts straight to V/A, not through nV/A.
                return VoltageToCurrentRatioVoltPerAmpereUnit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-12
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One pV/A is 1E-12 V/A, so 250 pV/A is 0.00000000025 V/A. A decimal keeps this
                // factor exact, while a double could not.
                return 0.000000000001M;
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
        /// DefaultOrdering is 88
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // This is four thousandfold steps below V/A at 3 each: 100 - 12 = 88.
                return 88;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The reference test means only the InvariantCulture instance returns the raw
            // Designator. Other culture objects go through the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class does not rename the resource
                // entry.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_PicovoltPerAmpere_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_PicovoltPerAmpere_DisplayDesignator", cultureInfo);
        }
    }
}
