/*
 * Represents an energy as a number together with the energy unit it was given in, and keeps that
 * unit rather than normalizing it. Arithmetic, comparison, equality, hashing and formatting widen
 * the value to DimValue through the implicit cast and hand the work to DimValue or
 * DimUnitConverter. Energy results come back through the explicit cast, which checks the Energy
 * dimension and takes over the DimValue's unit without converting. Parsing accepts any energy unit
 * or a unit the caller names, and serialization stores value and unit together as an invariant
 * string.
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
    [TypeConverter(typeof(EnergyValueTypeConverter))]
    public struct EnergyValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// The unit is set explicitly to Joule. A default(EnergyValue), which is also what a failed
        /// TryParse leaves in dv, has Value 0 but Unit at the enum's zero value.
        /// </summary>
        public static readonly EnergyValue Zero = new EnergyValue(0, EnergyUnit.Joule);
        public static implicit operator DimValue(EnergyValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Only the dimension is checked, and no conversion happens. The DimValue's unit id becomes
        /// Unit, so 5 in unit U gives Value 5 with Unit U.
        /// </summary>
        public static explicit operator EnergyValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Energy)
            {
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture, Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
            }

            return new EnergyValue(value.Value, (EnergyUnit) value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Values in different units are compared as DimValues, so equality and order follow
        /// DimValue's rules instead of raw Value, which means nothing across units.
        /// </summary>
        public static bool operator ==(EnergyValue left, EnergyValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(EnergyValue left, EnergyValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(EnergyValue left, EnergyValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(EnergyValue left, EnergyValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(EnergyValue left, EnergyValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(EnergyValue left, EnergyValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negation keeps the unit: 3 in unit U becomes -3 in U.
        /// </summary>
        public static EnergyValue operator -(EnergyValue dv)
        {
            return new EnergyValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// The result's unit is whatever DimValue addition produces; the cast back keeps it without
        /// conversion.
        /// </summary>
        public static EnergyValue operator +(EnergyValue left, EnergyValue right)
        {
            return (EnergyValue) ((DimValue) left + (DimValue) right);
        }

        public static EnergyValue operator -(EnergyValue left, EnergyValue right)
        {
            return (EnergyValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Scaling keeps the unit and changes only Value: 3 in U times 2 gives 6 in U.
        /// </summary>
        public static EnergyValue operator *(EnergyValue left, double right)
        {
            return new EnergyValue(left.Value * right, left.Unit);
        }

        public static EnergyValue operator *(double left, EnergyValue right)
        {
            return new EnergyValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// A product with an arbitrary DimValue need not be an energy, so it stays a DimValue.
        /// </summary>
        public static DimValue operator *(EnergyValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Value is divided with double rules, so a zero divisor gives infinity or NaN instead of
        /// an exception. The DimValue round trip then reapplies the explicit cast's dimension check
        /// and keeps the unit.
        /// </summary>
        public static EnergyValue operator /(EnergyValue left, double right)
        {
            return (EnergyValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue so that DimValue's division decides the
        /// result's unit, which is why the return type is DimValue.
        /// </summary>
        public static DimValue operator /(double left, EnergyValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(EnergyValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Accepts a string in any energy unit by giving DimValue.TryParse the Energy dimension,
        /// and keeps the parsed unit.
        /// </summary>
        public static bool TryParse(string s, out EnergyValue dv)
        {
            DimValue dim;
            var result = DimValue.TryParse(s, Dimension.Energy, out dim);
            if (result)
            {
                dv = (EnergyValue) dim;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// The unit goes to DimValue.TryParse as a DimUnitId, and the cast back keeps whatever unit
        /// the parse reports without converting to it.
        /// </summary>
        public static bool TryParse(string s, EnergyUnit unit, out EnergyValue dv)
        {
            DimValue dim;
            var result = DimValue.TryParse(s, (DimUnitId) unit, out dim);
            if (result)
            {
                dv = (EnergyValue) dim;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// Same as the dimension-based overload, with the culture and preferences handed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyValue dv)
        {
            DimValue dim;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.Energy, out dim);
            if (result)
            {
                dv = (EnergyValue) dim;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// Combines a caller-given unit with culture and preferences; the success value comes back
        /// through the non-converting cast.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, EnergyUnit unit, out EnergyValue dv)
        {
            DimValue dim;
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out dim);
            if (result)
            {
                dv = (EnergyValue) dim;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// Unlike TryParse, failures surface as exceptions from DimValue.Parse or from the explicit
        /// cast.
        /// </summary>
        public static EnergyValue Parse(string s)
        {
            return (EnergyValue) DimValue.Parse(s, Dimension.Energy);
        }

        public static EnergyValue Parse(string s, EnergyUnit unit)
        {
            return (EnergyValue) DimValue.Parse(s, (DimUnitId) unit);
        }

        public static EnergyValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (EnergyValue) DimValue.Parse(s, Dimension.Energy, provider, preferences);
        }

        public static EnergyValue Parse(string s, EnergyUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (EnergyValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }

        public EnergyValue(double value, EnergyUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// No conversion follows the parse, unlike the joule type's string constructor: "1 kJ"
        /// keeps Value 1 and its kJ unit.
        /// </summary>
        public EnergyValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var value = DimValue.Parse(s, Dimension.Energy, provider, preferences);
            Value = value.Value;
            Unit = (EnergyUnit) value.DimUnitId.UnitId;
        }

        /// <summary>
        /// Value and Unit can be set independently. Setting Unit does not rescale Value, so
        /// changing it changes the quantity.
        /// </summary>
        public double Value { get; set; }
        public EnergyUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
        /// <summary>
        /// Unit metadata is looked up in the shared repository by the current unit id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        public EnergyValue Abs()
        {
            return new EnergyValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// If the current unit counts as standard, this is returned unchanged; otherwise the value
        /// is converted to Joule.
        /// </summary>
        public EnergyValue ToStandardUnit()
        {
            return ((IDimValue) this).DimUnit.IsStandard ? this : (EnergyValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) EnergyUnit.Joule);
        }

        /// <summary>
        /// Conversion goes through DimUnitConverter, and the explicit cast then adopts the target
        /// unit.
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
        /// Lets DimUnitConverter choose a unit for the preferred system, passing null as its third
        /// argument.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit((DimValue) this, preferredSystem, null);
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
        /// keep the two in step.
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
        /// The formatting overloads forward to different DimValue overloads; those that pass a flag
        /// pass false.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue) this).ToString();
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, false);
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

        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }

        /// <summary>
        /// The round trip keeps the unit. The getter writes value and unit in invariant form, and
        /// the setter parses any energy unit in invariant culture and restores Unit and Value
        /// without conversion.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var val = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture);
                Unit = (EnergyUnit) val.DimUnitId.UnitId;
                Value = val.Value;
            }
        }

        // IConvertible Members
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Of the primitive conversions, only string has a body that does not throw; the rest
            // throw NotSupportedException.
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
            // Goes to the provider overload with null preferences.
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
            // Not supported, unlike in EnergyJouleValue, because Value here is in whatever Unit
            // holds. The double branch of ToType forwards to this member as well.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Targets are tried in order: EnergyValue, double, DimValue, IDimValue, then any
            // registered energy unit type. Anything else throws NotSupportedException.
            if (conversionType == typeof(EnergyValue))
            {
                return this;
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
