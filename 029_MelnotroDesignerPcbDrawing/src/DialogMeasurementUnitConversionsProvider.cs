/*
 * Wraps an imported measurement-units service as a conversion provider whose own length formatting
 * is fixed to millimeters. The constructor fills the [Import] field through SatisfyImportsOnce and
 * then keeps the composition service. After that, every method forwards to the imported service.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    public class DialogMeasurementUnitConversionsProvider : IMeasurementUnitConversionsProvider
    {
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        public DialogMeasurementUnitConversionsProvider(IComponentCompositionService componentCompositionService)
        {
            // This must run before any conversion method is called, because until then
            // measurementUnitsService is null and each forwarding call would throw a
            // NullReferenceException.
            componentCompositionService.SatisfyImportsOnce(this);

            ComponentCompositionService = componentCompositionService;
        }

        public IComponentCompositionService ComponentCompositionService { get; private set; }

        /// <summary>
        /// Because this is constant, the single-argument ToLengthString always formats in
        /// millimeters.
        /// </summary>
        public MeasurementSystem CurrentMeasurementSystem => MeasurementSystem.Millimeters;

        public string ToLengthString(double value)
        {
            return measurementUnitsService.ToLengthString(value, CurrentMeasurementSystem, null, 4, true, false);
        }

        public double ParseLength(string str, MeasurementSystem defaultSystem)
        {
            // Text that cannot be parsed yields 0 instead of an exception, so a result of 0 does
            // not show whether the input was valid; TryParseLength gives that answer.
            if (!measurementUnitsService.TryParseLength(str, defaultSystem, out var length))
            {
                length = 0;
            }

            return length;
        }

        public bool TryParseLength(string str, MeasurementSystem defaultSystem, out double value)
        {
            return measurementUnitsService.TryParseLength(str, defaultSystem, out value);
        }

        public string ToLengthString(double value, MeasurementSystem system, bool trimTrailingZeros = false)
        {
            return measurementUnitsService.ToLengthString(value, system, trimTrailingZeros);
        }

        public double ParseAngle(string str)
        {
            return measurementUnitsService.ParseAngle(str);
        }

        public string ToAngleString(double value)
        {
            return measurementUnitsService.ToAngleString(value, 4, true, null, null, DocumentPrecisionType.PrimaryNominal);
        }
    }
}
