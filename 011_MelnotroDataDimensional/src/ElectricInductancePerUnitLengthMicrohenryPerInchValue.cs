/*
 * Represents an electric inductance per unit length whose amount is held as a double in
 * microhenries per inch; the unit is a constant and is never stored. Comparison, equality,
 * hashing, formatting and most arithmetic convert the value to the general DimValue and let it do
 * the work. Casts back from DimValue check the dimension and convert into microhenries per inch,
 * so results come back in this unit. Conversions to other units go through DimUnitConverter, unit
 * metadata comes from DimUnitRepository, and data-contract serialization uses a private invariant
 * string member instead of the raw double.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;

using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Only the private SerValue string carries a DataMember attribute, so data-contract
    /// serialization writes the amount through that string rather than through the Value double.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(ElectricInductancePerUnitLengthMicrohenryPerInchValueTypeConverter))]
    public struct ElectricInductancePerUnitLengthMicrohenryPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs the stored number with this struct's fixed unit id without any arithmetic; most
        /// operators below depend on this widening.
        /// </summary>
        public static implicit operator DimValue(ElectricInductancePerUnitLengthMicrohenryPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Rejects a DimValue of any other dimension with InvalidCastException, then converts the
        /// amount into microhenries per inch, so a same-dimension value in any unit is accepted.
        /// For example, 1 H/m becomes 25400, since 1 H/m is 10^6 µH/m and an inch is 0.0254 m.
        /// </summary>
        public static explicit operator ElectricInductancePerUnitLengthMicrohenryPerInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));
            }
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerInch).Value);
        }

        /// <summary>
        /// Copies the number unchanged and tags it with the fixed unit.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthMicrohenryPerInchValue value)
        {
            return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Unlike the widening cast above, this converts whatever unit the general value holds into
        /// microhenries per inch before wrapping it.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthMicrohenryPerInchValue(ElectricInductancePerUnitLengthValue value)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(value.ConvertTo(ElectricInductancePerUnitLengthUnit.MicrohenryPerInch).Value);
        }

        /// <summary>
        /// Yields the raw amount in microhenries per inch; the unit is lost to the caller.
        /// </summary>
        public static implicit operator double(ElectricInductancePerUnitLengthMicrohenryPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in microhenries per inch already and is not converted, so
        /// 5.0 becomes 5 µH/in.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthMicrohenryPerInchValue(double value)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(value);
        }

        /// <summary>
        /// This and the other five comparison operators convert both sides to DimValue and let its
        /// operators decide, instead of comparing Value directly.
        /// </summary>
        public static bool operator ==(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the sign of the stored amount directly, without a DimValue round trip.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue operator -(ElectricInductancePerUnitLengthMicrohenryPerInchValue dv)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction run in DimValue and cast back, so the result passes the
        /// dimension check and is converted into microhenries per inch again.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue operator +(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerInchValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue operator -(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerInchValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number multiplies Value directly; for example, 3 µH/in times 2 gives
        /// 6 µH/in.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue operator *(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, double right)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(left.Value * right);
        }

        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue operator *(double left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// general DimValue rather than this struct.
        /// </summary>
        public static DimValue operator *(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides the amount, wraps it in a DimValue of the same unit and casts back, which
        /// reapplies the dimension check and unit conversion; for example, 6 µH/in divided by 3
        /// gives 2 µH/in.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue operator /(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, double right)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue that is divided by this quantity, giving a
        /// reciprocal that is no longer inductance per length, hence the DimValue return type.
        /// </summary>
        public static DimValue operator /(double left, ElectricInductancePerUnitLengthMicrohenryPerInchValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricInductancePerUnitLengthMicrohenryPerInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Passes microhenries per inch as the unit id to DimValue.TryParse. On success the result
        /// goes through the checking explicit cast. On failure dv is set to the default, whose
        /// Value is 0, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricInductancePerUnitLengthMicrohenryPerInchValue dv)
        {
            if (DimValue.TryParse(s, ElectricInductancePerUnitLengthMicrohenryPerInchUnit.Instance.Id, out DimValue result))
            {
                dv = (ElectricInductancePerUnitLengthMicrohenryPerInchValue)result;
                return true;
            }
            dv = default(ElectricInductancePerUnitLengthMicrohenryPerInchValue);
            return false;
        }

        /// <summary>
        /// Works like the overload above, but forwards the format provider and preferences to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthMicrohenryPerInchValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthMicrohenryPerInchUnit.Instance.Id, out DimValue result))
            {
                dv = (ElectricInductancePerUnitLengthMicrohenryPerInchValue)result;
                return true;
            }
            dv = default(ElectricInductancePerUnitLengthMicrohenryPerInchValue);
            return false;
        }

        /// <summary>
        /// Throwing counterparts of TryParse: DimValue.Parse receives microhenries per inch as the
        /// unit id, and its result is cast back through the dimension check.
        /// </summary>
        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue Parse(string s)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthMicrohenryPerInchUnit.Instance.Id);
        }

        public static ElectricInductancePerUnitLengthMicrohenryPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricInductancePerUnitLengthMicrohenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthMicrohenryPerInchUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a ElectricInductancePerUnitLengthMicrohenryPerInchValue from a double value, amount is expressed in MicrohenryPerInch
        /// </summary>
        public ElectricInductancePerUnitLengthMicrohenryPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a ElectricInductancePerUnitLengthMicrohenryPerInchValue from a string value, amount is expressed in MicrohenryPerInch
        /// </summary>
        public ElectricInductancePerUnitLengthMicrohenryPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with microhenries per inch as the unit id and then converts, so the stored
            // amount ends up in microhenries per inch even when the parsed unit differs.
            var d = DimValue.Parse(s, (DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerInch, provider, preferences);
            Value = d.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerInch).Value;
        }



        /// <summary>
        /// Amount in microhenries per inch; it is the struct's only stored state and is publicly
        /// settable.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit is constant, so two instances differ only in Value.
        /// </summary>
        public ElectricInductancePerUnitLengthUnit Unit => ElectricInductancePerUnitLengthUnit.MicrohenryPerInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Looked up in DimUnitRepository on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricInductancePerUnitLengthMicrohenryPerInchValue Abs()
        {
            return new ElectricInductancePerUnitLengthMicrohenryPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Holds the same content as default for this struct, since Value defaults to 0.
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthMicrohenryPerInchValue Zero = new ElectricInductancePerUnitLengthMicrohenryPerInchValue(0);

        #region conversion methods

        /// <summary>
        /// If the repository flags this unit as standard, the value is returned through the plain
        /// cast; otherwise it is converted to henries per metre.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricInductancePerUnitLengthValue)this;
            }
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductancePerUnitLengthUnit.HenryPerMetre);
        }

        /// <summary>
        /// DimUnitConverter does the conversion, and the result is returned as the general value
        /// type because the target unit can differ from this one.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
        {
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only asks DimUnitConverter whether the fixed unit can reach the given id; nothing is
        /// converted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and returns this instance boxed, still in microhenries per inch.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
            return this;
		}

        #endregion

        #region specific method overrides

        /// <summary>
        /// Anything that is not an IDimValue, including null, compares as 0. Otherwise the other
        /// value is wrapped in a DimValue, and this struct is widened implicitly, so DimValue's
        /// &lt; and &gt; decide the order.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }
            var dv = new DimValue((IDimValue)other);
            if (this < dv)
            {
                return -1;
            }
            else if (this > dv)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Equality and hashing both go through the DimValue form, so they work from the same
        /// representation.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload converts to DimValue and passes true as the final argument to the
        /// matching DimValue.ToString.
        /// </summary>
        public override string ToString()
        {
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
        /// SerValue's getter uses this to produce the serialized text.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion


        #region explicit interface methods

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
            // Resolves to the provider overload above, with preferences left null.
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
            // Returns the raw amount in microhenries per inch, not converted to the standard unit.
            return Value;
        }

        /// <summary>
        /// Checks the target type in order: the general inductance-per-length value, then double,
        /// then DimValue or IDimValue (both answered with a DimValue). Failing those, a type
        /// registered in DimUnitRepository.UnitsByType for this dimension is built after converting
        /// into its unit. Any other type throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricInductancePerUnitLengthValue))
            {
                return (ElectricInductancePerUnitLengthValue)this;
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
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricInductancePerUnitLength)
            {
                // Activator needs conversionType to have a public constructor taking a single
                // double, like this struct's own.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }

		/// <summary>
		/// The serialized member is named Value and holds the invariant string from
		/// ToInvariantAsIsString.
		/// </summary>
		[DataMember(Name = "Value")]
        private string SerValue
		{
			get
			{
				return this.ToInvariantAsIsString();
			}
			set
			{
				// Parsing is limited to this dimension and uses the invariant culture, and the
				// amount is then converted so that Value is stored in microhenries per inch.
				var dimValue = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, CultureInfo.InvariantCulture, null);
				Value = dimValue.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.MicrohenryPerInch).Value;
			}
		}

		#endregion
    }
}
