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
    /// <see cref="ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCapacitancePerUnitLengthMicrofaradPerMetreValueTypeConverter))]
    public struct ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicit conversion to <see cref="DimValue"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator DimValue (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue value)
        {
            // The unit is never stored; it is fixed by the type, so only the raw number crosses
            // into DimValue together with the microfarad-per-metre unit id.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicit conversion from <see cref="DimValue"/>. The given <see cref="DimValue"/> must have type <see cref="Dimension.ElectricCapacitancePerUnitLength"/> otherwise an <see cref="InvalidCastException"/>
        /// will be thrown.
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static explicit operator ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue (DimValue value)
        {
            // The dimension is checked before any conversion so that a value of another dimension
            // fails with InvalidCastException instead of being converted through an unrelated
            // unit.
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
            }

            // The source may be in any unit of this dimension; converting here means the stored
            // number is always in microfarads per metre.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue (value.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre).Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="ElectricCapacitancePerUnitLengthValue"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator ElectricCapacitancePerUnitLengthValue (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue value)
        {
            return new ElectricCapacitancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit conversion from <see cref="ElectricCapacitancePerUnitLengthValue"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue (ElectricCapacitancePerUnitLengthValue value)
        {
            // The general value may carry any unit of this dimension, so it is converted before
            // the raw number is taken.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(value.ConvertTo(ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre).Value);
        }

        /// <summary>
        /// Implicit conversion to <see cref="double"/>
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator double (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue value)
        {
            // Only the raw number is returned, with no unit, so the result means microfarads per
            // metre and changes meaning if it is passed to a type of another unit.
            return value.Value;
        }

        /// <summary>
        /// Implicit conversion from <see cref="double"/> assuming the unit for this value is
        /// <see cref="ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre"/>.
        /// </summary>
        /// <param name="value">The source value</param>
        /// <returns>The converted data</returns>
        public static implicit operator ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue (double value)
        {
            // The number is taken as microfarads per metre as it stands and is not scaled. A 5
            // here means 5 microfarads per metre.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(value);
        }

        /// <summary>
        /// Returns true if the two values are equal
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they are equal and false otherwise</returns>
        public static bool operator == (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            // Equality and ordering go through DimValue, so these comparisons follow the rules
            // DimValue applies rather than plain double comparison.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Returns true if the two values are not equal
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they are not equal and false otherwise</returns>
        public static bool operator != (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is smaller than the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is smaller than the right one and false otherwise</returns>
        public static bool operator < (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is smaller than or equal to the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is smaller than or equal to the right one and false otherwise</returns>
        public static bool operator <= (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is larger than the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is larger than the right one and false otherwise</returns>
        public static bool operator > (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Returns true if the left value is larger than or equal to the right value
        /// </summary>
        /// <param name="left">A</param>
        /// <param name="right">B</param>
        /// <returns>True if they left value is larger than or equal to the right one and false otherwise</returns>
        public static bool operator >= (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Returns the negation of the provided value, e.g. -5 for 5
        /// </summary>
        /// <param name="dv">The value to negate</param>
        /// <returns>The negated value</returns>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue operator - (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue dv)
        {
            // Negation stays in this type's unit, so no conversion is needed.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(-dv.Value);
        }

        /// <summary>
        /// Adds the two values and returns the result in the unit of the left value
        /// </summary>
        /// <param name="left">The left value</param>
        /// <param name="right">The right value</param>
        /// <returns>Left + Right</returns>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue operator + (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            // The right operand is converted implicitly to DimValue. The sum is then cast back,
            // which converts it to microfarads per metre if DimValue returns it in another unit of
            // this dimension.
            return (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) ((DimValue) left + right);
        }

        /// <summary>
        /// Subtracts the two values and returns the result in the unit of the left value
        /// </summary>
        /// <param name="left">The left value</param>
        /// <param name="right">The right value</param>
        /// <returns>Left - Right</returns>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue operator - (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) ((DimValue) left - right);
        }

        /// <summary>
        /// Multiplies the value with the scalar
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">Scalar</param>
        /// <returns>Left * Right</returns>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue operator * (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the raw value is multiplied directly.
            // For example 2 µF/m times 3 gives 6 µF/m.
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies the value with the scalar
        /// </summary>
        /// <param name="left">Scalar</param>
        /// <param name="right">DimValue</param>
        /// <returns>Left * Right</returns>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue operator * (double left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies the value with the other DimValue
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">DimValue</param>
        /// <returns>Left * Right</returns>
        public static DimValue operator * (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, DimValue right)
        {
            // Multiplying by another dimensional value can change the dimension, so the result
            // stays a general DimValue.
            return (DimValue) left * right;
        }

        /// <summary>
        /// Calculates this dimensional value divided by a scalar
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">double</param>
        /// <returns>This dimensional value divided by the scalar</returns>
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue operator / (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, double right)
        {
            // Dividing by zero follows double rules and gives infinity or NaN; no exception is
            // thrown here.
            return (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Divides the dimensionless scalar by this value or the other way round depending on whether this value is considered a numerator or a denominator
        /// </summary>
        /// <param name="left">double</param>
        /// <param name="right">DimValue</param>
        /// <returns>Left / Right</returns>
        public static DimValue operator / (double left, ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue right)
        {
            // The scalar is wrapped as a dimensionless value so that DimValue division can work
            // out the inverse dimension of the result.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Calculates this dimensional value divided by the other DimValue
        /// </summary>
        /// <param name="left">DimValue</param>
        /// <param name="right">DimValue</param>
        /// <returns>This dimensional value divided by the other DimValue</returns>
        public static DimValue operator / (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Parses the given string and returns the dimensional value.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="dv">Target value</param>
        /// <returns>True if the parse succeeded and false otherwise</returns>
        public static bool TryParse (string s, out ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue dv)
        {
            // The microfarad-per-metre unit id is passed to DimValue.TryParse; how it is used, for
            // example for input without a unit, depends on DimValue.
            var parsed = DimValue.TryParse(s, ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit.Instance.Id, out var dimValue);
            if (parsed)
            {
                // The explicit cast throws if the parsed value has another dimension, so a string
                // with a unit of another dimension can raise an exception here even though this is
                // TryParse.
                dv = (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) dimValue;
            }
            else
            {
                // On failure the out value is default, which is zero microfarads per metre and
                // cannot be told apart from a parsed zero.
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
        public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue dv)
        {
            var parsed = DimValue.TryParse(s, provider, preferences, ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit.Instance.Id, out var dimValue);
            if (parsed)
            {
                dv = (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) dimValue;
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
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue Parse (string s)
        {
            // Parse errors come from DimValue.Parse; the cast then rejects a value of another
            // dimension with InvalidCastException.
            var dimValue = DimValue.Parse(s, ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit.Instance.Id);
            return (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) dimValue;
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
        public static ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, ElectricCapacitancePerUnitLengthMicrofaradPerMetreUnit.Instance.Id, provider, preferences);
            return (ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue) dimValue;
        }

        /// <summary>
        /// Constructs a new instance of this value initialized with the given raw value.
        /// </summary>
        public ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Constructs a new instance of this value initialized with the value within the given string and optional arguments <see cref="IFormatProvider"/> and <see cref="IDimPreferences"/>
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">If null, current culture info will be used</param>
        /// <param name="preferences">If null, current preferences will be used</param>
        public ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue (string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre, provider, preferences);
            // The converted number is stored, so text given in farads per metre ends up in
            // microfarads per metre.
            Value = dimValue.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre).Value;
        }

        /// <summary>
        /// The raw value of this dimensional value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of this dimensional value
        /// </summary>
        public ElectricCapacitancePerUnitLengthUnit Unit => ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre;

        /// <summary>
        /// This member always reports microfarads per metre, whatever Value holds.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Looking up the unit assumes the repository has an entry for this unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns the absolute value of this dimensional value.
        /// </summary>
        public ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue Abs()
        {
            return new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value to the corresponding <see cref="ElectricCapacitancePerUnitLengthUnit">standard unit</see>.
        /// </summary>
        /// <returns>The converted value</returns>
        public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
        {
            // The standard check comes from the unit repository. When it is false the value is
            // converted to farad per metre, so farad per metre is taken to be the standard unit.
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
            // Only the units are checked; the current number plays no part.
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
            // The result is a boxed DimValue, not this struct type.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns this value unchanged, as its unit is fixed.
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system</param>
        /// <returns>This value</returns>
        IDimValue IDimValue.AutoSelectUnit (UnitSystem preferredSystem)
        {
            // The unit is part of the type, so the preferred unit system is ignored.
            return this;
        }

        /// <summary>
        /// An argument that is not an IDimValue, including null, compares as equal (0) instead of
        /// throwing. Sorting mixed collections can therefore give an unstable order.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue otherDimValue))
            {
                return 0;
            }

            // The other value may be in any unit; DimValue does the cross-unit comparison.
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
            // Equality is delegated to DimValue, and the hash code below goes the same way, so the
            // two stay consistent.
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
            // The true argument is passed to every DimValue formatting call made by this type.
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
            // This text is what SerValue persists, so its format has to stay readable by the
            // SerValue setter.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object tells Convert to use ToType instead of a primitive path.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Conversions to primitive types other than double and string throw
            // NotSupportedException.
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
            // This uses the given provider and the current preferences.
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
            // The raw number in microfarads per metre is returned, without conversion to the
            // standard unit.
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
                // For IDimValue the result is a general DimValue, not this struct.
                return (DimValue) this;
            }

            // A type with a fixed unit found in the repository is built from the number converted
            // to its unit. For example 1 µF/m becomes 1000 for the nanofarad-per-metre type.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit))
            {
                if (targetUnit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
                {
                    var converted = DimUnitConverter.Convert((DimValue) this, targetUnit.Id).Value;
                    // The target type has to have a constructor that takes one double.
                    return Activator.CreateInstance(conversionType, new object[] { converted });
                }
            }

            // Every other target, including other dimensions, throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// This member is for internal use only and may change in the future
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Text is stored instead of a double so that the unit goes with the number.
            get => ToInvariantAsIsString();
            set
            {
                // Invariant culture is used so that stored data reads the same on any machine.
                // Text in another unit of this dimension is accepted and converted.
                var dimValue = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId) ElectricCapacitancePerUnitLengthUnit.MicrofaradPerMetre).Value;
            }
        }

        /// <summary>
        /// Value representing 0 in this dimension
        /// </summary>
        public static readonly ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue Zero = new ElectricCapacitancePerUnitLengthMicrofaradPerMetreValue(0);
    }
}
