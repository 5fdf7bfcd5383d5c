/*
 * Stores one row's values and forwards every effective change to its Parent frame, which reports
 * it under a "SelectedRow." name. A row without a Parent stores changes without reporting them.
 * Its position is not stored but looked up in the Parent's Rows each time Index is read.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// One row of a feature control frame: characteristic symbol, tolerance with its modifiers and
    /// up to three datums. A change is reported by the frame as "SelectedRow.&lt;name&gt;".
    /// </summary>
    public class FeatureControlFrameRow
    {
        private ControlFrameSymbol symbol;
        private DimensionSymbol dimensionSymbol;
        private string tolerance;
        private Modifier toleranceModifier;
        private string datum1;
        private Modifier datum1Modifier;
        private string datum2;
        private Modifier datum2Modifier;
        private string datum3;
        private Modifier datum3Modifier;

        public FeatureControlFrameRow(FeatureControlFrameDocumentItem parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Change reports go here, and Index searches this frame's Rows. Clone points it at the
        /// frame the copy belongs to.
        /// </summary>
        public FeatureControlFrameDocumentItem Parent { get; internal set; }

        /// <summary>
        /// Position of the row in its frame (-1 when it is in none).
        /// </summary>
        public int Index => Parent?.Rows.IndexOf(this) ?? -1;

        public ControlFrameSymbol Symbol
        {
            get => symbol;
            set => Set(ref symbol, value, nameof(Symbol));
        }

        public DimensionSymbol DimensionSymbol
        {
            get => dimensionSymbol;
            set => Set(ref dimensionSymbol, value, nameof(DimensionSymbol));
        }

        public string Tolerance
        {
            get => tolerance;
            set => Set(ref tolerance, value, nameof(Tolerance));
        }

        public Modifier ToleranceModifier
        {
            get => toleranceModifier;
            set => Set(ref toleranceModifier, value, nameof(ToleranceModifier));
        }

        public string Datum1
        {
            get => datum1;
            set => Set(ref datum1, value, nameof(Datum1));
        }

        public Modifier Datum1Modifier
        {
            get => datum1Modifier;
            set => Set(ref datum1Modifier, value, nameof(Datum1Modifier));
        }

        public string Datum2
        {
            get => datum2;
            set => Set(ref datum2, value, nameof(Datum2));
        }

        public Modifier Datum2Modifier
        {
            get => datum2Modifier;
            set => Set(ref datum2Modifier, value, nameof(Datum2Modifier));
        }

        public string Datum3
        {
            get => datum3;
            set => Set(ref datum3, value, nameof(Datum3));
        }

        public Modifier Datum3Modifier
        {
            get => datum3Modifier;
            set => Set(ref datum3Modifier, value, nameof(Datum3Modifier));
        }

        /// <summary>
        /// MemberwiseClone copies every value as it is, then Parent is switched so the copy reports
        /// to its new frame. Rows compare by reference, because this class has no Equals override,
        /// so the copy's Index is -1 until it is added to that frame's Rows.
        /// </summary>
        public FeatureControlFrameRow Clone(FeatureControlFrameDocumentItem parent)
        {
            var clone = (FeatureControlFrameRow)MemberwiseClone();
            clone.Parent = parent;
            return clone;
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            // Equal values stop here without a report. Setting Tolerance from "0.1" to "0.1" does
            // nothing, while setting it from "0.1" to "0.05" makes the frame raise
            // "SelectedRow.Tolerance".
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            // The field changes first, so a frame handler reading the row sees the new value; with
            // a null Parent the change is stored but nothing is notified.
            field = value;
            Parent?.OnRowPropertyChanged(this, propertyName);
        }
    }
}
