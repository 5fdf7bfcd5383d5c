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
    [TypeConverter(typeof(PropagationDelaySecondPerInchValueTypeConverter))]
    public struct PropagationDelaySecondPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {

        #region Cast Operators
        /// <summary>
        /// Converts a dimensional value of unit type <see cref="PropagationDelaySecondPerInchUnit"/> to <see cref="DimValue"/>.
        /// </summary>
		public static implicit operator DimValue (PropagationDelaySecondPerInchValue value) => new DimValue (value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// Converts a <see cref="DimValue"/> to a dimensional value of unit type <see cref="PropagationDelaySecondPerInchUnit"/>.
        /// </summary>
		public static explicit operator PropagationDelaySecondPerInchValue (DimValue value) {
			// The dimension check comes before conversion, so a value of another dimension fails
			// here with InvalidCastException naming both units rather than inside ConvertTo.
			if (value.DimUnit.Dimension != Dimension.PropagationDelay)
				throw new InvalidCastException (String.Format (Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
            // Any propagation-delay unit is accepted; the magnitude is rescaled into seconds per
            // inch, so the stored number always refers to this struct's fixed unit.
            DimValue result = value.ConvertTo(PropagationDelaySecondPerInchUnit.Instance.Id);
            return new PropagationDelaySecondPerInchValue (result.Value);
		}

        /// <summary>
        /// Converts a dimensional value of unit type <see cref="PropagationDelaySecondPerInchUnit"/> to <see cref="PropagationDelayValue"/>.
        /// </summary>
        public static implicit operator PropagationDelayValue (PropagationDelaySecondPerInchValue value) => new PropagationDelayValue (value.Value, value.Unit);

        /// <summary>
        /// Converts a <see cref="PropagationDelayValue"/> to a dimensional value of unit type <see cref="PropagationDelaySecondPerInchUnit"/>.
        /// </summary>
		public static implicit operator PropagationDelaySecondPerInchValue (PropagationDelayValue value) {
            // Converted first so a value given in milliseconds per metre or any other delay unit
            // keeps its physical size after the narrowing.
            PropagationDelayValue result = value.ConvertTo(PropagationDelayUnit.SecondPerInch);
            // Only the magnitude is kept; the unit is implied by this struct's type.
            return new PropagationDelaySecondPerInchValue (result.Value);
		}

        /// <summary>
        /// Converts a dimensional value of unit type <see cref="PropagationDelaySecondPerInchUnit"/> to <see cref="double"/>.
        /// </summary>
        public static implicit operator double (PropagationDelaySecondPerInchValue value) => value.Value;

        /// <summary>
        /// Converts a <see cref="double"/> to a dimensional value of unit type <see cref="PropagationDelaySecondPerInchUnit"/>.
        /// </summary>
        public static implicit operator PropagationDelaySecondPerInchValue (double value) => new PropagationDelaySecondPerInchValue (value);

        #endregion

        #region Operators

        /// <summary>
        /// Returns whether these dimensional values are equal.
        /// </summary>
        public static bool operator == (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) => (DimValue) left == right;

        /// <summary>
        /// Returns whether these dimensional values are not equal.
        /// </summary>
        public static bool operator != (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) => (DimValue) left != right;

        /// <summary>
        /// Returns whether the left value is less than the right value.
        /// </summary>
        public static bool operator < (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) => (DimValue) left < right;

        /// <summary>
        /// Returns whether the left value is less than or equal to the right value.
        /// </summary>
        public static bool operator <= (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) => (DimValue) left <= right;

        /// <summary>
        /// Returns whether the left value is greater than the right value.
        /// </summary>
        public static bool operator > (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) => (DimValue) left > right;

        /// <summary>
        /// Returns whether the left value is greater than or equal to the right value.
        /// </summary>
        public static bool operator >= (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) => (DimValue) left >= right;

        /// <summary>
        /// Negate specified value for <see cref="PropagationDelaySecondPerInchUnit"/> measurement.
        /// </summary>
        public static PropagationDelaySecondPerInchValue operator - (PropagationDelaySecondPerInchValue dv) => new PropagationDelaySecondPerInchValue (-dv.Value);

        /// <summary>
        /// Adds another <see cref="PropagationDelaySecondPerInchValue"/> to <paramref name="left"/> and returns the sum.
        /// </summary>
        public static PropagationDelaySecondPerInchValue operator + (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) =>
            (PropagationDelaySecondPerInchValue) ((DimValue) left + right);

        /// <summary>
        /// Subtracts <paramref name="right"/> from <paramref name="left"/> and returns the difference.
        /// </summary>
        public static PropagationDelaySecondPerInchValue operator - (PropagationDelaySecondPerInchValue left, PropagationDelaySecondPerInchValue right) =>
            (PropagationDelaySecondPerInchValue) ((DimValue) left - right);

        /// <summary>
        /// Multiplies the specified <paramref name="left"/> dimensional value by the <paramref name="right"/> factor.
        /// </summary>
        public static PropagationDelaySecondPerInchValue operator * (PropagationDelaySecondPerInchValue left, double right) => new PropagationDelaySecondPerInchValue (left.Value * right);

        /// <summary>
        /// Multiplies the specified <paramref name="left"/> factor by the <paramref name="right"/> dimensional value.
        /// </summary>
        public static PropagationDelaySecondPerInchValue operator * (double left, PropagationDelaySecondPerInchValue right) => new PropagationDelaySecondPerInchValue (left * right.Value);

        /// <summary>
        /// Returns the product of two dimensional values.
        /// </summary>
        public static DimValue operator * (PropagationDelaySecondPerInchValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Divides the specified <paramref name="left"/> dimensional value by the <paramref name="right"/> divisor.
        /// </summary>
        public static PropagationDelaySecondPerInchValue operator / (PropagationDelaySecondPerInchValue left, double right) =>
            (PropagationDelaySecondPerInchValue) new DimValue (left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Divides the specified <paramref name="left"/> factor by the <paramref name="right"/> dimensional value.
        /// </summary>
        public static DimValue operator / (double left, PropagationDelaySecondPerInchValue right) => new DimValue (left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Returns the quotient of two dimensional values.
        /// </summary>
        public static DimValue operator / (PropagationDelaySecondPerInchValue left, DimValue right) => (DimValue) left / right;

        #endregion

        #region Parsing functions

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static bool TryParse (string s, out PropagationDelaySecondPerInchValue dv) {
			DimValue result;
			// The unit identifier is passed as a default, so text without a unit is read as
			// seconds per inch.
			bool success = DimValue.TryParse (s, PropagationDelaySecondPerInchUnit.Instance.Id, out result);
			// On failure the out value is default, which is zero seconds per inch, so callers must
			// check the returned flag.
			if (success)
				dv = (PropagationDelaySecondPerInchValue) result;
			else
				dv = default (PropagationDelaySecondPerInchValue);
			return success;
		}

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out PropagationDelaySecondPerInchValue dv) {
			DimValue result;
			// The provider and preferences govern number format and unit recognition; null falls
			// back to the parser's defaults.
			bool success = DimValue.TryParse (s, provider, preferences, PropagationDelaySecondPerInchUnit.Instance.Id, out result);
			if (success)
				dv = (PropagationDelaySecondPerInchValue) result;
			else
				dv = default (PropagationDelaySecondPerInchValue);
			return success;
		}

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static PropagationDelaySecondPerInchValue Parse (string s) => (PropagationDelaySecondPerInchValue) DimValue.Parse (s, PropagationDelaySecondPerInchUnit.Instance.Id);

        /// <summary>
        /// Converts specified string representation to the equivalent dimensional value.
        /// </summary>
		public static PropagationDelaySecondPerInchValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null) => (PropagationDelaySecondPerInchValue) DimValue.Parse (s, PropagationDelaySecondPerInchUnit.Instance.Id, provider, preferences);

        #endregion

        #region Public Constants

        /// <summary>
        /// Represents the 0.0 value for a dimensional value of <see cref="PropagationDelaySecondPerInchUnit"/> unit type.
        /// </summary>
		public static readonly PropagationDelaySecondPerInchValue Zero = new PropagationDelaySecondPerInchValue(0.0D);

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a dimensional value with a specific value expressed in <see cref="PropagationDelaySecondPerInchUnit"/>.
		/// </summary>
		/// <param name="value">Dimensional value expressed in <see cref="PropagationDelaySecondPerInchUnit"/>.</param>
        public PropagationDelaySecondPerInchValue (double value) {
            // The number is taken as already in seconds per inch; no conversion or range check is
            // applied, so NaN and infinities are stored as given.
            Value = value;
        }

        /// <summary>
        /// Constructs a new dimensional value using string description.
        /// </summary>
        /// <param name="s">A string representation of number and unit.</param>
        /// <param name="provider">The provider to use to format the value or null to use default provider.</param>
        /// <param name="preferences">The preferences to use to format the value or null to use default preferences.</param>
        public PropagationDelaySecondPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            DimValue value = DimValue.Parse(s, (DimUnitId)PropagationDelayUnit.SecondPerInch, provider, preferences);
            // The parsed quantity is rescaled, so "1 s/m" stores about 0.0254 because one inch is
            // 0.0254 m.
            Value = value.ConvertTo(PropagationDelaySecondPerInchUnit.Instance.Id).Value;
        }

        #endregion

        #region DimensionalValue Accessors

        /// <summary>
        /// Gets the dimensional value expressed in <see cref="PropagationDelaySecondPerInchUnit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the value type.
        /// </summary>
		public PropagationDelayUnit Unit => PropagationDelayUnit.SecondPerInch;

        /// <summary>
        /// The unit enum is cast straight to a DimUnitId, which assumes the enum values match the
        /// repository identifiers.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Looks up the shared unit description on each access; the struct itself stores only the
        /// magnitude.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        #endregion

        #region Functions

        /// <summary>
        /// Returns a dimensional value whose magnitude is the absolute value of the current dimensional value.
        /// </summary>
		public PropagationDelaySecondPerInchValue Abs () => new PropagationDelaySecondPerInchValue (Math.Abs(Value));

        /// <summary>
        /// Returns the current dimensional value converted to the standard dimensional unit.
        /// </summary>
		public PropagationDelayValue ToStandardUnit () {
			// Returns this value unchanged when the repository marks seconds per inch as standard;
			// otherwise the value is rescaled to seconds per metre.
			if (((IDimValue) this).DimUnit.IsStandard)
				return this;
			// The cast relies on the converter returning a propagation-delay value, because the
			// target unit always has that dimension.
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
        /// The result is a boxed DimValue in the target unit, not this struct type, because the
        /// target may be any compatible unit.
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
            // throwing, so sorting a mixed collection never fails on foreign items.
            if (!(other is IDimValue))
                return 0;
            // The other value is wrapped as a DimValue so that values in other units are compared
            // by quantity, not by their raw numbers.
            var otherDimValue = new DimValue ((IDimValue) other);
            if (((DimValue) this) < otherDimValue)
                return -1;
            if (((DimValue) this) > otherDimValue)
                return 1;
            // Reached when neither side is smaller or larger, which includes equal quantities and
            // comparisons that are neither less nor greater.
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
		/// Goes through the unit-aware formatter, so the text includes the unit as well as the
		/// number.
		/// </summary>
		string IConvertible.ToString (IFormatProvider provider) => ToString (provider, null);
		ushort IConvertible.ToUInt16 (IFormatProvider provider) => throw new NotSupportedException ();
		uint IConvertible.ToUInt32 (IFormatProvider provider) => throw new NotSupportedException ();
		ulong IConvertible.ToUInt64 (IFormatProvider provider) => throw new NotSupportedException ();
		/// <summary>
		/// Returns the raw magnitude in seconds per inch with no conversion; the format provider is
		/// not used.
		/// </summary>
		double IConvertible.ToDouble (IFormatProvider provider) => this.Value;

        /// <summary>
        /// Supported targets are the general propagation-delay value, double, DimValue, IDimValue
        /// and any registered unit-specific type of the same dimension; anything else throws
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
			// Unit-specific types are found through the repository's type map and built by
			// reflection with a single double argument, so each such type needs a public (double)
			// constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue (conversionType, out IDimUnit unit)) {
				if (unit.Dimension == Dimension.PropagationDelay) {
					DimValue dv = DimUnitConverter.Convert (this, unit.Id);
					return Activator.CreateInstance (conversionType, dv.Value);
				}
			}
			// Also reached for registered unit types of another dimension, because only
			// propagation-delay units pass the check above.
			throw new NotSupportedException ();
		}

        #endregion

        #region Serialization

        /// <summary>
        /// The data contract stores the value as an invariant-culture string with its unit instead
        /// of the raw double, so the member name "Value" holds text and readers must parse it.
        /// </summary>
        [DataMember (Name = "Value")]
		private String SerValue {
			get => ToInvariantAsIsString ();
			// Incoming text may carry any propagation-delay unit; it is converted to seconds per
			// inch, so data written by the millisecond-per-metre type also loads here.
			set {
				// Invariant culture keeps the decimal separator fixed, so a document written on
				// one machine reads the same on another whatever the current culture.
				DimValue dv = DimValue.Parse (value, Dimension.PropagationDelay, CultureInfo.InvariantCulture, null);
				Value = dv.ConvertTo (PropagationDelaySecondPerInchUnit.Instance.Id).Value;
			}
		}

        #endregion

    }
}
