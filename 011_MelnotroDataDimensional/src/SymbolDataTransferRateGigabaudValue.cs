/*
 * Holds a symbol rate as a double that is always read as gigabaud, and exposes it as an IDimValue.
 * Comparison, equality, hashing, formatting and most arithmetic convert the struct to a DimValue
 * tagged with the gigabaud unit id and let DimValue do the work. Results that must stay in this
 * type come back through the explicit cast, which checks the dimension and converts to gigabaud.
 * Outside values enter through that cast, the SymbolDataTransferRateValue conversion, the parse
 * methods, the string constructor and the serialized SerValue member, and each of these ends by
 * converting to gigabaud. A bare double is the one entry taken as gigabaud without conversion.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value is the only stored number, and Unit is fixed, so
    /// default(SymbolDataTransferRateGigabaudValue) and Zero both mean 0 gigabaud. Under the
    /// DataContract the serialized member is the string SerValue, not the double Value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.SymbolDataTransferRateGigabaudValueTypeConverter))]
    public struct SymbolDataTransferRateGigabaudValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// No number changes here: the value keeps its own unit id. Most members below build on
        /// this conversion.
        /// </summary>
        public static implicit operator DimValue(SymbolDataTransferRateGigabaudValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// The dimension is checked before ConvertTo runs, so a unit from another dimension raises
        /// InvalidCastException and never reaches conversion. A DimValue in any symbol rate unit is
        /// rescaled to gigabaud.
        /// </summary>
        public static explicit operator SymbolDataTransferRateGigabaudValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.SymbolDataTransferRate)
            {
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resources.IncompatibleUnits, value.DimUnit, Dimension.SymbolDataTransferRate));
            }

            return new SymbolDataTransferRateGigabaudValue(value.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Gigabaud).Value);
        }

        /// <summary>
        /// The number is copied unchanged and paired with the gigabaud unit, so no rescaling
        /// happens.
        /// </summary>
        public static implicit operator SymbolDataTransferRateValue(SymbolDataTransferRateGigabaudValue value)
        {
            return new SymbolDataTransferRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This direction rescales: the general value's unit is converted to gigabaud, even though
        /// the operator is implicit.
        /// </summary>
        public static implicit operator SymbolDataTransferRateGigabaudValue(SymbolDataTransferRateValue value)
        {
            return new SymbolDataTransferRateGigabaudValue(value.ConvertTo(SymbolDataTransferRateUnit.Gigabaud).Value);
        }

        /// <summary>
        /// The unit is dropped, so the double is a gigabaud count; 2.5 GBd becomes 2.5.
        /// </summary>
        public static implicit operator double(SymbolDataTransferRateGigabaudValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare number is taken as gigabaud with no check or conversion.
        /// </summary>
        public static implicit operator SymbolDataTransferRateGigabaudValue(double value)
        {
            return new SymbolDataTransferRateGigabaudValue(value);
        }

        /// <summary>
        /// Equality and ordering come from DimValue's operators. Both sides carry the gigabaud unit
        /// id.
        /// </summary>
        public static bool operator ==(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation acts on Value directly; 2 GBd becomes -2 GBd without passing through DimValue.
        /// </summary>
        public static SymbolDataTransferRateGigabaudValue operator -(SymbolDataTransferRateGigabaudValue dv)
        {
            return new SymbolDataTransferRateGigabaudValue(-dv.Value);
        }

        /// <summary>
        /// The sum is formed as a DimValue and cast back, so the result goes through the dimension
        /// check and the conversion to gigabaud.
        /// </summary>
        public static SymbolDataTransferRateGigabaudValue operator +(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (SymbolDataTransferRateGigabaudValue)((DimValue)left + (DimValue)right);
        }

        public static SymbolDataTransferRateGigabaudValue operator -(SymbolDataTransferRateGigabaudValue left, SymbolDataTransferRateGigabaudValue right)
        {
            return (SymbolDataTransferRateGigabaudValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling stays in gigabaud: 2 GBd * 3 gives 6 GBd.
        /// </summary>
        public static SymbolDataTransferRateGigabaudValue operator *(SymbolDataTransferRateGigabaudValue left, double right)
        {
            return new SymbolDataTransferRateGigabaudValue(left.Value * right);
        }

        public static SymbolDataTransferRateGigabaudValue operator *(double left, SymbolDataTransferRateGigabaudValue right)
        {
            return new SymbolDataTransferRateGigabaudValue(left * right.Value);
        }

        /// <summary>
        /// The result is a DimValue because a symbol rate times another dimensional value need not
        /// be a symbol rate.
        /// </summary>
        public static DimValue operator *(SymbolDataTransferRateGigabaudValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Value is divided first and then wrapped and cast back: 3 GBd / 2 gives a gigabaud
        /// DimValue of 1.5, which becomes 1.5 GBd. A right operand of 0 yields an infinite or NaN
        /// Value under double rules.
        /// </summary>
        public static SymbolDataTransferRateGigabaudValue operator /(SymbolDataTransferRateGigabaudValue left, double right)
        {
            return (SymbolDataTransferRateGigabaudValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number on the left is wrapped as a dimensionless DimValue, so the reciprocal's unit
        /// is whatever DimValue division produces.
        /// </summary>
        public static DimValue operator /(double left, SymbolDataTransferRateGigabaudValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SymbolDataTransferRateGigabaudValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Text without a unit is read as gigabaud through the default unit id. On success the cast
        /// applies the dimension check and the gigabaud conversion. On failure dv is the default,
        /// with Value 0, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out SymbolDataTransferRateGigabaudValue dv)
        {
            bool success = DimValue.TryParse(s, SymbolDataTransferRateGigabaudUnit.Instance.Id, out DimValue dim);
            if (success)
            {
                dv = (SymbolDataTransferRateGigabaudValue)dim;
                return success;
            }

            dv = new SymbolDataTransferRateGigabaudValue();
            return success;
        }

        /// <summary>
        /// This is the same flow, with a format provider and preferences passed to
        /// DimValue.TryParse; either may be null.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out SymbolDataTransferRateGigabaudValue dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, SymbolDataTransferRateGigabaudUnit.Instance.Id, out DimValue dim);
            if (success)
            {
                dv = (SymbolDataTransferRateGigabaudValue)dim;
                return success;
            }

            dv = new SymbolDataTransferRateGigabaudValue();
            return success;
        }

        /// <summary>
        /// Nothing is substituted on failure. Exceptions from DimValue.Parse, or the cast's
        /// InvalidCastException, reach the caller.
        /// </summary>
        public static SymbolDataTransferRateGigabaudValue Parse(string s)
        {
            return (SymbolDataTransferRateGigabaudValue)DimValue.Parse(s, SymbolDataTransferRateGigabaudUnit.Instance.Id);
        }

        public static SymbolDataTransferRateGigabaudValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (SymbolDataTransferRateGigabaudValue)DimValue.Parse(s, SymbolDataTransferRateGigabaudUnit.Instance.Id, provider, preferences);
        }

        public static readonly SymbolDataTransferRateGigabaudValue Zero = new SymbolDataTransferRateGigabaudValue(0);

        public SymbolDataTransferRateGigabaudValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Passes gigabaud as the default unit, as Parse does; text in any symbol rate unit is
        /// converted to gigabaud.
        /// </summary>
        public SymbolDataTransferRateGigabaudValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // Unlike Parse, this converts with ConvertTo directly instead of the explicit cast, so
            // the cast's dimension check does not run here.
            DimValue dim = DimValue.Parse(s, (DimUnitId)SymbolDataTransferRateUnit.Gigabaud, provider, preferences);
            Value = dim.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Gigabaud).Value;
        }

        /// <summary>
        /// Value has a public setter, so a copy of this struct can be changed without affecting the
        /// original.
        /// </summary>
        public double Value { get; set; }

        public SymbolDataTransferRateUnit Unit => SymbolDataTransferRateUnit.Gigabaud;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The unit object is looked up in DimUnitRepository on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public SymbolDataTransferRateGigabaudValue Abs()
        {
            return new SymbolDataTransferRateGigabaudValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks gigabaud as standard, the value is returned unconverted.
        /// Otherwise it is converted to baud. Either way the result is a general
        /// SymbolDataTransferRateValue.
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
        /// The result's number is expressed in the requested unit, not in gigabaud.
        /// </summary>
        public SymbolDataTransferRateValue ConvertTo(SymbolDataTransferRateUnit unit)
        {
            return (SymbolDataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Any unit id is accepted, and DimUnitConverter alone decides the answer.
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
        /// preferredSystem is ignored. A boxed copy is returned with its unit still gigabaud.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as 0, which is the same
        /// result as equal. Otherwise the other value is wrapped in a DimValue and tested with &lt;
        /// and then &gt;, and 0 is returned when neither holds.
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
        /// obj is passed to DimValue.Equals as given. GetHashCode below derives from the same
        /// DimValue, so equality and hashing share one source.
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
        /// Every ToString overload converts to DimValue and forwards with the same trailing true
        /// argument, so all formatting paths go through DimValue.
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
        /// The preferences argument is null, so formatting depends only on the provider.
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
        /// This returns the gigabaud number unconverted, like the implicit double operator.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// The checks run in order. A request for IDimValue returns a DimValue, not this struct.
        /// For a type registered in DimUnitRepository.UnitsByType with the symbol rate dimension,
        /// the value is converted to that unit, and the resulting double is passed to the type's
        /// constructor through Activator. Any other type throws NotSupportedException.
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
        /// Serialized under the name Value, this string carries the number together with its unit
        /// text.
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
                // Parsing is by dimension, not by default unit, and uses invariant culture. The
                // result is then converted, so a payload written in any symbol rate unit loads as
                // gigabaud.
                DimValue dim = DimValue.Parse(value, Dimension.SymbolDataTransferRate, CultureInfo.InvariantCulture, null);
                Value = dim.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Gigabaud).Value;
            }
        }
    }
}
