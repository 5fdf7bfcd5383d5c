using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Volt per Metre per Second2(V/(m/s2)), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit Instance = new VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type. The prefixed
        /// m/s2 units return it as their BaseUnit.
        /// </summary>
        private VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                // "Second2" and "s2" use a plain digit 2, not a superscript, in Name, Designator
                // and pattern alike.
                return "VoltPerMetrePerSecond2";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // UnitId 0 marks the unscaled unit of the m/s2 family, whose prefixed units run
                // from -3 to -12. The g-based family starts at 100, so the ids in this dimension
                // do not overlap.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = 0 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value);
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
                return Dimension.VoltageToAccelerationRatio;
            }
        }

        /// <summary>
        /// This is a standard unit
        /// </summary>
        public override bool IsStandard
        {
            get
            {
                // This is the only unit in this dimension marked standard. V/g is not, even though
                // it also has no base.
                return true;
            }
        }

        /// <summary>
        /// Designator is V/(m/s2)
        /// </summary>
        public override string Designator
        {
            get
            {
                return "V/(m/s2)";
            }
        }

        /// <summary>
        /// Recognised pattern is V/(m/s2)
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A new array is built on every get, so a caller that changes it cannot change the
                // unit. The text after "||" is the same as Designator.
                return new string[] { "||V/(m/s2)" };
            }
        }

        /// <summary>
        /// No BaseUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // Null ends the chain for mV/(m/s2) through pV/(m/s2). No conversion to V/g is
                // defined here.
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
                // Scale 1 with Offset 0 means a value in V/(m/s2) is already its base value.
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
                // The m/s2 family counts down from 100 and the g family from 200, both in steps of
                // 3.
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
            // lookup. A separate invariant-like culture still reads the resources.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // Null falls back to DimPreferences.ActualCurrentCulture, not to the invariant
            // Designator.
            if (cultureInfo == null)
            {
                // The resource key is a literal, so renaming Name or the class leaves it
                // unchanged.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_VoltPerMetrePerSecond2_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_VoltPerMetrePerSecond2_DisplayDesignator", cultureInfo);
        }
    }
}
