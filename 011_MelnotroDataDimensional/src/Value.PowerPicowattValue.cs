using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A Dimension Value in the Power dimension specialization with unit
    /// Picowatt.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "All nested Types are required for Unit tests")]
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.PowerPicowattValueTypeConverter))]
    public struct PowerPicowattValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A predefined 0.0 value.
        /// </summary>
        public static readonly PowerPicowattValue Zero = new PowerPicowattValue(0.0);

        #region Implicit / Explicit Operators

        /// <summary>
        /// Pairs the stored number with the Picowatt unit id, so 7 pW becomes a DimValue of 7 with
        /// the picowatt id. The operators below depend on this widening.
        /// </summary>
        public static implicit operator DimValue(PowerPicowattValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        #region DimValue -> PowerPicowattValue

        /// <summary>
        /// Any Power unit is accepted and its number converted to picowatts. A DimValue of another
        /// dimension throws InvalidCastException with the IncompatibleUnits message. Addition,
        /// subtraction, double division and parsing all come back through this cast.
        /// </summary>
        public static explicit operator PowerPicowattValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Power)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Power));
            }
            return new PowerPicowattValue(value.ConvertTo((DimUnitId)PowerUnit.Picowatt).Value);
        }


        #endregion // DimValue -> PowerPicowattValue

        #region PowerValue -> PowerPicowattValue

        /// <summary>
        /// Widening to PowerValue keeps both the number and the Picowatt unit, so nothing is
        /// scaled.
        /// </summary>
        public static implicit operator PowerValue(PowerPicowattValue value)
        {
            return new PowerValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Although implicit, this conversion scales: the PowerValue is converted to picowatts
        /// first, and only that number is kept.
        /// </summary>
        public static implicit operator PowerPicowattValue(PowerValue value)
        {
            return new PowerPicowattValue(value.ConvertTo(PowerUnit.Picowatt).Value);
        }

        #endregion // PowerValue -> PowerPicowattValue

        #region PowerPicowattValue <> Double direct convert

        /// <summary>
        /// Conversion to double (this Value will be converted to a double
        /// in its unit an forwarded, means: no conversion will be performed).
        /// </summary>
        public static implicit operator double(PowerPicowattValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Conversion from double PowerPicowattValue.
        /// </summary>
        public static implicit operator PowerPicowattValue(double value)
        {
            // The double is treated as picowatts without any scaling, so 2.0 becomes 2 pW.
            return new PowerPicowattValue(value);
        }

        #endregion // PowerPicowattValue <> Double direct convert

        #endregion // Implicit / Explicit Operators

        #region Numeric Operators

        #region Comparision Operators

        /// <summary>
        /// Both sides are widened to DimValue and compared there, the same basis that Equals and
        /// GetHashCode use.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1046:DoNotOverloadOperatorEquals", Justification = "Probably better for performance... Numeric types should have this behaviour.")]
        public static bool operator !=(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (DimValue)left !=  (DimValue)right;
        }


        public static bool operator ==(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (DimValue)left == (DimValue)right;
        }


        /// <summary>
        /// Ordering is also decided by DimValue; both operands carry the Picowatt unit.
        /// </summary>
        public static bool operator <(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (DimValue)left < (DimValue)right;
        }


        public static bool operator <=(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }


        public static bool operator >(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (DimValue)left > (DimValue)right;
        }


        public static bool operator >=(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }


        #endregion // Comparision Operators

        #region Addition / Subtraction Operators

        /// <summary>
        /// Negation works on the stored number only, so 9 pW becomes -9 pW with no DimValue
        /// involved.
        /// </summary>
        public static PowerPicowattValue operator -(PowerPicowattValue dv)
        {
            return new PowerPicowattValue(-dv.Value);
        }


        /// <summary>
        /// DimValue computes the sum. The explicit cast then confirms the Power dimension and
        /// converts the result to picowatts.
        /// </summary>
        public static PowerPicowattValue operator +(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (PowerPicowattValue)((DimValue)left + (DimValue)right);
        }


        /// <summary>
        /// Subtraction follows the same DimValue path and checked cast as addition.
        /// </summary>
        public static PowerPicowattValue operator -(PowerPicowattValue left, PowerPicowattValue right)
        {
            return (PowerPicowattValue)((DimValue)left - (DimValue)right);
        }


        #endregion // Addition / Subtraction Operators

        #region Multiplication Operators

        /// <summary>
        /// The stored number is multiplied directly, so 4 pW * 0.5 gives 2 pW. The reversed operand
        /// order below behaves the same.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way")]
        public static PowerPicowattValue operator *(PowerPicowattValue left, double right)
        {
            return new PowerPicowattValue(left.Value * right);
        }


        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "It's ok this way")]
        public static PowerPicowattValue operator *(double left, PowerPicowattValue right)
        {
            return new PowerPicowattValue(left * right.Value);
        }


        /// <summary>
        /// The other factor can change the dimension, so the product stays a DimValue.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "Act like an int.")]
        public static DimValue operator *(PowerPicowattValue left, DimValue right)
        {
            return (DimValue)left * right;
        }


        #endregion // Multiplication Operators

        #region Division Operators

        /// <summary>
        /// Builds a picowatt DimValue from the quotient and returns through the explicit cast. For
        /// example, 9 pW / 3 gives a DimValue of 3 with the picowatt id, then a PowerPicowattValue
        /// of 3.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way.")]
        public static PowerPicowattValue operator /(PowerPicowattValue left, double right)
        {
            return (PowerPicowattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }


        /// <summary>
        /// Wrapping the double as dimensionless lets DimValue division determine the unit of the
        /// result, which is no longer a power and so is returned as a DimValue.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way.")]
        public static DimValue operator /(double left, PowerPicowattValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }


        /// <summary>
        /// The divisor decides the resulting dimension, so no cast back to Power is made.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "It's ok this way.")]
        public static DimValue operator /(PowerPicowattValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion // Division Operators

        #endregion // Numeric Operators

        #region Factories

        /// <summary>
        /// Hands the picowatt unit id to DimValue.TryParse. On success the result is cast, which
        /// leaves the number in picowatts. On failure dv becomes the default struct, with Value 0,
        /// and false is returned.
        /// </summary>
        public static bool TryParse(string s, out PowerPicowattValue dv)
        {
            DimValue parseResult;
            bool result = DimValue.TryParse(s, PowerPicowattUnit.Instance.Id, out parseResult);
            if (result)
            {
                dv = (PowerPicowattValue)parseResult;
            }
            else
            {
                dv = new PowerPicowattValue();
            }
            return result;
        }


        /// <summary>
        /// Same steps as the shorter overload, but the provider and preferences are forwarded to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PowerPicowattValue dv)
        {
            DimValue parseResult;
            bool result = DimValue.TryParse(s, provider, preferences, PowerPicowattUnit.Instance.Id, out parseResult);
            if (result)
            {
                dv = (PowerPicowattValue)parseResult;
            }
            else
            {
                dv = new PowerPicowattValue();
            }
            return result;
        }


        /// <summary>
        /// Bad text fails inside DimValue.Parse. A parsed value outside the Power dimension makes
        /// the explicit cast throw InvalidCastException.
        /// </summary>
        public static PowerPicowattValue Parse(string s)
        {
            return (PowerPicowattValue)DimValue.Parse(s, PowerPicowattUnit.Instance.Id);
        }


        /// <summary>
        /// When preferences is omitted, null is forwarded.
        /// </summary>
        public static PowerPicowattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PowerPicowattValue)DimValue.Parse(s, PowerPicowattUnit.Instance.Id, provider, preferences);
        }


        /// <summary>
        /// Initializes a new structure instance of type PowerPicowattValue to the specified value in DimUnitId "Picowatt".
        /// </summary>
        public PowerPicowattValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new structure of the specified type from the specified
        /// string representation.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "All code paths of the involved methods are known and safe. No surprises here.")]
        public PowerPicowattValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // After parsing with the picowatt unit id, the result is converted to picowatts before
            // being stored, so a value parsed in another unit is scaled.
            DimValue temp = DimValue.Parse(s, (DimUnitId)PowerUnit.Picowatt, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)PowerUnit.Picowatt).Value;
        }

        #endregion // Factories

        #region IDimValue, IDimUnit Properties

        /// <summary>
        /// The only stored state, always interpreted as picowatts. It has a public setter.
        /// </summary>
        public double Value {get;set;}

        /// <summary>
        /// The unit is fixed rather than stored, so even the default instance reports Picowatt.
        /// </summary>
        public PowerUnit Unit
        {
            get { return PowerUnit.Picowatt; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Fetched from DimUnitRepository.Units on each access; ToStandardUnit checks IsStandard
        /// here.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion // IDimValue, IDimUnit Properties

        #region Features

        /// <summary>
        /// Keeps the unit and drops the sign, so -5 pW gives 5 pW.
        /// </summary>
        public PowerPicowattValue Abs()
        {
            return new PowerPicowattValue(Math.Abs(Value));
        }


        /// <summary>
        /// If Picowatt is marked as the standard unit, the value is just widened. Otherwise
        /// DimUnitConverter converts it to Watt.
        /// </summary>
        public PowerValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (PowerValue)this;
            }
            return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PowerUnit.Watt);
        }


        /// <summary>
        /// Converts to any PowerUnit through DimUnitConverter and casts the result to PowerValue.
        /// </summary>
        public PowerValue ConvertTo(PowerUnit unit)
        {
            return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }


        /// <summary>
        /// Only the Picowatt unit id and the target id are checked; the stored number plays no
        /// part.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }


        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way.")]
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }


        /// <summary>
        /// The value is returned as is whatever preferredSystem is, so picowatts are kept.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }


        /// <summary>
        /// Yields 0 for null or anything that is not an IDimValue. Otherwise it yields -1, 1 or 0
        /// from the DimValue comparison; for example, 5 pW compared with a smaller IDimValue gives
        /// 1.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checked for null in the code.")]
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }
            DimValue otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
            {
                return -1;
            }
            else if ((DimValue)this > otherValue)
            {
                return 1;
            }
            return 0;
        }

        #endregion // Features

        #region Object Overrides

        /// <summary>
        /// Equals and GetHashCode both delegate to the DimValue form, matching the == and !=
        /// operators.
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
        /// All ToString forms forward to the corresponding DimValue overload, each with true as the
        /// final argument.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "ConvertTo.Double.System.IFormatProvider", Justification = "This method is implicitly called by string concatination, ...")]
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        #endregion // Object Overrides

        #region IFormattable

        /// <summary>
        /// Provider and preferences pass through to DimValue; preferences may be null.
        /// </summary>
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


        #endregion // IFormattable

        #region Serialization

        /// <summary>
        /// The Value data member is text, not a double. The getter emits the invariant as-is
        /// string. The setter parses with the invariant culture and Dimension.Power, then converts
        /// to picowatts, so serialized text in another power unit is scaled when read.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var dimVal = DimValue.Parse(value, Dimension.Power, System.Globalization.CultureInfo.InvariantCulture, null);
                Value = dimVal.ConvertTo((DimUnitId)PowerUnit.Picowatt).Value;
            }
        }

        /// <summary>
        /// SerValue's getter uses this; the text is produced by DimValue.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion // Serialization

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

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Documented.")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "ConvertTo.String.System.IFormatProvider(System.String)", Justification = "Owned resources.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Checked.")]
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Uses the given provider with no preferences.
            return ToString(provider, null);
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

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checked for null in here.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Documented.")]
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Gives the stored picowatt number unscaled; provider is ignored.
            return Value;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This is a IConvertible interface !")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Documented")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1#", Justification = "Defaulted when null.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Documented.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Documented")]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Fixed targets are handled first: PowerValue, double, DimValue, and IDimValue, which
            // receives a DimValue.
            if (conversionType == typeof(PowerValue))
            {
                return (PowerValue)this; // Can be converted without loss of information.
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this; // Can be converted without loss of information.
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this; // Can be converted without loss of information.
            }

            IDimUnit unit;
            // Other types must be registered in DimUnitRepository.UnitsByType with a Power unit.
            // Anything else ends in NotSupportedException.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                if(unit.Dimension == Dimension.Power)
                {
                    // The value is converted to the registered unit, and the type is built with
                    // Activator.CreateInstance, which requires a constructor taking a single
                    // double. For example, a type registered with Femtowatt would receive the
                    // value converted to femtowatts.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }
            throw new NotSupportedException();
        }

        #endregion // IConvertible
    }
}
