using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dimensional value with the dimension Electric Capacitance Per Unit Length and using the unit
    /// <see cref="ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCapacitancePerUnitLengthNanofaradPerMetreValueTypeConverter))]
    public struct ElectricCapacitancePerUnitLengthNanofaradPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicit conversion to <see cref="DimValue"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator DimValue (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue value)
        {
            // The unit is not stored; the type fixes it, so only the raw number is paired with the
            // nanofarad-per-metre unit id.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicit conversion from <see cref="DimValue"/>. The given <see cref="DimValue"/> must have type <see cref="Dimension.ElectricCapacitancePerUnitLength"/> otherwise an <see cref="InvalidCastException"/>
        /// will be thrown.
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static explicit operator ElectricCapacitancePerUnitLengthNanofaradPerMetreValue (DimValue value)
        {
            // The dimension is checked first so that values of other dimensions fail with
            // InvalidCastException instead of being converted.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
            }

            // The stored number is always in nanofarads per metre. For example 1 µF/m becomes
            // 1000.
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue (value.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre).Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="ElectricCapacitancePerUnitLengthValue"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator ElectricCapacitancePerUnitLengthValue (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue value)
        {
            return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit conversion from <see cref="ElectricCapacitancePerUnitLengthValue"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator ElectricCapacitancePerUnitLengthNanofaradPerMetreValue (ElectricCapacitancePerUnitLengthValue value)
        {
            // The general value may carry any unit of this dimension, so it is converted before
            // the number is taken.
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre).Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="double"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator double (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue value)
        {
            // The number loses its unit, so it means nanofarads per metre only.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion from <see cref="double"/> assuming the unit for this value is
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre"/>.
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator ElectricCapacitancePerUnitLengthNanofaradPerMetreValue (double value)
        {
            // The double is taken as nanofarads per metre without scaling.
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(value);
        }

        /// <summary>
        /// Returns true if the two values are equal
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they are equal and false otherwise</returns>
        public static bool operator == (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            // Comparisons go through DimValue, so they follow the equality and ordering rules of
            // DimValue.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Returns true if the two values are not equal
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they are not equal and false otherwise</returns>
        public static bool operator != (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is smaller than the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is smaller than the right one and false otherwise</returns>
        public static bool operator < (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is smaller than or equal to the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is smaller than or equal to the right one and false otherwise</returns>
        public static bool operator <= (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is larger than the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is larger than the right one and false otherwise</returns>
        public static bool operator > (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is larger than or equal to the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is larger than or equal to the right one and false otherwise</returns>
        public static bool operator >= (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Returns the negation of the provided value, e.g. -5 for 5
        /// </summary>
        /// <param name="dv">The value to negate</param>
        /// <returns>The negated value</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue operator - (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue dv)
        {
            // Negation keeps the unit, so no conversion is done.
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(-dv.Value);
        }

        /// <summary>
        /// Adds the two values and returns the result in the unit of the left value
        /// </summary>
        /// <param name="left">The left value</param>
        /// <param name="right">The right value</param>
        /// <returns>Left + Right</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue operator + (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            // The right operand converts implicitly. The cast back brings the result into
            // nanofarads per metre if DimValue returns it in another unit.
            return (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) ((DimValue) left + right);
        }

        /// <summary>
        /// Subtracts the two values and returns the result in the unit of the left value
        /// </summary>
        /// <param name="left">The left value</param>
        /// <param name="right">The right value</param>
        /// <returns>Left - Right</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue operator - (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) ((DimValue) left - right);
        }

        /// <summary>
        /// Multiplies the value with the scalar
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">Scalar</param>
        /// <returns>Left * Right</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue operator * (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, double right)
        {
            // Scaling keeps the unit. For example 4 nF/m times 0.5 gives 2 nF/m.
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies the value with the scalar
        /// </summary>
        /// <param name="left">Scalar</param>
        /// <param name="right">DimValue</param>
        /// <returns>Left * Right</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue operator * (double left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies the value with the other DimValue
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">DimValue</param>
        /// <returns>Left * Right</returns>
        public static DimValue operator * (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, DimValue right)
        {
            // The product can have another dimension, so it stays a general DimValue.
            return (DimValue) left * right;
        }

        /// <summary>
        /// Calculates this dimensional value divided by a scalar
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">double</param>
        /// <returns>This dimensional value divided by the scalar</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue operator / (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, double right)
        {
            // Division by zero follows double rules (infinity or NaN) and does not throw.
            return (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Divides the dimensionless scalar by this value or the other way round depending on whether this value is considered a numerator or a denominator
        /// </summary>
        /// <param name="left">double</param>
        /// <param name="right">DimValue</param>
        /// <returns>Left / Right</returns>
        public static DimValue operator / (double left, ElectricCapacitancePerUnitLengthNanofaradPerMetreValue right)
        {
            // The scalar is made dimensionless so that DimValue can derive the inverse dimension.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Calculates this dimensional value divided by the other DimValue
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">DimValue</param>
        /// <returns>This dimensional value divided by the other DimValue</returns>
        public static DimValue operator / (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Parses the given string and returns the dimensional value.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="dv">Target value</param>
        /// <returns>True if the parse succeeded and false otherwise</returns>
        public static bool TryParse (string s, out ElectricCapacitancePerUnitLengthNanofaradPerMetreValue dv)
        {
            // The nanofarad-per-metre unit id is passed to DimValue.TryParse; how it is used
            // depends on DimValue.
            var parsed = DimValue.TryParse(s, ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit.Instance.Id, out var dimValue);
            if (parsed)
            {
                // This cast can throw for text of another dimension even though the method is
                // TryParse.
                dv = (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) dimValue;
            }
            else
            {
                // A failed parse leaves zero, which cannot be told apart from a parsed zero.
                dv = default;
            }
            return parsed;
        }

        /// <summary>
        /// Parses using the given <see cref="IFormatProvider"/> and <see cref="IDimPreferences"/>
        /// and returns the dimensional value.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <param name="preferences">If null, current preferences will be used</param>
        /// <param name="dv">Target value</param>
        /// <returns>True if the parse succeeded and false otherwise</returns>
        public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthNanofaradPerMetreValue dv)
        {
            var parsed = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit.Instance.Id, out var dimValue);
            if (parsed)
            {
                dv = (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) dimValue;
            }
            else
            {
                dv = default;
            }
            return parsed;
        }

        /// <summary>
        /// Parses the given string and returns the dimensional value. If the string cannot be parsed,
        /// an exception will be thrown.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <returns>The parsed value</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue Parse (string s)
        {
            // DimValue.Parse throws on bad text, and the cast throws on another dimension.
            var dimValue = DimValue.Parse(s, ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit.Instance.Id);
            return (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) dimValue;
        }

        /// <summary>
        /// Parses using the given <see cref="IFormatProvider"/> and <see cref="IDimPreferences"/>
        /// and returns the dimensional value. If the string cannot be parsed,
        /// an exception will be thrown.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <param name="preferences">If null, current preferences will be used</param>
        /// <returns>The parsed value</returns>
        public static ElectricCapacitancePerUnitLengthNanofaradPerMetreValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, ElectricCapacitancePerUnitLengthNanofaradPerMetreUnit.Instance.Id, provider, preferences);
            return (ElectricCapacitancePerUnitLengthNanofaradPerMetreValue) dimValue;
        }

        /// <summary>
        /// Constructs a new instance of this value initialized with the given raw value.
        /// </summary>
        public ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Constructs a new instance of this value initialized with the value within the given string and optional arguments <see cref="IFormatProvider"/> and <see cref="IDimPreferences"/>
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <param name="preferences">If null, current preferences will be used</param>
        public ElectricCapacitancePerUnitLengthNanofaradPerMetreValue (string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre).Value;
        }

        /// <summary>
        /// The raw value of this dimensional value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of this dimensional value
        /// </summary>
        public ElectricCapacitancePerUnitLengthUnit Unit => ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre;

        /// <summary>
        /// This member always reports nanofarads per metre.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns the absolute value of this dimensional value.
        /// </summary>
        public ElectricCapacitancePerUnitLengthNanofaradPerMetreValue Abs()
        {
            return new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to the corresponding <see cref="ElectricCapacitancePerUnitLengthUnit">standard unit</see>.
        /// </summary>
        /// <returns>The converted value</returns>
        public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
        {
            // If the unit is not standard, the value is converted to farad per metre, which is
            // taken as the standard.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricCapacitancePerUnitLengthValue)this;
            }

            return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
        }

        /// <summary>
        /// Converts the value to the corresponding <see cref="ElectricCapacitancePerUnitLengthUnit"/>, unless the current
        /// unit is already using this unit.
        /// </summary>
        /// <param name="unit">The target unit</param>
        /// <returns>The converted value</returns>
        public ElectricCapacitancePerUnitLengthValue ConvertTo (ElectricCapacitancePerUnitLengthUnit unit)
        {
            return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks whether the value can be converted to the given unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit</param>
        /// <returns>true if conversion is possible, false otherwise</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the value to the corresponding <see cref="ElectricCapacitancePerUnitLengthUnit"/>, unless the current
        /// unit is already using this unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit</param>
        /// <returns>The converted value</returns>
        IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId)
        {
            // The result is a boxed DimValue, not this struct.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns this value unchanged, as its unit is fixed.
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system</param>
        /// <returns>This value</returns>
        IDimValue IDimValue.AutoSelectUnit (UnitSystem preferredSystem)
        {
            // The unit is part of the type, so the preferred system is ignored.
            return this;
        }

        /// <summary>
        /// Any argument that is not an IDimValue, including null, compares as 0 (equal) and does
        /// not throw.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue otherDimValue))
            {
                return 0;
            }

            // DimValue compares across units, so a µF/m argument is compared correctly.
            var that = new DimValue(otherDimValue);
            if ((DimValue) this < that)
            {
                return -1;
            }

            if ((DimValue) this > that)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to</param>
        /// <returns>true if this instance and a specified object are equal</returns>
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both go through DimValue, so they stay consistent.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance</returns>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string representing the current object.
        /// </summary>
        /// <returns>The string representation of the value, using current visual settings</returns>
        public override string ToString()
        {
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Returns a string representing the current object converted using the given <see cref="IFormatProvider"/> and <see cref="IDimPreferences"/>.
        /// </summary>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <param name="preferences">If null, current preferences will be used</param>
        /// <returns>The string representation of the value</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns a string representing the current object converted using the given format.
        /// </summary>
        /// <param name="format">The format string to use</param>
        /// <returns>The string representation of the value</returns>
        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        /// <summary>
        /// Returns a string representing the current object converted using the given
        /// <see cref="IFormatProvider"/> and format.
        /// </summary>
        /// <param name="format">The format string to use</param>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <returns>The string representation of the value</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns a string representing the current object converted using the given
        /// format, format provider and preferences.
        /// </summary>
        /// <param name="format">The format string to use</param>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <param name="preferences">If null, current preferences will be used</param>
        /// <returns>The string representation of the value</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns an invariant string representing the current object using <see cref="CultureInfo.InvariantCulture"/>,
        /// default <see cref="DimPreferences"/> and a format compatible with <see cref="DimValue.Parse(string)"/>.
        /// </summary>
        /// <returns>The string representation of the value</returns>
        /// <remarks>
        /// This format is only valid for <see cref="DimValue.Parse(string)"/> if the unit is one of the
        /// standard units, e.g. in SI, all Metric Dimensions will accept SI units. Using other units will only
        /// be accepted if the correct local literal is provided.
        /// </remarks>
        public string ToInvariantAsIsString()
        {
            // SerValue persists this text, so it has to stay parseable by the setter.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // Object steers Convert to ToType; most primitive targets throw.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble (IFormatProvider provider)
        {
            // The raw number in nanofarads per metre is returned, not standard units.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCapacitancePerUnitLengthValue))
            {
                return (ElectricCapacitancePerUnitLengthValue) this;
            }

            if (conversionType == typeof(Double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue) this;
            }

            // Fixed-unit types found in the repository get the number converted to their unit. For
            // example 1000 nF/m becomes 1 for the microfarad type.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit))
            {
                if (targetUnit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
                {
                    var converted = DimUnitConverter.Convert((DimValue) this, targetUnit.Id).Value;
                    // The target type has to have a constructor that takes one double.
                    return Activator.CreateInstance(conversionType, new object[] { converted });
                }
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// This member is for internal use only and may change in the future
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Text keeps the unit with the number in the stored form.
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture keeps stored data independent of machine settings. Another
                // unit of this dimension is converted on load.
                var dimValue = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.NanofaradPerMetre).Value;
            }
        }

        /// <summary>
        /// Value representing 0 in this dimension
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthNanofaradPerMetreValue Zero = new ElectricCapacitancePerUnitLengthNanofaradPerMetreValue(0);
    }
}
