/*
 * Represents a symbol rate as a plain double that is always read as baud. The unit is not stored:
 * the Unit property reports it, so every instance, including the default one, is in baud.
 * Comparison, equality, hashing, parsing, formatting and most arithmetic convert the value to the
 * general DimValue type and let DimValue do the work. Where a typed result is needed, the code
 * casts back through the explicit DimValue operator, which checks the dimension and rescales into
 * baud. Serialization goes through a private string property rather than the numeric Value.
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
    /// Value type whose only state is the numeric Value. The TypeConverter attribute routes
    /// TypeDescriptor-based conversions, such as those from strings, to a separate converter class.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(SymbolDataTransferRateBaudValueTypeConverter))]
    public struct SymbolDataTransferRateBaudValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero is 0 baud, which is the same as default(SymbolDataTransferRateBaudValue).
        /// </summary>
        public static readonly SymbolDataTransferRateBaudValue Zero = new SymbolDataTransferRateBaudValue(0);

        public static implicit operator DimValue(SymbolDataTransferRateBaudValue value)
        {
            // Pairs the raw number with the baud unit id without scaling, so 5 becomes a DimValue
            // of 5 in baud.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator SymbolDataTransferRateBaudValue(DimValue value)
        {
            // Only a value of the symbol-rate dimension is accepted. Any other dimension throws
            // InvalidCastException with a message built from the resource string.
            if (value.DimUnit.Dimension != Dimension.SymbolDataTransferRate)
            {
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.SymbolDataTransferRate));
            }
            // The incoming value may be in any rate unit. ConvertTo rescales it into baud before
            // it is stored, so a kilobaud DimValue ends up as the equivalent baud count.
            return new SymbolDataTransferRateBaudValue(value.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Baud).Value);
        }

        public static implicit operator SymbolDataTransferRateValue(SymbolDataTransferRateBaudValue value)
        {
            // Widening to the general symbol-rate type keeps the number as is and tags it with the
            // baud unit.
            return new SymbolDataTransferRateValue(value.Value, value.Unit);
        }

        public static implicit operator SymbolDataTransferRateBaudValue(SymbolDataTransferRateValue value)
        {
            // Narrowing from the general symbol-rate type converts first, so the stored number is
            // in baud whatever unit the source carried.
            return new SymbolDataTransferRateBaudValue(value.ConvertTo(SymbolDataTransferRateUnit.Baud).Value);
        }
        /// <summary>
        /// Yields the bare baud number and drops the unit.
        /// </summary>
        public static implicit operator double(SymbolDataTransferRateBaudValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as baud, so assigning 9600 gives 9600 baud.
        /// </summary>
        public static implicit operator SymbolDataTransferRateBaudValue(double value)
        {
            return new SymbolDataTransferRateBaudValue(value);
        }

        public static bool operator ==(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            // Equality and all the ordering operators below compare the two sides as DimValue
            // instances. Their exact semantics are therefore those of DimValue's operators.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SymbolDataTransferRateBaudValue operator -(SymbolDataTransferRateBaudValue dv)
        {
            // Negation only flips the sign of the stored number.
            return new SymbolDataTransferRateBaudValue(-dv.Value);
        }

        public static SymbolDataTransferRateBaudValue operator +(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            // The sum is computed on DimValue and cast back. The cast rechecks the dimension and
            // reconverts the result into baud.
            return (SymbolDataTransferRateBaudValue)((DimValue)left + (DimValue)right);
        }

        public static SymbolDataTransferRateBaudValue operator -(SymbolDataTransferRateBaudValue left, SymbolDataTransferRateBaudValue right)
        {
            return (SymbolDataTransferRateBaudValue)((DimValue)left - (DimValue)right);
        }

        public static SymbolDataTransferRateBaudValue operator *(SymbolDataTransferRateBaudValue left, double right)
        {
            // Scaling by a plain factor acts directly on the number, so 1200 baud * 2 = 2400 baud.
            return new SymbolDataTransferRateBaudValue(left.Value * right);
        }

        public static SymbolDataTransferRateBaudValue operator *(double left, SymbolDataTransferRateBaudValue right)
        {
            return new SymbolDataTransferRateBaudValue(left * right.Value);
        }

        public static DimValue operator *(SymbolDataTransferRateBaudValue left, DimValue right)
        {
            // Multiplying by an arbitrary DimValue returns a DimValue, because the product can
            // have another dimension.
            return ((DimValue)left) * right;
        }

        public static SymbolDataTransferRateBaudValue operator /(SymbolDataTransferRateBaudValue left, double right)
        {
            // Division by a double goes through a baud DimValue and the explicit cast, so 2400 / 2
            // yields 1200 baud. The division itself follows double rules, so a zero divisor gives
            // infinity or NaN there rather than an exception.
            return (SymbolDataTransferRateBaudValue)new DimValue((double)(left.Value / right), (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SymbolDataTransferRateBaudValue right)
        {
            // The number is wrapped as a dimensionless DimValue. DimValue division then decides
            // the result's unit, which is not a symbol rate, so the general type is returned.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SymbolDataTransferRateBaudValue left, DimValue right)
        {
            // Dividing by a DimValue likewise leaves the result unit to DimValue.
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out SymbolDataTransferRateBaudValue dv)
        {
            DimValue ouDv;

            // As in the string constructor, baud is the unit passed as the fallback for the text.
            bool parsed = DimValue.TryParse(s, SymbolDataTransferRateBaudUnit.Instance.Id, out ouDv);

            if (parsed)
            {
                // The cast still checks the dimension and can throw InvalidCastException, so this
                // path does not always turn a mismatch into a false result.
                dv = (SymbolDataTransferRateBaudValue)ouDv;
                return parsed;
            }

            // On failure the out value is the default, 0 baud, and false is returned.
            dv = new SymbolDataTransferRateBaudValue();
            return parsed;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SymbolDataTransferRateBaudValue dv)
        {
            DimValue ouDv;

            // Same flow as the simpler overload, with culture and preferences forwarded to
            // DimValue.
            bool parsed = DimValue.TryParse(s, provider, preferences, SymbolDataTransferRateBaudUnit.Instance.Id, out ouDv);

            if (parsed)
            {
                dv = (SymbolDataTransferRateBaudValue)ouDv;
                return parsed;
            }

            dv = new SymbolDataTransferRateBaudValue();
            return parsed;
        }

        public static SymbolDataTransferRateBaudValue Parse(string s)
        {
            // Unlike TryParse, failures surface as exceptions, either from DimValue.Parse or from
            // the dimension check in the cast.
            return (SymbolDataTransferRateBaudValue)DimValue.Parse(s, SymbolDataTransferRateBaudUnit.Instance.Id);
        }

        public static SymbolDataTransferRateBaudValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // preferences may be omitted, in which case null is forwarded.
            return (SymbolDataTransferRateBaudValue)DimValue.Parse(s, SymbolDataTransferRateBaudUnit.Instance.Id, provider, preferences);
        }

        public SymbolDataTransferRateBaudValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this constructor parses with baud as the default unit, then converts
        /// whatever rate unit the text carried into baud.
        /// </summary>
        public SymbolDataTransferRateBaudValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parse as general DimValue
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)SymbolDataTransferRateUnit.Baud, provider, preferences);
            // Convert to expected unit if necessary
            Value = dimValue.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Baud).Value;
        }

        /// <summary>
        /// Mutable auto-property holding the magnitude in baud. It is the only instance state, and
        /// it is not itself a data member.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Computed on every access, so the unit can never differ from baud.
        /// </summary>
        public SymbolDataTransferRateUnit Unit => SymbolDataTransferRateUnit.Baud;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks up the unit object in the shared repository by the baud id each time it is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public SymbolDataTransferRateBaudValue Abs()
        {
            return new SymbolDataTransferRateBaudValue(Math.Abs(Value));
        }

        public SymbolDataTransferRateValue ToStandardUnit()
        {
            // If the repository marks baud as standard, the value is returned as it is. Otherwise
            // it is converted to baud, so both branches yield a baud value.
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
            // Asks the converter whether baud can go to the given id, without touching Value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The preferred system is ignored and the same baud value comes back boxed, so no unit
            // is ever chosen here.
            return this;
        }

        public int CompareTo(object other)
        {
            // null or any argument that is not an IDimValue returns 0, so such objects compare as
            // equal to this value instead of raising an error.
            if (!(other is IDimValue)) return 0;
            // The other value is wrapped as a DimValue, so values in other rate units are compared
            // through DimValue's operators.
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
            // obj is handed to DimValue.Equals unchanged. GetHashCode below delegates to the same
            // DimValue, which keeps the pair following DimValue's own rules.
            return ((DimValue)this).Equals(obj);
        }

         public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every ToString overload formats through DimValue and passes true as its final
            // argument.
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
            // SerValue's getter uses this string, and its setter parses the text back with the
            // invariant culture.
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
            // Formats with the given provider and no preferences.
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
            // Returns the raw baud number without unit conversion and ignores the provider.
            return Value;
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins: general symbol-rate type, double,
        /// DimValue, IDimValue, then any registered unit type.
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
                // An IDimValue request also receives a boxed DimValue rather than this struct.
                return (DimValue)this;
            }

            // Then try dimensional unit types matching the current dimension
            IDimUnit otherUnit;
            // The target type must be registered in the repository and belong to the symbol-rate
            // dimension. Activator then needs a constructor on it taking the converted double; any
            // other type falls through to NotSupportedException.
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
        /// The serialized member is named Value but carries the invariant string form produced by
        /// ToInvariantAsIsString rather than the bare double.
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
                // Text of any symbol-rate unit is parsed with the invariant culture and then
                // rescaled into baud by the next line.
                var dv = DimValue.Parse(value, Dimension.SymbolDataTransferRate, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)SymbolDataTransferRateUnit.Baud).Value;
            }
        }

    }
}
