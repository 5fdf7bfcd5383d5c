/*
 * Supplies length and angle text conversions for a drawing document by passing each call on to a
 * measurement units service that composition imports. The document's own measurement system is the
 * default for length formatting. The service field is filled during construction, so every
 * conversion method relies on the constructor's SatisfyImportsOnce call having run. The same file
 * also holds a value key for oriented lines whose hash combines orientation, a rounded position
 * and alignment.
 */
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    class DocumentMeasurementUnitConversionsProvider : IMeasurementUnitConversionsProvider
    {
#pragma warning disable 649
        /// <summary>
        /// Assigned only by composition, which is why the never-assigned warning is switched off
        /// around it.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;
#pragma warning restore 649

        public DocumentMeasurementUnitConversionsProvider(DrawingDocument document, IComponentCompositionService componentCompositionService)
        {
            Document = document;
            // Imports are satisfied here, once, before any conversion method can run, because each
            // of them goes through the imported service.
            componentCompositionService.SatisfyImportsOnce(this);
            ComponentCompositionService = componentCompositionService;
        }

        public IComponentCompositionService ComponentCompositionService { get; private set; }

        public DrawingDocument Document { get; private set; }

        public MeasurementSystem CurrentMeasurementSystem
        {
            get { return Document.MeasurementSystem; }
        }

        public string ToLengthString(double value)
        {
            // Formats in the document's current measurement system with fixed arguments, including
            // 4. The overload below instead takes the system and the trailing-zero choice from the
            // caller.
            return measurementUnitsService.ToLengthString(value, CurrentMeasurementSystem, null, 4, true, false);
        }

        public double ParseLength(string str, MeasurementSystem defaultSystem)
        {
            return measurementUnitsService.ParseLength(str, defaultSystem);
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

    internal struct OrientedLineKey
    {
        private readonly Int32 hashCode;
        private readonly LineOrientation lineOrientation;
        private readonly Double position;
        private readonly AlignmentType alignmentType;
        internal OrientedLineKey(LineOrientation lineOrientation, Double position, AlignmentType alignmentType)
        {
            this.lineOrientation = lineOrientation;
            // Rounded before it is stored and hashed: for example 2.000000001 and 2.0 both store
            // as 2.0.
            this.position = Math.Round(position, 8);
            this.alignmentType = alignmentType;
            // The stored position is rounded to 8 decimals, so positions that differ only past that
            // point hash the same.
            hashCode = lineOrientation.GetHashCode() ^ this.position.GetHashCode() ^ alignmentType.GetHashCode();
        }

        public override Int32 GetHashCode()
        {
            return hashCode;
        }
    }
}
