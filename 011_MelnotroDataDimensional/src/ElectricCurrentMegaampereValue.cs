// ReSharper disable CheckNamespace
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using TypeConverters;

    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCurrentMegaampereValueTypeConverter))]
    public struct ElectricCurrentMegaampereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Only the number lives in the struct. The unit comes from the Unit property, so
        /// default(ElectricCurrentMegaampereValue) is a usable 0 MA, and every unit change runs
        /// through DimValue or DimUnitConverter.
        /// </summary>
        public static implicit operator DimValue(ElectricCurrentMegaampereValue value)
        {
            // The number is labelled with the megaampere id and not rescaled. Comparison, addition
            // and formatting below all rely on this cast.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        public static explicit operator ElectricCurrentMegaampereValue(DimValue value)
        {
            // Any current unit passes this check and is rescaled afterwards. Other dimensions
            // throw InvalidCastException built from the IncompatibleUnits resource.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));
            }

            // Example: a DimValue of 3 gigaamperes becomes 3000 here, by the SI prefixes.
            return new ElectricCurrentMegaampereValue(
                value.ConvertTo((DimUnitId) ElectricCurrentUnit.Megaampere).Value);
        }

        public static implicit operator ElectricCurrentValue(ElectricCurrentMegaampereValue value)
        {
            // Number and megaampere unit are kept together, so the general current type receives
            // the value unscaled.
            return new ElectricCurrentValue(value.Value, value.Unit);
        }

        public static implicit operator ElectricCurrentMegaampereValue(ElectricCurrentValue value)
        {
            // The general value is rescaled from whatever unit it holds, so 2 gigaamperes arrives
            // as 2000 megaamperes.
            return new ElectricCurrentMegaampereValue(value.ConvertTo(ElectricCurrentUnit.Megaampere).Value);
        }

        public static implicit operator double(ElectricCurrentMegaampereValue value)
        {
            // Yields the bare number in megaamperes, so 4 MA becomes 4.0 and the unit is lost.
            return value.Value;
        }

        public static implicit operator ElectricCurrentMegaampereValue(double value)
        {
            // No unit is inferred: 7.0 is read as 7 MA.
            return new ElectricCurrentMegaampereValue(value);
        }

        public static bool operator ==(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            // Both sides are cast to DimValue in megaamperes, so these operators give whatever
            // DimValue's operators decide.
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        public static ElectricCurrentMegaampereValue operator -(ElectricCurrentMegaampereValue dv)
        {
            // Negates only the number; the unit stays megaampere.
            return new ElectricCurrentMegaampereValue(-dv.Value);
        }

        public static ElectricCurrentMegaampereValue operator +(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            // The DimValue sum is cast back through the checked explicit operator, which confirms
            // the current dimension and rescales to megaamperes.
            return (ElectricCurrentMegaampereValue) ((DimValue) left + (DimValue) right);
        }

        public static ElectricCurrentMegaampereValue operator -(ElectricCurrentMegaampereValue left, ElectricCurrentMegaampereValue right)
        {
            return (ElectricCurrentMegaampereValue) ((DimValue) left - (DimValue) right);
        }

        public static ElectricCurrentMegaampereValue operator *(ElectricCurrentMegaampereValue left, double right)
        {
            // Works on the number alone: 5 MA * 2 gives 10 MA.
            return new ElectricCurrentMegaampereValue(left.Value * right);
        }

        public static ElectricCurrentMegaampereValue operator *(double left, ElectricCurrentMegaampereValue right)
        {
            return new ElectricCurrentMegaampereValue(left * right.Value);
        }

        public static DimValue operator *(ElectricCurrentMegaampereValue left, DimValue right)
        {
            // The other factor can be of any dimension, so the product is left as a general
            // DimValue whose unit DimValue picks.
            return (DimValue) left * right;
        }

        public static ElectricCurrentMegaampereValue operator /(ElectricCurrentMegaampereValue left, double right)
        {
            // This quotient, unlike the double product, passes through DimValue and the checked
            // cast. 9 MA / 3 gives 3 MA, and a zero divisor yields infinity or NaN by double
            // arithmetic.
            return (ElectricCurrentMegaampereValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, ElectricCurrentMegaampereValue right)
        {
            // The double becomes a dimensionless DimValue so that DimValue's division sets the
            // unit, and the result stays a general DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(ElectricCurrentMegaampereValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        #endregion Operators

        #region Parsing

        public static bool TryParse(string s, out ElectricCurrentMegaampereValue dv)
        {
            DimValue value;
            // The megaampere id goes to DimValue.TryParse together with the text, and the parsed
            // value can still hold another unit.
            var result = DimValue.TryParse(s, ElectricCurrentMegaampereUnit.Instance.Id, out value);
            if (result)
            {
                // The checked cast rescales to megaamperes. If parsing succeeds with a unit of
                // another dimension, it throws InvalidCastException here.
                dv = (ElectricCurrentMegaampereValue) value;
                return result;
            }

            // A failed parse leaves the default, which reads as 0 MA since Unit is not stored.
            dv = default(ElectricCurrentMegaampereValue);
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences? preferences, out ElectricCurrentMegaampereValue dv)
        {
            DimValue value;
            // Follows the short overload, also forwarding the culture and unit preferences to
            // DimValue.
            var result = DimValue.TryParse(s, provider, preferences, ElectricCurrentMegaampereUnit.Instance.Id, out value);
            if (result)
            {
                dv = (ElectricCurrentMegaampereValue) value;
                return result;
            }

            dv = default(ElectricCurrentMegaampereValue);
            return result;
        }

        public static ElectricCurrentMegaampereValue Parse(string s)
        {
            // A parsed unit outside the current dimension makes the explicit cast throw
            // InvalidCastException.
            return (ElectricCurrentMegaampereValue) DimValue.Parse(s, ElectricCurrentMegaampereUnit.Instance.Id);
        }

        public static ElectricCurrentMegaampereValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = default)
        {
            return (ElectricCurrentMegaampereValue) DimValue.Parse(s, ElectricCurrentMegaampereUnit.Instance.Id, provider, preferences);
        }

        #endregion Parsing

        #region Constructors

        public ElectricCurrentMegaampereValue(double value)
        {
            this.Value = value;
        }

        public ElectricCurrentMegaampereValue(string s, IFormatProvider? provider = default, IDimPreferences? preferences = default)
        {
            // Like Parse, this accepts any current unit in the text and throws when the text
            // cannot be parsed.
            var dv = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Megaampere, provider, preferences);
            // DimValue.ConvertTo is called directly here, so the dimension check of the explicit
            // cast is not applied.
            this.Value = dv.ConvertTo((DimUnitId) ElectricCurrentUnit.Megaampere).Value;
        }

        #endregion Constructors

        #region Members

        /// <summary>
        /// Being a settable property on a struct, a change made through a copy does not reach the
        /// original. The number is always in megaamperes.
        /// </summary>
        public double Value { get; set; }

        public ElectricCurrentUnit Unit => ElectricCurrentUnit.Megaampere;

        DimUnitId IDimValue.DimUnitId => (DimUnitId) this.Unit;

        /// <summary>
        /// Each access does a DimUnitRepository lookup, which depends on the megaampere id being
        /// registered.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) this.Unit];

        #endregion Members

        #region Methods

        public ElectricCurrentMegaampereValue Abs()
        {
            return new ElectricCurrentMegaampereValue(Math.Abs(this.Value));
        }

        public ElectricCurrentValue ToStandardUnit()
        {
            // When the registry flags megaampere as standard, the value is only recast; otherwise
            // DimUnitConverter rescales it to amperes, so 3 MA becomes 3,000,000 A.
            return ((IDimValue) this).DimUnit.IsStandard ? (ElectricCurrentValue) this : (ElectricCurrentValue) DimUnitConverter.Convert(this, (DimUnitId) ElectricCurrentUnit.Ampere);
        }

        public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit)
        {
            // The cast to ElectricCurrentValue expects the converter to return a current-dimension
            // value for any current unit.
            return (ElectricCurrentValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Decided from unit ids alone, independent of the stored number.
            return DimUnitConverter.CanConvert((DimUnitId) this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Returns a boxed copy still in megaamperes, ignoring preferredSystem.
            return this;
        }

        #endregion Methods

        #region Equality and comparison

        public int CompareTo(object? other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other value is wrapped as a DimValue so any unit can be compared. Less-than is
            // tested first, then greater-than, and both rest on DimValue's operators.
            var otherValue = new DimValue((IDimValue) other);
            if ((DimValue) this < otherValue)
            {
                return -1;
            }

            if ((DimValue) this > otherValue)
            {
                return 1;
            }

            return 0;
        }

        public override bool Equals(object? obj)
        {
            // The argument reaches DimValue.Equals unchanged, so the result depends on how
            // DimValue treats a boxed value of this struct.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashes the same DimValue used by Equals and the operators, so the hash agrees with
            // equality.
            return ((DimValue) this).GetHashCode();
        }

        #endregion Equality and comparison

        #region Serialization and conversion

        public override string ToString()
        {
            // Every ToString overload forwards to its DimValue counterpart, always passing true as
            // the final flag.
            return ((DimValue) this).ToString(true);
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = default)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string? format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // Produces the text that SerValue stores and parses back under the invariant culture.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        /// <summary>
        /// As the only data member, this private property makes data contract serialization write
        /// the value as unit-bearing text named "Value" instead of a bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => this.ToInvariantAsIsString();

            set
            {
                // Parsing uses the invariant culture and the ElectricCurrent dimension, then
                // rescales to megaamperes, so text saved in another current unit is read back at
                // the right scale.
                var dv = DimValue.Parse(value, Dimension.ElectricCurrent, CultureInfo.InvariantCulture, null);
                this.Value = dv.ConvertTo((DimUnitId) ElectricCurrentUnit.Megaampere).Value;
            }
        }

        #endregion Serialization and conversion

        #region IConvertible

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

        string IConvertible.ToString(IFormatProvider? provider)
        {
            // Formats with the given provider and no unit preferences.
            return this.ToString(provider, null);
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

        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            // Returns the raw number in megaamperes, the same as the implicit double conversion.
            return this.Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            // The checks are tried in order and the first match wins. Asking for IDimValue returns
            // a boxed DimValue, not this struct.
            if (conversionType == typeof(ElectricCurrentValue))
            {
                return (ElectricCurrentValue) this;
            }

            if (conversionType == typeof(double))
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

            // A type listed in UnitsByType under a current unit is created by converting to that
            // unit and handing the number to its single-double constructor through Activator.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.ElectricCurrent)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            // Any type not matched above, such as one from another dimension, ends here.
            throw new NotSupportedException();
        }

        #endregion IConvertible

        #region Common value in different units

        /// <summary>
        /// A shared 0 MA value; as a struct, each read gives a separate copy.
        /// </summary>
        public static readonly ElectricCurrentMegaampereValue Zero = new ElectricCurrentMegaampereValue(0);

        #endregion Common value in different units
    }
}
