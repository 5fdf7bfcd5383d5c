using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents an Angle value with arbitrary angle unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(AngleValueTypeConverter))]
    public struct AngleValue : IDimValue, IComparable, IFormattable, IConvertible {
        /// <summary>
        /// Directly get <see cref="DimValue"/> from this type.
        /// </summary>
        /// <param name="value">The value to be cast.</param>
        /// <returns>The <see cref="DimValue"/> representing this type.</returns>
        public static implicit operator DimValue(AngleValue value) {
            // The number and the unit are passed through as stored; no conversion takes place.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly convert <see cref="DimValue"/> to this type.
        /// </summary>
        /// <param name="value">The <see cref="DimValue"/> value to be converted.</param>
        /// <returns>The converted value.</returns>
        /// <exception cref="System.InvalidCastException">Thrown when the it is not possible to cast the value as this type.</exception>
        public static explicit operator AngleValue(DimValue value) {
            // The dimension check keeps non-angle values from being cast; they throw
            // InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.Angle) {
                throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.Angle));
            }
            // The unit is kept as it is, not normalized; this relies on the UnitId part of the
            // DimUnitId matching the AngleUnit numbering.
            return new AngleValue(value.Value, (AngleUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality operator comparing values of this type by their physical value only.
        /// Directly compares if the values are in equal in the <see cref="IDimPreferences.ModelUnitSystem"/> or the value can be correctly converted to that standard unit.
        /// </summary>
        /// <returns>True if the compared values represent the same physical entity,otherwise they are not equal.</returns>
        public static bool operator ==(AngleValue left, AngleValue right) {
            // Values in different angle units are compared by DimValue, so 180 degrees and pi
            // radians are compared by physical size.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Inequality operator comparing values of this type by their physical value only.
        /// Directly compares if the values are in equal in the <see cref="IDimPreferences.ModelUnitSystem"/> or the value can be correctly converted to that standard unit.
        /// </summary>
        /// <returns>False if the compared values represent the same physical entity, otherwise true.</returns>
        public static bool operator !=(AngleValue left, AngleValue right) {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Comparison operator: smaller than.
        /// </summary>
        /// <returns>True if the value represented by the left hand side is smaller than the one on the right side. Otherwise false.</returns>
        public static bool operator <(AngleValue left, AngleValue right) {
            // Ordering across units also goes through DimValue, so mixed units need no prior
            // conversion here.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Comparison operator: smaller than or equal.
        /// </summary>
        /// <returns>True if the value represented by the left hand side is smaller than or equal to the one on the right side. Otherwise false.</returns>
        public static bool operator <=(AngleValue left, AngleValue right) {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Comparison operator: greater than.
        /// </summary>
        /// <returns>True if the value represented by the left hand side is greater than the one on the right side. Otherwise false.</returns>
        public static bool operator >(AngleValue left, AngleValue right) {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Comparison operator: greater than or equal.
        /// </summary>
        /// <returns>True if the value represented by the left hand side is greater than or equal to the one on the right side. Otherwise false.</returns>
        public static bool operator >=(AngleValue left, AngleValue right) {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Returns the negated value of this number. The sign of the value is changed.
        /// </summary>
        /// <param name="dv">The original value.</param>
        /// <returns>The negated value of the provided one.</returns>
        public static AngleValue operator -(AngleValue dv) {
            // The original unit is kept, so negating 30 degrees gives -30 degrees.
            return new AngleValue(-dv.Value, dv.Unit);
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
        public static AngleValue operator +(AngleValue left, AngleValue right) {
            // The cast keeps whatever unit the DimValue addition returns, unlike the fixed-unit
            // type, which rescales.
            return (AngleValue)((DimValue)left + (DimValue)right);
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
        public static AngleValue operator -(AngleValue left, AngleValue right) {
            return (AngleValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication operator. Multiplies the number and its dimensions with the provided double.
        /// Keeps the unit the same as of the <see cref="DimValue"/> in the left hand side.
        /// </summary>
        /// <returns>The result of the multiplication.</returns>
        public static AngleValue operator *(AngleValue left, double right) {
            // The left unit is preserved: 10 degrees times 3 gives 30 degrees.
            return new AngleValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplication operator. Multiplies the number and its dimensions with the provided double.
        /// Keeps the unit the same as of the <see cref="DimValue"/> in the left hand side, but as multiplication is commutative it can be in the right hand side as well.
        /// </summary>
        /// <returns>The result of the multiplication.</returns>
        public static AngleValue operator *(double left, AngleValue right) {
            // The unit comes from the AngleValue operand, which here is on the right.
            return new AngleValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplication operator. Multiplies the number and its dimensions with the <see cref="DimValue"/> both as a number and by its dimension.
        /// This can result in a value with higher dimensions.
        /// </summary>
        /// <returns>The result of the multiplication.</returns>
        public static DimValue operator *(AngleValue left, DimValue right) {
            // The result can change dimension, so it is returned as a DimValue rather than as an
            // angle.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division operator. Divides the number value of the left hand side operand with the other double. 
        /// Dimensions remain the same. Keeps the unit the same as of the <see cref="DimValue"/> in the left hand side.
        /// </summary>
        /// <exception cref="DivideByZeroException">When the right side operand is numerically zero.</exception>
        /// <returns>The result of the division containing the dimensions of the left hand side operand.</returns>
        public static AngleValue operator /(AngleValue left, double right) {
            // The quotient passes through the explicit cast, so the dimension check runs again; a
            // zero divisor gives Infinity or NaN before that cast.
            return (AngleValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division operator. Divides with the number value of the right hand side operand the double on the left side.
        /// The resulting number is unit less. Dimensions become the reciprocal of the right hand side dimensions.
        /// </summary>
        /// <exception cref="DivideByZeroException">When the right side operand is numerically zero.</exception>
        /// <returns>The result of the division containing the dimensions of the left hand side operand.</returns>
        public static DimValue operator /(double left, AngleValue right) {
            // The double is wrapped as a dimensionless value so that DimValue produces the
            // reciprocal angle dimension, which AngleValue cannot hold.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator. Divides the number of the left hand side operand with the number of the other <see cref="DimValue"/>.
        /// The resulting dimensions contain the dimensions of the left hand side operand divided the right hand side.
        /// In case the dimensions are equal, it results in a unitless value.
        /// </summary>
        /// <exception cref="DivideByZeroException">When the right side operand is numerically zero.</exception>
        /// <returns>The result of the division.</returns>
        public static DimValue operator /(AngleValue left, DimValue right) {
            // A DimValue divisor of any dimension is allowed, so the result is returned as a
            // DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Try to parse the string representation to this type.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="dv">The value to be filled, if the parsing is successful.</param>
        /// <returns>True if the parsing is successful, otherwise false.</returns>
        public static bool TryParse(string s, out AngleValue dv) {
            DimValue parsedValue;
            // Parsing by dimension lets the string pick any angle unit.
            bool result = DimValue.TryParse(s, Dimension.Angle, out parsedValue);
            if (result) {
                // The cast can still throw after a successful parse if the result is not an angle.
                dv = (AngleValue)parsedValue;
                return result;
            }
            // On failure the out value is default: zero with the enum's default unit, which need
            // not match Zero's radian.
            dv = default;
            return result;
        }

        /// <summary>
        /// Try to parse the string representation to this type with the forced or default given unit. 
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="unit">The unit of the dimension to be used. Instead of parsing the specified unit,
        /// this one is used. If unit is set to <see cref="AngleUnit.Auto"/> then the parsing follows the normal behavior.</param>
        /// <param name="dv">The value to be filled, if the parsing is successful.</param>
        /// <returns>True if the parsing is successful, otherwise false.</returns>
        public static bool TryParse(string s, AngleUnit unit, out AngleValue dv) {
            DimValue parsedValue;
            // The unit id is used as the default or forced unit; Auto falls back to normal
            // parsing.
            bool result = DimValue.TryParse(s, (DimUnitId)unit, out parsedValue);
            if (result) {
                dv = (AngleValue)parsedValue;
                return result;
            }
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
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AngleValue dv) {
            DimValue parsedValue;
            // The caller's provider and preferences replace the defaults, and the unit is still
            // taken from the string.
            bool result = DimValue.TryParse(s, provider, preferences, Dimension.Angle, out parsedValue);
            if (result) {
                dv = (AngleValue)parsedValue;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Try to parse the specified string representation to this type with the forced or default given unit.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The <see cref="CultureInfo"/> that is used for parsing.</param>
        /// <param name="preferences">The dimensional preferences to be used for the parsing (Cannot be null).</param>
        /// <param name="unit">The unit of the dimension to be used. Instead of parsing the specified unit,
        /// this one is used. If unit is set to <see cref="AngleUnit.Auto"/> then the parsing follows the normal behavior.</param>
        /// <param name="dv">The value to be filled, if the parsing is successful.</param>
        /// <returns>True if the parsing is successful, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, AngleUnit unit, out AngleValue dv) {
            DimValue parsedValue;
            // This overload combines the caller's culture with the forced or default unit.
            bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out parsedValue);
            if (result) {
                dv = (AngleValue)parsedValue;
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
        public static AngleValue Parse(string s) {
            // Errors surface as exceptions from the parse or from the cast.
            return (AngleValue)DimValue.Parse(s, Dimension.Angle);
        }

        /// <summary>
        /// Parses the specified string containing numeric value and optionally unit to this typed value in case the default
        /// or forced unit is compatible with the provided string, otherwise it fails.
        /// Forcing or overriding the defauls enables the parsing of potentially incompatible values,
        /// e.g. for a value having "m" as a unit, when the string contains "mm", while the unit is forced to "fm",
        /// sure that this is what user desires.
        /// </summary>
        /// <param name="s">The <see cref="string"/> to be parsed.</param>
        /// <param name="unit">The unit of the dimension to be used. Instead of parsing the specified unit,
        /// this one is used. If unit is set to <see cref="AngleUnit.Auto"/> then the parsing follows the normal behavior.</param>
        /// <returns>The value representing the value in the string.</returns>
        /// <exception cref="System.FormatException">Thrown when the provided string is not correct.</exception>
        /// <exception cref="System.InvalidOperationException">When the string representation has an incompatible dimension or any 
        /// other problem in converting from one unit to another.</exception>
        public static AngleValue Parse(string s, AngleUnit unit) {
            // The unit enum is cast to a DimUnitId so that DimValue.Parse can apply it as the
            // forced or default unit.
            return (AngleValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>
        /// Parses the specified string representation to this type.
        /// </summary>
        /// <param name="s">The string representation to be parsed.</param>
        /// <param name="provider">The <see cref="CultureInfo"/> that is used for parsing.</param>
        /// <param name="preferences">The dimensional preferences to be used for the parsing, if null all defaults will be used.</param>
        /// <returns>The parsed value.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when the provided string is null.</exception>
        /// <exception cref="System.FormatException">Thrown when the size of the string collection is too large.</exception>
        /// <exception cref="System.OverflowException">Thrown when the provided string is too long.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the provided style is incorrect.</exception>
        public static AngleValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
            // Null preferences are forwarded unchanged.
            return (AngleValue)DimValue.Parse(s, Dimension.Angle, provider, preferences);
        }


        /// <summary>
        /// Parses the specified string representation to this type with the forced or default given unit.
        /// This method overrides already specified unit in the string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The <see cref="CultureInfo"/> that is used for parsing.</param>
        /// <param name="unit">The unit of the dimension to be used. Instead of parsing the specified unit,
        /// this one is used. If unit is set to <see cref="AngleUnit.Auto"/> then the parsing follows the normal behavior.</param>
        /// <param name="preferences">The dimensional preferences to be used for the parsing, if null system wide settings are used.</param>
        /// <returns>The parsed value.</returns>
        /// <exception cref="System.FormatException">Thrown when the provided string is not correct.</exception>
        /// <exception cref="System.OverflowException">Thrown when the provided string is too long.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the provided style is incorrect.</exception>
        /// <exception cref="System.InvalidOperationException">When the string representation has an incompatible dimension or any 
        /// other problem in converting from one unit to another.</exception>
        public static AngleValue Parse(string s, AngleUnit unit, IFormatProvider provider, IDimPreferences preferences = null) {
            // The unit given here takes effect over any unit written in the string, except when it
            // is Auto.
            return (AngleValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        /// <summary>
        /// The zero value in this dimension. Containing zero number and being in the unit level zero, which is the standard one.
        /// </summary>
        public static readonly AngleValue Zero = new AngleValue(0, AngleUnit.Radian);

        /// <summary>
        /// Initializes the value based on the value and unit parameters.
        /// </summary>
        public AngleValue(double value, AngleUnit unit) {
            // The unit is stored as given and is not checked to be an angle unit.
            this.Value = value;
            this.Unit = unit;
        }

        /// <summary>
        /// Initializes a value from a string containing the numeric value and optionally unit.
        /// </summary>
        /// <param name="s">The string containing the number and optionally its unit.</param>
        /// <param name="provider">The format provider governing the parsing of fractional digits. The default is <see cref="CultureInfo.InvariantCulture"/>.</param>
        /// <param name="preferences">The default preferences to be used for parsing. The provided is also the default being initialized in this case if null is provided.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the provided string is null.</exception>
        /// <exception cref="System.FormatException">Thrown when the provided string is not correct.</exception>
        /// <exception cref="System.InvalidOperationException">When the string representation has an incompatible dimension or any 
        /// other problem in converting to this unit.</exception>
        public AngleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            DimValue parsedValue = DimValue.Parse(s, Dimension.Angle, provider, preferences);
            // The parsed unit is kept rather than converted, so "90 deg" stays in degrees.
            Value = parsedValue.Value;
            Unit = (AngleUnit)parsedValue.DimUnitId.UnitId;
        }

        #region IDimValue Members
        /// <summary>
        /// Value and Unit are settable independently; changing one does not rescale the other.
        /// </summary>
        public double Value { get; set; }



        /// <summary>
        /// Gets the unit of the current value.
        /// </summary>
        public AngleUnit Unit { get; set; }

        /// <summary>
        /// The contract member is the invariant string, which holds both number and unit in one
        /// field.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue {
            get {
                return this.ToInvariantAsIsString();
            }
            set {
                // The invariant culture matches the writer, so round trips do not depend on the
                // current culture.
                DimValue result = DimValue.Parse(value, Dimension.Angle, CultureInfo.InvariantCulture);
                // Unit and Value are both restored from the text, so the unit survives a round
                // trip.
                this.Unit = (AngleUnit)result.DimUnitId.UnitId;
                this.Value = result.Value;
            }
        }

        DimUnitId IDimValue.DimUnitId {
            get {
                return (DimUnitId)Unit;
            }
        }

        IDimUnit IDimValue.DimUnit {
            get {
                // This assumes the current unit id is present in the repository; otherwise the
                // indexer throws.
                return DimUnitRepository.Units[(DimUnitId)this.Unit];
            }
        }
        #endregion

        #region IDimValue2<AngleUnit,AngleValue> Members
        /// <summary>
        /// Returns the absolute value of this number.
        /// </summary>
        /// <returns>The absolute value.</returns>
        public AngleValue Abs() {
            // The unit is kept, so only the sign changes.
            return new AngleValue(Math.Abs(this.Value), Unit);
        }
        /// <summary>
        /// Converts the value to the standard unit of the dimension.
        /// </summary>
        /// <returns>The value is converted to its standard unit.</returns>
        public AngleValue ToStandardUnit() {
            // A value already in the standard unit is returned as is, avoiding rounding from a
            // conversion.
            if (((IDimValue)this).DimUnit.IsStandard) {
                return this;
            }
            // Radian is the conversion target when the current unit is not the standard one.
            return (AngleValue)DimUnitConverter.Convert(this, (DimUnitId)AngleUnit.Radian);
        }

        /// <summary>
        /// Convert the value to the specified unit.
        /// </summary>
        /// <param name="unit">The unit the value should be converted to.</param>
        /// <returns>The converted value.</returns>
        /// <exception cref="System.ArgumentNullException">The method fails if the specified unit is incompatible 
        /// with the value dimension.</exception>
        public AngleValue ConvertTo(AngleUnit unit) {
            return (AngleValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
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
        /// Calculates and returns a new <see cref="AngleValue"/> containing the number of this value 
        /// and the optimal unit based on the preferences provided.
        /// </summary>
        /// <param name="preferredSystem">The unit system to be used for optimization or null based on <see cref="IDimPreferences.ModelUnitSystem"/>.</param>
        /// <returns>A new <see cref="AngleValue"/> optimized for the provided preferences.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            // Unit choice is delegated to the converter, which may return a value in a different
            // angle unit.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }
        #endregion

        #region IComparable implementation

        /// <summary>
        /// Compares the actual value with the provided parameter.
        /// </summary>
        /// <param name="other">The object to compare this object with. It should be <see cref="IDimValue"/> typed instance.</param>
        /// <returns>Negative number in case the object is smaller, positive if it is bigger and zero if equal.</returns>
        public int CompareTo(object other) {
            // Non-IDimValue arguments, including null, compare as equal instead of throwing.
            if (!(other is IDimValue)) {
                return 0;
            }
            // The other value is wrapped as a DimValue so that comparison works across units and
            // types.
            DimValue otherValue = new DimValue((IDimValue)other);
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
            // Equals and GetHashCode both go through DimValue so they stay consistent with each
            // other.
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
            // Unlike the other formatting overloads, no flag is passed here, so DimValue's default
            // applies.
            return ((DimValue)this).ToString();
        }

        /// <summary>
        /// Formats the value with the provided format provider and preferences.
        /// </summary>
        /// <param name="provider">The format provider to be used. If null, then the default format provider will be used.</param>
        /// <param name="preferences">The preferences influencing the formatting. Can be <c>null</c>, in which case it uses the provided instance.</param>
        /// <returns>The formatted string based on the input parameters.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) {
            // The false flag is passed where the fixed-unit type passes true.
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Formats the value using default preferences and with the provided format.
        /// </summary>
        /// <param name="format">The format to be used.</param>
        public string ToString(string format) {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Formats the value using the provided format and format provider.
        /// </summary>
        /// <param name="format">The fromat to be used.</param>
        /// <param name="provider">The format provider to be used. If null, then the default format provider will be used.</param>
        /// <returns>The formatted string based on the input parameters.</returns>
        public string ToString(string format, IFormatProvider provider) {
            // No flag is passed here either, so DimValue's default applies, as in the
            // parameterless ToString.
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Formats the value with the provided format provider and preferences using the provided format.
        /// </summary>
        /// <param name="format">The format to be used.</param>
        /// <param name="provider">The format provider to be used. If null, then the default format provider will be used.</param>
        /// <param name="preferences">The preferences influencing the formatting. Can be <c>null</c>, in which case it uses the provided instance.</param>
        /// <returns>The formatted string based on the input parameters.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
            return ((DimValue)this).ToString(format, provider, preferences, false);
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
            // A bare number is refused because it would lose the unit.
            throw new NotSupportedException();
        }
        
        /// <inheritdoc/>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            if (conversionType == typeof(AngleValue)) {
                return this;
            }
            if (conversionType == typeof(double)) {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue)) {
                return (DimValue)this;
            }
            if (conversionType == typeof(IDimValue)) {
                // An IDimValue request is answered with a boxed DimValue.
                return (DimValue)this;
            }
            IDimUnit unit;
            // Other targets must be registered under their type and must be in the Angle
            // dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Angle) {
                // The value is converted into the target's unit, and that type is expected to have
                // a constructor taking one double.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }
        #endregion
    }
}
