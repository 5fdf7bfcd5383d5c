using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Picovolt per Metre per Second2(pV/(m/s2)), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit Instance = new VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type.
        /// </summary>
        private VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Unit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "PicovoltPerMetrePerSecond2";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // -12 is the power of ten of Scale (0.000000000001 = 1E-12). This is the smallest
                // step of the m/s2 family.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = -12 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioPicovoltPerMetrePerSecond2Value);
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
        /// This is not a standard unit
        /// </summary>
        public override bool IsStandard
        {
            get
            {
                // Only the unscaled V/(m/s2) is marked standard in this dimension.
                return false;
            }
        }

        /// <summary>
        /// Designator is pV/(m/s2)
        /// </summary>
        public override string Designator
        {
            get
            {
                // The "2" in "s2" is a plain digit, the same in Name, Designator and pattern.
                return "pV/(m/s2)";
            }
        }

        /// <summary>
        /// Recognised pattern is pV/(m/s2)
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||pV/(m/s2)" };
            }
        }

        /// <summary>
        /// Base unit is VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // This unit scales straight to V/(m/s2), not through nV/(m/s2) or V/g.
                return VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance;
            }
        }

        /// <summary>
        /// Scale is 1E-12
        /// </summary>
        public override decimal Scale
        {
            get
            {
                // One pV/(m/s2) is 1E-12 V/(m/s2), so 250 pV/(m/s2) is 0.00000000025 V/(m/s2). A
                // decimal holds this factor exactly, while a double would not.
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
                // This is four thousandfold steps below 100 at 3 each: 100 - 12 = 88.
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
            // Only the InvariantCulture instance itself skips the lookup, because the check is
            // ReferenceEquals rather than value equality.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal that is not derived from Name, so it stays the same when
                // Name is renamed.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_PicovoltPerMetrePerSecond2_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_PicovoltPerMetrePerSecond2_DisplayDesignator", cultureInfo);
        }
    }
}
