/*
 * Formats lengths as text in the current unit system for a two-value WPF binding, parses edited
 * text back, and, as a ValidationRule, checks typed text against a range. It keeps two composition
 * services apart. Convert captures one from the bound provider for ConvertBack. Validate and the
 * UnitMinValue/UnitMaxValue setters use the ComponentCompositionService property, which must be
 * set before those setters run or they do nothing. With UseAuto or an "Auto" converter parameter,
 * the text Auto stands for a zero length.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Converters
{
    public class MeasurementUnitConverter : ValidationRule, IMultiValueConverter
    {
        /// <summary>
        /// Captured by Convert from the bound provider; ConvertBack parses nothing while it is
        /// null.
        /// </summary>
        private IComponentCompositionService componentCompositionService = null;

        /// <summary>
        /// When true, Validate accepts the text Auto and any value that parses to zero, whatever
        /// the range.
        /// </summary>
        public bool UseAuto { get; set; }
        private const string Auto = "Auto";

        /// <summary>
        /// The virtual InitRange call sets the default range before any property from XAML is
        /// applied, and derived classes can widen that range.
        /// </summary>
        public MeasurementUnitConverter()
        {
            InitRange();
        }

        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        /// <summary>
        /// Write-only. Parses the text as a length in the current unit system and stores it in
        /// MinValue. Text that does not parse, or a missing ComponentCompositionService, leaves
        /// MinValue as it was.
        /// </summary>
        public string UnitMinValue
        {
            set
            {
                var componentCompositionService = ComponentCompositionService;
                if (componentCompositionService == null)
                {
                    return;
                }

                if (componentCompositionService.Resolve<IMeasurementUnitsService>()
                    .TryParseLength(value, GetDocumentMeasurementSystem(componentCompositionService), out double val))
                {
                    MinValue = val;
                }
            }
        }

        /// <summary>
        /// Same as UnitMinValue, applied to MaxValue.
        /// </summary>
        public string UnitMaxValue
        {
            set
            {
                var componentCompositionService = ComponentCompositionService;
                if (componentCompositionService == null)
                {
                    return;
                }

                if (componentCompositionService.Resolve<IMeasurementUnitsService>()
                    .TryParseLength(value, GetDocumentMeasurementSystem(componentCompositionService), out double val))
                {
                    MaxValue = val;
                }
            }
        }

        /// <summary>
        /// While primitive defaults are being edited, their own unit system wins. Otherwise the
        /// current document's system is used, with a fallback to the defaults system when no
        /// document is being edited.
        /// </summary>
        private MeasurementSystem GetDocumentMeasurementSystem(IComponentCompositionService container)
        {
            var primitiveDefaultsService = container.Resolve<IPrimitiveDefaultsService>();
            if (primitiveDefaultsService.EditingDefaults)
            {
                return primitiveDefaultsService.PrimitiveDefaultsUnitSystem;
            }

            return container.Resolve<IPropertiesEditingService>().GetCurrentEditingDocument()?.MeasurementSystem ?? primitiveDefaultsService.PrimitiveDefaultsUnitSystem;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length == 2)
            {
                if (values[1] is IMeasurementUnitConversionsProvider typesProvider &&
                    values[0] is double)
                {
                    var val = (double)values[0];
                    componentCompositionService = typesProvider.ComponentCompositionService;
                    // With the Auto parameter, a value of exactly zero (positive or negative) is
                    // shown as Auto instead of as a length.
                    if ((parameter is string) && Auto.Equals(parameter as string,
                        StringComparison.OrdinalIgnoreCase) && (Math.Abs(val - 0) < double.Epsilon))
                    {
                        return Auto;
                    }
                    var res = GetDocumentMeasurementSystem(componentCompositionService);
                    var resultStringValue = componentCompositionService.Resolve<IMeasurementUnitsService>()
                        .ToLengthString((double)values[0], res, true);
                    return resultStringValue;
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            CultureInfo culture)
        {
            string stringValue = value as string;
            double result = 0;

            // Empty text, or a ConvertBack before any Convert, writes 0 to the source.
            if (!string.IsNullOrEmpty(stringValue) && componentCompositionService != null)
            {
                // Auto typed into a binding with the Auto parameter writes 0 to the source.
                if (parameter is string && Auto.Equals(parameter as string, StringComparison.OrdinalIgnoreCase) &&
                    Auto.Equals(stringValue, StringComparison.OrdinalIgnoreCase))
                {
                    return new object[] { 0 };
                }

                var res = GetDocumentMeasurementSystem(componentCompositionService);
                componentCompositionService.Resolve<IMeasurementUnitsService>()
                    .TryParseLength(stringValue, res, out result);
                return new object[] { result };
            }

            return new object[] { result };
        }

        public IComponentCompositionService ComponentCompositionService { get; set; }
        
        /// <summary>
        /// Checks run in order: empty text fails, Auto passes when UseAuto is on, and then the text
        /// is parsed and checked against MinValue and MaxValue.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string inputString = value as string;
            if (string.IsNullOrEmpty(inputString))
            {
                return new ValidationResult(false, "The input value cannot be empty");
            }

            if (UseAuto && Auto.Equals(inputString, StringComparison.OrdinalIgnoreCase))
            {
                return new ValidationResult(true, null);
            }

            // Without ComponentCompositionService the text cannot be parsed, so any non-empty text
            // passes.
            if (ComponentCompositionService != null)
            {
                try
                {
                    var res = GetDocumentMeasurementSystem(ComponentCompositionService);
                    double val = ComponentCompositionService.Resolve<IMeasurementUnitsService>()
                        .ParseLength(inputString, res);
                    // Under UseAuto, zero passes even when the range excludes it.
                    if (UseAuto && Math.Abs(val - 0) < double.Epsilon)
                    {
                        return new ValidationResult(true, null);
                    }
                    // Both bounds are inclusive: with the default range 0 to 36000, -1 fails and
                    // 36000 passes. The message shows the bounds formatted in the same unit
                    // system.
                    if (val.CompareTo(MinValue) < 0 || val.CompareTo(MaxValue) > 0)
                    {
                        string minStr = ComponentCompositionService.Resolve<IMeasurementUnitsService>().ToLengthString(MinValue, res);
                        string maxStr = ComponentCompositionService.Resolve<IMeasurementUnitsService>().ToLengthString(MaxValue, res);
                        return new ValidationResult(false, "Value must be in the range " + minStr + " to " + maxStr);
                    }
                }
                catch (Exception e)
                {
                    // Any exception from parsing or formatting becomes the validation message.
                    return new ValidationResult(false, e.Message);
                }
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Sets the default range to 0 through 36000; MeasurementUnitValueConverter overrides this
        /// to allow any double.
        /// </summary>
        protected virtual void InitRange()
        {
            MinValue = 0;
            MaxValue = 36000;
        }
    }
}
