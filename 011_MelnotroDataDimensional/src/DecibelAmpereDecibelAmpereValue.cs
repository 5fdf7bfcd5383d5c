/*
 * Wraps a double as a decibel-ampere quantity whose unit is fixed: Unit is computed and always
 * yields DecibelAmpereUnit.DecibelAmpere, so only Value is stored and serialized. Most operations
 * convert the struct to DimValue and let DimValue do the comparing, adding, dividing, converting
 * and formatting. Results come back through the explicit DimValue cast, which rejects other
 * dimensions and converts to decibel ampere. Values that arrive in other decibel-ampere units are
 * converted on entry, so Value is always expressed in decibel ampere. These sources are
 * DecibelAmpereValue, parsed text and the data-contract string.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;

    [Serializable, DataContract(Namespace = DimValue.DataContractNamespace)]
    [TypeConverter(typeof(DecibelAmpereDecibelAmpereValueTypeConverter))]
    public struct DecibelAmpereDecibelAmpereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        // values
        public static readonly DecibelAmpereDecibelAmpereValue Zero = new DecibelAmpereDecibelAmpereValue(0);

        // operators
        public static implicit operator DimValue(DecibelAmpereDecibelAmpereValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException when the source unit belongs to another dimension. Otherwise
        /// the number is converted to decibel ampere, so a DimValue in another unit of this
        /// dimension arrives rescaled rather than copied.
        /// </summary>
        public static explicit operator DecibelAmpereDecibelAmpereValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.DecibelAmpere)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.DecibelAmpere));

            return new DecibelAmpereDecibelAmpereValue(value.ConvertTo((DimUnitId)DecibelAmpereUnit.DecibelAmpere).Value);
        }

        public static implicit operator DecibelAmpereValue(DecibelAmpereDecibelAmpereValue value)
        {
            return new DecibelAmpereValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit although the number may change: the value is first converted to decibel ampere
        /// and only the converted number is kept, because this type cannot record any other unit.
        /// </summary>
        public static implicit operator DecibelAmpereDecibelAmpereValue(DecibelAmpereValue value)
        {
            return new DecibelAmpereDecibelAmpereValue(value.ConvertTo(DecibelAmpereUnit.DecibelAmpere).Value);
        }

        /// <summary>
        /// Returns the raw number with no unit attached; since the unit is fixed, that number is
        /// always in decibel ampere.
        /// </summary>
        public static implicit operator double(DecibelAmpereDecibelAmpereValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Lets a bare double stand for a decibel-ampere value, e.g. assigning 3.5 gives Value 3.5.
        /// </summary>
        public static implicit operator DecibelAmpereDecibelAmpereValue(double value)
        {
            return new DecibelAmpereDecibelAmpereValue(value);
        }

        /// <summary>
        /// Equality and ordering defer to DimValue, so these operators follow the same rules as
        /// Equals and GetHashCode below.
        /// </summary>
        public static bool operator ==(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation and scalar multiplication work on Value directly, with no DimValue round trip;
        /// e.g. negating Value 4 gives Value -4.
        /// </summary>
        public static DecibelAmpereDecibelAmpereValue operator -(DecibelAmpereDecibelAmpereValue dv)
        {
            return new DecibelAmpereDecibelAmpereValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed by DimValue and passed back through the checked explicit cast, so it
        /// is re-expressed in decibel ampere whatever unit DimValue returns.
        /// </summary>
        public static DecibelAmpereDecibelAmpereValue operator +(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DecibelAmpereDecibelAmpereValue)((DimValue)left + (DimValue)right);
        }

        public static DecibelAmpereDecibelAmpereValue operator -(DecibelAmpereDecibelAmpereValue left, DecibelAmpereDecibelAmpereValue right)
        {
            return (DecibelAmpereDecibelAmpereValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scales only the number: Value 2 times 3 gives Value 6 in the same fixed unit.
        /// </summary>
        public static DecibelAmpereDecibelAmpereValue operator *(DecibelAmpereDecibelAmpereValue left, double right)
        {
            return new DecibelAmpereDecibelAmpereValue(left.Value * right);
        }

        public static DecibelAmpereDecibelAmpereValue operator *(double left, DecibelAmpereDecibelAmpereValue right)
        {
            return new DecibelAmpereDecibelAmpereValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue and is not cast back.
        /// </summary>
        public static DimValue operator *(DecibelAmpereDecibelAmpereValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, division by a scalar rebuilds a DimValue and passes it through
        /// the checked explicit cast; e.g. Value 9 divided by 3 yields Value 3.
        /// </summary>
        public static DecibelAmpereDecibelAmpereValue operator /(DecibelAmpereDecibelAmpereValue left, double right)
        {
            return (DecibelAmpereDecibelAmpereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The scalar is treated as a dimensionless general quantity and DimValue performs the
        /// division, so the result's unit is whatever DimValue derives.
        /// </summary>
        public static DimValue operator /(double left, DecibelAmpereDecibelAmpereValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(DecibelAmpereDecibelAmpereValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        // static methods
        public static bool TryParse(string s, out DecibelAmpereDecibelAmpereValue dv)
        {
            // Hands DecibelAmpereDecibelAmpereUnit.Instance.Id to DimValue.TryParse. On success
            // the DimValue goes through the checked explicit operator, which converts it to
            // decibel ampere.
            DimValue dimVal;
            var parsedOk = DimValue.TryParse(s, DecibelAmpereDecibelAmpereUnit.Instance.Id, out dimVal);
            if (parsedOk)
            {
                dv = (DecibelAmpereDecibelAmpereValue)dimVal;
                return parsedOk;
            }
            else
            {
                // default gives Value 0, and Unit is still decibel ampere because it is computed
                // rather than stored.
                dv = default(DecibelAmpereDecibelAmpereValue);
                return parsedOk;
            }
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DecibelAmpereDecibelAmpereValue dv)
        {
            DimValue dimVal;
            // Same flow as the overload above, but the provider and preferences are forwarded to
            // DimValue.TryParse along with the same unit id.
            var parsedOk = DimValue.TryParse(s, provider, preferences, DecibelAmpereDecibelAmpereUnit.Instance.Id, out dimVal);
            if (parsedOk)
            {
                dv = (DecibelAmpereDecibelAmpereValue)dimVal;
                return parsedOk;
            }
            else
            {
                dv = default(DecibelAmpereDecibelAmpereValue);
                return parsedOk;
            }
        }

        public static DecibelAmpereDecibelAmpereValue Parse(string s)
        {
            // Unlike TryParse, nothing is caught here: whatever DimValue.Parse or the explicit
            // cast throws reaches the caller.
            return (DecibelAmpereDecibelAmpereValue)DimValue.Parse(s, DecibelAmpereDecibelAmpereUnit.Instance.Id);
        }

        public static DecibelAmpereDecibelAmpereValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (DecibelAmpereDecibelAmpereValue)DimValue.Parse(s, DecibelAmpereDecibelAmpereUnit.Instance.Id, provider, preferences);
        }

        // instance methods
        public DecibelAmpereDecibelAmpereValue(double value) : this()
        {
            Value = value;
        }

        public DecibelAmpereDecibelAmpereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            // Parses against the dimension rather than a unit id, then converts. Text naming any
            // unit of this dimension is therefore stored as its decibel-ampere equivalent.
            var dv = DimValue.Parse(s, Dimension.DecibelAmpere, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)DecibelAmpereUnit.DecibelAmpere).Value;
        }

        /// <summary>
        /// The only stored state, always in decibel ampere.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Computed, so no instance can carry another unit, including the default one.
        /// </summary>
        public DecibelAmpereUnit Unit => DecibelAmpereUnit.DecibelAmpere;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks the unit metadata up in DimUnitRepository by id on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public DecibelAmpereDecibelAmpereValue Abs()
        {
            return new DecibelAmpereDecibelAmpereValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns a DecibelAmpereValue, not this type. If the repository marks decibel ampere as
        /// standard, the value is cast without conversion; otherwise DimUnitConverter converts it
        /// to decibel ampere.
        /// </summary>
        public DecibelAmpereValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (DecibelAmpereValue)this;

            return (DecibelAmpereValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DecibelAmpereUnit.DecibelAmpere);
        }

        public DecibelAmpereValue ConvertTo(DecibelAmpereUnit unit)
        {
            return (DecibelAmpereValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only asks DimUnitConverter whether decibel ampere converts to the given unit id; no
        /// conversion is attempted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// This interface version may target any unit id and returns an untyped DimValue. The
        /// public ConvertTo, by contrast, is limited to DecibelAmpereUnit targets.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns the value unchanged whatever system is preferred, since this type's unit cannot
        /// be switched.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Any argument that is not an IDimValue, null included, compares as 0. Otherwise the other
        /// value is wrapped in a DimValue and DimValue's operators decide: -1 if this is smaller, 1
        /// if larger, else 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;

            var dim = new DimValue((IDimValue)other);
            return ((DimValue)this) < dim ? -1 : ((DimValue)this) > dim ? 1 : 0;
        }

        /// <summary>
        /// Passes the original argument to DimValue.Equals. GetHashCode delegates to DimValue in
        /// the same way, which keeps the two consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
		
		public override string ToString()
		{
			// Every ToString overload here passes true as DimValue's last argument, where the
			// matching DecibelAmpereValue overloads pass false or omit it.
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

        /// <summary>
        /// Also supplies the serialized form read by the data-contract getter below.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The number is already in decibel ampere, so it is returned as is and the provider is
            // ignored.
            return Value;
        }

        /// <summary>
        /// Tries, in order, DecibelAmpereValue, double, DimValue and IDimValue; the last two are
        /// answered with a DimValue. Next comes any type in DimUnitRepository.UnitsByType whose
        /// unit has this dimension. The value is converted to that unit and passed to the type's
        /// constructor through Activator.CreateInstance, so the target needs a constructor taking a
        /// double. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DecibelAmpereValue))
                return (DecibelAmpereValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.DecibelAmpere)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialized under the name Value as invariant text rather than as the double. The setter
        /// parses that text with the invariant culture against the decibel-ampere dimension, then
        /// converts to decibel ampere before storing.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var dim = DimValue.Parse(value, Dimension.DecibelAmpere, CultureInfo.InvariantCulture);
                Value = dim.ConvertTo((DimUnitId)DecibelAmpereUnit.DecibelAmpere).Value;
            }
        }
    }
}
