using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Volt per Ampere(V/A), equal to Voltage to Current Ratio
    /// </summary>
    internal class VoltageToCurrentRatioVoltPerAmpereUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToCurrentRatioVoltPerAmpereUnit Instance = new VoltageToCurrentRatioVoltPerAmpereUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type. The prefixed
        /// V/A units return it as their BaseUnit.
        /// </summary>
        private VoltageToCurrentRatioVoltPerAmpereUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "VoltPerAmpere";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // UnitId 0 marks the unscaled unit of the V/A family. The prefixed units use the
                // power of ten of their Scale as their id, so mV/A is -3 and pV/A is -12.
                return new DimUnitId { Dimension = Dimension.VoltageToCurrentRatio, UnitId = 0 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToCurrentRatioVoltPerAmpereValue);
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
        /// This is a standard unit
        /// </summary>
        public override bool IsStandard
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Designator is V/A
        /// </summary>
        public override string Designator
        {
            get
            {
                // This is the invariant text. GetDisplayDesignator returns it unchanged for
                // CultureInfo.InvariantCulture.
                return "V/A";
            }
        }

        /// <summary>
        /// Recognised pattern is V/A
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A new array is built on every get, so a caller that changes it cannot change the
                // unit. The text after the "||" prefix is the same as Designator.
                return new string[] { "||V/A" };
            }
        }

        /// <summary>
        /// No BaseUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // Null ends the chain. mV/A through pV/A all scale directly against this unit.
                return null;
            }
        }

        /// <summary>
        /// No scaling (i.e. scale of 1)
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // Scale 1 with Offset 0 means a value in V/A is already its base value.
                return 1.0M;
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
        /// DefaultOrdering is 100
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // The prefixed units count down from 100 by 3 per thousandfold step: mV/A is 97
                // and pV/A is 88.
                return 100;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // The check is by reference, so only the InvariantCulture instance skips the resource
            // lookup. Another culture object with invariant settings still reads the localized
            // resource.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // Null falls back to DimPreferences.ActualCurrentCulture, not to the invariant
            // Designator.
            if (cultureInfo == null)
            {
                // The resource key is a literal. Renaming Name or the class leaves it unchanged.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_VoltPerAmpere_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToCurrentRatio_Units_VoltPerAmpere_DisplayDesignator", cultureInfo);
        }
    }
}
