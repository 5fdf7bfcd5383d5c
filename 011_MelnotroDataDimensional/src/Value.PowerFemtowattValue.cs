using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A Dimension Value in the Power dimension specialization with unit
    /// Femtowatt.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "All nested Types are required for Unit tests")]
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.PowerFemtowattValueTypeConverter))]
    public struct PowerFemtowattValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A predefined 0.0 value.
        /// </summary>
        public static readonly PowerFemtowattValue Zero = new PowerFemtowattValue(0.0);

        #region Implicit / Explicit Operators

        /// <summary>
        /// Wraps the stored number with the Femtowatt unit id, so 3 fW becomes a DimValue of 3 with
        /// the femtowatt id. Most operators below depend on this widening to hand their work to
        /// DimValue.
        /// </summary>
        public static implicit operator DimValue(PowerFemtowattValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        #region DimValue -> PowerFemtowattValue

        /// <summary>
        /// Accepts a DimValue in any Power unit and converts its number to femtowatts. Any other
        /// dimension throws InvalidCastException with the IncompatibleUnits message. The addition,
        /// subtraction, double division and parse paths all return through this cast.
        /// </summary>
        public static explicit operator PowerFemtowattValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Power)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Power));
            }
            return new PowerFemtowattValue(value.ConvertTo((DimUnitId)PowerUnit.Femtowatt).Value);
        }


        #endregion // DimValue -> PowerFemtowattValue

        #region PowerValue -> PowerFemtowattValue

        /// <summary>
        /// Widens to the general PowerValue while keeping the number and the Femtowatt unit, so no
        /// scaling happens in this direction.
        /// </summary>
        public static implicit operator PowerValue(PowerFemtowattValue value)
        {
            return new PowerValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This direction is implicit even though it scales: the incoming PowerValue is first
        /// converted to femtowatts, and only that converted number is stored.
        /// </summary>
        public static implicit operator PowerFemtowattValue(PowerValue value)
        {
            return new PowerFemtowattValue(value.ConvertTo(PowerUnit.Femtowatt).Value);
        }

        #endregion // PowerValue -> PowerFemtowattValue

        #region PowerFemtowattValue <> Double direct convert

        /// <summary>
        /// Conversion to double (this Value will be converted to a double
        /// in its unit an forwarded, means: no conversion will be performed).
        /// </summary>
        public static implicit operator double(PowerFemtowattValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Conversion from double PowerFemtowattValue.
        /// </summary>
        public static implicit operator PowerFemtowattValue(double value)
        {
            // The double is taken as femtowatts just as it is, so assigning 5.0 gives 5 fW and not
            // 5 W.
            return new PowerFemtowattValue(value);
        }

        #endregion // PowerFemtowattValue <> Double direct convert

        #endregion // Implicit / Explicit Operators

        #region Numeric Operators

        #region Comparision Operators

        /// <summary>
        /// Both operands are widened to DimValue and compared there. These operators therefore use
        /// the same DimValue basis as Equals and GetHashCode.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1046:DoNotOverloadOperatorEquals", Justification = "Probably better for performance... Numeric types should have this behaviour.")]
        public static bool operator !=(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (DimValue)left !=  (DimValue)right;
        }


        public static bool operator ==(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (DimValue)left == (DimValue)right;
        }


        /// <summary>
        /// Ordering also goes through DimValue. This struct does no unit handling of its own here,
        /// since both sides carry the Femtowatt unit.
        /// </summary>
        public static bool operator <(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (DimValue)left < (DimValue)right;
        }


        public static bool operator <=(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }


        public static bool operator >(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (DimValue)left > (DimValue)right;
        }


        public static bool operator >=(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }


        #endregion // Comparision Operators

        #region Addition / Subtraction Operators

        /// <summary>
        /// Negation stays inside this struct and flips the sign of the stored number, so 4 fW
        /// becomes -4 fW without a DimValue round trip.
        /// </summary>
        public static PowerFemtowattValue operator -(PowerFemtowattValue dv)
        {
            return new PowerFemtowattValue(-dv.Value);
        }


        /// <summary>
        /// The sum is computed by DimValue and cast back. The cast checks again that the result is
        /// in the Power dimension and converts it to femtowatts.
        /// </summary>
        public static PowerFemtowattValue operator +(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (PowerFemtowattValue)((DimValue)left + (DimValue)right);
        }


        /// <summary>
        /// Subtraction takes the same DimValue round trip and checked cast as addition.
        /// </summary>
        public static PowerFemtowattValue operator -(PowerFemtowattValue left, PowerFemtowattValue right)
        {
            return (PowerFemtowattValue)((DimValue)left - (DimValue)right);
        }


        #endregion // Addition / Subtraction Operators

        #region Multiplication Operators

        /// <summary>
        /// Scaling by a plain double multiplies the stored number directly, so 3 fW * 2.5 gives 7.5
        /// fW. The mirrored operator below gives the same result for the other operand order.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way")]
        public static PowerFemtowattValue operator *(PowerFemtowattValue left, double right)
        {
            return new PowerFemtowattValue(left.Value * right);
        }


        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "It's ok this way")]
        public static PowerFemtowattValue operator *(double left, PowerFemtowattValue right)
        {
            return new PowerFemtowattValue(left * right.Value);
        }


        /// <summary>
        /// Multiplying by another dimensional value can change the dimension. The product is
        /// therefore left as a DimValue and is not forced back into Power.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "Act like an int.")]
        public static DimValue operator *(PowerFemtowattValue left, DimValue right)
        {
            return (DimValue)left * right;
        }


        #endregion // Multiplication Operators

        #region Division Operators

        /// <summary>
        /// Unlike multiplication, division by a double builds a femtowatt DimValue and returns
        /// through the explicit cast. For example, 6 fW / 2 first becomes a DimValue of 3 with the
        /// femtowatt id, and then a PowerFemtowattValue of 3.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way.")]
        public static PowerFemtowattValue operator /(PowerFemtowattValue left, double right)
        {
            return (PowerFemtowattValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }


        /// <summary>
        /// The double is wrapped as a dimensionless DimValue so that DimValue division can work out
        /// the resulting unit. The result is returned as a DimValue because it is no longer a
        /// power.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#", Justification = "It's ok this way.")]
        public static DimValue operator /(double left, PowerFemtowattValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }


        /// <summary>
        /// The dimension of the quotient depends on the divisor, so it stays a DimValue.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#", Justification = "It's ok this way.")]
        public static DimValue operator /(PowerFemtowattValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion // Division Operators

        #endregion // Numeric Operators

        #region Factories

        /// <summary>
        /// Passes the femtowatt unit id to DimValue.TryParse. A successful result goes through the
        /// explicit cast, so the number ends up in femtowatts. On failure dv is set to the default
        /// struct, which has Value 0, and false is returned.
        /// </summary>
        public static bool TryParse(string s, out PowerFemtowattValue dv)
        {
            DimValue parseResult;
            bool result = DimValue.TryParse(s, PowerFemtowattUnit.Instance.Id, out parseResult);
            if (result)
            {
                dv = (PowerFemtowattValue)parseResult;
            }
            else
            {
                dv = new PowerFemtowattValue();
            }
            return result;
        }


        /// <summary>
        /// Same flow as the short overload, with the culture and preferences handed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PowerFemtowattValue dv)
        {
            DimValue parseResult;
            bool result = DimValue.TryParse(s, provider, preferences, PowerFemtowattUnit.Instance.Id, out parseResult);
            if (result)
            {
                dv = (PowerFemtowattValue)parseResult;
            }
            else
            {
                dv = new PowerFemtowattValue();
            }
            return result;
        }


        /// <summary>
        /// Errors in the text surface from DimValue.Parse. The explicit cast then throws
        /// InvalidCastException if the parsed unit is not a power unit.
        /// </summary>
        public static PowerFemtowattValue Parse(string s)
        {
            return (PowerFemtowattValue)DimValue.Parse(s, PowerFemtowattUnit.Instance.Id);
        }


        /// <summary>
        /// When preferences is omitted, it reaches DimValue.Parse as null.
        /// </summary>
        public static PowerFemtowattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PowerFemtowattValue)DimValue.Parse(s, PowerFemtowattUnit.Instance.Id, provider, preferences);
        }


        /// <summary>
        /// Initializes a new structure instance of type PowerFemtowattValue to the specified value in DimUnitId "Femtowatt".
        /// </summary>
        public PowerFemtowattValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new structure of the specified type from the specified
        /// string representation.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "All code paths of the involved methods are known and safe. No surprises here.")]
        public PowerFemtowattValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with the femtowatt unit id, then converts the result to femtowatts before
            // storing it. A result in another unit is therefore scaled and not kept as is.
            DimValue temp = DimValue.Parse(s, (DimUnitId)PowerUnit.Femtowatt, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)PowerUnit.Femtowatt).Value;
        }

        #endregion // Factories

        #region IDimValue, IDimUnit Properties

        /// <summary>
        /// This is the only stored state. It is always interpreted as femtowatts, and its public
        /// setter allows changing it in place.
        /// </summary>
        public double Value {get;set;}

        /// <summary>
        /// The unit is a constant rather than stored state, so every instance reports Femtowatt,
        /// including default(PowerFemtowattValue).
        /// </summary>
        public PowerUnit Unit
        {
            get { return PowerUnit.Femtowatt; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Looks up the unit description in DimUnitRepository.Units on every access. ToStandardUnit
        /// reads IsStandard from it.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion // IDimValue, IDimUnit Properties

        #region Features

        /// <summary>
        /// Keeps the unit and takes the absolute value of the stored number, so -2 fW gives 2 fW.
        /// </summary>
        public PowerFemtowattValue Abs()
        {
            return new PowerFemtowattValue(Math.Abs(Value));
        }


        /// <summary>
        /// If the repository marks Femtowatt as the standard unit, the value is only widened.
        /// Otherwise it is converted to Watt through DimUnitConverter.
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
        /// Any PowerUnit can be the target. The converter's result is cast to PowerValue.
        /// </summary>
        public PowerValue ConvertTo(PowerUnit unit)
        {
            return (PowerValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }


        /// <summary>
        /// Asks DimUnitConverter whether Femtowatt can be converted to the given id. Value is never
        /// read.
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
        /// Returns the value unchanged whatever preferredSystem is, so the femtowatt unit is kept.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }


        /// <summary>
        /// Returns 0 when other is null or not an IDimValue. Otherwise it returns -1, 1 or 0 from
        /// the DimValue comparison; for example, 1 fW compared with a larger IDimValue gives -1.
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
        /// Equals and GetHashCode both delegate to the DimValue form, the same basis used by the ==
        /// and != operators.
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
        /// Every ToString overload forwards to the matching DimValue overload and always passes
        /// true as the last argument.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "ConvertTo.Double.System.IFormatProvider", Justification = "This method is implicitly called by string concatination, ...")]
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        #endregion // Object Overrides

        #region IFormattable

        /// <summary>
        /// Provider and preferences are handed on to DimValue unchanged; preferences may be left
        /// null.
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
        /// Serialized under the name Value as text rather than as a bare double. The getter writes
        /// the invariant as-is string. The setter parses with the invariant culture and
        /// Dimension.Power, then converts to femtowatts, so text written in another power unit is
        /// scaled on load.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var dimVal = DimValue.Parse(value, Dimension.Power, System.Globalization.CultureInfo.InvariantCulture, null);
                Value = dimVal.ConvertTo((DimUnitId)PowerUnit.Femtowatt).Value;
            }
        }

        /// <summary>
        /// Used by the SerValue getter; the text comes entirely from DimValue.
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
            // Formats with the given provider and no preferences.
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
            // Returns the raw femtowatt number with no scaling; provider is not used.
            return Value;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This is a IConvertible interface !")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Documented")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1#", Justification = "Defaulted when null.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Documented.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Documented")]
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The fixed targets are checked first, in this order: PowerValue, double, DimValue,
            // then IDimValue, which receives a DimValue.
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
            // Any other type is looked up in DimUnitRepository.UnitsByType. Types that are not
            // registered, or that map to a non-Power unit, fall through to NotSupportedException.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
            {
                if(unit.Dimension == Dimension.Power)
                {
                    // Converts to the registered unit and creates the type with
                    // Activator.CreateInstance, so that type needs a constructor taking one
                    // double. For example, a type registered with the Picowatt unit would receive
                    // the value converted to picowatts.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }
            throw new NotSupportedException();
        }

        #endregion // IConvertible
    }
}
