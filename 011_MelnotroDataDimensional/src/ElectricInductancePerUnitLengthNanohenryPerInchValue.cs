/*
 * Represents an electric inductance per unit length whose amount is held as a double in
 * nanohenries per inch, with the unit fixed by the type rather than stored. Comparisons, equality,
 * hashing, formatting and addition or subtraction go through the general DimValue. Casts from
 * DimValue check the dimension and convert into nanohenries per inch, which brings results back to
 * this unit. DimUnitConverter handles conversions to other units and DimUnitRepository supplies
 * unit metadata. A private string member named Value carries the amount through data-contract
 * serialization.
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
    /// Only SerValue is marked as a DataMember, so the Value double itself is never written
    /// directly by data-contract serialization.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(ElectricInductancePerUnitLengthNanohenryPerInchValueTypeConverter))]
    public struct ElectricInductancePerUnitLengthNanohenryPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Tags the stored number with the constant unit id; this is the bridge the comparison and
        /// arithmetic operators below rely on.
        /// </summary>
        public static implicit operator DimValue(ElectricInductancePerUnitLengthNanohenryPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException for a DimValue of another dimension; otherwise converts into
        /// nanohenries per inch. For example, 1 H/m becomes 25400000, since 1 H/m is 10^9 nH/m and
        /// an inch is 0.0254 m.
        /// </summary>
        public static explicit operator ElectricInductancePerUnitLengthNanohenryPerInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricInductancePerUnitLength)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductancePerUnitLength));
            }
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(value.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.NanohenryPerInch).Value);
        }

        /// <summary>
        /// No conversion is done; the number is tagged with this struct's unit.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthValue(ElectricInductancePerUnitLengthNanohenryPerInchValue value)
        {
            return new ElectricInductancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts the general value from whatever unit it holds into nanohenries per inch before
        /// wrapping it.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthNanohenryPerInchValue(ElectricInductancePerUnitLengthValue value)
        {
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(value.ConvertTo(ElectricInductancePerUnitLengthUnit.NanohenryPerInch).Value);
        }

        /// <summary>
        /// Gives the raw amount in nanohenries per inch without its unit.
        /// </summary>
        public static implicit operator double(ElectricInductancePerUnitLengthNanohenryPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is treated as nanohenries per inch with no conversion, so 7.5 becomes 7.5
        /// nH/in.
        /// </summary>
        public static implicit operator ElectricInductancePerUnitLengthNanohenryPerInchValue(double value)
        {
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(value);
        }

        /// <summary>
        /// Both sides are widened to DimValue for this and every other comparison operator, so
        /// DimValue's operators decide the result rather than a direct comparison of Value.
        /// </summary>
        public static bool operator ==(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation acts on Value directly and skips DimValue.
        /// </summary>
        public static ElectricInductancePerUnitLengthNanohenryPerInchValue operator -(ElectricInductancePerUnitLengthNanohenryPerInchValue dv)
        {
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference are computed as DimValue and cast back, which repeats the dimension
        /// check and converts the result into nanohenries per inch.
        /// </summary>
        public static ElectricInductancePerUnitLengthNanohenryPerInchValue operator +(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (ElectricInductancePerUnitLengthNanohenryPerInchValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricInductancePerUnitLengthNanohenryPerInchValue operator -(ElectricInductancePerUnitLengthNanohenryPerInchValue left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return (ElectricInductancePerUnitLengthNanohenryPerInchValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplying by a number scales Value directly; for example, 4 nH/in times 0.5 gives 2
        /// nH/in.
        /// </summary>
        public static ElectricInductancePerUnitLengthNanohenryPerInchValue operator *(ElectricInductancePerUnitLengthNanohenryPerInchValue left, double right)
        {
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(left.Value * right);
        }

        public static ElectricInductancePerUnitLengthNanohenryPerInchValue operator *(double left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(left * right.Value);
        }

        /// <summary>
        /// The product with an arbitrary DimValue may have another dimension, so it stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ElectricInductancePerUnitLengthNanohenryPerInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is wrapped in a DimValue of this unit and cast back through the dimension
        /// check and conversion; for example, 9 nH/in divided by 3 gives 3 nH/in.
        /// </summary>
        public static ElectricInductancePerUnitLengthNanohenryPerInchValue operator /(ElectricInductancePerUnitLengthNanohenryPerInchValue left, double right)
        {
            return (ElectricInductancePerUnitLengthNanohenryPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Builds a dimensionless DimValue from the number and divides it by this quantity; the
        /// reciprocal dimension is why the result is a DimValue.
        /// </summary>
        public static DimValue operator /(double left, ElectricInductancePerUnitLengthNanohenryPerInchValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricInductancePerUnitLengthNanohenryPerInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Supplies nanohenries per inch as the unit id to DimValue.TryParse. A parsed value is
        /// cast with the dimension check; otherwise dv becomes the default (Value 0) and false is
        /// returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricInductancePerUnitLengthNanohenryPerInchValue dv)
        {
            if (DimValue.TryParse(s, ElectricInductancePerUnitLengthNanohenryPerInchUnit.Instance.Id, out DimValue result))
            {
                dv = (ElectricInductancePerUnitLengthNanohenryPerInchValue)result;
                return true;
            }
            dv = default(ElectricInductancePerUnitLengthNanohenryPerInchValue);
            return false;
        }

        /// <summary>
        /// Same as the overload above, with the provider and preferences forwarded to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductancePerUnitLengthNanohenryPerInchValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, ElectricInductancePerUnitLengthNanohenryPerInchUnit.Instance.Id, out DimValue result))
            {
                dv = (ElectricInductancePerUnitLengthNanohenryPerInchValue)result;
                return true;
            }
            dv = default(ElectricInductancePerUnitLengthNanohenryPerInchValue);
            return false;
        }

        /// <summary>
        /// Throwing forms of TryParse that pass nanohenries per inch as the unit id and cast the
        /// parsed DimValue back.
        /// </summary>
        public static ElectricInductancePerUnitLengthNanohenryPerInchValue Parse(string s)
        {
            return (ElectricInductancePerUnitLengthNanohenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthNanohenryPerInchUnit.Instance.Id);
        }

        public static ElectricInductancePerUnitLengthNanohenryPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricInductancePerUnitLengthNanohenryPerInchValue)DimValue.Parse(s, ElectricInductancePerUnitLengthNanohenryPerInchUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a ElectricInductancePerUnitLengthNanohenryPerInchValue from a double value, amount is expressed in NanohenryPerInch
        /// </summary>
        public ElectricInductancePerUnitLengthNanohenryPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a ElectricInductancePerUnitLengthNanohenryPerInchValue from a string value, amount is expressed in NanohenryPerInch
        /// </summary>
        public ElectricInductancePerUnitLengthNanohenryPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with nanohenries per inch as the unit id, then converts, so Value is in
            // nanohenries per inch even when the text names another unit of the dimension.
            var d = DimValue.Parse(s, (DimUnitId)ElectricInductancePerUnitLengthUnit.NanohenryPerInch, provider, preferences);
            Value = d.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.NanohenryPerInch).Value;
        }



        /// <summary>
        /// Amount in nanohenries per inch; it is the only stored field and can be set publicly.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Constant, so instances differ only in Value.
        /// </summary>
        public ElectricInductancePerUnitLengthUnit Unit => ElectricInductancePerUnitLengthUnit.NanohenryPerInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Fetched from DimUnitRepository each time the property is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricInductancePerUnitLengthNanohenryPerInchValue Abs()
        {
            return new ElectricInductancePerUnitLengthNanohenryPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// Same content as default for this struct, Value 0.
        /// </summary>
        public static readonly ElectricInductancePerUnitLengthNanohenryPerInchValue Zero = new ElectricInductancePerUnitLengthNanohenryPerInchValue(0);

        #region conversion methods

        /// <summary>
        /// Returns the plain cast when the repository marks this unit as standard; otherwise
        /// converts to henries per metre.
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
        /// Converted by DimUnitConverter and returned as the general value type, since the target
        /// unit may not be nanohenries per inch.
        /// </summary>
        public ElectricInductancePerUnitLengthValue ConvertTo(ElectricInductancePerUnitLengthUnit unit)
        {
            return (ElectricInductancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Reports convertibility from the fixed unit to the given id without converting anything.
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
        /// Returns this instance unchanged and ignores preferredSystem.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
            return this;
		}

        #endregion

        #region specific method overrides

        /// <summary>
        /// Non-IDimValue arguments, null included, give 0. Any IDimValue is wrapped in a DimValue
        /// and compared with this struct after its implicit widening, so DimValue's operators set
        /// the order.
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
        /// Equals and GetHashCode both work on the DimValue form, keeping them based on one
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
        /// Each ToString overload widens to DimValue and forwards with true as the last argument.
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
        /// Provides the text that SerValue writes during serialization.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion


        #region explicit interface methods

        /// <summary>
        /// Only the string, double and ToType conversions return values; the remaining IConvertible
        /// members throw NotSupportedException.
        /// </summary>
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
            // Binds to ToString(IFormatProvider, IDimPreferences) with null preferences.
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
            // Raw amount in nanohenries per inch, with no conversion.
            return Value;
        }

        /// <summary>
        /// Tries, in order, the general inductance-per-length value, double, then DimValue and
        /// IDimValue (both return a DimValue). After those, it looks for a repository-registered
        /// type of the same dimension, converts into its unit and constructs it. Anything else
        /// throws NotSupportedException.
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
                // conversionType must expose a public constructor taking one double, as this
                // struct does.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }

		/// <summary>
		/// Serialized under the name Value as the invariant string from ToInvariantAsIsString.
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
				// Parses constrained to this dimension using the invariant culture, then converts
				// so that Value ends up in nanohenries per inch.
				var dimValue = DimValue.Parse(value, Dimension.ElectricInductancePerUnitLength, CultureInfo.InvariantCulture, null);
				Value = dimValue.ConvertTo((DimUnitId)ElectricInductancePerUnitLengthUnit.NanohenryPerInch).Value;
			}
		}

		#endregion
    }
}
