using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents a LuminousIntensity value in Teracandela.
	/// </summary>
	[Serializable]
	[DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(LuminousIntensityTeracandelaValueTypeConverter))]
	public struct LuminousIntensityTeracandelaValue : IDimValue, IComparable, IFormattable, IConvertible {
		/// <summary>
		/// Directly get <see cref="DimValue"/> from this type.
		/// </summary>
		/// <param name="value">The value to be cast.</param>
		/// <returns>The <see cref="DimValue"/> representing this type.</returns>
		public static implicit operator DimValue(LuminousIntensityTeracandelaValue value) {
			// The unit is always Teracandela here, so the DimValue carries that unit id and the
			// number unchanged.
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}
		
		/// <summary>
		/// Explicitly convert <see cref="DimValue"/> to this type.
		/// </summary>
		/// <param name="value">The <see cref="DimValue"/> value to be converted.</param>
		/// <returns>The converted value.</returns>
		/// <exception cref="System.InvalidCastException">Thrown when the it is not possible to cast the value as this type.</exception>
		public static explicit operator LuminousIntensityTeracandelaValue(DimValue value) {
			// The dimension check comes first so that values of another dimension fail with
			// InvalidCastException instead of reaching the converter.
			if (value.DimUnit.Dimension != Dimension.LuminousIntensity) {
				throw new System.InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits,
					value.DimUnit, Dimension.LuminousIntensity));
			}
			// Any luminous intensity unit is accepted and rescaled to teracandela before storing,
			// since this type has no unit field of its own; a DimValue in candela becomes a value
			// scaled to teracandela.
			return new LuminousIntensityTeracandelaValue(value.ConvertTo((DimUnitId)LuminousIntensityUnit.Teracandela).Value);
		}

		/// <summary>
		/// Implicitly convert from/to <see cref="LuminousIntensityValue"/> and this type.
		/// </summary>
		/// <param name="value">The value to be implicitly cast.</param>
		/// <returns>The implicitly converted casted value.</returns>
		public static implicit operator LuminousIntensityValue(LuminousIntensityTeracandelaValue value) {
			return new LuminousIntensityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicitly convert from/to <see cref="LuminousIntensityValue"/> and this type.
		/// </summary>
		/// <param name="value">The value to be implicitly cast.</param>
		/// <returns>The implicitly converted casted value.</returns>
		public static implicit operator LuminousIntensityTeracandelaValue(LuminousIntensityValue value) {
			// The source may hold any luminous intensity unit, so it is converted to teracandela
			// first; only the number of the result is kept.
			return new LuminousIntensityTeracandelaValue(value.ConvertTo(LuminousIntensityUnit.Teracandela).Value);
		}

		/// <summary>
		/// Casts implicitly this type to a double typed value.
		/// </summary>
		/// <param name="value">The original value.</param>
		/// <returns>The casted double value.</returns>
		public static implicit operator double(LuminousIntensityTeracandelaValue value) {
			// Only the number in teracandela is returned; the unit is dropped, so the caller must
			// know the scale.
			return value.Value;
		}

		/// <summary>
		/// Casts implicitly a double typed value to object of this type.
		/// </summary>
		/// <param name="value">The original value.</param>
		/// <returns>The casted double value.</returns>
		public static implicit operator LuminousIntensityTeracandelaValue(double value) {
			// The double is taken as teracandela, with no conversion.
			return new LuminousIntensityTeracandelaValue(value);
		}

		/// <summary>
		/// Equality operator comparing values of this type by their physical value only.
		/// Directly compares if the values are in equal in the <see cref="IDimPreferences.ModelUnitSystem"/> or the value can be correctly converted to that standard unit.
		/// </summary>
		/// <returns>True if the compared values represent the same physical entity,otherwise they are not equal.</returns>
		public static bool operator ==(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			// Comparison is delegated to DimValue, so equality follows DimValue's rules rather
			// than a raw comparison of doubles.
			return (DimValue)left == (DimValue)right;
		}

		/// <summary>
		/// Inequality operator comparing values of this type by their physical value only.
		/// Directly compares if the values are in equal in the <see cref="IDimPreferences.ModelUnitSystem"/> or the value can be correctly converted to that standard unit.
		/// </summary>
		/// <returns>False if the compared values represent the same physical entity, otherwise true.</returns>
		public static bool operator !=(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Comparison operator: smaller than.
		/// </summary>
		/// <returns>True if the value represented by the left hand side is smaller than the one on the right side. Otherwise false.</returns>
		public static bool operator <(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			return (DimValue)left < (DimValue)right;
		}

		/// <summary>
		/// Comparison operator: smaller than or equal.
		/// </summary>
		/// <returns>True if the value represented by the left hand side is smaller than or equal to the one on the right side. Otherwise false.</returns>
		public static bool operator <=(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			return (DimValue)left <= (DimValue)right;
		}

		/// <summary>
		/// Comparison operator: greater than.
		/// </summary>
		/// <returns>True if the value represented by the left hand side is greater than the one on the right side. Otherwise false.</returns>
		public static bool operator >(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			return (DimValue)left > (DimValue)right;
		}

		/// <summary>
		/// Comparison operator: greater than or equal.
		/// </summary>
		/// <returns>True if the value represented by the left hand side is greater than or equal to the one on the right side. Otherwise false.</returns>
		public static bool operator >=(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Returns the negated value of this number. The sign of the value is changed.
		/// </summary>
		/// <param name="dv">The original value.</param>
		/// <returns>The negated value of the provided one.</returns>
		public static LuminousIntensityTeracandelaValue operator -(LuminousIntensityTeracandelaValue dv) {
			// Negation needs no unit handling because the unit is fixed.
			return new LuminousIntensityTeracandelaValue(-dv.Value);
		}

		/// <summary>
		/// Default addition operator. The two provided values must be in the same dimensions, so their addition can make sense.
		/// The addition takes place in the unit of left hand side value.
		/// </summary>
		/// <param name="left">Left hand side operand.</param>
		/// <param name="right">Right hand side operand.</param>
		/// <returns>The result of the addition in the unit of the left hand side unit.</returns>
		/// <exception cref="System.InvalidOperationException">Throws when the values cannot be converted to the appropriate value.</exception>
		/// <exception cref="DimUnitConverter">Thrown when the provided values are not in the same dimensions.</exception>
		public static LuminousIntensityTeracandelaValue operator +(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			// The sum comes back as a DimValue in whatever unit DimValue picks, and the explicit
			// cast rescales it to teracandela.
			return (LuminousIntensityTeracandelaValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Default substraction operator. The two provided values must be in the same dimensions, so their subtraction can make sense.
		/// The substraction takes place in the unit of left hand side value.
		/// </summary>
		/// <param name="left">Left hand side operand.</param>
		/// <param name="right">Right hand side operand.</param>
		/// <returns>The result of the subtraction in the unit of the left hand side unit.</returns>
		/// <exception cref="System.InvalidOperationException">Throws when the values cannot be converted to the appropriate value.</exception>
		/// <exception cref="DimUnitConverter">Thrown when the provided values are not in the same dimensions.</exception>
		public static LuminousIntensityTeracandelaValue operator -(LuminousIntensityTeracandelaValue left, LuminousIntensityTeracandelaValue right) {
			return (LuminousIntensityTeracandelaValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Multiplication operator. Multiplies the number and its dimensions with the provided double.
		/// Keeps the unit the same as of the <see cref="DimValue"/> in the left hand side.
		/// </summary>
		/// <returns>The result of the multiplication.</returns>
		public static LuminousIntensityTeracandelaValue operator *(LuminousIntensityTeracandelaValue left, double right) {
			// Scaling by a plain double keeps the fixed unit, so no conversion is needed.
			return new LuminousIntensityTeracandelaValue(left.Value * right);
		}

		/// <summary>
		/// Multiplication operator. Multiplies the number and its dimensions with the provided double.
		/// Keeps the unit the same as of the <see cref="DimValue"/> in the left hand side, but as multiplication is commutative it can be in the right hand side as well.
		/// </summary>
		/// <returns>The result of the multiplication.</returns>
		public static LuminousIntensityTeracandelaValue operator *(double left, LuminousIntensityTeracandelaValue right) {
			return new LuminousIntensityTeracandelaValue(left * right.Value);
		}

		/// <summary>
		/// Multiplication operator. Multiplies the number and its dimensions with the <see cref="DimValue"/> both as a number and by its dimension.
		/// This can result in a value with higher dimensions.
		/// </summary>
		/// <returns>The result of the multiplication.</returns>
		public static DimValue operator *(LuminousIntensityTeracandelaValue left, DimValue right) {
			return (DimValue)left * right;
		}

		/// <summary>
		/// Division operator. Divides the number value of the left hand side operand with the other double. 
		/// Dimensions remain the same. Keeps the unit the same as of the <see cref="DimValue"/> in the left hand side.
		/// </summary>
		/// <exception cref="DivideByZeroException">When the right side operand is numerically zero.</exception>
		/// <returns>The result of the division containing the dimensions of the left hand side operand.</returns>
		public static LuminousIntensityTeracandelaValue operator /(LuminousIntensityTeracandelaValue left, double right) {
			// The quotient goes through the explicit cast, which repeats the dimension check and
			// the rescale to teracandela. A zero divisor yields Infinity or NaN from double
			// arithmetic before the cast.
			return (LuminousIntensityTeracandelaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Division operator. Divides with the number value of the right hand side operand the double on the left side.
		/// The resulting number is unit less. Dimensions become the reciprocal of the right hand side dimensions.
		/// </summary>
		/// <exception cref="DivideByZeroException">When the right side operand is numerically zero.</exception>
		/// <returns>The result of the division containing the dimensions of the left hand side operand.</returns>
		public static DimValue operator /(double left, LuminousIntensityTeracandelaValue right) {
			// The double is wrapped as a dimensionless value so that DimValue division gives the
			// reciprocal dimension; the result cannot be held in this type.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// Division operator. Divides the number of the left hand side operand with the number of the other <see cref="DimValue"/>.
		/// The resulting dimensions contain the dimensions of the left hand side operand divided the right hand side.
		/// In case the dimensions are equal, it results in a unitless value.
		/// </summary>
		/// <exception cref="DivideByZeroException">When the right side operand is numerically zero.</exception>
		/// <returns>The result of the division.</returns>
		public static DimValue operator /(LuminousIntensityTeracandelaValue left, DimValue right) {
			return (DimValue)left / right;
		}

		/// <summary>
		/// Try to parse the string representation to this type.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="dv">The value to be filled, if the parsing is successful.</param>
		/// <returns>True if the parsing is successful, otherwise false.</returns>
		public static bool TryParse(string s, out LuminousIntensityTeracandelaValue dv) {
			DimValue parsedValue;
			// Teracandela is passed as the default or forced unit, so a string without a unit is
			// read as teracandela.
			bool result = DimValue.TryParse(s, LuminousIntensityTeracandelaUnit.Instance.Id, out parsedValue);
			if (result) {
				// The cast can still throw InvalidCastException if the parsed value is not a
				// luminous intensity, even though TryParse reported success.
				dv = (LuminousIntensityTeracandelaValue)parsedValue;
				return result;
			}
			// On failure the out value is default, which is zero teracandela.
			dv = default;
			return result;
		}
		
		/// <summary>
		/// Try to parse the specified string representation to this type.
		/// </summary>
		/// <param name="s">The string to be parsed.</param>
		/// <param name="provider">The <see cref="CultureInfo"/> that is used for parsing.</param>
		/// <param name="preferences">The dimensional preferences to be used for the parsing (Cannot be null).</param>
		/// <param name="dv">The value to be filled, if the parsing is successful.</param>
		/// <returns>True if the parsing is successful, otherwise false.</returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousIntensityTeracandelaValue dv) {
			DimValue parsedValue;
			// This overload uses the caller's culture and preferences; the teracandela unit id
			// plays the same role as in the simpler overload.
			bool result = DimValue.TryParse(s, provider, preferences, LuminousIntensityTeracandelaUnit.Instance.Id, out parsedValue);
			if (result) {
				dv = (LuminousIntensityTeracandelaValue)parsedValue;
				return result;
			}
			dv = default;
			return result;
		}

		/// <summary>
		/// Parses the specified string containing numeric value and optionally unit to this typed value.
		/// </summary>
		/// <param name="s">The <see cref="string"/> to be parsed.</param>
		/// <returns>The value representing the value in the string.</returns>
		/// <exception cref="System.FormatException">Thrown when the provided string is not correct.</exception>
		/// <exception cref="System.InvalidOperationException">When the string representation has an incompatible dimension or any 
		/// other problem in converting to this unit.</exception>
		public static LuminousIntensityTeracandelaValue Parse(string s) {
			// Unlike TryParse, any failure here surfaces as an exception from DimValue.Parse or
			// from the cast.
			return(LuminousIntensityTeracandelaValue)(DimValue.Parse(s, LuminousIntensityTeracandelaUnit.Instance.Id));
		}

		/// <summary>
		/// Parses the specified string representation to this type.
		/// </summary>
		/// <param name="s">The string representation to be parsed.</param>
		/// <param name="provider">The <see cref="CultureInfo"/> that is used for parsing.</param>
		/// <param name="preferences">The dimensional preferences to be used for the parsing, if null all defaults will be used.</param>
		/// <returns>The parsed value.</returns>
		/// <exception cref="System.FormatException">Thrown when the size of the string collection is too large.</exception>
		/// <exception cref="System.OverflowException">Thrown when the provided string is too long.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown when the provided style is incorrect.</exception>
		public static LuminousIntensityTeracandelaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
			// Null preferences are passed through to DimValue.Parse unchanged.
			return (LuminousIntensityTeracandelaValue)DimValue.Parse(s, LuminousIntensityTeracandelaUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// The zero value in this dimension. Containing zero number and being in the unit level zero, which is the standard one.
		/// </summary>
		public static readonly LuminousIntensityTeracandelaValue Zero = new LuminousIntensityTeracandelaValue(0);

		/// <summary>
		/// Initializes a value with the value provided and the unit in its natural unit.
		/// 
		/// </summary>
		public LuminousIntensityTeracandelaValue(double value) {
			// The struct stores only the number; the unit is implied by the type.
			this.Value = value;
		}

		/// <summary>
		/// Initializes a value from a string containing the numeric value and optionally unit.
		/// </summary>
		/// <param name="s">The string containing the number and optionally its unit.</param>
		/// <param name="provider">The format provider governing the parsing of fractional digits. The default is <see cref="CultureInfo.InvariantCulture"/>.</param>
		/// <param name="preferences">The default preferences to be used for parsing. The provided is also the default being initialized in this case if null is provided.</param>
		/// <exception cref="System.FormatException">Thrown when the provided string is not correct.</exception>
		/// <exception cref="System.InvalidOperationException">When the string representation has an incompatible dimension or any 
		/// other problem in converting to this unit.</exception>
		public LuminousIntensityTeracandelaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
			// Parsing uses the teracandela unit id as default, so a unitless string is read as
			// teracandela, the same as Parse.
			DimValue parsedValue = DimValue.Parse(s, LuminousIntensityTeracandelaUnit.Instance.Id, provider, preferences);
			// The parsed value is rescaled, so a string in candela yields the equivalent
			// teracandela number.
			Value = parsedValue.ConvertTo((DimUnitId)LuminousIntensityUnit.Teracandela).Value;
		}

		/// <summary>
		/// This is the only stored state; it is always taken to be in teracandela.
		/// </summary>
		public double Value{ get; set;}

		#region IDimValue Members

		/// <summary>
		/// Gets the unit of the current value.
		/// </summary>
		public LuminousIntensityUnit Unit {
			get {
				// Fixed unit: every instance reports Teracandela regardless of how it was built.
				return LuminousIntensityUnit.Teracandela;
			}
		}

		/// <summary>
		/// The contract member is the invariant string form, not the double, so the serialized text
		/// carries both number and unit.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue {
			get {
				// The invariant culture keeps the serialized text independent of the current
				// culture.
				return this.ToInvariantAsIsString();
			}
			set {
				// Reading accepts any luminous intensity unit and converts it, so data written in
				// another unit still loads as teracandela.
				DimValue result = DimValue.Parse(value, Dimension.LuminousIntensity, System.Globalization.CultureInfo.InvariantCulture);
				this.Value = result.ConvertTo((DimUnitId)LuminousIntensityUnit.Teracandela).Value;
			}
		}

		DimUnitId IDimValue.DimUnitId {
			get {
				return (DimUnitId)Unit;
			}
		}

		IDimUnit IDimValue.DimUnit {
			get {
				// This assumes the repository has an entry for the Teracandela id; a missing key
				// would throw from the indexer.
				return DimUnitRepository.Units[(DimUnitId)this.Unit];
			}
		}
		#endregion

		#region IDimValue2<LuminousIntensityUnit,LuminousIntensityValue> Members
		/// <summary>
		/// Returns the absolute value of this number.
		/// </summary>
		/// <returns>The absolute value.</returns>
		public LuminousIntensityTeracandelaValue Abs() {
			return new LuminousIntensityTeracandelaValue(Math.Abs(this.Value));
		}
		/// <summary>
		/// Converts the value to the standard unit of the dimension.
		/// </summary>
		/// <returns>The value is converted to its standard unit.</returns>
		public LuminousIntensityValue ToStandardUnit() {
			// If teracandela is itself the standard unit, the value is returned without
			// conversion.
			if (((IDimValue)this).DimUnit.IsStandard) {
				return this;
			}
			 // Otherwise the value is converted to candela and returned as the general
			 // LuminousIntensityValue, which can hold that unit.
			 return (LuminousIntensityValue)DimUnitConverter.Convert(this, (DimUnitId)LuminousIntensityUnit.Candela);
		}

		/// <summary>
		/// Convert the value to the specified unit.
		/// </summary>
		/// <param name="unit">The unit the value should be converted to.</param>
		/// <returns>The converted value.</returns>
		/// <exception cref="System.ArgumentNullException">The method fails if the specified unit is incompatible 
		/// with the value dimension.</exception>
		public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit) {
			// The result is the general type, because the target unit need not be teracandela.
			return (LuminousIntensityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// Check if the value can be converted to the specified unit.
		/// </summary>
		/// <param name="dimUnitId">The ID of the unit the value should be converted to.</param>
		/// <returns>True if the value can be converted otherwise false.
		/// The value is always compatible with itself.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId) {
			return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
		}

		/// <summary>
		/// Convert the value to a different unit.
		/// </summary>
		/// <param name="dimUnitId">The ID of the unit the value should be converted to.</param>
		/// <returns>The converted value as an <see cref="IDimValue"/> if conversion succeeds. Otherwise throws exception.</returns>
		/// <exception cref="System.ArgumentNullException">The method fails if the specified unit Id is incompatible 
		/// with the value dimension.</exception>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Returns this value unchanged, as its unit is fixed.
		/// </summary>
		/// <param name="preferredSystem">The preferred unit system, which is not used for this type.</param>
		/// <returns>This value as <see cref="IDimValue"/>.</returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
			// The unit cannot change for this type, so the preferred system is ignored.
			return this;
		}

		#endregion

		#region IComparable implementation

		/// <summary>
		/// Compares the actual value with the provided parameter.
		/// </summary>
		/// <param name="other">The object to compare this object with. It should be <see cref="IDimValue"/> typed instance.</param>
		/// <returns>Negative number in case the object is smaller, positive if it is bigger and zero if equal.</returns>
		public int CompareTo(object other) {
			// Anything that is not an IDimValue, including null, compares as equal and does not
			// throw.
			if (!(other is IDimValue)) {
				return 0;
			}
			// The other value is wrapped as a DimValue so that the < and > operators below can
			// compare across units.
			DimValue otherValue = new DimValue((IDimValue)other);
			// Ordering uses the DimValue comparison, so values of another dimension depend on how
			// DimValue handles that case.
			if (this < otherValue) {
				return -1;
			}
			if (this > otherValue) {
				return 1;
			}
			return 0;
		}

		#endregion

		#region Object overrides

		/// <inheritdoc/>
		public override bool Equals(object obj) {
			// Equality and hashing both go through DimValue, which keeps Equals and GetHashCode
			// consistent with each other.
			return ((DimValue)this).Equals(obj);
		}
		/// <inheritdoc/>
		public override int GetHashCode() {
			return ((DimValue)this).GetHashCode();
		}

		#endregion

		#region IFormattable Members

		/// <summary>
		/// Formats this value to a string including the numeric part and the unit.
		/// </summary>
		/// <returns>The formatted string.</returns>
		public override string ToString() {
			// The true flag is passed on every formatting call of this type, unlike AngleValue
			// which passes false.
			return ((DimValue)this).ToString(true);
		}

		/// <summary>
		/// Formats the value with the provided format provider and preferences.
		/// </summary>
		/// <param name="provider">The format provider to be used. If null, then the default format provider will be used.</param>
		/// <param name="preferences">The preferences influencing the formatting. Can be <c>null</c>, in which case it uses the provided instance.</param>
		/// <returns>The formatted string based on the input parameters.</returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) {
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Formats the value using default preferences and with the provided format.
		/// </summary>
		/// <param name="format">The format to be used.</param>
		public string ToString(string format) {
			return ((DimValue)this).ToString(format, true);
		}

		/// <summary>
		/// Formats the value using the provided format and format provider.
		/// </summary>
		/// <param name="format">The fromat to be used.</param>
		/// <param name="provider">The format provider to be used. If null, then the default format provider will be used.</param>
		/// <returns>The formatted string based on the input parameters.</returns>
		public string ToString(string format, IFormatProvider provider) {
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <summary>
		/// Formats the value with the provided format provider and preferences using the provided format.
		/// </summary>
		/// <param name="format">The format to be used.</param>
		/// <param name="provider">The format provider to be used. If null, then the default format provider will be used.</param>
		/// <param name="preferences">The preferences influencing the formatting. Can be <c>null</c>, in which case it uses the provided instance.</param>
		/// <returns>The formatted string based on the input parameters.</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// Gets the current value as is and returns an invariant string.
		/// </summary>
		/// <returns>The string representing the current value.</returns>
		public string ToInvariantAsIsString() {
			return ((DimValue)this).ToInvariantAsIsString();
		}
		#endregion

		#region Convertible implementation

		/// <inheritdoc/>
		TypeCode IConvertible.GetTypeCode() {
			return TypeCode.Object;
		}

		/// <inheritdoc/>
		bool IConvertible.ToBoolean(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		byte IConvertible.ToByte(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		char IConvertible.ToChar(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		DateTime IConvertible.ToDateTime(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		decimal IConvertible.ToDecimal(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		short IConvertible.ToInt16(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		int IConvertible.ToInt32(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		long IConvertible.ToInt64(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		sbyte IConvertible.ToSByte(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		float IConvertible.ToSingle(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		string IConvertible.ToString(IFormatProvider provider) {
			return this.ToString(provider);
		}

		/// <inheritdoc/>
		ushort IConvertible.ToUInt16(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		uint IConvertible.ToUInt32(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		ulong IConvertible.ToUInt64(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		double IConvertible.ToDouble(IFormatProvider provider) {
			// The number is returned in teracandela without conversion.
			return this.Value;
		}
		
		/// <inheritdoc/>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
			if (conversionType == typeof(LuminousIntensityValue)) {
				// The general type is produced through the implicit conversion, which keeps the
				// teracandela unit.
				return (LuminousIntensityValue)this;
			}
			if (conversionType == typeof(double)) {
				return ((IConvertible)this).ToDouble(provider);
			}
			if (conversionType == typeof(DimValue)) {
				return (DimValue)this;
			}
			if (conversionType == typeof(IDimValue)) {
				// An IDimValue request is answered with a boxed DimValue rather than with this
				// struct.
				return (DimValue)this;
			}
			IDimUnit unit;
			// Other targets must be registered in the repository under their type and must belong
			// to the luminous intensity dimension.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.LuminousIntensity) {
				// This assumes the target type has a constructor taking one double, and that the
				// number is already in the target type's unit.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			}
			// Any other target type, for example string, throws instead of falling back.
			throw new NotSupportedException();
		}
		#endregion
	}
}
