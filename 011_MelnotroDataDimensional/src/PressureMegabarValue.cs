/*
 * Represents a pressure held as a bare double whose unit is fixed at megabar, and links it to the
 * general DimValue and PressureValue types. Most operators, comparisons, equality, hashing and
 * formatting members wrap the struct in a DimValue carrying the megabar unit id and delegate to
 * it, so their behaviour is whatever DimValue defines. Anything coming in from DimValue,
 * PressureValue, parsing or serialized text is converted to megabar before it is stored, so Value
 * is always a number of megabars. Conversions to other units rely on DimUnitConverter and the unit
 * entries in DimUnitRepository.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A pressure measured in Megabars.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureMegabarValueTypeConverter))]
    public struct PressureMegabarValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion

        /// <summary>
        /// Creates a new non-generic DimValue instance.
        /// </summary>
        public static implicit operator DimValue(PressureMegabarValue value)
        {
            // Unit is always megabar, so the stored number goes out unchanged with that unit id.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Creates a new strongly typed DimValue instance.
        /// </summary>
        public static explicit operator PressureMegabarValue(DimValue value)
        {
            // A DimValue outside the pressure dimension cannot become this type; it raises
            // InvalidCastException with the resource message naming its unit and the pressure
            // dimension.
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));

            // The incoming pressure may be in any unit, so it is rescaled to megabar; a value
            // already at 4 Mbar stays 4.
            return new PressureMegabarValue(value.ConvertTo((DimUnitId) PressureUnit.Megabar).Value);
        }

        public static implicit operator PressureValue(PressureMegabarValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        public static implicit operator PressureMegabarValue(PressureValue value)
        {
            // Despite being implicit, this rescales a PressureValue from its own pressure unit
            // into megabars.
            return new PressureMegabarValue(value.ConvertTo(PressureUnit.Megabar).Value);
        }

        public static implicit operator double(PressureMegabarValue value)
        {
            return value.Value;
        }

        public static implicit operator PressureMegabarValue(double value)
        {
            // A bare double is read as megabars, so assigning 7 gives 7 Mbar.
            return new PressureMegabarValue(value);
        }

        /// <summary>
        /// Reserved DimValue that represents Zero.
        /// </summary>
        public static readonly PressureMegabarValue Zero = new PressureMegabarValue(0);

        #endregion

        #region Operators

        public static bool operator ==(PressureMegabarValue left, PressureMegabarValue right)
        {
            // All equality and ordering operators compare the megabar-tagged DimValue forms, so
            // their precise rules are DimValue's.
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(PressureMegabarValue left, PressureMegabarValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(PressureMegabarValue left, PressureMegabarValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(PressureMegabarValue left, PressureMegabarValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(PressureMegabarValue left, PressureMegabarValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(PressureMegabarValue left, PressureMegabarValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        public static PressureMegabarValue operator -(PressureMegabarValue dv)
        {
            // With the unit fixed, negation just flips the sign of the stored number.
            return new PressureMegabarValue(-dv.Value);
        }

        public static PressureMegabarValue operator +(PressureMegabarValue left, PressureMegabarValue right)
        {
            // Only the left side is cast explicitly; the right side reaches DimValue's addition by
            // the implicit conversion, and the result goes back through the explicit cast, which
            // checks the dimension and converts to megabar.
            return (PressureMegabarValue) ((DimValue) left + right);
        }

        public static PressureMegabarValue operator -(PressureMegabarValue left, PressureMegabarValue right)
        {
            return (PressureMegabarValue) ((DimValue) left - right);
        }

        public static PressureMegabarValue operator *(PressureMegabarValue left, double right)
        {
            // Scaling keeps megabars, e.g. 1.5 Mbar times 2 gives 3 Mbar.
            return new PressureMegabarValue(left.Value * right);
        }

        public static PressureMegabarValue operator *(double left, PressureMegabarValue right)
        {
            return new PressureMegabarValue(left * right.Value);
        }

        public static DimValue operator *(PressureMegabarValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static PressureMegabarValue operator /(PressureMegabarValue left, double right)
        {
            // Routed through a megabar DimValue and the explicit cast: 9 Mbar / 3 builds
            // DimValue(3, megabar) and returns 3 Mbar. The division follows double rules, so a
            // zero divisor yields an infinity or NaN instead of an exception at this step.
            return (PressureMegabarValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, PressureMegabarValue right)
        {
            // The scalar becomes a dimensionless DimValue for DimValue's division, and the
            // quotient stays a DimValue rather than being cast back to this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(PressureMegabarValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        #endregion

        #region Parsing

        public static bool TryParse(string s, out PressureMegabarValue dv)
        {
            DimValue rawValue;
            // DimValue.TryParse is given the megabar unit id along with the text; on success the
            // result is checked for dimension and converted to megabar by the explicit cast.
            if (DimValue.TryParse(s, PressureMegabarUnit.Instance.Id, out rawValue))
            {
                dv = (PressureMegabarValue) rawValue;
                return true;
            }
            // A failed parse still assigns the out value, here zero megabars.
            dv = new PressureMegabarValue(0);
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
            out PressureMegabarValue dv)
        {
            DimValue rawValue;
            if (DimValue.TryParse(s, provider, preferences, PressureMegabarUnit.Instance.Id, out rawValue))
            {
                dv = (PressureMegabarValue) rawValue;
                return true;
            }
            dv = new PressureMegabarValue(0);
            return false;
        }

        public static PressureMegabarValue Parse(string s)
        {
            // Errors are thrown rather than reported, from DimValue.Parse or from the explicit
            // cast if the text holds a non-pressure value.
            return (PressureMegabarValue) DimValue.Parse(s, PressureMegabarUnit.Instance.Id);
        }

        public static PressureMegabarValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressureMegabarValue) DimValue.Parse(s, PressureMegabarUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Constructors

        public PressureMegabarValue(double value)
            : this()
        {
            // Calling this() first clears the struct, which older C# requires before an
            // auto-property setter can run in a struct constructor.
            Value = value;
        }

        public PressureMegabarValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var parsed = DimValue.Parse(s, (DimUnitId)PressureUnit.Megabar, provider, preferences);
            // The parsed value is converted to megabar whatever unit the text used.
            Value = parsed.ConvertTo((DimUnitId) PressureUnit.Megabar).Value;
        }

        #endregion

        #region Instance members

        /// <summary>
        /// Sole stored state; being publicly settable, a copy of the struct can be altered while
        /// its unit remains megabar.
        /// </summary>
        public double Value { get; set; }

        public PressureUnit Unit
        {
            get { return PressureUnit.Megabar; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        public PressureMegabarValue Abs()
        {
            return new PressureMegabarValue(Math.Abs(Value));
        }

        public PressureValue ToStandardUnit()
        {
            // When the repository marks megabar as standard the value is returned unchanged via
            // the implicit PressureValue conversion; otherwise it is converted to pascal.
            if (((IDimValue) this).DimUnit.IsStandard)
                return this;

            return (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)PressureUnit.Pascal);
        }

        public PressureValue ConvertTo(PressureUnit unit)
        {
            return (PressureValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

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
            // Megabar is always kept; the preferred unit system is ignored.
            return this;
        }

        public int CompareTo(object other)
        {
            // A non-IDimValue argument, null included, compares as equal rather than throwing.
            if (!(other is IDimValue))
                return 0;

            // Converting both sides to DimValue lets values in different units be compared; 0
            // results when neither ordering test holds.
            DimValue thisAsGeneric = this, otherAsGeneric = new DimValue((IDimValue) other);
            if (thisAsGeneric < otherAsGeneric)
                return -1;
            if (thisAsGeneric > otherAsGeneric)
                return +1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // Each formatting overload forwards to the corresponding DimValue ToString overload
            // with true as its last argument.
            return ((DimValue) this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible implementation

        TypeCode IConvertible.GetTypeCode()
        {
            // String, double and ToType are the supported conversions; each other IConvertible
            // member throws NotSupportedException.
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
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Tested in order: PressureValue, double, DimValue, and IDimValue, the last answered
            // with a boxed DimValue.
            if (conversionType == typeof (PressureValue))
                return (PressureValue) this;

            if (conversionType == typeof (double))
                return ((IConvertible) this).ToDouble(provider);

            if (conversionType == typeof (DimValue))
                return (DimValue) this;

            if (conversionType == typeof (IDimValue))
                return (DimValue) this;

            IDimUnit unit;
            // Other types are looked up in the repository; when the unit found has the pressure
            // dimension, the value is converted to it and the type is created by reflection from
            // the converted double, so it must have a constructor taking one double. If
            // PressureKilobarValue is registered there, requesting it converts to kilobar and
            // calls its double constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.Pressure)
                return Activator.CreateInstance(conversionType,
                    DimUnitConverter.Convert(this, unit.Id).Value);

            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Value itself has no DataMember, so only this string, serialized under the name Value,
        /// carries the number together with its unit as invariant text.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Deserializing hands the pressure dimension and invariant culture to
                // DimValue.Parse, then converts to megabar, so text stored in another pressure
                // unit becomes the equivalent megabar value.
                var parsed = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                Value = parsed.ConvertTo((DimUnitId) PressureUnit.Megabar).Value;
            }
        }

        #endregion
    }
}
