using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type whose magnitude is always held in kilovolts. Values in other voltage units are
    /// converted on the way in, and never stored in their own unit.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(ElectricVoltageKilovoltValueTypeConverter))]
    public struct ElectricVoltageKilovoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A field of this type set to default holds the same value as Zero, because the kilovolt
        /// unit comes from Unit rather than from stored state.
        /// </summary>
        public static readonly ElectricVoltageKilovoltValue Zero = new (0.0);

        public static implicit operator DimValue(ElectricVoltageKilovoltValue value) => new(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Accepts any voltage unit and rescales it to kilovolts. A DimValue of another dimension
        /// throws InvalidCastException rather than yielding a number in the wrong dimension.
        /// </summary>
        public static explicit operator ElectricVoltageKilovoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            return new ElectricVoltageKilovoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Kilovolt).Value);
        }

        public static implicit operator ElectricVoltageValue(ElectricVoltageKilovoltValue value) => new(value.Value, value.Unit);

        /// <summary>
        /// Rescales any ElectricVoltageValue to kilovolts. For example, a value of 2500 in volts
        /// becomes 2.5 here.
        /// </summary>
        public static implicit operator ElectricVoltageKilovoltValue(ElectricVoltageValue value) => new(value.ConvertTo(ElectricVoltageUnit.Kilovolt).Value);

        /// <summary>
        /// Converts a <see cref="ElectricVoltageKilovoltValue"/> to a <see cref="double"/> using the current value in its native unit.
        /// </summary>
        /// <remarks>No unit conversion is taking place.</remarks>
        /// <param name="value">A <see cref="ElectricVoltageKilovoltValue"/> to convert into a <see cref="double"/></param>
        public static implicit operator double(ElectricVoltageKilovoltValue value) => value.Value;

        /// <summary>
        /// The double is taken as kilovolts as it stands. Assigning 3 gives 3 kV, not 3 V.
        /// </summary>
        public static implicit operator ElectricVoltageKilovoltValue(double value) => new(value);
        /// <summary>
        /// Comparisons go through DimValue, so equality and ordering follow DimValue's rules rather
        /// than a plain double comparison of Value.
        /// </summary>
        public static bool operator ==(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (DimValue)left == right;
        public static bool operator !=(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (DimValue)left != right;
        public static bool operator <(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (DimValue)left < right;
        public static bool operator <=(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (DimValue)left <= right;
        public static bool operator >(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (DimValue)left > right;
        public static bool operator >=(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (DimValue)left >= right;

        /// <summary>
        /// Returns a new <see cref="ElectricVoltageKilovoltValue"/> with the opposite sign as <paramref name="dv"/>.
        /// </summary>
        /// <param name="dv">The <see cref="ElectricVoltageKilovoltValue"/> to invert.</param>

        public static ElectricVoltageKilovoltValue operator -(ElectricVoltageKilovoltValue dv) => new(-dv.Value);

        /// <summary>
        /// Addition and subtraction go through DimValue and are cast back. The result is therefore
        /// rechecked for the voltage dimension and rescaled to kilovolts.
        /// </summary>
        public static ElectricVoltageKilovoltValue operator +(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (ElectricVoltageKilovoltValue)((DimValue)left + (DimValue)right);

        public static ElectricVoltageKilovoltValue operator -(ElectricVoltageKilovoltValue left, ElectricVoltageKilovoltValue right) => (ElectricVoltageKilovoltValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain number keeps the unit, so it multiplies Value directly.
        /// </summary>
        public static ElectricVoltageKilovoltValue operator *(ElectricVoltageKilovoltValue left, double right) => new(left.Value * right);

        public static ElectricVoltageKilovoltValue operator *(double left, ElectricVoltageKilovoltValue right) => new(left * right.Value);

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(ElectricVoltageKilovoltValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// The cast back runs through the dimension check on the explicit DimValue conversion.
        /// Dividing by zero follows double rules and gives infinity or NaN.
        /// </summary>
        public static ElectricVoltageKilovoltValue operator /(ElectricVoltageKilovoltValue left, double right) => (ElectricVoltageKilovoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The number is treated as dimensionless first. For example, 1 / (4 kV) gives a DimValue
        /// in reciprocal voltage.
        /// </summary>
        public static DimValue operator /(double left, ElectricVoltageKilovoltValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;

        public static DimValue operator /(ElectricVoltageKilovoltValue left, DimValue right) => (DimValue)left / right;

        public static bool TryParse(string s, out ElectricVoltageKilovoltValue dv)
        {
            // Text with no unit is read as kilovolts. Text with a unit of another dimension
            // parses, but then throws at the cast below.
            var result = DimValue.TryParse(s, ElectricVoltageKilovoltUnit.Instance.Id, out var r);
            // On failure the out value is default, which is zero kilovolts.
            if (result)
                dv = (ElectricVoltageKilovoltValue)r;
            else
                dv = default;
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageKilovoltValue dv)
        {
            // This overload applies the given culture and preferences. Text with no unit is still
            // read as kilovolts.
            var ok = DimValue.TryParse(s, provider, preferences, ElectricVoltageKilovoltUnit.Instance.Id, out var r);
            if (ok)
                dv = (ElectricVoltageKilovoltValue)r;
            else
                dv = default;
            return ok;
        }

        /// <summary>
        /// Parses a string to create a <see cref="ElectricVoltageKilovoltValue"/>. If the unit is not given in the string, the value is interpreted in kilovolts.
        /// </summary>
        /// <param name="s">A string that may or may not contain a unit. For example, "2mm", "2 (mm)", "2 centimeter".</param>
        /// <exception cref="System.FormatException">When the string does not contain a valid dimensional value.</exception>
        public static ElectricVoltageKilovoltValue Parse(string s) => (ElectricVoltageKilovoltValue)DimValue.Parse(s, ElectricVoltageKilovoltUnit.Instance.Id);

        /// <summary>
        /// Parses a string to create a <see cref="ElectricVoltageKilovoltValue"/>. If the unit is not given in the string, the value is interpreted in kilovolts.
        /// </summary>
        /// <param name="s">A string that may or may not contain a unit. For example, "2mm", "2 (mm)", "2 centimeter".</param>
        /// <exception cref="System.FormatException">When the string does not contain a valid dimensional value.</exception>
        public static ElectricVoltageKilovoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricVoltageKilovoltValue)DimValue.Parse(s, ElectricVoltageKilovoltUnit.Instance.Id, provider, preferences);

        /// <summary>
        /// Constructs a <see cref="ElectricVoltageKilovoltValue"/> from a double that represents the particular dimensional value, e.g. 1m.
        /// </summary>
        public ElectricVoltageKilovoltValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Constructs a <see cref="ElectricVoltageKilovoltValue"/> from a string.
        /// </summary>
        /// <param name="s">A string that may or may not contain a unit. For example, "2mm", "2 (mm)", "2 centimeter"</param>
        public ElectricVoltageKilovoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Kilovolt, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricVoltageUnit.Kilovolt).Value;
        }

        /// <summary>
        /// The setter is public, and the SerValue setter uses it to write during deserialization.
        /// </summary>
        public double Value { get; set; }
        public ElectricVoltageUnit Unit => ElectricVoltageUnit.Kilovolt;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Looked up in the shared unit repository on each access. The kilovolt unit must be
        /// registered there.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a new <see cref="ElectricVoltageKilovoltValue"/> with the positive value of this instance.
        /// </summary>
        public ElectricVoltageKilovoltValue Abs() => new(Math.Abs(Value));

        /// <summary>
        /// Converts the <see cref="ElectricVoltageKilovoltValue"/> into <see cref="ElectricVoltageValue"/> using the standard unit system of the dimension.
        /// </summary>
        public ElectricVoltageValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (ElectricVoltageValue)this : (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricVoltageUnit.Volt);

        /// <summary>
        /// Converts to a <see cref="ElectricVoltageValue"/> in <see cref="ElectricVoltageUnit"/>
        /// </summary>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit) => (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        
        /// <summary>
        /// This reports only whether the units can be converted. Callers should check it before
        /// using IDimValue.ConvertTo with an arbitrary unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// The unit stays kilovolt, because this type cannot hold its value in any other unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// An argument that is not a dimensional value, including null, compares as equal (0)
        /// rather than throwing.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is not IDimValue odv)
                return 0;
            // Wrapping in DimValue lets values in other voltage units be compared after
            // conversion.
            var rhs = new DimValue(odv);
            if (this < rhs)
                return -1;
            if (this > rhs)
                return 1;
            return 0;
        }

        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        /// <summary>
        /// All text output goes through DimValue with detailed unit names, so the unit is always
        /// written out.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        // schema serialization type
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The stored text includes the unit, so the reader can rescale it even if that
                // text was written in another voltage unit.
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsed with the invariant culture to match the writer, whatever the current
                // thread culture. Text of another dimension throws and fails deserialization.
                var dv = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)ElectricVoltageUnit.Kilovolt).Value;
            }
        }

        /// <summary>
        /// The invariant text includes the kilovolt unit. SerValue writes its output and reads it
        /// back.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Object tells Convert.ChangeType to route through ToType. Only double, string and voltage
        /// types are supported, and every other primitive conversion throws.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Returns the raw kilovolt number with no rescaling.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricVoltageValue))
                return (ElectricVoltageValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // A request for the interface gets a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // check if this is an actual unit type, and if so convert to it when it has the same dimension
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit))
            {
                if (targetUnit.Dimension == Dimension.ElectricVoltage)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
            }

            // Types of another dimension, and unregistered types, end up here.
            throw new NotSupportedException();
        }
    }
}
