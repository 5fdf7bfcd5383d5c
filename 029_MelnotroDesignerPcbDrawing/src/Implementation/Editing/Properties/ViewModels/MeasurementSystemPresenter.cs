/*
 * Wraps a measurement system and a flag for whether it comes from the document, giving value
 * equality and a display label. Two presenters are equal when both the flag and the system match,
 * and the == and != operators route through the same comparison.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class MeasurementSystemPresenter : IEquatable<MeasurementSystemPresenter>
    {
        public static bool operator ==(MeasurementSystemPresenter left, MeasurementSystemPresenter right) => Equals(left, right);
        public static bool operator !=(MeasurementSystemPresenter left, MeasurementSystemPresenter right) => !Equals(left, right);
        public MeasurementSystemPresenter(MeasurementSystem measurementSystem, bool documentSource)
        {
            this.measurementSystem = measurementSystem;
            this.documentSource = documentSource;
        }

        public MeasurementSystem MeasurementSystem => measurementSystem;
        public bool UseDocument => documentSource;

        public override string ToString()
        {
            var suffix = MeasurementUtils.SuffixForMeasurementSystem(measurementSystem);
            // A document-sourced presenter shows its unit suffix after a "Document: " prefix;
            // otherwise it shows the bare suffix.
            return documentSource ? $"Document: {suffix}" : suffix;
        }

        public override bool Equals(object obj) => Equals(obj as MeasurementSystemPresenter);

        public bool Equals(MeasurementSystemPresenter other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality needs both fields to match, so a document-sourced presenter never equals a
            // plain one with the same system.
            return documentSource == other.documentSource && MeasurementSystem == other.MeasurementSystem;
        }

        public override int GetHashCode()
        {
            // When documentSource is true, the measurement system is left out of the hash, so
            // every document-sourced presenter shares one hash.
            return documentSource ? documentSource.GetHashCode() : ((int)measurementSystem * 397 ^ documentSource.GetHashCode());
        }

        private readonly MeasurementSystem measurementSystem;
        private readonly bool documentSource;
    }
}
