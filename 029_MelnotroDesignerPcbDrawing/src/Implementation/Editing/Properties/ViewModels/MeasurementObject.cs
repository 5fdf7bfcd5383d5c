/*
 * Holds a length for display in one of two kinds: a fixed measurement, formatted through the units
 * service with the stored measurement system and precision, or a multiplier of the snap grid.
 * Equality and hashing look only at Value, so the two kinds compare equal when their numbers
 * match.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class MeasurementObject
    {
        private readonly MeasurementSystem measurementSystem;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly int precision;

        public MeasurementObject(double value, MeasurementSystem measurementSystem, IMeasurementUnitsService measurementUnitsService, int precision = 0)
        {
            this.measurementSystem = measurementSystem;
            this.measurementUnitsService = measurementUnitsService;
            this.precision = precision;
            Kind = MeasurementObjectKind.Fixed;
            Value = value;
        }

        /// <summary>
        /// Multiplier constructor: the measurement system, units service and precision keep their
        /// defaults, so only the Multiplier branch of ToString can run without the service.
        /// </summary>
        public MeasurementObject(double value)
        {
            Kind = MeasurementObjectKind.Multiplier;
            Value = value;
        }

        public MeasurementObjectKind Kind { get; }
        public double Value { get; }

        public string ToString(MeasurementSystem measurementSystem, int? precision = null, bool trimTrailingZeros = false)
        {
            switch (Kind)
            {
                case MeasurementObjectKind.Fixed:
                    // A null precision uses the service's shorter overload; otherwise the caller's
                    // precision is passed with PrimaryNominal precision handling.
                    return precision == null
                        ? measurementUnitsService.ToLengthString(Value, measurementSystem, trimTrailingZeros)
                        : measurementUnitsService.ToLengthString(Value, measurementSystem, null, DocumentPrecisionType.PrimaryNominal, null, precision.Value, true, trimTrailingZeros);
                case MeasurementObjectKind.Multiplier:
                    // Example: Value 2 gives "2x Snap Grid"; no units or precision apply.
                    return Value + "x Snap Grid";
                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// The stored precision is a non-null int, so this always takes the explicit-precision
        /// branch, with trailing zeros trimmed.
        /// </summary>
        public override string ToString() => ToString(measurementSystem, precision, true);
        public override bool Equals(object obj) => obj is MeasurementObject && ((MeasurementObject)obj).Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
    }
}
