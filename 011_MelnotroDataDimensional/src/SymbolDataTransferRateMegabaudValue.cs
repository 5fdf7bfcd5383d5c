/*
 * Holds a symbol rate as a double that is always read as megabaud, and exposes it as an IDimValue.
 * Comparison, equality, hashing, formatting and most arithmetic turn the struct into a DimValue
 * tagged with the megabaud unit id and delegate to it. Anything that must come back as this type
 * passes through the explicit cast, which verifies the dimension and converts to megabaud.
 * Parsing, the string constructor, the SymbolDataTransferRateValue conversion and the SerValue
 * setter all finish with a conversion to megabaud. Only a bare double enters without conversion,
 * and it is read as megabaud.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The struct stores just Value, and Unit is constant, so
    /// default(SymbolDataTransferRateMegabaudValue) and Zero both equal 0 megabaud. DataContract
    /// serialization writes the string SerValue rather than the double Value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.SymbolDataTransferRateMegabaudValueTypeConverter))]
    public struct SymbolDataTransferRateMegabaudValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// The number and the megabaud unit id are paired without rescaling. Most members build on
        /// this conversion.
        /// </summary>
        public static implicit operator DimValue(SymbolDataTransferRateMegabaudValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// An incompatible dimension fails here with InvalidCastException, before any conversion is
        /// attempted. Other symbol rate units are rescaled to megabaud.
        /// </summary>
        public static explicit operator SymbolDataTransferRateMegabaudValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.SymbolDataTransferRate)
            {
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resources.IncompatibleUnits, value.DimUnit, Dimension.SymbolDataTransferRate));
            }

            return new SymbolDataTransferRateMegabaudValue(value.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Megabaud).Value);
        }

        /// <summary>
        /// The number is copied as is, tagged with megabaud; nothing is rescaled.
        /// </summary>
        public static implicit operator SymbolDataTransferRateValue(SymbolDataTransferRateMegabaudValue value)
        {
            return new SymbolDataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Despite being implicit, this rescales whatever unit the general value holds to megabaud.
        /// </summary>
        public static implicit operator SymbolDataTransferRateMegabaudValue(SymbolDataTransferRateValue value)
        {
            return new SymbolDataTransferRateMegabaudValue(value.ConvertTo(SymbolDataTransferRateUnit.Megabaud).Value);
        }

        /// <summary>
        /// The unit is lost: 40 MBd yields 40.0, a megabaud count.
        /// </summary>
        public static implicit operator double(SymbolDataTransferRateMegabaudValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain number is accepted as megabaud, unchecked and unconverted.
        /// </summary>
        public static implicit operator SymbolDataTransferRateMegabaudValue(double value)
        {
            return new SymbolDataTransferRateMegabaudValue(value);
        }

        /// <summary>
        /// Equality and ordering are delegated to DimValue operators, with both operands tagged
        /// megabaud.
        /// </summary>
        public static bool operator ==(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on Value alone: 5 MBd becomes -5 MBd.
        /// </summary>
        public static SymbolDataTransferRateMegabaudValue operator -(SymbolDataTransferRateMegabaudValue dv)
        {
            return new SymbolDataTransferRateMegabaudValue(-dv.Value);
        }

        /// <summary>
        /// The DimValue sum is cast back, which reapplies the dimension check and the conversion to
        /// megabaud.
        /// </summary>
        public static SymbolDataTransferRateMegabaudValue operator +(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (SymbolDataTransferRateMegabaudValue)((DimValue)left + (DimValue)right);
        }

        public static SymbolDataTransferRateMegabaudValue operator -(SymbolDataTransferRateMegabaudValue left, SymbolDataTransferRateMegabaudValue right)
        {
            return (SymbolDataTransferRateMegabaudValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// The unit stays megabaud: 10 MBd * 0.5 gives 5 MBd.
        /// </summary>
        public static SymbolDataTransferRateMegabaudValue operator *(SymbolDataTransferRateMegabaudValue left, double right)
        {
            return new SymbolDataTransferRateMegabaudValue(left.Value * right);
        }

        public static SymbolDataTransferRateMegabaudValue operator *(double left, SymbolDataTransferRateMegabaudValue right)
        {
            return new SymbolDataTransferRateMegabaudValue(left * right.Value);
        }

        /// <summary>
        /// A DimValue is returned because multiplying by another dimensional value can leave the
        /// symbol rate dimension.
        /// </summary>
        public static DimValue operator *(SymbolDataTransferRateMegabaudValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Value is divided before wrapping and casting: 9 MBd / 4 gives 2.25 MBd. Dividing by 0
        /// yields an infinite or NaN Value under double rules.
        /// </summary>
        public static SymbolDataTransferRateMegabaudValue operator /(SymbolDataTransferRateMegabaudValue left, double right)
        {
            return (SymbolDataTransferRateMegabaudValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The left number becomes a dimensionless DimValue, and DimValue division decides the unit
        /// of the reciprocal.
        /// </summary>
        public static DimValue operator /(double left, SymbolDataTransferRateMegabaudValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SymbolDataTransferRateMegabaudValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Unitless text defaults to megabaud. A successful parse is cast, which checks the
        /// dimension and converts. A failed parse leaves dv at its default, with Value 0, and
        /// returns false.
        /// </summary>
        public static bool TryParse(string s, out SymbolDataTransferRateMegabaudValue dv)
        {
            bool success = DimValue.TryParse(s, SymbolDataTransferRateMegabaudUnit.Instance.Id, out DimValue dim);
            if (success)
            {
                dv = (SymbolDataTransferRateMegabaudValue)dim;
                return success;
            }

            dv = new SymbolDataTransferRateMegabaudValue();
            return success;
        }

        /// <summary>
        /// This adds a provider and preferences to the same flow; both may be null.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out SymbolDataTransferRateMegabaudValue dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, SymbolDataTransferRateMegabaudUnit.Instance.Id, out DimValue dim);
            if (success)
            {
                dv = (SymbolDataTransferRateMegabaudValue)dim;
                return success;
            }

            dv = new SymbolDataTransferRateMegabaudValue();
            return success;
        }

        /// <summary>
        /// Failures are not caught here. DimValue.Parse exceptions and the cast's
        /// InvalidCastException propagate.
        /// </summary>
        public static SymbolDataTransferRateMegabaudValue Parse(string s)
        {
            return (SymbolDataTransferRateMegabaudValue)DimValue.Parse(s, SymbolDataTransferRateMegabaudUnit.Instance.Id);
        }

        public static SymbolDataTransferRateMegabaudValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (SymbolDataTransferRateMegabaudValue)DimValue.Parse(s, SymbolDataTransferRateMegabaudUnit.Instance.Id, provider, preferences);
        }

        public static readonly SymbolDataTransferRateMegabaudValue Zero = new SymbolDataTransferRateMegabaudValue(0);

        public SymbolDataTransferRateMegabaudValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this passes megabaud as the default unit; text in any symbol rate unit
        /// is converted to megabaud.
        /// </summary>
        public SymbolDataTransferRateMegabaudValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // ConvertTo is called directly instead of the explicit cast, so the cast's dimension
            // check is skipped here.
            DimValue dim = DimValue.Parse(s, (DimUnitId)SymbolDataTransferRateUnit.Megabaud, provider, preferences);
            Value = dim.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Megabaud).Value;
        }

        /// <summary>
        /// With a public setter on a struct, changing a copy leaves the original value untouched.
        /// </summary>
        public double Value { get; set; }

        public SymbolDataTransferRateUnit Unit => SymbolDataTransferRateUnit.Megabaud;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Each access fetches the unit from DimUnitRepository.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public SymbolDataTransferRateMegabaudValue Abs()
        {
            return new SymbolDataTransferRateMegabaudValue(Math.Abs(Value));
        }

        /// <summary>
        /// If megabaud is flagged standard, the value is returned as is. Otherwise it is converted
        /// to baud and returned as a general SymbolDataTransferRateValue.
        /// </summary>
        public SymbolDataTransferRateValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (SymbolDataTransferRateValue)this;
            }
            else
            {
                return (SymbolDataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)SymbolDataTransferRateUnit.Baud);
            }
        }

        /// <summary>
        /// The returned number is in the requested unit, no longer in megabaud.
        /// </summary>
        public SymbolDataTransferRateValue ConvertTo(SymbolDataTransferRateUnit unit)
        {
            return (SymbolDataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// DimUnitConverter alone decides whether the requested unit id is reachable from megabaud.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// preferredSystem has no effect. The boxed copy keeps megabaud.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-IDimValue argument, or null, yields 0, the same result as equality. Otherwise the
        /// other value is wrapped in a DimValue and compared with &lt; and then &gt;, and 0 is
        /// returned when neither holds.
        /// </summary>
        public int CompareTo(object? other)
        {
            if (!(other is IDimValue otherDv))
            {
                return 0;
            }

            DimValue other2 = new DimValue(otherDv);

            if ((DimValue)this < other2)
            {
                return -1;
            }

            if ((DimValue)this > other2)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both derive from the same DimValue, so they stay consistent with
        /// each other.
        /// </summary>
        public override bool Equals(object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// All ToString overloads forward to DimValue with the trailing true argument, so
        /// formatting has one source.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string? format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// SerValue's getter writes this string.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Preferences are null here, so only the provider affects the text.
        /// </summary>
        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This gives the raw megabaud number, matching the implicit double operator.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// The checks are tried in order. An IDimValue request gets a DimValue, not this struct. A
        /// registered symbol rate unit type is created through Activator from the converted double,
        /// so that type needs a constructor accepting a double. Anything else throws
        /// NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(SymbolDataTransferRateValue))
            {
                return (SymbolDataTransferRateValue)this;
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
                return (DimValue)this;
            }

            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? unit) && unit.Dimension == Dimension.SymbolDataTransferRate)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value)!;
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Exposed to serialization as Value, this string stores the number with its unit.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing by dimension with invariant culture, followed by conversion, lets a
                // payload written in any symbol rate unit load as megabaud.
                DimValue dim = DimValue.Parse(value, Dimension.SymbolDataTransferRate, CultureInfo.InvariantCulture, null);
                Value = dim.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Megabaud).Value;
            }
        }
    }
}
