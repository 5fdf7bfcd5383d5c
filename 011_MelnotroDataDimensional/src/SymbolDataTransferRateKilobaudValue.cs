/*
 * Represents a symbol rate as a plain double that is always read as kilobaud. The Unit property
 * reports the unit instead of storing it, so even default(T) is 0 kilobaud. Most operations
 * convert to DimValue, let it compare, add, format or parse, and cast back through the explicit
 * operator. That operator rejects other dimensions and rescales into kilobaud. The only serialized
 * member is a private string, so the wire form carries text rather than the raw double.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type with a single numeric field behind Value. TypeDescriptor-based conversions go
    /// through the dedicated kilobaud converter class named in the attribute.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(SymbolDataTransferRateKilobaudValueTypeConverter))]
    public struct SymbolDataTransferRateKilobaudValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero is 0 kilobaud, equal to the default struct value.
        /// </summary>
        public static readonly SymbolDataTransferRateKilobaudValue Zero = new SymbolDataTransferRateKilobaudValue(0);

        public static implicit operator DimValue(SymbolDataTransferRateKilobaudValue value)
        {
            // The stored number is paired with the kilobaud unit id as it is, so 2.4 becomes a
            // DimValue of 2.4 in kilobaud.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator SymbolDataTransferRateKilobaudValue(DimValue value)
        {
            // Values of any other dimension are refused with InvalidCastException, and the message
            // is built from the IncompatibleUnits resource.
            if (value.DimUnit.Dimension != Dimension.SymbolDataTransferRate)
            {
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.SymbolDataTransferRate));
            }
            // A DimValue in baud or another rate unit is rescaled into kilobaud before storage, so
            // the struct never holds a number in a foreign unit.
            return new SymbolDataTransferRateKilobaudValue(value.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Kilobaud).Value);
        }

        public static implicit operator SymbolDataTransferRateValue(SymbolDataTransferRateKilobaudValue value)
        {
            // No rescaling happens here: the general type receives the same number tagged as
            // kilobaud.
            return new SymbolDataTransferRateValue(value.Value, value.Unit);
        }

        public static implicit operator SymbolDataTransferRateKilobaudValue(SymbolDataTransferRateValue value)
        {
            // The general value is converted to kilobaud first, so a baud source is stored as its
            // kilobaud equivalent.
            return new SymbolDataTransferRateKilobaudValue(value.ConvertTo(SymbolDataTransferRateUnit.Kilobaud).Value);
        }
        /// <summary>
        /// Gives the bare kilobaud number and discards the unit.
        /// </summary>
        public static implicit operator double(SymbolDataTransferRateKilobaudValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain double is read as kilobaud, so assigning 9.6 means 9.6 kilobaud, not 9.6 baud.
        /// </summary>
        public static implicit operator SymbolDataTransferRateKilobaudValue(double value)
        {
            return new SymbolDataTransferRateKilobaudValue(value);
        }

        public static bool operator ==(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            // This and the other comparison operators defer to DimValue, so how equality and
            // ordering behave is decided there.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SymbolDataTransferRateKilobaudValue operator -(SymbolDataTransferRateKilobaudValue dv)
        {
            // Only the sign of the stored number changes.
            return new SymbolDataTransferRateKilobaudValue(-dv.Value);
        }

        public static SymbolDataTransferRateKilobaudValue operator +(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            // Addition runs on DimValue, and the explicit cast brings the result back into
            // kilobaud after checking the dimension.
            return (SymbolDataTransferRateKilobaudValue)((DimValue)left + (DimValue)right);
        }

        public static SymbolDataTransferRateKilobaudValue operator -(SymbolDataTransferRateKilobaudValue left, SymbolDataTransferRateKilobaudValue right)
        {
            return (SymbolDataTransferRateKilobaudValue)((DimValue)left - (DimValue)right);
        }

        public static SymbolDataTransferRateKilobaudValue operator *(SymbolDataTransferRateKilobaudValue left, double right)
        {
            // The factor multiplies the number directly, so 4 kilobaud * 1.5 = 6 kilobaud.
            return new SymbolDataTransferRateKilobaudValue(left.Value * right);
        }

        public static SymbolDataTransferRateKilobaudValue operator *(double left, SymbolDataTransferRateKilobaudValue right)
        {
            return new SymbolDataTransferRateKilobaudValue(left * right.Value);
        }

        public static DimValue operator *(SymbolDataTransferRateKilobaudValue left, DimValue right)
        {
            // The product of two dimensional values may have another dimension, hence the general
            // return type.
            return ((DimValue)left) * right;
        }

        public static SymbolDataTransferRateKilobaudValue operator /(SymbolDataTransferRateKilobaudValue left, double right)
        {
            // 6 kilobaud / 3 builds a kilobaud DimValue of 2 and casts it back to 2 kilobaud. A
            // zero divisor yields infinity or NaN from the double division rather than an
            // exception at that step.
            return (SymbolDataTransferRateKilobaudValue)new DimValue((double)(left.Value / right), (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SymbolDataTransferRateKilobaudValue right)
        {
            // The left number is made dimensionless first, and DimValue division chooses the
            // resulting unit. That unit is not a symbol rate.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SymbolDataTransferRateKilobaudValue left, DimValue right)
        {
            // The unit of the quotient is left to DimValue, so the general type is returned.
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out SymbolDataTransferRateKilobaudValue dv)
        {
            DimValue ouDv;

            // Kilobaud is supplied as the fallback unit, matching the string constructor.
            bool parsed = DimValue.TryParse(s, SymbolDataTransferRateKilobaudUnit.Instance.Id, out ouDv);

            if (parsed)
            {
                // Even after a successful parse, the cast can throw InvalidCastException on a
                // dimension mismatch instead of returning false.
                dv = (SymbolDataTransferRateKilobaudValue)ouDv;
                return parsed;
            }

            // A failed parse leaves the out value at 0 kilobaud and returns false.
            dv = new SymbolDataTransferRateKilobaudValue();
            return parsed;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SymbolDataTransferRateKilobaudValue dv)
        {
            DimValue ouDv;

            // Identical flow to the shorter overload, but culture and preferences reach
            // DimValue.TryParse.
            bool parsed = DimValue.TryParse(s, provider, preferences, SymbolDataTransferRateKilobaudUnit.Instance.Id, out ouDv);

            if (parsed)
            {
                dv = (SymbolDataTransferRateKilobaudValue)ouDv;
                return parsed;
            }

            dv = new SymbolDataTransferRateKilobaudValue();
            return parsed;
        }

        public static SymbolDataTransferRateKilobaudValue Parse(string s)
        {
            // Errors come out as exceptions, either from DimValue.Parse or from the cast's
            // dimension check.
            return (SymbolDataTransferRateKilobaudValue)DimValue.Parse(s, SymbolDataTransferRateKilobaudUnit.Instance.Id);
        }

        public static SymbolDataTransferRateKilobaudValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // When preferences is left out, null is passed through.
            return (SymbolDataTransferRateKilobaudValue)DimValue.Parse(s, SymbolDataTransferRateKilobaudUnit.Instance.Id, provider, preferences);
        }

        public SymbolDataTransferRateKilobaudValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with kilobaud as the default unit, as Parse does; text in baud is accepted and
        /// stored as kilobaud after conversion.
        /// </summary>
        public SymbolDataTransferRateKilobaudValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parse as general DimValue
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)SymbolDataTransferRateUnit.Kilobaud, provider, preferences);
            // Convert to expected unit if necessary
            Value = dimValue.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Kilobaud).Value;
        }

        /// <summary>
        /// Magnitude in kilobaud, settable, and the struct's only state. It is not marked as a data
        /// member, so serialization goes through SerValue instead.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Evaluated on each read, so the reported unit is fixed at kilobaud.
        /// </summary>
        public SymbolDataTransferRateUnit Unit => SymbolDataTransferRateUnit.Kilobaud;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Each read fetches the unit object from the repository by the kilobaud id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public SymbolDataTransferRateKilobaudValue Abs()
        {
            return new SymbolDataTransferRateKilobaudValue(Math.Abs(Value));
        }

        public SymbolDataTransferRateValue ToStandardUnit()
        {
            // If the repository marks kilobaud as standard, the value is returned unchanged in
            // kilobaud. Otherwise it is converted to baud, so the returned unit depends on that
            // flag.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (SymbolDataTransferRateValue)this;
            return (SymbolDataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)SymbolDataTransferRateUnit.Baud);
        }

        public SymbolDataTransferRateValue ConvertTo(SymbolDataTransferRateUnit unit)
        {
            return (SymbolDataTransferRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are checked; Value plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // preferredSystem is ignored and this value is returned boxed, still in kilobaud.
            return this;
        }

        public int CompareTo(object other)
        {
            // A null argument or one that is not an IDimValue yields 0, so it is treated as equal
            // instead of causing an exception.
            if (!(other is IDimValue)) return 0;
            // Wrapping the other value as a DimValue lets a baud value be ordered against this
            // kilobaud one through DimValue's operators.
            DimValue o = new DimValue((IDimValue)other);
            if ((DimValue)this < o)
            {
                return -1;
            }
            else if ((DimValue)this > o)
            {
                return 1;
            }

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and hashing both go through the same DimValue, so they follow the same
            // rules.
            return ((DimValue)this).Equals(obj);
        }

         public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // All formatting overloads defer to DimValue with a trailing true argument.
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // This is the text SerValue writes, and its setter reads it back using the invariant
            // culture.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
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
            // Uses the given provider and passes no preferences.
            return ToString(provider, (IDimPreferences)null);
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Hands back the kilobaud number unconverted; the provider has no effect.
            return Value;
        }

        /// <summary>
        /// The first matching target wins, tested in this order: general symbol-rate type, double,
        /// DimValue, IDimValue, then a registered unit type.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Try to convert to units of the same dimension
            if (conversionType == typeof(SymbolDataTransferRateValue))
            {
                return (SymbolDataTransferRateValue)this;
            }

            // Try converting to special cases first
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            // Then try general cases
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if (conversionType == typeof(IDimValue))
            {
                // Asking for IDimValue yields a boxed DimValue, not this struct.
                return (DimValue)this;
            }

            // Then try dimensional unit types matching the current dimension
            IDimUnit otherUnit;
            // The type must be registered and belong to the symbol-rate dimension. Activator then
            // calls its constructor with the converted double; a mismatch ends in
            // NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out otherUnit) && otherUnit.Dimension == Dimension.SymbolDataTransferRate)
            {
                // This unit type is of the same dimension, so we're likely to find a conversion
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, otherUnit.Id).Value);
            }

            // We can't convert this one
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Serialized under the name Value, but as the invariant string from ToInvariantAsIsString
        /// rather than the numeric property.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsing is limited to the symbol-rate dimension and uses the invariant culture,
                // and the next line rescales whatever rate unit was read into kilobaud.
                var dv = DimValue.Parse(value, Dimension.SymbolDataTransferRate, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Kilobaud).Value;
            }
        }

    }
}
