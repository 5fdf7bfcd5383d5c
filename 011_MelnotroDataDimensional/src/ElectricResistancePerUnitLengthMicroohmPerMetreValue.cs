using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

#pragma warning disable 660
#pragma warning disable 661

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// ElectricResistancePerUnitLength value with microohm/metre unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistancePerUnitLengthMicroohmPerMetreValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthMicroohmPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicit conversion of ElectricResistancePerUnitLengthMicroohmPerMetreValue into DimValue.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        public static implicit operator DimValue(ElectricResistancePerUnitLengthMicroohmPerMetreValue value)
        {
            // Only Value is stored, so the unit id comes from the fixed Unit property. The result
            // always carries microohm per metre.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit conversion of DimValue into ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>
        /// An instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue holding the converted value.
        /// </returns>
        public static explicit operator ElectricResistancePerUnitLengthMicroohmPerMetreValue(DimValue value)
        {
            // The dimension is checked before any unit conversion. A value of another dimension
            // fails here with InvalidCastException and a message naming both sides.
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
            {
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistancePerUnitLength));
            }

            // Any unit of this dimension is accepted and rescaled to microohm per metre. For
            // example, 0.002 ohm per metre becomes a Value of 2000.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerMetre).Value);
        }

        /// <summary>
        /// Implicit conversion of ElectricResistancePerUnitLengthMicroohmPerMetreValue into ElectricResistancePerUnitLengthValue.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>
        /// An instance of ElectricResistancePerUnitLengthValue holding the converted value.
        /// </returns>
        public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthMicroohmPerMetreValue value)
        {
            // No rescaling happens here. The general value keeps the number and the microohm per
            // metre unit as they are.
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit conversion of ElectricResistancePerUnitLengthValue into ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        /// <returns>
        /// An instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue holding the converted value.
        /// </returns>
        public static implicit operator ElectricResistancePerUnitLengthMicroohmPerMetreValue(ElectricResistancePerUnitLengthValue value)
        {
            // The general value may hold any unit of this dimension, so it is converted first. For
            // example, 3 milliohm per metre gives a Value of 3000.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(value.ConvertTo(ElectricResistancePerUnitLengthUnit.MicroohmPerMetre).Value);
        }

        /// <summary>
        /// Implicit conversion of ElectricResistancePerUnitLengthMicroohmPerMetreValue into double.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        public static implicit operator double(ElectricResistancePerUnitLengthMicroohmPerMetreValue value)
        {
            // The unit is dropped. A double from this type and one from the milliohm type differ
            // by a factor of 1000 for the same quantity.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion of double into ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        /// <param name="value">The value to cast.</param>
        public static implicit operator ElectricResistancePerUnitLengthMicroohmPerMetreValue(double value)
        {
            // The number is taken as already being in microohm per metre, with no conversion. For
            // example, 5.0 becomes 5 microohm per metre.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(value);
        }

        /// <summary>
        /// Returns true if left and right specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue have the same unit id and value, otherwise returns false.
        /// </summary>
        /// <param name="left">The left value to compare.</param>
        /// <param name="right">The right value to compare.</param>
        /// <returns>
        /// Booelan representing whether the values are equal.
        /// </returns>
        public static bool operator ==(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // Both operands carry the same fixed unit, so the comparison rules are those of
            // DimValue.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Returns true if left and right specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue have different unit id or value, otherwise returns false.
        /// </summary>
        /// <param name="left">The left value to compare.</param>
        /// <param name="right">The right value to compare.</param>
        /// <returns>
        /// Booelan representing whether the values are different.
        /// </returns>
        public static bool operator !=(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // This is the exact negation of the equality above, because both go through the same
            // DimValue operators.
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Returns true if left specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue is smaller than right specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue, otherwise returns false.
        /// </summary>
        /// <param name="left">The left value to compare.</param>
        /// <param name="right">The right value to compare.</param>
        /// <returns>
        /// Booelan representing whether the left value is smaller than the right value.
        /// </returns>
        public static bool operator <(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // The ordering comes from DimValue. Both sides share one unit, so the numbers are
            // compared on the same scale.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Returns true if left specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue is smaller than or equal to right specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue, otherwise returns false.
        /// </summary>
        /// <param name="left">The left value to compare.</param>
        /// <param name="right">The right value to compare.</param>
        /// <returns>
        /// Booelan representing whether the left value is smaller than or equal to the right value.
        /// </returns>
        public static bool operator <=(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // Values that are equal under DimValue satisfy this as well as equality.
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Returns true if left specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue is greater than right specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue, otherwise returns false.
        /// </summary>
        /// <param name="left">The left value to compare.</param>
        /// <param name="right">The right value to compare.</param>
        /// <returns>
        /// Booelan representing whether the left value is greater than the right value.
        /// </returns>
        public static bool operator >(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // This goes through the same DimValue comparison as the other relational operators, so
            // all of them stay consistent.
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Returns true if left specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue is greater than or equal to right specification of ElectricResistancePerUnitLengthMicroohmPerMetreValue, otherwise returns false.
        /// </summary>
        /// <param name="left">The left value to compare.</param>
        /// <param name="right">The right value to compare.</param>
        /// <returns>
        /// Booelan representing whether the left value is greater than or equal to the right value.
        /// </returns>
        public static bool operator >=(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // Values that are equal under DimValue satisfy this as well as equality.
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// The unary minus operator.
        /// </summary>
        /// <param name="dv">The object.</param>
        /// <returns>New instance</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue operator -(ElectricResistancePerUnitLengthMicroohmPerMetreValue dv)
        {
            // Only the number is negated. The unit stays microohm per metre.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(-dv.Value);
        }

        /// <summary>
        /// The addition operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue operator +(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // The sum is formed as a DimValue and cast back. The cast checks the dimension again
            // and rescales the result to microohm per metre.
            return (ElectricResistancePerUnitLengthMicroohmPerMetreValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// The subtraction operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue operator -(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // Like addition, the difference is cast back. The cast throws InvalidCastException if
            // the DimValue result leaves this dimension.
            return (ElectricResistancePerUnitLengthMicroohmPerMetreValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// The multiplication operator with dimensionless constant factor.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue operator *(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, double right)
        {
            // The factor has no dimension, so scaling the stored number directly gives the same
            // unit. For example, 4 microohm per metre times 2.5 gives 10.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(left.Value * right);
        }

        /// <summary>
        /// The multiplication operator with dimensionless constant factor.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue operator *(double left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // Multiplication by a plain factor commutes, so this matches the overload above.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// The multiplication operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static DimValue operator *(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, DimValue right)
        {
            // Multiplying by another dimensional value can change the dimension, so the result
            // stays a general DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// The division operator with dimensionless constant divisor.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue operator /(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, double right)
        {
            // Division goes through DimValue and the checked cast, so the result stays in microohm
            // per metre. A divisor of zero follows double rules and gives infinity or NaN.
            return (ElectricResistancePerUnitLengthMicroohmPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The division operator with dimensionless constant dividend.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static DimValue operator /(double left, ElectricResistancePerUnitLengthMicroohmPerMetreValue right)
        {
            // The dividend is wrapped as dimensionless. The quotient has the reciprocal dimension,
            // so it can only be returned as DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// The division operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>New instance</returns>
        public static DimValue operator /(ElectricResistancePerUnitLengthMicroohmPerMetreValue left, DimValue right)
        {
            // The divisor may carry any dimension, so the quotient is left as a general DimValue.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse string to instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue. This method is provided for performance reasons. Use other type of its public constructor if you need to specify any of the optional params.
        /// </summary>
        /// <param name="s">The string representation of the dimensional value.</param>
        /// <param name="dv">On return contains instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue if s was parsed successfuly.</param>
        /// <returns>True if the string was parsed successfuly.</returns>
        public static bool TryParse(string s, out ElectricResistancePerUnitLengthMicroohmPerMetreValue dv)
        {
            // The microohm per metre unit id is passed to the general parser as the unit for this
            // call.
            if (DimValue.TryParse(s, ElectricResistancePerUnitLengthMicroohmPerMetreUnit.Instance.Id, out var value))
            {
                // This cast throws InvalidCastException, instead of returning false, when the
                // parsed value belongs to another dimension.
                dv = (ElectricResistancePerUnitLengthMicroohmPerMetreValue)value;
                return true;
            }
            else
            {
                // On failure the out value is the default instance, whose Value is 0 microohm per
                // metre.
                dv = default(ElectricResistancePerUnitLengthMicroohmPerMetreValue);
                return false;
            }
        }
        /// <summary>
        /// Tries to parse string to instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        /// <param name="s">The string representation of the dimensional value.</param>
        /// <param name="provider">
        /// An System.IFormatProvider that supplies culture-specific formatting information.
        /// You can specify an System.IFormatProvider. However we recommend convert to
        /// standardize format to Settings.Default.FormatProvider.
        /// </param>
        /// <param name="preferences">Default unit preferences. If null then Settings.Default.Preferences are used.</param>
        /// <param name="dv">On return contains instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue if s was parsed successfuly.</param>
        /// <returns>True if the string was parsed successfuly.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthMicroohmPerMetreValue dv)
        {
            // Provider and preferences go to the general parser together with the fixed unit id.
            if (DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthMicroohmPerMetreUnit.Instance.Id, out var value))
            {
                // The same checked cast applies, so a value of the wrong dimension throws here
                // too.
                dv = (ElectricResistancePerUnitLengthMicroohmPerMetreValue)value;
                return true;
            }
            else
            {
                // On failure the out value is the default instance, whose Value is 0 microohm per
                // metre.
                dv = default(ElectricResistancePerUnitLengthMicroohmPerMetreValue);
                return false;
            }
        }
        /// <summary>
        /// Converts the string representation of a dimensional value to ElectricResistancePerUnitLengthMicroohmPerMetreValue. This method is provided for performance reasons. Use other type of its public constructor if you need to specify any of the optional params.
        /// </summary>
        /// <param name="s">The string representation of the dimensional value.</param>
        /// <returns>The instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue that the s represents.</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue Parse(string s)
        {
            // The parsed value is cast to this type. Any unit of this dimension is rescaled, and
            // other dimensions throw InvalidCastException.
            return (ElectricResistancePerUnitLengthMicroohmPerMetreValue)DimValue.Parse(s, ElectricResistancePerUnitLengthMicroohmPerMetreUnit.Instance.Id);
        }
        /// <summary>
        /// Converts the string representation of a dimensional value to ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        /// <param name="s">The string representation of the dimensional value.</param>
        /// <param name="provider">
        /// An System.IFormatProvider that supplies culture-specific formatting information.
        /// You can specify an System.IFormatProvider. However we recommend convert to
        /// standardize format to Settings.Default.FormatProvider.
        /// </param>
        /// <param name="preferences">Default unit preferences. If null then Settings.Default.Preferences are used.</param>
        /// <returns>The instance of ElectricResistancePerUnitLengthMicroohmPerMetreValue that the s represents.</returns>
        public static ElectricResistancePerUnitLengthMicroohmPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // This overload differs from the one above only in passing provider and preferences
            // through.
            return (ElectricResistancePerUnitLengthMicroohmPerMetreValue)DimValue.Parse(s, ElectricResistancePerUnitLengthMicroohmPerMetreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Zero-valued instance.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthMicroohmPerMetreValue Zero = new ElectricResistancePerUnitLengthMicroohmPerMetreValue(0.0);

        /// <summary>
        /// Initializes a new instance of the ElectricResistancePerUnitLengthMicroohmPerMetreValue struct.
        /// </summary>
        /// <param name="value">A double which specifies a Value.</param>
        public ElectricResistancePerUnitLengthMicroohmPerMetreValue(double value)
        {
            // The number is stored as given, interpreted in microohm per metre.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the ElectricResistancePerUnitLengthMicroohmPerMetreValue struct.
        /// </summary>
        /// <param name="s">A System.String containing a dimensional value to convert.</param>
        /// <param name="provider">
        /// An System.IFormatProvider that supplies culture-specific formatting information.
        /// You can specify an System.IFormatProvider. However we recommend convert to
        /// standardize format to Settings.Default.FormatProvider.
        /// </param>
        /// <param name="preferences">Default unit preferences. If null then Settings.Default.Preferences are used.</param>
        public ElectricResistancePerUnitLengthMicroohmPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsedValue = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerMetre, provider, preferences);

            // The parsed value is rescaled to the fixed unit. For example, "1 mOhm/m" would be
            // stored as 1000.
            Value = parsedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerMetre).Value;
        }

        /// <summary>
        /// Indicates the value of ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of ElectricResistancePerUnitLengthMicroohmPerMetreValue.
        /// </summary>
        public ElectricResistancePerUnitLengthUnit Unit => ElectricResistancePerUnitLengthUnit.MicroohmPerMetre;

        /// <summary>
        /// See <see cref="IDimValue.DimUnitId"/>.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// See <see cref="IDimValue.DimUnit"/>.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Gets a new instance with absolute value.
        /// </summary>
        /// <returns>New instance.</returns>
        public ElectricResistancePerUnitLengthMicroohmPerMetreValue Abs()
        {
            // Only the number's sign changes. The unit is kept.
            return new ElectricResistancePerUnitLengthMicroohmPerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Transforms value to unit from unit system specified in Dim.Specifications.Unit.Unit.UnitSystem property.
        /// </summary>
        /// <returns>New instance in standard unit.</returns>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            // If the fixed unit is already the standard one, no conversion is done.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                // This uses the implicit conversion, which keeps the number and the unit
                // unchanged.
                return (ElectricResistancePerUnitLengthValue)this;
            }

            // Ohm per metre is the target when the fixed unit is not standard. For example,
            // 2500000 microohm per metre becomes 2.5.
            return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// Converts this instance to another unit.
        /// </summary>
        /// <param name="unit">The target unit.</param>
        /// <returns>New instance representing converted value of this in different unit.</returns>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
        {
            // The result is a general value in the requested unit. The struct itself stays
            // microohm per metre.
            return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns a boolean whether values can be converted.
        /// </summary>
        /// <param name="dimUnitId">The unit id.</param>
        /// <returns>Boolean whether the values can be converted.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Convertibility is decided by DimUnitConverter from the fixed unit id.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// See <see cref="IDimValue.ConvertTo(DimUnitId)"/>.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The target may be any unit the converter accepts. The result is a general DimValue,
            // not this struct.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// See <see cref="IDimValue.AutoSelectUnit"/>
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system is ignored, and the instance is returned as it is.
            return this;
        }

        /// <summary>
        /// Compares this instance with specified object.
        /// </summary>
        /// <param name="other">An object to compare.</param>
        /// <returns>
        /// Returns less than zero if this instance is less than specified object,
        /// zero, if this instance is equal to specified object or greater than
        /// zero if this instance is greater than specified object.
        /// </returns>
        public int CompareTo(Object other)
        {
            // Any object that is not an IDimValue, including null, compares as equal and returns
            // 0.
            if (!(other is IDimValue otherDimValue))
            {
                return 0;
            }
            // The other value is wrapped as DimValue so the DimValue comparisons can be applied.
            var right = new DimValue(otherDimValue);
            // This instance is converted implicitly to DimValue for the comparison.
            if (this < right)
            {
                return -1;
            }
            // If neither less nor greater holds, the result is 0.
            if (this > right)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns a boolean whether the instance has same value converted to standard units as another object.
        /// </summary>
        /// <param name="obj">The object to compare this instance with.</param>
        /// <returns>Boolean whether the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            // Equality is decided by DimValue.Equals on this value with its fixed unit.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyMemberInGetHashCode
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts this value to string.
        /// </summary>
        /// <returns>The value as string.</returns>
        public override string ToString()
        {
            // The unit symbol is always appended to the number.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <param name="preferences">Default unit preferences. If null then Settings.Default.Preferences are used.</param>
        /// <returns>
        /// A System.String containing the value of the current instance in the specified format.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Preferences may be null. The unit symbol is always included.
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">
        /// The format to use.
        /// A null value or "G" specifier can be used to indicate that the unit that was used in constructor should be used.
        /// A "S" specifier indicates that format should be converted to standard unit.
        /// A "A" specifier indicates that unit should be automatically selected using preferred unit system.
        /// A unit symbol from preferred unit system can be used to indicate that the value should be converted to specific unit.
        /// A unit symbol from different unit system can be used to indicate that the value should be converted to specific unit and then value to chosen unit system.
        /// The format can be also combined (e.g. "G S").
        /// </param>
        /// <returns>
        /// A System.String containing the value of the current instance in the specified format.
        /// </returns>
        public string ToString(string format)
        {
            // The format string is passed through to DimValue as it is.
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <returns>
        /// A System.String containing the value of the current instance in the specified format.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // Format and provider are passed through, and the unit symbol is always included.
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <param name="preferences">Default unit preferences. If null then Settings.Default.Preferences are used.</param>
        /// <returns>
        /// A System.String containing the value of the current instance in the specified format.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // Format, provider and preferences are passed through, and the unit symbol is always
            // included.
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Converts this value to string as it is in invariant culture without any normalization.
        /// </summary>
        /// <returns>The value as string.</returns>
        public string ToInvariantAsIsString()
        {
            // This text is what SerValue writes, so it must stay readable by the invariant parse
            // in SerValue.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible
        /// <summary>
        /// Reporting Object tells System.Convert that this is not a primitive type.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        Boolean IConvertible.ToBoolean(IFormatProvider provider)
        {
            // This type has no boolean meaning.
            throw new NotSupportedException();
        }

        Byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int16 IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int32 IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int64 IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        SByte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Single IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        String IConvertible.ToString(IFormatProvider provider)
        {
            // Preferences are left null here.
            return ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The number is returned in microohm per metre, with no rescaling.
            return Value;
        }

        /// <summary>
        /// The checks run in order. Exact type matches come before the unit lookup.
        /// </summary>
        Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // This uses the implicit conversion, so the number and unit are kept.
            if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
            {
                return (ElectricResistancePerUnitLengthValue)this;
            }

            if (conversionType == typeof(Double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            // A request for the interface returns a DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // This accepts any type registered for a unit of the same dimension. The registered
            // type needs a constructor that takes one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.ElectricResistancePerUnitLength)
            {
                // The value is rescaled to the target unit before construction. For example, 4000
                // microohm per metre becomes 4 in milliohm per metre.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            }

            // Any type that is not a match and not registered for this dimension ends here.
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// The string is stored under the data member name "Value". The double property Value is
        /// not itself a data member.
        /// </summary>
        [DataMember(Name = nameof(Value))]
        private string SerValue
        {
            // This is written as invariant text, including the unit.
            get { return ToInvariantAsIsString(); }
            set
            {
                // The text is parsed with the invariant culture and null preferences. Any unit of
                // this dimension is accepted.
                var parsedValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture, null);
                // The parsed value is rescaled to microohm per metre, so text written in another
                // unit of this dimension still loads.
                Value = parsedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerMetre).Value;
            }
        }
    }
}
