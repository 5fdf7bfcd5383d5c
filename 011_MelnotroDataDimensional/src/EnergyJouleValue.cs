/*
 * Holds an energy that is always in joules: Unit is fixed to Joule, and every way in (double,
 * EnergyValue, DimValue, parsing, deserialization) converts to joules before setting Value.
 * Comparison, equality, hashing, arithmetic and formatting first widen the value to DimValue
 * through the implicit cast and let DimValue do the work. Energy results come back through the
 * explicit cast, which checks the Energy dimension and converts to joules again. The IConvertible
 * members let generic conversion code turn the value into a double, an EnergyValue, a DimValue or
 * another registered energy type.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(EnergyJouleValueTypeConverter))]
    public struct EnergyJouleValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero joules; because Unit is computed rather than stored, default(EnergyJouleValue)
        /// holds the same quantity.
        /// </summary>
        public static readonly EnergyJouleValue Zero = new EnergyJouleValue(0);
        /// <summary>
        /// Widening is lossless because it only pairs Value with the joule unit id; the operators,
        /// equality and formatting members below all go through this cast.
        /// </summary>
        public static implicit operator DimValue(EnergyJouleValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        public static explicit operator EnergyJouleValue(DimValue value)
        {
            // The dimension is checked before any conversion, so a non-energy DimValue throws
            // InvalidCastException with a message naming its unit and the Energy dimension.
            if (value.DimUnit.Dimension != Dimension.Energy)
            {
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
            }

            // Converts whatever energy unit arrives into joules, so a DimValue of 1 kJ becomes
            // Value 1000; every cast back from DimValue passes through here, which keeps the joule
            // invariant.
            return new EnergyJouleValue(value.ConvertTo((DimUnitId) EnergyUnit.Joule).Value);
        }

        public static implicit operator EnergyValue(EnergyJouleValue value)
        {
            return new EnergyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: assigning an EnergyValue of 1 kJ yields Value 1000,
        /// and the source unit is not kept because Unit is fixed.
        /// </summary>
        public static implicit operator EnergyJouleValue(EnergyValue value)
        {
            return new EnergyJouleValue(value.ConvertTo(EnergyUnit.Joule).Value);
        }

        public static implicit operator double(EnergyJouleValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// With both directions to double implicit, a bare number is read as joules: assigning 5
        /// gives 5 J, and the value can be passed wherever a double is expected.
        /// </summary>
        public static implicit operator EnergyJouleValue(double value)
        {
            return new EnergyJouleValue(value);
        }
        /// <summary>
        /// Equality and ordering are decided by DimValue's operators on the widened values, not by
        /// comparing Value directly.
        /// </summary>
        public static bool operator ==(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negation works on Value alone, because no unit conversion is needed when everything is
        /// already in joules.
        /// </summary>
        public static EnergyJouleValue operator -(EnergyJouleValue dv)
        {
            return new EnergyJouleValue(-dv.Value);
        }

        /// <summary>
        /// Adds as DimValues, then the explicit cast checks the Energy dimension again and converts
        /// the sum back to joules.
        /// </summary>
        public static EnergyJouleValue operator +(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (EnergyJouleValue) ((DimValue) left + (DimValue) right);
        }

        public static EnergyJouleValue operator -(EnergyJouleValue left, EnergyJouleValue right)
        {
            return (EnergyJouleValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling by a plain number stays in joules without a DimValue round trip: 3 J times 2
        /// gives 6 J.
        /// </summary>
        public static EnergyJouleValue operator *(EnergyJouleValue left, double right)
        {
            return new EnergyJouleValue(left.Value * right);
        }

        public static EnergyJouleValue operator *(double left, EnergyJouleValue right)
        {
            return new EnergyJouleValue(left * right.Value);
        }

        /// <summary>
        /// A product with an arbitrary DimValue need not be an energy, so it stays a DimValue.
        /// </summary>
        public static DimValue operator *(EnergyJouleValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// The division itself follows double rules, so a zero divisor gives infinity or NaN
        /// instead of throwing. The quotient then goes through DimValue and the explicit cast back
        /// to joules.
        /// </summary>
        public static EnergyJouleValue operator /(EnergyJouleValue left, double right)
        {
            return (EnergyJouleValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue so that DimValue's division works out
        /// the result's unit; 1 / (4 J) is therefore a DimValue, not an energy.
        /// </summary>
        public static DimValue operator /(double left, EnergyJouleValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(EnergyJouleValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Parses through DimValue, which is given the joule unit id. On success, the explicit cast
        /// converts the parsed energy to joules. On failure, dv is default, which is 0 J.
        /// </summary>
        public static bool TryParse(string s, out EnergyJouleValue dv)
        {
            DimValue dim;
            var result = DimValue.TryParse(s, EnergyJouleUnit.Instance.Id, out dim);
            if (result)
            {
                dv = (EnergyJouleValue) dim;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// Same flow as the short overload, with the culture and preferences handed to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyJouleValue dv)
        {
            DimValue dim;
            var result = DimValue.TryParse(s, provider, preferences, EnergyJouleUnit.Instance.Id, out dim);
            if (result)
            {
                dv = (EnergyJouleValue) dim;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// Unlike TryParse, failures surface as exceptions from DimValue.Parse or from the explicit
        /// cast.
        /// </summary>
        public static EnergyJouleValue Parse(string s)
        {
            return (EnergyJouleValue) DimValue.Parse(s, EnergyJouleUnit.Instance.Id);
        }

        public static EnergyJouleValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (EnergyJouleValue) DimValue.Parse(s, EnergyJouleUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Takes the number as joules with no conversion.
        /// </summary>
        public EnergyJouleValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this constructor parses any energy unit and then converts, so "1 kJ"
        /// yields Value 1000.
        /// </summary>
        public EnergyJouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, (DimUnitId)EnergyUnit.Joule, provider, preferences);
            Value = value.ConvertTo((DimUnitId) EnergyUnit.Joule).Value;
        }

        /// <summary>
        /// Always in joules; the setter does not convert, so assigning 1000 means 1000 J.
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// Computed rather than stored, so it cannot drift from Joule through serialization or
        /// default values.
        /// </summary>
        public EnergyUnit Unit => EnergyUnit.Joule;

        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
        /// <summary>
        /// Unit metadata comes from the shared repository, keyed by the joule unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        public EnergyJouleValue Abs()
        {
            return new EnergyJouleValue(Math.Abs(Value));
        }

        /// <summary>
        /// Both branches yield joules. A standard unit casts this as is, and otherwise the
        /// converter targets Joule, so the result is Value in joules wrapped in an EnergyValue.
        /// </summary>
        public EnergyValue ToStandardUnit()
        {
            return ((IDimValue) this).DimUnit.IsStandard ? (EnergyValue) this : (EnergyValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) EnergyUnit.Joule);
        }

        /// <summary>
        /// Returns EnergyValue because the target unit need not be Joule: 1000 J converted to a
        /// unit worth 1000 J per unit gives Value 1.
        /// </summary>
        public EnergyValue ConvertTo(EnergyUnit unit)
        {
            return (EnergyValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        /// <summary>
        /// Returns this unchanged and ignores the preferred system, because this type cannot hold
        /// any unit but joules.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, ranks as equal (0). Otherwise the
        /// other value is wrapped as a DimValue and tested with &lt; and then &gt;, giving -1, 1 or
        /// 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }

            var dimValue = new DimValue((IDimValue) other);
            if ((DimValue) this < dimValue)
            {
                return -1;
            }

            if ((DimValue) this > dimValue)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the DimValue form, so equal values hash alike;
        /// changing one without the other breaks use as a dictionary or set key.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Every formatting overload forwards to a DimValue overload and passes true as its last
        /// argument, whereas EnergyValue passes false where it passes a flag.
        /// </summary>
        public override string ToString()
        {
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

        /// <summary>
        /// Data contract member. The getter writes the invariant string with its unit. The setter
        /// parses any energy unit in invariant culture and converts to joules, so stored text of "1
        /// kJ" restores Value 1000.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var val = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture);
                Value = val.ConvertTo((DimUnitId) EnergyUnit.Joule).Value;
            }
        }

        // IConvertible Members
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Of the primitive conversions, only double and string are supported; the others throw
            // NotSupportedException.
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

        /// <summary>
        /// Goes to the provider overload with null preferences.
        /// </summary>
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
            // Returns Value as is, which is correct because Value is always in joules.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Targets are tried in order: EnergyValue, double, DimValue, IDimValue, then any
            // registered energy unit type. Anything else throws NotSupportedException.
            if (conversionType == typeof(EnergyValue))
            {
                return (EnergyValue) this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue) this;
            }

            // For a type registered in the unit repository, the value is converted into that
            // type's unit and passed to its constructor taking a double, so the type needs one. A
            // registered type of another dimension falls through to the exception.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit))
            {
                if (dimUnit.Dimension == Dimension.Energy)
                {
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, dimUnit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }
    }
}
