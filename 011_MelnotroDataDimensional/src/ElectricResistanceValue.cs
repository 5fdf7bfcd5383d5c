using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// ElectricResistanceValue represents a generic dimensional value for ElectricResistance.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistanceValueTypeConverter))]
    public struct ElectricResistanceValue : IDimValue, IComparable, IFormattable, System.IConvertible
    {
        #region Static

        #region Static Fields

        /// <summary>
        /// Shared zero in ohms. Because equality goes through DimValue, any code relying on Zero
        /// matching a zero in another unit depends on how DimValue compares values.
        /// </summary>
        public static readonly ElectricResistanceValue Zero = new ElectricResistanceValue(0, ElectricResistanceUnit.Ohm);

        #endregion // Static Fields

        #region Static Methods

        /// <summary>
        /// Widening to the general DimValue keeps the number and unit exactly as they are.
        /// Comparison, equality, hashing, formatting and most arithmetic in this struct go through
        /// this conversion, so they all follow DimValue's rules.
        /// </summary>
        public static implicit operator DimValue(ElectricResistanceValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Narrowing back is only allowed for electric-resistance units. Any other dimension throws
        /// InvalidCastException. The unit id is kept as-is and is not converted to ohms, unlike the
        /// ohm-only struct.
        /// </summary>
        public static explicit operator ElectricResistanceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }
            return new ElectricResistanceValue(value.Value, (ElectricResistanceUnit) value.DimUnitId.UnitId);
        }

        /// <summary>
        /// All six comparison operators delegate to DimValue so that they agree with Equals,
        /// GetHashCode and CompareTo. Changing one of them alone would make sorting and hashing
        /// disagree.
        /// </summary>
        public static bool operator ==(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation keeps the unit and skips DimValue, so it never throws. NaN and infinities pass
        /// through as plain double negation.
        /// </summary>
        public static ElectricResistanceValue operator -(ElectricResistanceValue dv)
        {
            return new ElectricResistanceValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// The sum is computed as DimValue and cast back. The cast throws InvalidCastException if
        /// the result is not in the electric-resistance dimension, and the result takes whatever
        /// unit DimValue picks for it.
        /// </summary>
        public static ElectricResistanceValue operator +(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (ElectricResistanceValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricResistanceValue operator -(ElectricResistanceValue left, ElectricResistanceValue right)
        {
            return (ElectricResistanceValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling keeps the unit and multiplies only the number, e.g. 3 in some unit times 2 gives
        /// 6 in that same unit. Double rules apply, so overflow gives infinity rather than an
        /// exception.
        /// </summary>
        public static ElectricResistanceValue operator *(ElectricResistanceValue left, double right)
        {
            return new ElectricResistanceValue(left.Value * right, left.Unit);
        }

        public static ElectricResistanceValue operator *(double left, ElectricResistanceValue right)
        {
            return new ElectricResistanceValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays an
        /// untyped DimValue instead of being cast back.
        /// </summary>
        public static DimValue operator *(ElectricResistanceValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by a plain number goes through DimValue and back, keeping the unit. Division by
        /// zero follows double rules and yields infinity or NaN, not an exception.
        /// </summary>
        public static ElectricResistanceValue operator /(ElectricResistanceValue left, double right)
        {
            return (ElectricResistanceValue)new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// A number divided by a resistance has a different dimension. The number is wrapped as
        /// dimensionless and the result is returned untyped.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistanceValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(ElectricResistanceValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #region TryParse Methods

        /// <summary>
        /// Parses text that must carry a resistance unit. On failure dv is default, meaning Value 0
        /// with the enum's zero unit, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricResistanceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, Dimension.ElectricResistance, out dimValue);
            if (result)
            {
                dv = (ElectricResistanceValue) dimValue;
            }
            else
            {
                dv = default(ElectricResistanceValue);
            }
            return result;
        }

        /// <summary>
        /// Parses with an explicit unit, which DimValue.TryParse receives as the unit to use. The
        /// same default-on-failure rule applies.
        /// </summary>
        public static bool TryParse(string s, ElectricResistanceUnit unit, out ElectricResistanceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, (DimUnitId) unit, out dimValue);
            if (result)
            {
                dv = (ElectricResistanceValue) dimValue;
            }
            else
            {
                dv = default(ElectricResistanceValue);
            }
            return result;
        }

        /// <summary>
        /// Culture and preference-aware variant. Provider and preferences are passed straight to
        /// DimValue.TryParse, as is null for either.
        /// </summary>
        public static bool TryParse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences,
            out ElectricResistanceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.ElectricResistance, out dimValue);
            if (result)
            {
                dv = (ElectricResistanceValue) dimValue;
            }
            else
            {
                dv = default(ElectricResistanceValue);
            }
            return result;
        }

        public static bool TryParse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences,
            ElectricResistanceUnit unit,
            out ElectricResistanceValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out dimValue);
            if (result)
            {
                dv = (ElectricResistanceValue) dimValue;
            }
            else
            {
                dv = default(ElectricResistanceValue);
            }
            return result;
        }

        #endregion // TryParse Methods

        #region Parse Methods

        /// <summary>
        /// Unlike TryParse, parse failures surface as whatever DimValue.Parse throws. A result
        /// outside this dimension throws InvalidCastException from the cast.
        /// </summary>
        public static ElectricResistanceValue Parse(string s)
        {
            return (ElectricResistanceValue) DimValue.Parse(s, Dimension.ElectricResistance);
        }

        public static ElectricResistanceValue Parse(string s, ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue) DimValue.Parse(s, (DimUnitId) unit);
        }

        /// <summary>
        /// Preferences default to null. DimValue.Parse receives the provider and preferences as
        /// given.
        /// </summary>
        public static ElectricResistanceValue Parse(
            string s,
            IFormatProvider provider,
            IDimPreferences preferences = null)
        {
            return (ElectricResistanceValue) DimValue.Parse(s, Dimension.ElectricResistance, provider, preferences);
        }

        public static ElectricResistanceValue Parse(
            string s,
            ElectricResistanceUnit unit,
            IFormatProvider provider,
            IDimPreferences preferences = null)
        {
            return (ElectricResistanceValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }

        #endregion // Parse Methods

        #endregion // Static Methods

        #endregion // Static

        #region Constructors

        /// <summary>
        /// this() zero-initialises every field before the auto-property setters run, which a struct
        /// constructor otherwise could not do with them.
        /// </summary>
        public ElectricResistanceValue(double value, ElectricResistanceUnit unit) : this()
        {
            Value = value;
            Unit = unit;
        }
        
        /// <summary>
        /// Keeps the parsed unit rather than normalising it to ohms. Any exception from
        /// DimValue.Parse propagates out of the constructor.
        /// </summary>
        public ElectricResistanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            var dimValue = DimValue.Parse(s, Dimension.ElectricResistance, provider, preferences);
            Value = dimValue.Value;
            Unit = (ElectricResistanceUnit) dimValue.DimUnitId.UnitId;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Mutable: the number is interpreted in Unit, so changing one without the other changes
        /// the physical quantity.
        /// </summary>
        public double Value { get; set; }

        public ElectricResistanceUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Looks the unit up in DimUnitRepository on every access. The unit must be registered
        /// there.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        #endregion // Properties

        #region Members

        public ElectricResistanceValue Abs()
        {
            return new ElectricResistanceValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Returns the value unchanged when its unit is already standard. Otherwise it converts to
        /// ohms, the unit this struct treats as standard.
        /// </summary>
        public ElectricResistanceValue ToStandardUnit()
        {
            return ((IDimValue) this).DimUnit.IsStandard
                ? this
                : (ElectricResistanceValue) DimUnitConverter.Convert(this, (DimUnitId) ElectricResistanceUnit.Ohm);
        }

        /// <summary>
        /// The result is cast back from DimUnitConverter's output. A target unit outside this
        /// dimension therefore ends in InvalidCastException or a converter error.
        /// </summary>
        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        /// Only asks the converter; nothing is converted here.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No profile and null extra options are passed, so the unit choice depends only on
            // preferredSystem and the converter's defaults.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);
        }

        #region System.IComparable Interface

        /// <summary>
        /// Objects that are not IDimValue, including null, compare as 0 (equal) instead of
        /// throwing. Other dimensional values are wrapped in DimValue and ordered with the same
        /// operators used above.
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
        /// Equality and hashing both come from the DimValue form, which keeps them consistent with
        /// each other and with ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        #endregion // System.IComparable Interface

        #region System.IFormatProvider Interface

        /// <summary>
        /// Returns value string representation.
        /// </summary>
        public override string ToString()
        {
            // Formatting delegates to DimValue with flag false. The ohm-only struct passes true in
            // the same overloads, so keep the two structs' flags distinct when editing.
            return ((DimValue) this).ToString();
        }

        /// <summary>
        /// Returns value string representation.
        /// </summary>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Dimensional preferences to use for formatting.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Null preferences are allowed and passed through.
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, false);
        }

        #endregion // System.IFormatProvider Interface

        /// <summary>
        /// Invariant, unit-preserving text. The serializer writes this string, so changing its
        /// shape breaks reading of stored data.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }
        #endregion // Methods

        #region System.IConvertible Interface

        /// <summary>
        /// Reported as Object because a bare number would lose the unit.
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
        /// Converts the numeric value of the current instance to an equivalent double-precision floating-point number using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// None. This conversion is not supported.
        /// </returns>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information. The parameter is ignored.</param><exception cref="T:System.NotSupportedException">No conversion exists for this type.</exception>
        double System.IConvertible.ToDouble(IFormatProvider provider)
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

        /// <summary>
        /// The only IConvertible member here that succeeds besides ToType. It uses the provider
        /// with no preferences.
        /// </summary>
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
        /// Converts the numeric value of the current instance to an equivalent System.Object value of the specified type using the specified culture-specific formatting information.
        /// </summary>
        /// <returns>
        /// An System.Object instance of type <paramref name="targetType"/> whose value is equivalent to the supplied number.
        /// </returns>
        /// <param name="targetType">The System.Type value to which to convert the value.</param>
        /// <param name="provider">An System.IFormatProvider interface implementation that supplies culture-specific formatting information.</param><exception cref="T:System.NotSupportedException"><paramref name="targetType"/> is not supported.</exception>
        object System.IConvertible.ToType(Type targetType, IFormatProvider provider)
        {
            return targetType == typeof(ElectricResistanceValue)
                ? this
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
        [DataMember(Name = nameof(Value))]
        private string SerValue
        {
            // Writes number and unit together as one invariant-culture string, so the stored form
            // does not depend on the machine's culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading always uses invariant culture and requires a resistance unit. Malformed
                // text makes deserialization fail with DimValue.Parse's exception. Unit and Value
                // are both replaced from the parsed result, so their order does not matter.
                var dim = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null);
                Unit = (ElectricResistanceUnit) dim.DimUnitId.UnitId;
                Value = dim.Value;
            }
        }
        
        #endregion // Serialization
    }
}
