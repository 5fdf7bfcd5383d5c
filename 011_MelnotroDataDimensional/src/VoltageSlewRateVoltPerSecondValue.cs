/*
 * Two value structs each hold one double in a fixed voltage slew-rate unit, volt per second or
 * volt per millisecond, so callers can compute, compare, parse, format and serialize without
 * carrying a unit around. Nearly every operation widens the struct to the general DimValue and
 * delegates there, so unit conversion, equality, ordering and text formats come from DimValue and
 * DimUnitConverter. Results come back through an explicit cast that checks the dimension and
 * converts into the struct's own unit. Implicit conversions to and from double and
 * VoltageSlewRateValue let the structs mix with raw numbers and the general slew-rate type. Data
 * contract serialization goes through a private string property that writes invariant text with
 * its unit and reads it back, converting into the fixed unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The data contract fixes the XML namespace of serialized values, and the TypeConverter
    /// attribute routes TypeDescriptor conversions to
    /// VoltageSlewRateVoltPerSecondValueTypeConverter. Only a double is stored: the unit comes from
    /// Unit, so default(...) and Zero both mean 0 V/s.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(VoltageSlewRateVoltPerSecondValueTypeConverter))]
	public struct VoltageSlewRateVoltPerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operator overloading

        /// <summary>
        /// Widening to DimValue is the bridge that most operators and all string methods below use;
        /// it pairs the stored number with this struct's unit id.
        /// </summary>
        public static implicit operator DimValue(VoltageSlewRateVoltPerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail: a DimValue of any other dimension throws
        /// InvalidCastException with the IncompatibleUnits message. Otherwise the figure is
        /// converted into volt per second, e.g. a DimValue of 2 V/ms gives Value 2000.
        /// </summary>
        public static explicit operator VoltageSlewRateVoltPerSecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageSlewRate)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageSlewRate)
                    );
            }
            return new VoltageSlewRateVoltPerSecondValue(value.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerSecond).Value);
        }

        /// <summary>
        /// Hands the number over unchanged together with the unit, so the general
        /// VoltageSlewRateValue still reads volt per second rather than being rescaled.
        /// </summary>
        public static implicit operator VoltageSlewRateValue(VoltageSlewRateVoltPerSecondValue value)
        {
            return new VoltageSlewRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: a general slew rate in any unit is rescaled into volt
        /// per second by its own ConvertTo before wrapping.
        /// </summary>
        public static implicit operator VoltageSlewRateVoltPerSecondValue(VoltageSlewRateValue value)
        {
            return new VoltageSlewRateVoltPerSecondValue(value.ConvertTo(VoltageSlewRateUnit.VoltPerSecond).Value);
        }

        /// <summary>
        /// Drops to the bare number wherever a double is expected, so the unit is lost and the
        /// caller must know it is volts per second.
        /// </summary>
        public static implicit operator double(VoltageSlewRateVoltPerSecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A raw number is taken as volts per second, e.g. assigning 3.5 gives 3.5 V/s with no
        /// check or conversion.
        /// </summary>
        public static implicit operator VoltageSlewRateVoltPerSecondValue(double value)
        {
            return new VoltageSlewRateVoltPerSecondValue(value);
        }

        /// <summary>
        /// Equality and ordering compare through DimValue, so tolerance and cross-unit rules are
        /// DimValue's; here both operands carry the same unit.
        /// </summary>
        public static bool operator ==(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation works on the raw number and stays in volt per second, e.g. 4 V/s becomes -4
        /// V/s.
        /// </summary>
        public static VoltageSlewRateVoltPerSecondValue operator -(VoltageSlewRateVoltPerSecondValue dv)
        {
            return new VoltageSlewRateVoltPerSecondValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction go through DimValue arithmetic and back through the checked
        /// explicit cast, so the result is re-expressed in volt per second.
        /// </summary>
        public static VoltageSlewRateVoltPerSecondValue operator +(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (VoltageSlewRateVoltPerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static VoltageSlewRateVoltPerSecondValue operator -(VoltageSlewRateVoltPerSecondValue left, VoltageSlewRateVoltPerSecondValue right)
        {
            return (VoltageSlewRateVoltPerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain double keeps the unit: 2.5 V/s times 4 gives 10 V/s.
        /// </summary>
        public static VoltageSlewRateVoltPerSecondValue operator *(VoltageSlewRateVoltPerSecondValue left, double right)
        {
            return new VoltageSlewRateVoltPerSecondValue(left.Value * right);
        }

        public static VoltageSlewRateVoltPerSecondValue operator *(double left, VoltageSlewRateVoltPerSecondValue right)
        {
            return new VoltageSlewRateVoltPerSecondValue(left * right.Value);
        }

        /// <summary>
        /// Returns DimValue because the product's dimension depends on the right operand;
        /// multiplied by a time it is no longer a slew rate.
        /// </summary>
        public static DimValue operator *(VoltageSlewRateVoltPerSecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides the raw number, then sends the result through the explicit cast, which keeps the
        /// dimension check and the unit; 10 V/s divided by 4 gives 2.5 V/s, and a divisor of 0
        /// yields infinity or NaN by double arithmetic.
        /// </summary>
        public static VoltageSlewRateVoltPerSecondValue operator /(VoltageSlewRateVoltPerSecondValue left, double right)
        {
            return (VoltageSlewRateVoltPerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

		/// <summary>
		/// The double is wrapped as a dimensionless DimValue so DimValue division can build the
		/// inverse unit; the result stays a DimValue because a reciprocal slew rate is not a slew
		/// rate.
		/// </summary>
		public static DimValue operator /(double left, VoltageSlewRateVoltPerSecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
		
        public static DimValue operator /(VoltageSlewRateVoltPerSecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        /// <summary>
        /// Parses through DimValue with this struct's unit id passed in, then casts, which converts
        /// any parsed slew-rate unit into volt per second. On failure the out value is default,
        /// i.e. 0 V/s, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out VoltageSlewRateVoltPerSecondValue dv)
        {
            DimValue dv2;
            bool res = DimValue.TryParse(s, VoltageSlewRateVoltPerSecondUnit.Instance.Id, out dv2);
            if (res)
            {
                dv = (VoltageSlewRateVoltPerSecondValue)dv2;
                return res;
            }
            dv = default(VoltageSlewRateVoltPerSecondValue);
            return res;
        }

        /// <summary>
        /// Same flow with a provider and preferences; note DimValue.TryParse takes them before the
        /// unit id, while DimValue.Parse takes them after.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageSlewRateVoltPerSecondValue dv)
        {
            DimValue dv2;
            bool res = DimValue.TryParse(s, provider, preferences, VoltageSlewRateVoltPerSecondUnit.Instance.Id, out dv2);
            if (res)
            {
                dv = (VoltageSlewRateVoltPerSecondValue)dv2;
                return res;
            }
            dv = default(VoltageSlewRateVoltPerSecondValue);
            return res;
        }

        /// <summary>
        /// No failure result of its own: whatever DimValue.Parse throws reaches the caller, and a
        /// parsed value of another dimension fails the explicit cast with InvalidCastException.
        /// </summary>
        public static VoltageSlewRateVoltPerSecondValue Parse(string s)
        {
            return (VoltageSlewRateVoltPerSecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerSecondUnit.Instance.Id);
        }

        public static VoltageSlewRateVoltPerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageSlewRateVoltPerSecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerSecondUnit.Instance.Id, provider, preferences);
        }

        #region Constructors

        /// <summary>
        /// Chaining to this() zero-initializes the struct so the auto-property may be assigned
        /// inside the constructor.
        /// </summary>
        public VoltageSlewRateVoltPerSecondValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Parses with volt per second as the unit id and converts the parsed value into volt per
        /// second, so text naming another slew-rate unit is rescaled on the way in.
        /// </summary>
        public VoltageSlewRateVoltPerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)VoltageSlewRateUnit.VoltPerSecond, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerSecond).Value;
        }

		#endregion

        #region Properties

        /// <summary>
        /// Settable auto-property; because the type is a struct, changing Value on a copy leaves
        /// the original untouched.
        /// </summary>
        public double Value
        {
            get;
            set;
        }

        /// <summary>
        /// Constant unit, not stored: it fixes the meaning of Value and the source unit of every
        /// conversion in this struct.
        /// </summary>
        public VoltageSlewRateUnit Unit
        {
            get { return VoltageSlewRateUnit.VoltPerSecond; }
        }
		
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Looks the unit object up in DimUnitRepository by id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shared 0 V/s instance, equal in content to default(VoltageSlewRateVoltPerSecondValue).
        /// </summary>
        public static readonly VoltageSlewRateVoltPerSecondValue Zero = new VoltageSlewRateVoltPerSecondValue(0);

        public VoltageSlewRateVoltPerSecondValue Abs()
        {
            return new VoltageSlewRateVoltPerSecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks this struct's unit as standard, the value is widened as is;
        /// otherwise it is converted to volt per second first. Either way the caller gets a general
        /// VoltageSlewRateValue.
        /// </summary>
        public VoltageSlewRateValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard ? (VoltageSlewRateValue)this : (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)VoltageSlewRateUnit.VoltPerSecond);
        }

        public VoltageSlewRateValue ConvertTo(VoltageSlewRateUnit unit)
        {
            return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Asks DimUnitConverter whether volt per second can be turned into the given unit id; the
        /// stored number plays no part.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Interface form that returns the converter's DimValue for any unit id, not only slew-rate
        /// units.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Keeps the fixed unit: the preferred system is not consulted and the value itself is
        /// returned, boxed as IDimValue.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region Comparison

        /// <summary>
        /// Any IDimValue is copied into a DimValue and compared with DimValue's &lt; and &gt;, so
        /// values held in other units are ordered by DimValue's rules. A null or non-IDimValue
        /// argument returns 0, as does a value neither less nor greater.
        /// </summary>
        public int CompareTo(object other)
        {
            var otherDimValue = other as IDimValue;
            if (otherDimValue == null)
            {
                return 0;
            }
            DimValue dv = new DimValue(otherDimValue);
            if ((DimValue)this < dv)
            {
                return -1;
            }
            if ((DimValue)this > dv)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both go through DimValue, which keeps them consistent with each
        /// other; what obj must be to count as equal is decided by DimValue.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        #endregion

        #region String methods

        /// <summary>
        /// Every ToString overload widens to DimValue, forwards its arguments as given and passes
        /// true as the final argument.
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
        /// Invariant text with unit; SerValue writes this form and reads it back.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

        /// <summary>
        /// TypeCode.Object marks the struct as non-primitive for Convert; only the string, double
        /// and ToType members below return results.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Each remaining primitive target throws NotSupportedException.
        /// </summary>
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

        Int16 IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int32 IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int64 IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        SByte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Single IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Routes to the public ToString(IFormatProvider, IDimPreferences) with preferences left
        /// null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the raw number in volt per second, with no conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Targets are checked in order: the general slew-rate type, double, DimValue, IDimValue
        /// (answered with a boxed DimValue), then any type the repository maps to a unit.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VoltageSlewRateValue))
            {
                return (VoltageSlewRateValue)this;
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
            IDimUnit dimUnit;
            // For a registered unit type of the same dimension the value is converted into that
            // unit and the type is built by reflection from the converted double, so it needs a
            // constructor taking one double; if VoltageSlewRateVoltPerMillisecondValue is
            // registered, 5 V/s yields Value 0.005.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.VoltageSlewRate)
                {
                    var dv = DimUnitConverter.Convert((DimValue)this, dimUnit.Id);
                    return Activator.CreateInstance(conversionType, dv.Value);
                }
            }
            // Reached for unregistered types and for unit types of another dimension.
            throw new NotSupportedException();
        }

        #endregion

		#region Persistence service support

		/// <summary>
		/// DataContractSerializer reads and writes this private property under the member name
		/// "Value"; the public Value property is not itself a data member.
		/// </summary>
		[DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // Writes the number with its unit in invariant form, so the stored text reads the
                // same under any culture.
                return ToInvariantAsIsString();
            }
			set
			{
				// Parses with the slew-rate dimension and invariant culture, then converts to volt
				// per second, so stored text in another slew-rate unit such as V/ms is rescaled on
				// load.
				var dv = DimValue.Parse(value, Dimension.VoltageSlewRate, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerSecond).Value;
			}
        }
        #endregion
    }

    /// <summary>
    /// Same design as the volt-per-second struct with the unit fixed to volt per millisecond; the
    /// two differ only in the unit used for storage, conversion and parsing, and in the
    /// TypeConverter they name.
    /// </summary>
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(VoltageSlewRateVoltPerMillisecondValueTypeConverter))]
	public struct VoltageSlewRateVoltPerMillisecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operator overloading

        public static implicit operator DimValue(VoltageSlewRateVoltPerMillisecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Rejects other dimensions with InvalidCastException; a slew rate in any unit is converted
        /// into volt per millisecond, e.g. 3000 V/s becomes Value 3.
        /// </summary>
        public static explicit operator VoltageSlewRateVoltPerMillisecondValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageSlewRate)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageSlewRate)
                    );
            }
            return new VoltageSlewRateVoltPerMillisecondValue(value.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerMillisecond).Value);
        }

        public static implicit operator VoltageSlewRateValue(VoltageSlewRateVoltPerMillisecondValue value)
        {
            return new VoltageSlewRateValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit but converting, so a general slew rate held in volt per second is rescaled into
        /// volt per millisecond on assignment, e.g. 500 V/s becomes 0.5.
        /// </summary>
        public static implicit operator VoltageSlewRateVoltPerMillisecondValue(VoltageSlewRateValue value)
        {
            return new VoltageSlewRateVoltPerMillisecondValue(value.ConvertTo(VoltageSlewRateUnit.VoltPerMillisecond).Value);
        }

        public static implicit operator double(VoltageSlewRateVoltPerMillisecondValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double here means volts per millisecond, so the same 2.0 assigned to this type
        /// and to the volt-per-second type stands for rates a thousand times apart.
        /// </summary>
        public static implicit operator VoltageSlewRateVoltPerMillisecondValue(double value)
        {
            return new VoltageSlewRateVoltPerMillisecondValue(value);
        }

        /// <summary>
        /// Comparison operators delegate to DimValue exactly as in the volt-per-second struct.
        /// </summary>
        public static bool operator ==(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static VoltageSlewRateVoltPerMillisecondValue operator -(VoltageSlewRateVoltPerMillisecondValue dv)
        {
            return new VoltageSlewRateVoltPerMillisecondValue(-dv.Value);
        }

        /// <summary>
        /// Sums go through DimValue and back through the explicit cast, landing in volt per
        /// millisecond.
        /// </summary>
        public static VoltageSlewRateVoltPerMillisecondValue operator +(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (VoltageSlewRateVoltPerMillisecondValue)((DimValue)left + (DimValue)right);
        }

        public static VoltageSlewRateVoltPerMillisecondValue operator -(VoltageSlewRateVoltPerMillisecondValue left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return (VoltageSlewRateVoltPerMillisecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling keeps the unit: 1.5 V/ms times 2 gives 3 V/ms.
        /// </summary>
        public static VoltageSlewRateVoltPerMillisecondValue operator *(VoltageSlewRateVoltPerMillisecondValue left, double right)
        {
            return new VoltageSlewRateVoltPerMillisecondValue(left.Value * right);
        }

        public static VoltageSlewRateVoltPerMillisecondValue operator *(double left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return new VoltageSlewRateVoltPerMillisecondValue(left * right.Value);
        }

        public static DimValue operator *(VoltageSlewRateVoltPerMillisecondValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// 9 V/ms divided by 3 gives 3 V/ms after the round trip through DimValue and the checked
        /// cast.
        /// </summary>
        public static VoltageSlewRateVoltPerMillisecondValue operator /(VoltageSlewRateVoltPerMillisecondValue left, double right)
        {
            return (VoltageSlewRateVoltPerMillisecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

		/// <summary>
		/// The reciprocal stays a DimValue because its dimension is an inverse slew rate.
		/// </summary>
		public static DimValue operator /(double left, VoltageSlewRateVoltPerMillisecondValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
		
        public static DimValue operator /(VoltageSlewRateVoltPerMillisecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        /// <summary>
        /// On failure the out value is default, 0 V/ms; a successful parse in another slew-rate
        /// unit is converted into volt per millisecond by the cast.
        /// </summary>
        public static bool TryParse(string s, out VoltageSlewRateVoltPerMillisecondValue dv)
        {
            DimValue dv2;
            bool res = DimValue.TryParse(s, VoltageSlewRateVoltPerMillisecondUnit.Instance.Id, out dv2);
            if (res)
            {
                dv = (VoltageSlewRateVoltPerMillisecondValue)dv2;
                return res;
            }
            dv = default(VoltageSlewRateVoltPerMillisecondValue);
            return res;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageSlewRateVoltPerMillisecondValue dv)
        {
            DimValue dv2;
            bool res = DimValue.TryParse(s, provider, preferences, VoltageSlewRateVoltPerMillisecondUnit.Instance.Id, out dv2);
            if (res)
            {
                dv = (VoltageSlewRateVoltPerMillisecondValue)dv2;
                return res;
            }
            dv = default(VoltageSlewRateVoltPerMillisecondValue);
            return res;
        }

        public static VoltageSlewRateVoltPerMillisecondValue Parse(string s)
        {
            return (VoltageSlewRateVoltPerMillisecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerMillisecondUnit.Instance.Id);
        }

        public static VoltageSlewRateVoltPerMillisecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (VoltageSlewRateVoltPerMillisecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerMillisecondUnit.Instance.Id, provider, preferences);
        }

        #region Constructors

        /// <summary>
        /// this() zero-initializes the struct before the auto-property is set.
        /// </summary>
        public VoltageSlewRateVoltPerMillisecondValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Text is parsed with volt per millisecond as the unit id and then converted into that
        /// unit.
        /// </summary>
        public VoltageSlewRateVoltPerMillisecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)VoltageSlewRateUnit.VoltPerMillisecond, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerMillisecond).Value;
        }

		#endregion

        #region Properties

        public double Value
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed unit that gives Value its meaning in this struct.
        /// </summary>
        public VoltageSlewRateUnit Unit
        {
            get { return VoltageSlewRateUnit.VoltPerMillisecond; }
        }
		
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shared 0 V/ms instance.
        /// </summary>
        public static readonly VoltageSlewRateVoltPerMillisecondValue Zero = new VoltageSlewRateVoltPerMillisecondValue(0);

        public VoltageSlewRateVoltPerMillisecondValue Abs()
        {
            return new VoltageSlewRateVoltPerMillisecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// Unlike this struct's other conversions, the non-standard branch targets volt per second,
        /// not the struct's own unit; 2 V/ms would come back as a general value of 2000 V/s when
        /// its unit is not marked standard.
        /// </summary>
        public VoltageSlewRateValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard ? (VoltageSlewRateValue)this : (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)VoltageSlewRateUnit.VoltPerSecond);
        }

        public VoltageSlewRateValue ConvertTo(VoltageSlewRateUnit unit)
        {
            return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns itself unchanged; the preferred system is not consulted.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region Comparison

        /// <summary>
        /// Same ordering rules as the volt-per-second struct: null or non-IDimValue input compares
        /// as 0.
        /// </summary>
        public int CompareTo(object other)
        {
            var otherDimValue = other as IDimValue;
            if (otherDimValue == null)
            {
                return 0;
            }
            DimValue dv = new DimValue(otherDimValue);
            if ((DimValue)this < dv)
            {
                return -1;
            }
            if ((DimValue)this > dv)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Equality and hashing both follow DimValue, keeping them consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        #endregion

        #region String methods

        /// <summary>
        /// Each string overload widens to DimValue and passes true as the final argument.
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

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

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

        Int16 IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int32 IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Int64 IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        SByte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        Single IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }

        UInt16 IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt32 IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        UInt64 IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Raw number in volt per millisecond, unconverted.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Same target order as the volt-per-second struct; if that type is registered, 0.5 V/ms
        /// requested as VoltageSlewRateVoltPerSecondValue is converted to 500 and passed to its
        /// double constructor.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VoltageSlewRateValue))
            {
                return (VoltageSlewRateValue)this;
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
            IDimUnit dimUnit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.VoltageSlewRate)
                {
                    var dv = DimUnitConverter.Convert((DimValue)this, dimUnit.Id);
                    return Activator.CreateInstance(conversionType, dv.Value);
                }
            }
            throw new NotSupportedException();
        }

        #endregion

		#region Persistence service support

		/// <summary>
		/// Serialized under "Value" as invariant text that carries the unit.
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
				// Loading converts whichever slew-rate unit the text names into volt per
				// millisecond.
				var dv = DimValue.Parse(value, Dimension.VoltageSlewRate, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)VoltageSlewRateUnit.VoltPerMillisecond).Value;
			}
        }
        #endregion
    }   
}
