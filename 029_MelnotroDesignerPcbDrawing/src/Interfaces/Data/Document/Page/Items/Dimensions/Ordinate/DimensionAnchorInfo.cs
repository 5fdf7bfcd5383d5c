using System;
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate
{
    /// <summary>
    /// Dimension Ordinate anchor
    /// </summary>
    public class DimensionAnchorInfo : ICloneable, IEquatable<DimensionAnchorInfo>, INotifyPropertyChanged
    {
        #region Implementation of INotifyPropertyChanged

        /// <inheritdoc />
        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion Implementation of INotifyPropertyChanged

        #region Operators

        /// <summary>
        /// Indicates whether the three components are equal to the other info components.
        /// </summary>
        /// <param name="left">The left anchor info to compare.</param>
        /// <param name="right">The right anchor info to compare.</param>
        /// <returns><b>true</b> if the anchor infos are equal; otherwise, <b>false</b>.</returns>
        public static bool operator ==(DimensionAnchorInfo left, DimensionAnchorInfo right)
        {
            // Static object.Equals returns true for two nulls and false for one null before it
            // calls the virtual Equals, so neither operand needs a null check.
            return Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the three components are not equal to the other info components.
        /// </summary>
        /// <param name="left">The left anchor info to compare.</param>
        /// <param name="right">The right anchor info to compare.</param>
        /// <returns><b>true</b> if the anchor infos are not equal; otherwise, <b>false</b>.</returns>
        public static bool operator !=(DimensionAnchorInfo left, DimensionAnchorInfo right)
        {
            return !Equals(left, right);
        }

        #endregion Operators

        private DimensionToleranceType toleranceType;

        private double positiveTolerance;

        private double negativeTolerance;

        /// <summary>
        /// Tolerance type.
        /// </summary>
        public DimensionToleranceType ToleranceType
        {
            get => this.toleranceType;
            set
            {
                // An unchanged value returns early, so no event is raised.
                if (this.toleranceType == value) { return; }
                this.toleranceType = value;
                this.OnPropertyChanged(nameof(ToleranceType));
            }
        }

        /// <summary>
        /// Tolerance positive value.
        /// </summary>
        public double PositiveTolerance
        {
            get => this.positiveTolerance;
            set
            {
                if (this.positiveTolerance == value) { return; }
                this.positiveTolerance = value;
                this.OnPropertyChanged(nameof(PositiveTolerance));
            }
        }

        /// <summary>
        /// Tolerance negative value.
        /// </summary>
        public double NegativeTolerance
        {
            get => this.negativeTolerance;
            set
            {
                if (this.negativeTolerance == value) { return; }
                this.negativeTolerance = value;
                this.OnPropertyChanged(nameof(NegativeTolerance));
            }
        }

        #region Overrides of Object

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Objects that are not DimensionAnchorInfo become null here and compare unequal.
            return Equals(obj as DimensionAnchorInfo);
        }

        /// <inheritdoc />
        public bool Equals(DimensionAnchorInfo other)
        {
            // Uses ReferenceEquals rather than ==, because the overloaded == calls back into
            // Equals.
            if (ReferenceEquals(other, null)) { return false; }
            if (ReferenceEquals(this, other)) { return true; }
            // double.Equals treats NaN as equal to NaN, unlike ==, which keeps equality consistent
            // with GetHashCode.
            return this.ToleranceType == other.ToleranceType &&
                   this.PositiveTolerance.Equals(other.PositiveTolerance) &&
                   this.NegativeTolerance.Equals(other.NegativeTolerance);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Overflow from the multiplications wraps instead of throwing. Example: ToleranceType
            // 2 gives 2 * 397 = 794 before the XOR with the positive tolerance hash. The hash
            // depends on mutable properties, so changing one changes the hash of an instance
            // already stored as a key.
            unchecked
            {
                var hashCode = (int)this.ToleranceType;
                hashCode = (hashCode * 397) ^ this.PositiveTolerance.GetHashCode();
                hashCode = (hashCode * 397) ^ this.NegativeTolerance.GetHashCode();
                return hashCode;
            }
        }

        #endregion Overrides of Object

        #region Implementation of ICloneable

        /// <summary>
        /// Returns clone of the current class instance.
        /// </summary>
        /// <returns> New instance of the class. </returns>
        public DimensionAnchorInfo Clone()
        {
            // The setters run on the new instance before anyone can subscribe, so the clone gets
            // no PropertyChanged handlers.
            return new DimensionAnchorInfo
            {
                ToleranceType = this.ToleranceType,
                PositiveTolerance = this.PositiveTolerance,
                NegativeTolerance = this.NegativeTolerance,
            };
        }

        /// <inheritdoc />
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copy tolerance values to the target.
        /// </summary>
        /// <param name="info"> The target tolerance info. </param>
        public void CopyTo(DimensionAnchorInfo info)
        {
            // Assigning through the target's setters makes it raise PropertyChanged for each value
            // that differs, in this order. A null target throws NullReferenceException.
            info.ToleranceType = this.ToleranceType;
            info.PositiveTolerance = this.PositiveTolerance;
            info.NegativeTolerance = this.NegativeTolerance;
        }

        #endregion Implementation of ICloneable

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
