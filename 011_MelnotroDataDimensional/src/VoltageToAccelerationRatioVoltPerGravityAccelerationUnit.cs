using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Volt per Gravity Acceleration(V/g), equal to Voltage to Acceleration Ratio
    /// </summary>
    internal class VoltageToAccelerationRatioVoltPerGravityAccelerationUnit : DimUnit
    {
        /// <summary>
        /// Static instance of this unit
        /// </summary>
        public static readonly VoltageToAccelerationRatioVoltPerGravityAccelerationUnit Instance = new VoltageToAccelerationRatioVoltPerGravityAccelerationUnit();

        /// <summary>
        /// The constructor is private, so Instance is the only object of this type. mV/g and uV/g
        /// return it as their BaseUnit.
        /// </summary>
        private VoltageToAccelerationRatioVoltPerGravityAccelerationUnit()
        {
        }

        /// <summary>
        /// Variable name for unit should be for EDIF out
        /// </summary>
        public override string Name
        {
            get
            {
                return "VoltPerGravityAcceleration";
            }
        }

        /// <summary>
        /// Id of this unit
        /// </summary>
        public override DimUnitId Id
        {
            get
            {
                // 100 starts the g-based id range, clear of the m/s2 family's 0 to -12. The
                // prefixed g units take 100 minus their power of ten, so mV/g is 97.
                return new DimUnitId { Dimension = Dimension.VoltageToAccelerationRatio, UnitId = 100 };
            }
        }

        /// <summary>
        /// Type of DimValue for this unit
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(VoltageToAccelerationRatioVoltPerGravityAccelerationValue);
            }
        }

        /// <summary>
        /// Unit system
        /// </summary>
        public override UnitSystem System
        {
            get
            {
                // This unit is reported as SI, like the m/s2 units, even though it is built on g.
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
                // This unit is not standard even though it has no base. In this dimension only
                // V/(m/s2) is standard.
                return false;
            }
        }

        /// <summary>
        /// Designator is V/g
        /// </summary>
        public override string Designator
        {
            get
            {
                return "V/g";
            }
        }

        /// <summary>
        /// Recognised pattern is V/g
        /// </summary>
        public override string[] DesPatterns
        {
            get
            {
                // A fresh array is returned on each get. The text after "||" matches Designator
                // exactly.
                return new string[] { "||V/g" };
            }
        }

        /// <summary>
        /// No BaseUnit
        /// </summary>
        public override IDimUnit BaseUnit
        {
            get
            {
                // Null makes V/g the root of its own chain. This code gives no factor linking it
                // to V/(m/s2), so g-based values are not converted to m/s2 ones here.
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
                // Scale 1 with Offset 0 means a value in V/g is already its own base value.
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
        /// DefaultOrdering is 200
        /// </summary>
        public override int DefaultOrdering
        {
            get
            {
                // 200 keeps the g family apart from the m/s2 family at 100. mV/g is 197 and uV/g
                // is 194.
                return 200;
            }
        }

        /// <summary>
        /// Get the display designator with specific culture
        /// <param name="cultureInfo">Cultureinfo of this type unit display string</param>
        /// <returns>Display strings for units with specified cultures</returns>
        /// </summary>
        public override string GetDisplayDesignator(CultureInfo cultureInfo = null)
        {
            // Only the InvariantCulture instance itself returns the raw Designator, because
            // ReferenceEquals is used.
            if (ReferenceEquals(cultureInfo, CultureInfo.InvariantCulture))
            {
                return Designator;
            }

            // A null culture means DimPreferences.ActualCurrentCulture is used for the lookup.
            if (cultureInfo == null)
            {
                // The key is a literal, so renaming Name or the class does not rename the resource
                // entry.
                return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_VoltPerGravityAcceleration_DisplayDesignator", DimPreferences.ActualCurrentCulture);
            }

            return ResourceManager.GetString("DimensionalUnits_Dimensions_VoltageToAccelerationRatio_Units_VoltPerGravityAcceleration_DisplayDesignator", cultureInfo);
        }
    }
}
