using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// ElectricResistanceOhmValue represents dimensional value for ElectricResistance measured in Ohm.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistanceOhmValueTypeConverter))]
    public struct ElectricResistanceOhmValue : IDimValue, IComparable, IFormattable, System.IConvertible
    {
        #region Static

        #region Static Fields

        /// <summary>
        /// Zero ohms. Since Unit is fixed, default(ElectricResistanceOhmValue) is also zero ohms.
        /// </summary>
        public static readonly ElectricResistanceOhmValue Zero = new ElectricResistanceOhmValue(0);

        #endregion // Static Fields

        #region Static Methods

        /// <summary>
        /// Unit is always Ohm here, so the DimValue always carries the ohm unit id.
        /// </summary>
        public static implicit operator DimValue(ElectricResistanceOhmValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Unlike ElectricResistanceValue, a value in any resistance unit is accepted and rescaled
        /// to ohms before it is stored. Other dimensions throw InvalidCastException.
        /// </summary>
        public static explicit operator ElectricResistanceOhmValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit,
                    Dimension.ElectricResistance));
            }
            return new ElectricResistanceOhmValue(value.ConvertTo((DimUnitId) Melnotro.Data.Dimensional.ElectricResistanceUnit.Ohm).Value);
        }

        /// <summary>
        /// Widening to the general struct is exact: same number, unit Ohm.
        /// </summary>
        public static implicit operator ElectricResistanceValue(ElectricResistanceOhmValue value)
        {
            return new ElectricResistanceValue(value.Value, value.Unit);
        }
        
        /// <summary>
        /// Implicit despite converting: any resistance value is rescaled to ohms, so the original
        /// unit is lost, and rounding may occur from the double arithmetic.
        /// </summary>
        public static implicit operator ElectricResistanceOhmValue(ElectricResistanceValue value)
        {
            return new ElectricResistanceOhmValue(value.ConvertTo(ElectricResistanceUnit.Ohm).Value);
        }
        
        /// <summary>
        /// The bare double is always in ohms. The implicit conversions to and from double make the
        /// struct interchangeable with plain ohm numbers.
        /// </summary>
        public static implicit operator double(ElectricResistanceOhmValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be ohms; no conversion is applied.
        /// </summary>
        public static implicit operator ElectricResistanceOhmValue(double value)
        {
            return new ElectricResistanceOhmValue(value);
        }
        
        /// <summary>
        /// Comparisons go through DimValue like the general struct. Since both sides are in ohms,
        /// this matches comparing Value directly only as far as DimValue's own rules allow.
        /// </summary>
        public static bool operator ==(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation stays in ohms and never throws.
        /// </summary>
        public static ElectricResistanceOhmValue operator -(ElectricResistanceOhmValue dv)
        {
            return new ElectricResistanceOhmValue(-dv.Value);
        }

        /// <summary>
        /// The sum goes through DimValue, and the cast back rescales it to ohms. A result of
        /// another dimension throws InvalidCastException.
        /// </summary>
        public static ElectricResistanceOhmValue operator +(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (ElectricResistanceOhmValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricResistanceOhmValue operator -(ElectricResistanceOhmValue left, ElectricResistanceOhmValue right)
        {
            return (ElectricResistanceOhmValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling keeps ohms; e.g. 5 ohms times 3 gives 15 ohms.
        /// </summary>
        public static ElectricResistanceOhmValue operator *(ElectricResistanceOhmValue left, double right)
        {
            return new ElectricResistanceOhmValue(left.Value * right);
        }

        public static ElectricResistanceOhmValue operator *(double left, ElectricResistanceOhmValue right)
        {
            return new ElectricResistanceOhmValue(left * right.Value);
        }

        /// <summary>
        /// The dimension may change, so the result stays an untyped DimValue.
        /// </summary>
        public static DimValue operator *(ElectricResistanceOhmValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Routed through DimValue and the explicit cast. Division by zero gives infinity or NaN
        /// under double rules.
        /// </summary>
        public static ElectricResistanceOhmValue operator /(ElectricResistanceOhmValue left, double right)
        {
            return (ElectricResistanceOhmValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }
        
        /// <summary>
        /// The number is treated as dimensionless. The quotient is not a resistance, so it is
        /// returned untyped.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistanceOhmValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }
        
        public static DimValue operator /(ElectricResistanceOhmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #region TryParse Methods

        /// <summary>
        /// The ohm unit id is passed as the unit for parsing, and a successful parse is rescaled to
        /// ohms by the cast. On failure dv is zero ohms.
        /// </summary>
        public static bool TryParse(string s, out ElectricResistanceOhmValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, ElectricResistanceOhmUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (ElectricResistanceOhmValue) dimValue;
            }
            else
            {
                dv = default(ElectricResistanceOhmValue);
            }
            return result;
        }

        /// <summary>
        /// Culture and preference-aware variant. It follows the same ohm-unit and
        /// default-on-failure rules.
        /// </summary>
        public static bool TryParse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences,
            out ElectricResistanceOhmValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, ElectricResistanceOhmUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (ElectricResistanceOhmValue) dimValue;
            }
            else
            {
                dv = default(ElectricResistanceOhmValue);
            }
            return result;
        }

        #endregion // TryParse Methods

        #region Parse Methods

        /// <summary>
        /// Parse failures propagate from DimValue.Parse. The result is always stored in ohms.
        /// </summary>
        public static ElectricResistanceOhmValue Parse(string s)
        {
            return (ElectricResistanceOhmValue) DimValue.Parse(s, ElectricResistanceOhmUnit.Instance.Id);
        }

        public static ElectricResistanceOhmValue Parse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences = null)
        {
            return (ElectricResistanceOhmValue) DimValue.Parse(s, ElectricResistanceOhmUnit.Instance.Id, provider, preferences);
        }

        #endregion // Parse Methods

        #endregion // Static Methods

        #endregion // Static

        #region Constructors

        /// <summary>
        /// Only the number is stored; the unit is implied. this() zero-initialises the struct
        /// first.
        /// </summary>
        public ElectricResistanceOhmValue(double value) : this()
        {
            Value = value;
        }
        
        /// <summary>
        /// Accepts text in any resistance unit and stores it converted to ohms.
        /// </summary>
        public ElectricResistanceOhmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Ohm, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId) ElectricResistanceUnit.Ohm).Value;
        }

        #endregion // Constructors

        #region Properties

        public double Value { get; set; }

        /// <summary>
        /// Computed, not stored, so it can never drift from ohms and is not part of the serialized
        /// state.
        /// </summary>
        public ElectricResistanceUnit Unit => ElectricResistanceUnit.Ohm;

        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        #endregion // Properties

        #region Members

        public ElectricResistanceOhmValue Abs()
        {
            return new ElectricResistanceOhmValue(Math.Abs(Value));
        }

        /// <summary>
        /// Ohms is returned unchanged when the repository marks it standard. Otherwise the value is
        /// converted. Either way the result is the general struct.
        /// </summary>
        public ElectricResistanceValue ToStandardUnit()
        {
            return ((IDimValue) this).DimUnit.IsStandard
                ? (ElectricResistanceValue)this
                : (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId) ElectricResistanceUnit.Ohm);
        }

        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns itself regardless of preferredSystem, because this type cannot hold any unit but
        /// ohms.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #region System.IComparable Interface

        /// <summary>
        /// Same rule as the general struct: null and non-dimensional objects compare as 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }
            DimValue otherValue = new DimValue((IDimValue) other);
            if ((DimValue)this < otherValue)
            {
                return -1;
            }
			if ((DimValue)this > otherValue)
			{
				return 1;
			}
			return 0;
        }

        /// <summary>
        /// Equality and hashing both use the DimValue form so they stay consistent with ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        #endregion // System.IComparable Interface

        #region System.IFormatProvider Interface

        /// <summary>
        /// Returns value string representation.
        /// </summary>
        public override string ToString()
        {
            // Every formatting overload here passes flag true, where the general struct passes
            // false. Keep them aligned within this struct.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns value string representation.
        /// </summary>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Dimensional preferences to use for formatting.</param>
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

        #endregion // System.IFormatProvider Interface
		
        /// <summary>
        /// Serializer output. Its shape must stay parseable by the SerValue setter.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #endregion // Methods

        #region System.IConvertible Interface

        /// <summary>
        /// Object, not Double, even though the value is a single ohm number: the type still carries
        /// dimension.
        /// </summary>
        TypeCode System.IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent Boolean value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        bool System.IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent Byte value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        byte System.IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent Char value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        char System.IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.DateTime value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        DateTime System.IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.Decimal value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        decimal System.IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.Int16 value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        short System.IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.Int32 value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        int System.IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.Int64 value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        long System.IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.SByte value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        sbyte System.IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent single-precision floating-point number using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        float System.IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string System.IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider, null);
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.UInt16 value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        ushort System.IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.UInt32 value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        uint System.IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.UInt64 value using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        ulong System.IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Unlike the general struct, conversion to double succeeds and yields ohms.
        /// ToType(typeof(double)) relies on this.
        /// </summary>
        double System.IConvertible.ToDouble(IFormatProvider provider)
        {
	        return Value;
        }

        /// <summary>
        /// Converts the numeric value of the current instance to an equivalent System.Object value of the specified type using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// An System.Object instance of type <paramref name="targetType"/> whose value is equivalent to the supplied number.
        /// </returns>
        /// <param name="targetType">The System.Type value to which to convert the value.</param>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information.</param><exception cref="T:System.NotSupportedException"><paramref name="targetType"/> is not supported.</exception>
        object System.IConvertible.ToType(Type targetType, IFormatProvider provider)
        {
            // Order matters. The general struct, double (in ohms) and the DimValue targets are
            // checked first. A registered resistance unit type is then built from the value
            // converted to its unit through a one-double constructor. Anything else throws
            // NotSupportedException.
            return targetType == typeof(ElectricResistanceValue)
                ? (ElectricResistanceValue)this
                : targetType == typeof(double)
                    ? ((System.IConvertible) this).ToDouble(provider)
                    : targetType == typeof(DimValue)
                        ? (DimValue) this
                        : targetType == typeof(IDimValue)
                            ? (DimValue) this
                            : DimUnitRepository.UnitsByType.TryGetValue(targetType, out IDimUnit dimUnit) &&
                               dimUnit.Dimension == Dimension.ElectricResistance
                                ? Activator.CreateInstance(targetType, DimUnitConverter.Convert(this, dimUnit.Id).Value)
                                : throw new NotSupportedException();
        }

        #endregion System.IConvertible Interface

        #region Serialization

        /// <summary>
        /// We can't just serialize the value because we need also unit information.
        /// This property provides an ability to serialize/deserialize the value into a string.
        /// </summary>
        [DataMember(Name=nameof(Value))]
        private string SerValue
        {
            // Written with its unit, so the stored text is self-describing.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Accepts stored text in any resistance unit, invariant culture, and rescales it
                // to ohms. Data written by ElectricResistanceValue in another unit therefore still
                // loads here.
                var dim = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null);
                Value = dim.ConvertTo((DimUnitId) ElectricResistanceUnit.Ohm).Value;
            }
        }
        
        #endregion // Serialization
    }
}
