using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>Represents dimensional values with <see cref="Dimension.PropagationDelay"/> dimension.</summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PropagationDelayMillisecondPerMetreValueTypeConverter))]
    public struct PropagationDelayMillisecondPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {

        #region Cast Operators
        /// <summary>
        /// Converts a dimensional value of unit type <see cref="PropagationDelayMillisecondPerMetreUnit"/> to <see cref="DimValue"/>.
        /// </summary>
		public static implicit operator DimValue (PropagationDelayMillisecondPerMetreValue value) => new DimValue (value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// Converts a <see cref="DimValue"/> to a dimensional value of unit type <see cref="PropagationDelayMillisecondPerMetreUnit"/>.
        /// </summary>
		public static explicit operator PropagationDelayMillisecondPerMetreValue (DimValue value) {
			// The dimension check comes first, so a value of another dimension fails with
			// InvalidCastException naming both units instead of failing in ConvertTo.
			if (value.DimUnit.Dimension != Dimension.PropagationDelay)
				throw new InvalidCastException (String.Format (Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
            // Any propagation-delay unit is accepted and rescaled into milliseconds per metre, so
            // the stored number always refers to this struct's fixed unit.
            DimValue result = value.ConvertTo(PropagationDelayMillisecondPerMetreUnit.Instance.Id);
            return new PropagationDelayMillisecondPerMetreValue (result.Value);
		}

        /// <summary>
        /// Converts a dimensional value of unit type <see cref="PropagationDelayMillisecondPerMetreUnit"/> to <see cref="PropagationDelayValue"/>.
        /// </summary>
        public static implicit operator PropagationDelayValue (PropagationDelayMillisecondPerMetreValue value) => new PropagationDelayValue (value.Value, value.Unit);

        /// <summary>
        /// Converts a <see cref="PropagationDelayValue"/> to a dimensional value of unit type <see cref="PropagationDelayMillisecondPerMetreUnit"/>.
        /// </summary>
		public static implicit operator PropagationDelayMillisecondPerMetreValue (PropagationDelayValue value) {
            // Converted first so a value in seconds per inch or any other delay unit keeps its
            // physical size when narrowed to this type.
            PropagationDelayValue result = value.ConvertTo(PropagationDelayUnit.MillisecondPerMetre);
            // Only the magnitude is kept; the unit is implied by this struct's type.
            return new PropagationDelayMillisecondPerMetreValue (result.Value);
		}

        /// <summary>
        /// Converts a dimensional value of unit type <see cref="PropagationDelayMillisecondPerMetreUnit"/> to <see cref="double"/>.
        /// </summary>
        public static implicit operator double (PropagationDelayMillisecondPerMetreValue value) => value.Value;

        /// <summary>
        /// Converts a <see cref="double"/> to a dimensional value of unit type <see cref="PropagationDelayMillisecondPerMetreUnit"/>.
        /// </summary>
        public static implicit operator PropagationDelayMillisecondPerMetreValue (double value) => new PropagationDelayMillisecondPerMetreValue (value);

        #endregion

        #region Operators

        /// <summary>
        /// Returns whether these dimensional values are equal.
        /// </summary>
        public static bool operator == (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) => (DimValue) left == right;

        /// <summary>
        /// Returns whether these dimensional values are not equal.
        /// </summary>
        public static bool operator != (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) => (DimValue) left != right;

        /// <summary>
        /// Returns whether the left value is less than the right value.
        /// </summary>
        public static bool operator < (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) => (DimValue) left < right;

        /// <summary>
        /// Returns whether the left value is less than or equal to the right value.
        /// </summary>
        public static bool operator <= (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) => (DimValue) left <= right;

        /// <summary>
        /// Returns whether the left value is greater than the right value.
        /// </summary>
        public static bool operator > (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) => (DimValue) left > right;

        /// <summary>
        /// Returns whether the left value is greater than or equal to the right value.
        /// </summary>
        public static bool operator >= (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) => (DimValue) left >= right;

        /// <summary>
        /// Negate specified value for <see cref="PropagationDelayMillisecondPerMetreUnit"/> measurement.
        /// </summary>
        public static PropagationDelayMillisecondPerMetreValue operator - (PropagationDelayMillisecondPerMetreValue dv) => new PropagationDelayMillisecondPerMetreValue (-dv.Value);

        /// <summary>
        /// Adds another <see cref="PropagationDelayMillisecondPerMetreValue"/> to <paramref name="left"/> and returns the sum.
        /// </summary>
        public static PropagationDelayMillisecondPerMetreValue operator + (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) =>
            (PropagationDelayMillisecondPerMetreValue) ((DimValue) left + right);

        /// <summary>
        /// Subtracts <paramref name="right"/> from <paramref name="left"/> and returns the difference.
        /// </summary>
        public static PropagationDelayMillisecondPerMetreValue operator - (PropagationDelayMillisecondPerMetreValue left, PropagationDelayMillisecondPerMetreValue right) =>
            (PropagationDelayMillisecondPerMetreValue) ((DimValue) left - right);

        /// <summary>
        /// Multiplies the specified <paramref name="left"/> dimensional value by the <paramref name="right"/> factor.
        /// </summary>
        public static PropagationDelayMillisecondPerMetreValue operator * (PropagationDelayMillisecondPerMetreValue left, double right) => new PropagationDelayMillisecondPerMetreValue (left.Value * right);

        /// <summary>
        /// Multiplies the specified <paramref name="left"/> factor by the <paramref name="right"/> dimensional value.
        /// </summary>
        public static PropagationDelayMillisecondPerMetreValue operator * (double left, PropagationDelayMillisecondPerMetreValue right) => new PropagationDelayMillisecondPerMetreValue (left * right.Value);

        /// <summary>
        /// Returns the product of two dimensional values.
        /// </summary>
        public static DimValue operator * (PropagationDelayMillisecondPerMetreValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Divides the specified <paramref name="left"/> dimensional value by the <paramref name="right"/> divisor.
        /// </summary>
        public static PropagationDelayMillisecondPerMetreValue operator / (PropagationDelayMillisecondPerMetreValue left, double right) =>
            (PropagationDelayMillisecondPerMetreValue) new DimValue (left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Divides the specified <paramref name="left"/> factor by the <paramref name="right"/> dimensional value.
        /// </summary>
        public static DimValue operator / (double left, PropagationDelayMillisecondPerMetreValue right) => new DimValue (left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Returns the quotient of two dimensional values.
        /// </summary>
        public static DimValue operator / (PropagationDelayMillisecondPerMetreValue left, DimValue right) => (DimValue) left / right;

        #endregion

        #region Parsing functions

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static bool TryParse (string s, out PropagationDelayMillisecondPerMetreValue dv) {
			DimValue result;
			// The unit identifier acts as a default, so text without a unit is read as
			// milliseconds per metre.
			bool success = DimValue.TryParse (s, PropagationDelayMillisecondPerMetreUnit.Instance.Id, out result);
			// On failure the out value is default, zero milliseconds per metre, so callers must
			// check the returned flag rather than the value.
			if (success)
				dv = (PropagationDelayMillisecondPerMetreValue) result;
			else
				dv = default (PropagationDelayMillisecondPerMetreValue);
			return success;
		}

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out PropagationDelayMillisecondPerMetreValue dv) {
			DimValue result;
			// The provider and preferences govern number format and unit recognition; null uses
			// the parser's defaults.
			bool success = DimValue.TryParse (s, provider, preferences, PropagationDelayMillisecondPerMetreUnit.Instance.Id, out result);
			if (success)
				dv = (PropagationDelayMillisecondPerMetreValue) result;
			else
				dv = default (PropagationDelayMillisecondPerMetreValue);
			return success;
		}

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static PropagationDelayMillisecondPerMetreValue Parse (string s) => (PropagationDelayMillisecondPerMetreValue) DimValue.Parse (s, PropagationDelayMillisecondPerMetreUnit.Instance.Id);

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static PropagationDelayMillisecondPerMetreValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null) => (PropagationDelayMillisecondPerMetreValue) DimValue.Parse (s, PropagationDelayMillisecondPerMetreUnit.Instance.Id, provider, preferences);

        #endregion

        #region Public Constants

        /// <summary>
        /// Represents the 0.0 value for a dimensional value of <see cref="PropagationDelayMillisecondPerMetreUnit"/> unit type.
        /// </summary>
		public static readonly PropagationDelayMillisecondPerMetreValue Zero = new PropagationDelayMillisecondPerMetreValue(0.0D);

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a dimensional value with a specific value expressed in <see cref="PropagationDelayMillisecondPerMetreUnit"/>.
		/// </summary>
		/// <param name="value">Dimensional value expressed in <see cref="PropagationDelayMillisecondPerMetreUnit"/>.</param>
        public PropagationDelayMillisecondPerMetreValue (double value) {
            // The number is taken as already in milliseconds per metre; nothing is converted or
            // range-checked, so NaN and infinities are stored as given.
            Value = value;
        }

        /// <summary>
        /// Constructs a new dimensional value using string description.
        /// </summary>
        /// <param name="s">A string representation of number and unit.</param>
        /// <param name="provider">The provider to use to format the value or null to use default provider.</param>
        /// <param name="preferences">The preferences to use to format the value or null to use default preferences.</param>
        public PropagationDelayMillisecondPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            DimValue value = DimValue.Parse(s, (DimUnitId)PropagationDelayUnit.MillisecondPerMetre, provider, preferences);
            // The parsed quantity is rescaled, so "1 s/m" is stored as 1000 because a second is
            // 1000 ms.
            Value = value.ConvertTo(PropagationDelayMillisecondPerMetreUnit.Instance.Id).Value;
        }

        #endregion

        #region DimensionalValue Accessors

        /// <summary>
        /// Gets the dimensional value expressed in <see cref="PropagationDelayMillisecondPerMetreUnit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the value type.
        /// </summary>
		public PropagationDelayUnit Unit => PropagationDelayUnit.MillisecondPerMetre;

        /// <summary>
        /// The unit enum is cast directly to a DimUnitId, which assumes the enum values match the
        /// repository identifiers.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Looks up the shared unit description on each access; the struct stores only the
        /// magnitude.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        #endregion

        #region Functions

        /// <summary>
        /// Returns a dimensional value whose magnitude is the absolute value of the current dimensional value.
        /// </summary>
		public PropagationDelayMillisecondPerMetreValue Abs () => new PropagationDelayMillisecondPerMetreValue (Math.Abs(Value));

        /// <summary>
        /// Returns the current dimensional value converted to the standard dimensional unit.
        /// </summary>
		public PropagationDelayValue ToStandardUnit () {
			// Returns this value unchanged when the repository marks milliseconds per metre as
			// standard; otherwise the value is rescaled to seconds per metre, e.g. 5 ms/m becomes
			// 0.005 s/m.
			if (((IDimValue) this).DimUnit.IsStandard)
				return this;
			// The cast relies on the converter returning a propagation-delay value, which holds
			// because the target unit has that dimension.
			return (PropagationDelayValue) DimUnitConverter.Convert (this, PropagationDelayUnit.SecondPerMetre);
		}

        /// <summary>
        /// Returns the current dimensional value converted to the specified dimensonal unit.
        /// </summary>
		public PropagationDelayValue ConvertTo (PropagationDelayUnit unit) => (PropagationDelayValue) DimUnitConverter.Convert (this, unit);

        /// <summary>
        /// Returns a value indicating whether a value can be converted to another unit.
        /// </summary>
		public bool CanConvertTo (DimUnitId dimUnitId) => DimUnitConverter.CanConvert (Unit, dimUnitId);

        /// <summary>
        /// Returns a boxed DimValue in the target unit, not this struct, because the target may be
        /// any compatible unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId) => DimUnitConverter.Convert (this, dimUnitId);

        /// <summary>
        /// Automatically selects a united based on specified <see cref="UnitSystem"/>.
        /// </summary>
		IDimValue IDimValue.AutoSelectUnit (UnitSystem preferredSystem) => this;

        /// <summary>
        /// Returns a signed number indicating the relative values of this instance and <paramref name="other"/>.
        /// </summary>
        public int CompareTo (Object other) {
            // Anything that is not an IDimValue, null included, compares as equal (0) instead of
            // throwing, so sorting mixed items never fails on foreign entries.
            if (!(other is IDimValue))
                return 0;
            // The other value is wrapped as a DimValue so values in other units are compared by
            // physical quantity, not by raw magnitude.
            var otherDimValue = new DimValue ((IDimValue) other);
            if (((DimValue) this) < otherDimValue)
                return -1;
            if (((DimValue) this) > otherDimValue)
                return 1;
            // Reached when neither side is smaller or larger, which includes equal quantities and
            // pairs that are neither less nor greater.
            return 0;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified dimensional value.
        /// </summary>
        public override bool Equals (object obj) => ((DimValue) this).Equals (obj);

        /// <summary>
        /// Returns the hash code for this dimensional value.
        /// </summary>
        public override int GetHashCode () => ((DimValue) this).GetHashCode ();

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation.
        /// </summary>
        public override string ToString () => ((DimValue) this).ToString (true);

		/// <summary>
		/// The trailing true is passed to every DimValue formatting call here.
		/// </summary>
		public string ToString (IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString (provider, preferences, true);
		public string ToString (string format) => ((DimValue) this).ToString (format, true);
		public string ToString (string format, IFormatProvider provider) => ((DimValue) this).ToString (format, provider, true);
		public string ToString (string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString (format, provider, preferences, true);

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation.
        /// </summary>
		public string ToInvariantAsIsString () => ((DimValue) this).ToInvariantAsIsString ();

        TypeCode IConvertible.GetTypeCode () => TypeCode.Object;
		bool IConvertible.ToBoolean (IFormatProvider provider) => throw new NotSupportedException ();
		byte IConvertible.ToByte (IFormatProvider provider) => throw new NotSupportedException ();
		char IConvertible.ToChar (IFormatProvider provider) => throw new NotSupportedException ();
		DateTime IConvertible.ToDateTime (IFormatProvider provider) => throw new NotSupportedException ();
		decimal IConvertible.ToDecimal (IFormatProvider provider) => throw new NotSupportedException ();
		short IConvertible.ToInt16 (IFormatProvider provider) => throw new NotSupportedException ();
		int IConvertible.ToInt32 (IFormatProvider provider) => throw new NotSupportedException ();
		long IConvertible.ToInt64 (IFormatProvider provider) => throw new NotSupportedException ();
		sbyte IConvertible.ToSByte (IFormatProvider provider) => throw new NotSupportedException ();
		float IConvertible.ToSingle (IFormatProvider provider) => throw new NotSupportedException ();
		/// <summary>
		/// Uses the unit-aware formatter, so the text carries the unit as well as the number.
		/// </summary>
		string IConvertible.ToString (IFormatProvider provider) => ToString (provider, null);
		ushort IConvertible.ToUInt16 (IFormatProvider provider) => throw new NotSupportedException ();
		uint IConvertible.ToUInt32 (IFormatProvider provider) => throw new NotSupportedException ();
		ulong IConvertible.ToUInt64 (IFormatProvider provider) => throw new NotSupportedException ();
		/// <summary>
		/// Returns the raw magnitude in milliseconds per metre with no conversion; the provider is
		/// ignored.
		/// </summary>
		double IConvertible.ToDouble (IFormatProvider provider) => this.Value;

        /// <summary>
        /// Supported targets are the general propagation-delay value, double, DimValue, IDimValue
        /// and any registered unit-specific type of the same dimension; all other types throw
        /// NotSupportedException.
        /// </summary>
        Object IConvertible.ToType (Type conversionType, IFormatProvider provider) {
			if (conversionType == typeof (PropagationDelayValue))
				return (PropagationDelayValue) this;
			if (conversionType == typeof (double))
				return ((IConvertible) this).ToDouble (provider);
			if (conversionType == typeof (DimValue))
				return (DimValue) this;
			// IDimValue is answered with a boxed DimValue, not with this struct, so callers get
			// the general representation.
			if (conversionType == typeof (IDimValue))
				return (DimValue) this;
			// Unit-specific types are found through the repository's type map and created by
			// reflection with one double argument, so each needs a public (double) constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue (conversionType, out IDimUnit unit)) {
				if (unit.Dimension == Dimension.PropagationDelay) {
					DimValue dv = DimUnitConverter.Convert (this, unit.Id);
					return Activator.CreateInstance (conversionType, dv.Value);
				}
			}
			// Also reached for registered unit types of other dimensions, since only
			// propagation-delay units pass the check above.
			throw new NotSupportedException ();
		}

        #endregion

        #region Serialization

        /// <summary>
        /// The data contract stores the value as invariant-culture text with its unit instead of
        /// the raw double, so the member named "Value" holds a string that readers must parse.
        /// </summary>
        [DataMember (Name = "Value")]
		private String SerValue {
			get => ToInvariantAsIsString ();
			// Incoming text may carry any propagation-delay unit and is converted to milliseconds
			// per metre, so data written by the seconds-per-inch type also loads here.
			set {
				// Invariant culture fixes the decimal separator, so stored data reads the same
				// under every current culture.
				DimValue dv = DimValue.Parse (value, Dimension.PropagationDelay, CultureInfo.InvariantCulture, null);
				Value = dv.ConvertTo (PropagationDelayMillisecondPerMetreUnit.Instance.Id).Value;
			}
		}

        #endregion

    }
}
