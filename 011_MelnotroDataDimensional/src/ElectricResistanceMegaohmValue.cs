using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value with a unit that is a member of the Electric resistance dimension, held in megaohms.
    /// </summary>
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(ElectricResistanceMegaohmValueTypeConverter))]
    public struct ElectricResistanceMegaohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Returns a dimensional value in the units given, or an exception if the units cannot be converted.
        /// </summary>
        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            // The generic converter returns an IDimValue, and the cast expects it to be an
            // ElectricResistanceValue. An exception surfaces from the converter when the unit
            // cannot be reached from megaohms.
            return (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns <b>true</b> if the value can be represented in the given unit
        /// <seealso cref="ConvertTo"/>
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The answer depends only on the fixed megaohm unit and never on Value, so every
            // instance gives the same result for a given target.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <summary>
        /// This explicit interface form returns IDimValue rather than ElectricResistanceValue, so
        /// target units outside the resistance enum can still be passed through.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns this value unchanged, as its unit is fixed.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // preferredSystem is ignored. The caller receives a boxed copy, so changes to it do
            // not reach the original.
            return this;
        }

        /// <summary>
        /// Type conversion to a value's built-in type
        /// </summary>
        /// <param name="value">Input value to convert</param>
        public static implicit operator DimValue(ElectricResistanceMegaohmValue value)
        {
            // Unit is always Megaohm, so the result always carries the megaohm id with the raw
            // magnitude. For example, 2.5 becomes 2.5 in megaohms.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit type conversion from a generic dimensional value to a specific dimensional value.
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <exception cref="InvalidCastException">Thrown if the dimension of the DimUnit is not equal to the dimension of the value type.</exception>
        public static explicit operator ElectricResistanceMegaohmValue(DimValue value)
        {
            // The dimension is checked before converting, so a value of another dimension fails
            // here with both units in the message rather than inside the converter.
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }

            // The magnitude is rescaled into megaohms. For example, 1500000 ohms becomes 1.5.
            return new ElectricResistanceMegaohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Megaohm).Value);
        }

        /// <summary>
        /// Type conversion to a value's built-in type
        /// </summary>
        /// <param name="value">Input value to convert</param>
        public static implicit operator ElectricResistanceValue(ElectricResistanceMegaohmValue value)
        {
            // No rescaling happens here; the magnitude stays in megaohms and is tagged with that
            // unit.
            return new ElectricResistanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit type conversion from a system value to a specific dimensional value.
        /// </summary>
        /// <param name="value">Value to convert</param>
        public static implicit operator ElectricResistanceMegaohmValue(ElectricResistanceValue value)
        {
            // Although implicit, this conversion rescales any resistance unit into megaohms, so
            // the stored number can differ from value.Value.
            return new ElectricResistanceMegaohmValue(value.ConvertTo(ElectricResistanceUnit.Megaohm).Value);
        }

        /// <summary>
        /// Type conversion to the numerical value in megaohms.
        /// </summary>
        /// <param name="value">Input value to convert</param>
        public static implicit operator double(ElectricResistanceMegaohmValue value)
        {
            // Only the megaohm number is returned and the unit is lost. Adding this to a double
            // from another fixed-unit type mixes scales silently.
            return value.Value;
        }

        /// <summary>
        /// Type conversion from a numerical value in megaohms.
        /// </summary>
        /// <param name="value">Input value to convert</param>
        public static implicit operator ElectricResistanceMegaohmValue(double value)
        {
            // A bare double is read as megaohms, so 3 becomes 3 megaohms.
            return new ElectricResistanceMegaohmValue(value);
        }

        public static bool operator ==(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            // right converts to DimValue implicitly, so equality follows DimValue's rules,
            // including any tolerance or NaN handling it applies.
            return (DimValue)left == right;
        }

        public static bool operator !=(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            // This keeps != consistent with == by using the same DimValue comparison.
            return (DimValue)left != right;
        }

        /// <summary>
        /// Less-than comparison operator, with automatic conversion if the given values are of different units.
        /// </summary>
        public static bool operator <(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            // Both sides share the megaohm unit, so the cross-unit conversion named in the summary
            // never changes either magnitude here.
            return (DimValue)left < right;
        }

        /// <summary>
        /// Less-than or equal to comparison operator, with automatic conversion if the given values are of different units.
        /// </summary>
        public static bool operator <=(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            return (DimValue)left <= right;
        }

        /// <summary>
        /// Greater-than comparison operator, with automatic conversion if the given values are of different units.
        /// </summary>
        public static bool operator >(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            return (DimValue)left > right;
        }

        /// <summary>
        /// Greater-than or equal to comparison operator, with automatic conversion if the given values are of different units.
        /// </summary>
        public static bool operator >=(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            return (DimValue)left >= right;
        }

        /// <summary>
        /// Unary negation operator, negates the magnitude of the value without altering its unit.
        /// </summary>
        public static ElectricResistanceMegaohmValue operator -(ElectricResistanceMegaohmValue dv)
        {
            // No range check is made, so negative resistances are allowed and are kept by the
            // other operators.
            return new ElectricResistanceMegaohmValue(-dv.Value);
        }

        /// <summary>
        /// Addition operator, adds two dimensional values.
        /// </summary>
        public static ElectricResistanceMegaohmValue operator +(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            // The sum goes through DimValue and is cast back, which runs the dimension check and
            // rescales the result into megaohms if DimValue returns another unit.
            return (ElectricResistanceMegaohmValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtraction operator, subtracts two dimensional values.
        /// </summary>
        public static ElectricResistanceMegaohmValue operator -(ElectricResistanceMegaohmValue left, ElectricResistanceMegaohmValue right)
        {
            return (ElectricResistanceMegaohmValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication operator, multiplies a dimensional value by a non-dimensional value.
        /// </summary>
        public static ElectricResistanceMegaohmValue operator *(ElectricResistanceMegaohmValue left, double right)
        {
            // The magnitude is scaled directly and the unit is untouched. For example, 2 megaohms
            // times 3 gives 6 megaohms.
            return new ElectricResistanceMegaohmValue(left.Value * right);
        }

        /// <summary>
        /// Multiplication operator, multiplies a dimensional value by a non-dimensional value.
        /// </summary>
        public static ElectricResistanceMegaohmValue operator *(double left, ElectricResistanceMegaohmValue right)
        {
            return new ElectricResistanceMegaohmValue(left * right.Value);
        }

        /// <summary>
        /// Multiplication operator, multiplies two dimensional values.  May return a derived unit value.
        /// </summary>
        public static DimValue operator *(ElectricResistanceMegaohmValue left, DimValue right)
        {
            // The result may belong to another dimension, which is why this returns DimValue
            // rather than the fixed-unit type.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division operator, divides a dimensional value by a non-dimensional value.
        /// </summary>
        public static ElectricResistanceMegaohmValue operator /(ElectricResistanceMegaohmValue left, double right)
        {
            // Division by zero follows double rules (infinity or NaN) and does not throw before
            // the cast.
            return (ElectricResistanceMegaohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division operator, divides a non-dimensional value by a dimensional value.  The result will be in the reciprocal of the dimensional value's unit.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistanceMegaohmValue right)
        {
            // The numerator is wrapped as dimensionless so DimValue division yields the reciprocal
            // unit. For example, 1 divided by 2 megaohms gives 0.5 per megaohm.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        ///  Division operator, divides two dimensional values.  May return a derived unit value.
        /// </summary>
        public static DimValue operator /(ElectricResistanceMegaohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Attempts to parse a string into a ElectricResistanceMegaohmValue.
        /// </summary>
        /// <param name="s">The string to parse, which must be in an invariant (i.e. not culture-dependent) format, and be convertible to the type generically by DimValue.</param>
        /// <param name="dv">Return output for dv</param>
        /// <returns>True on success, false if the string could not be parsed</returns>
        /// <seealso cref="DimValue.TryParse(string, DimUnitId, out DimValue)"/>
        public static bool TryParse(string s, out ElectricResistanceMegaohmValue dv)
        {
            DimValue dv_ = default;
            // The megaohm id is passed as the unit for this parse.
            var result = DimValue.TryParse(s, ElectricResistanceMegaohmUnit.Instance.Id, out dv_);
            if (result)
            {
                // The cast rescales the parsed value into megaohms and re-runs the dimension
                // check.
                dv = (ElectricResistanceMegaohmValue)dv_;
                return result;
            }

            // On failure dv is zero megaohms, which looks the same as a parsed zero, so callers
            // must test the return value.
            dv = default(ElectricResistanceMegaohmValue);
            return result;
        }

        /// <summary>
        /// Attempts to parse a string into a ElectricResistanceMegaohmValue.
        /// </summary>
        /// <param name="s">The string to parse, which must be convertible to the type generically by DimValue in the specified format provider.</param>
        /// <param name="dv">Return output for dv</param>
        /// <returns>True on success, false if the string could not be parsed</returns>
        /// <seealso cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId, out DimValue)"/>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistanceMegaohmValue dv)
        {
            DimValue dv_ = default;
            var result = DimValue.TryParse(s, provider, preferences, ElectricResistanceMegaohmUnit.Instance.Id, out dv_);
            if (result)
            {
                dv = (ElectricResistanceMegaohmValue)dv_;
                return result;
            }

            dv = default(ElectricResistanceMegaohmValue);
            return result;
        }

        /// <summary>
        /// Attempts to parse a string into a ElectricResistanceMegaohmValue, using the invariant culture.
        /// </summary>
        /// <param name="s">The string to parse, which must be in an invariant (i.e. not culture-dependent) format, and be convertible to the type generically by DimValue.</param>
        /// <returns>The ElectricResistanceMegaohmValue corresponding to the given string</returns>
        /// <exception cref="FormatException">Thrown if the string is not parseable by DimValue.</exception>
        /// <seealso cref="DimValue.Parse(string, DimUnitId)"/>
        public static ElectricResistanceMegaohmValue Parse(string s)
        {
            // The cast checks the dimension and rescales into megaohms, so the result is always
            // expressed in megaohms.
            return (ElectricResistanceMegaohmValue)DimValue.Parse(s, ElectricResistanceMegaohmUnit.Instance.Id);
        }

        /// <summary>
        /// Attempts to parse a string into a ElectricResistanceMegaohmValue.
        /// </summary>
        /// <param name="s">The string to parse, which must be convertible to the type generically by DimValue in the specified format provider.</param>
        /// <returns>The ElectricResistanceMegaohmValue corresponding to the given string</returns>
        /// <exception cref="FormatException">Thrown if the string is not parseable by DimValue.</exception>
        /// <seealso cref="DimValue.Parse(string, DimUnitId, IFormatProvider, IDimPreferences)"/>
        public static ElectricResistanceMegaohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistanceMegaohmValue)DimValue.Parse(s, ElectricResistanceMegaohmUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Because this is a struct, every read returns a copy. Setting Value on that copy leaves
        /// Zero unchanged.
        /// </summary>
        public static readonly ElectricResistanceMegaohmValue Zero = new ElectricResistanceMegaohmValue(0d);

        /// <summary>
        /// Constructs a new dimensional value given a numerical <paramref name="value"/>.
        /// The unit associated with this value is Megaohm.
        /// </summary>
        /// <param name="value">The numerical value to assign the value.</param>
        public ElectricResistanceMegaohmValue(double value)
        {
            // There is no validation, so NaN, infinity and negatives are stored as given.
            Value = value;
        }

        /// <summary>
        /// Parses the value given in the <paramref name="s"/> string.
        /// <see cref="DimValue.Parse(string, DimUnitId, IFormatProvider, IDimPreferences)"/>
        /// </summary>
        /// <param name="s">The <b>string</b> to parse.</param>
        /// <param name="provider">The format provider to use (defaults to the current invariant culture)</param>
        /// <param name="preferences">Preferences to use when formatting the value</param>
        public ElectricResistanceMegaohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Megaohm, provider, preferences);
            // The parsed value is rescaled, so the stored number is always in megaohms whatever
            // unit the text used.
            this.Value = dimValue.ConvertTo((DimUnitId)ElectricResistanceUnit.Megaohm).Value;
        }

        /// <summary>
        /// The numerical value, in megaohms.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the absolute value of this dimensional value (the magnitude), with units unchanged.
        /// </summary>
        public ElectricResistanceMegaohmValue Abs()
        {
            return new ElectricResistanceMegaohmValue(System.Math.Abs(Value));
        }

        /// <summary>
        /// Returns a new dimensional value equal to this one, but in the standard unit for the dimension.
        /// </summary>
        public ElectricResistanceValue ToStandardUnit()
        {
            // Only IsStandard decides the branch. When megaohm is not the standard unit, the value
            // is converted into ohms; for example, 1.5 megaohms becomes 1500000 ohms.
            return ((IDimValue)this).DimUnit.IsStandard ? (ElectricResistanceValue)this : (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistanceUnit.Ohm);
        }

        /// <summary>
        /// The unit of this value, e.g. Megaohm.
        /// </summary>
        public ElectricResistanceUnit Unit => ElectricResistanceUnit.Megaohm;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Gets the DimUnit structure for the specific unit of this value
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Compares the provided object to this object, and return 0 if they are the same, greater than zero if this is greater than the provided object, or less than zero otherwise.
        /// Returns 0 if the provided object is not a dimensional value.
        /// </summary>
        public int CompareTo(object other)
        {
            // Null and any non-dimensional object compare as 0, the same result as an equal value.
            if (!(other is IDimValue))
                return 0;
            // The other value is wrapped in a DimValue so the comparison can handle a different
            // unit.
            var otherValue = new DimValue((IDimValue)other);
            // 0 is returned when neither test holds, which includes NaN magnitudes.
            return (DimValue)this < otherValue ? -1 : (DimValue)this > otherValue ? 1 : 0;
        }

        /// <summary>
        /// Checks object equality by comparing this value, as a DimValue, with the given object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue, matching GetHashCode below so that equal values
            // hash alike.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // This must use the same DimValue projection as Equals, or dictionary lookups break.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string containing a number formatted using the current culture's default number format settings in Default mode.  Includes the unit's formatted preferred abbreviation.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns a string containing a number formatted using the the specified culture's format settings with the specified preferences in Default mode.  Includes the unit's formatted preferred abbreviation.
        /// </summary>
        /// <param name="provider">The formatting provider to use when formatting the string</param>
        /// <param name="preferences">The preferences to use when formatting the string.  Defaults to null, which allows the current preferences in the DimUnitRepository to be used.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <inheritdoc cref="ToString(string, IFormatProvider)"/>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <inheritdoc cref="ToString(string, IFormatProvider, IDimPreferences)"/>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns a string containing a number formatted using the the specified culture's format settings with the specified preferences in the format provided.  Includes the unit's formatted preferred abbreviation.
        /// </summary>
        /// <param name="format">The format string to use.  See the DimUnit documentation for more info.</param>
        /// <param name="provider">The formatting provider to use when formatting the string</param>
        /// <param name="preferences">The preferences to use when formatting the string.  Defaults to null, which allows the current preferences in the DimUnitRepository to be used.</param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the dimensional value formatted as an invariant culture (en-US) parseable value.  The magnitude will be formatted as a parseable number, followed directly by the unit's ID with no punctuation
        /// or even no space in between, e.g. "10mm"
        /// </summary>
        /// <seealso cref="DimValue.Parse(string, DimUnitId, IFormatProvider, IDimPreferences)"/>
        /// <seealso cref="DimValue.ToString(IFormatProvider, IDimPreferences, bool)"/>
        /// <seealso cref="DimValue.TryParse(string, DimUnitId, out DimValue)"/>
        /// <seealso cref="DimValue.Parse(string, DimUnitId)"/>
        /// <seealso cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, DimUnitId, out DimValue)"/>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Object is reported so Convert helpers do not treat this type as a primitive number.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }

        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }

        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }

        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }

        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }

        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }

        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }

        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }

        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }

        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }

        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }

        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }

        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }

        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // This returns the raw megaohm magnitude without conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The explicit type checks run before the repository lookup, so these targets never
            // reach Activator.
            if (conversionType == typeof(ElectricResistanceValue))
            {
                return (ElectricResistanceValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if (conversionType == typeof(IDimValue))
            {
                // IDimValue requests receive a DimValue rather than a boxed copy of this struct.
                return (DimValue)this;
            }

            // Any other registered resistance value type is built through its double constructor
            // with the converted magnitude. For example, 1500 megaohms becomes 1.5 for a gigaohm
            // type.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.ElectricResistance)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            // Unregistered types and types from other dimensions end here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as text that includes the unit, under the member name "Value".
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // This uses the invariant text form with the unit id appended, so reading it back does
            // not depend on the current culture.
            get => ToInvariantAsIsString();
            // The setter accepts any resistance unit in invariant culture and rescales it, so text
            // written by the gigaohm type reads correctly here.
            set => Value = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null).ConvertTo((DimUnitId)ElectricResistanceUnit.Megaohm).Value;
        }
    }
}
