using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    ///   Power value with methods for easy unit conversion
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PowerValueTypeConverter))]
    public struct PowerValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region explicit, implicit, ==, != operator overloading and useful comparison methods

        public static implicit operator DimValue(PowerValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        public static explicit operator PowerValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Power)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Power));
            }

            // Unlike the kilohenry struct, the unit is kept as given; a value in kilowatt stays in
            // kilowatt and is not rescaled.
            return new PowerValue(value.Value, (PowerUnit)value.DimUnitId.UnitId);
        }

        public static bool operator ==(PowerValue left, PowerValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PowerValue left, PowerValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PowerValue left, PowerValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PowerValue left, PowerValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(PowerValue left, PowerValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PowerValue left, PowerValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Unary operators

        public static PowerValue operator -(PowerValue dv)
        {
            // Negation keeps the unit, so -(3 kW) is -3 kW.
            return new PowerValue(-dv.Value, dv.Unit);
        }

        #endregion

        #region Binary operators

        public static PowerValue operator +(PowerValue left, PowerValue right)
        {
            // Sums go through DimValue so operands in different units add correctly; the result
            // unit is whatever DimValue chooses, since the cast keeps it.
            return (PowerValue)((DimValue)left + (DimValue)right);
        }

        public static PowerValue operator -(PowerValue left, PowerValue right)
        {
            return (PowerValue)((DimValue)left - (DimValue)right);
        }

        public static PowerValue operator *(PowerValue left, double right)
        {
            // Scaling keeps the left unit: 2 kW * 3 gives 6 kW, not 6000 W.
            return new PowerValue(left.Value * right, left.Unit);
        }

        public static PowerValue operator *(double left, PowerValue right)
        {
            return new PowerValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(PowerValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static PowerValue operator /(PowerValue left, double right)
        {
            // Division keeps the left unit; dividing by zero follows double rules and gives
            // infinity or NaN.
            return (PowerValue)new DimValue(left.Value / right, left.Unit);
        }

        public static DimValue operator /(double left, PowerValue right)
        {
            // A plain number over a power gives an inverse-power DimValue, which PowerValue cannot
            // hold.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PowerValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Construction

        public static bool TryParse(string s, out PowerValue dv)
        {
            DimValue dimValue;
            
            // Parsing by dimension, the unit comes from the text; text of another dimension fails
            // instead of converting.
            if (DimValue.TryParse(s, Dimension.Power, out dimValue))
            {
                dv = (PowerValue)dimValue;
                return true;
            }

            // The default struct on failure has Value 0 and the enum's default unit, which need
            // not be Watt, so do not use it as a result.
            dv = new PowerValue();
            return false;
        }

        /// <summary>
        /// Convert s to a PowerValue.
        /// If s does not provide unit information, the default unit is used (see unit parameter)
        /// 
        /// Note that providing units without values is possible, e.g. "cm" or "10mil" and will result in values like "1cm" and "10mil" respectively
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="dv">result variable</param>
        /// <param name="unit">default unit if s does not provide that information</param>
        /// <returns>true if parsing was successful</returns>
        public static bool TryParse(string s, PowerUnit unit, out PowerValue dv)
        {
            DimValue dimValue;
            // Text without a unit takes the supplied unit, e.g. "5" with Kilowatt becomes 5 kW.
            if (DimValue.TryParse(s, unit, out dimValue))
            {
                dv = (PowerValue)dimValue;
                return true;
            }

            dv = new PowerValue();
            return false;
        }

        /// <summary>
        /// Convert s to a PowerValue according to provider and preferences
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences">Preferences for conversion parameters</param>
        /// <param name="dv">result variable</param>
        /// <returns>true if parsing and conversion were successful</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PowerValue dv)
        {
            DimValue dimValue;
            if (DimValue.TryParse(s, provider, preferences, Dimension.Power, out dimValue))
            {
                dv = (PowerValue)dimValue;
                return true;
            }

            dv = new PowerValue();
            return false;
        }

        /// <summary>
        /// Convert s to a PowerValue according to provider and preferences.
        /// If s does not provide unit information, the default unit is used (see unit parameter).
        /// 
        /// Note that providing units without values is possible, e.g. "cm" or "10mil" and will result in values like "1cm" and "10mil" respectively.
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences">Preferences for conversion parameters</param>
        /// <param name="unit">default unit if s does not provide that information</param>
        /// <param name="dv">result variable</param>
        /// <returns>true if parsing and conversion were successful</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, PowerUnit unit, out PowerValue dv)
        {
            DimValue dimValue;
            if (DimValue.TryParse(s, provider, preferences, unit, out dimValue))
            {
                dv = (PowerValue)dimValue;
                return true;
            }

            dv = new PowerValue();
            return false;
        }

        public static PowerValue Parse(string s)
        {
            // Throws rather than returning false when the text is not a power.
            return (PowerValue)DimValue.Parse(s, Dimension.Power);
        }

        /// <summary>
        /// Convert s to a PowerValue.
        /// If s does not provide unit information, the default unit is used (see unit parameter)
        /// 
        /// Note that providing units without values is possible, e.g. "cm" or "10mil" and will result in values like "1cm" and "10mil" respectively
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="unit">default unit if s does not provide that information</param>
        /// <returns>a PowerValue</returns>
        public static PowerValue Parse(string s, PowerUnit unit)
        {
            return (PowerValue)DimValue.Parse(s, unit);
        }

        /// <summary>
        /// Convert s to a PowerValue according to provider and preferences
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences">Preferences for conversion parameters</param>
        /// <returns>a PowerValue</returns>
        public static PowerValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PowerValue)DimValue.Parse(s, Dimension.Power, provider, preferences);
        }

        /// <summary>
        /// Convert s to a PowerValue according to provider and preferences.
        /// If s does not provide unit information, the default unit is used (see unit parameter).
        /// 
        /// Note that providing units without values is possible, e.g. "cm" or "10mil" and will result in values like "1cm" and "10mil" respectively.
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="unit">default unit if s does not provide that information</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences">Preferences for conversion parameters</param>
        /// <returns>a PowerValue</returns>
        public static PowerValue Parse(string s, PowerUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PowerValue)DimValue.Parse(s, unit, provider, preferences);
        }

        /// <summary>
        /// Create new PowerValue from value with specified unit
        /// </summary>
        public PowerValue(double value, PowerUnit unit)
        {
            // No validation: any PowerUnit enum value and any double, including NaN, are stored as
            // given.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Create new PowerValue from value with optional unit.
        /// If no unit is specified, the default unit is used (see unit parameter)
        /// </summary>
        /// <param name="s">value with optional like "1", "10cm", and/or with preferred format/culture</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences"></param>
        public PowerValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, Dimension.Power, provider, preferences);
            Value = dimValue.Value;
            // The unit id is cast straight to PowerUnit; this depends on power unit ids matching
            // the PowerUnit enum values.
            Unit = (PowerUnit)dimValue.DimUnitId.UnitId;
        }

        #endregion

        #region IDimValue

        public double Value { get; set; }

        /// <summary>
        /// Settable on its own: changing Unit reinterprets the number rather than converting it,
        /// e.g. 5 W becomes 5 kW.
        /// </summary>
        public PowerUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        #endregion

        public PowerValue Abs()
        {
            return new PowerValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Convert value to SI base unit/standard unit of this dimension.
        /// </summary>
        public PowerValue ToStandardUnit()
        {
            // A value already in the standard unit is returned as is; otherwise it is converted to
            // watt, e.g. 2 kW gives 2000 W.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (PowerValue)DimUnitConverter.Convert(this, PowerUnit.Watt);
        }

        /// <summary>
        /// Convert value to specified target unit
        /// </summary>
        public PowerValue ConvertTo(PowerUnit unit)
        {
            return (PowerValue)DimUnitConverter.Convert(this, unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the kilohenry type, power may move to a unit suited to the preferred system,
            // so the returned unit can differ from Unit.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

        public int CompareTo(object other)
        {
            var dv1 = other as IDimValue;
            if (dv1 == null)
            {
                // A null or non-dimensional argument compares as equal rather than throwing.
                return 0;
            }

            DimValue other1 = new DimValue(dv1);
            if (this < other1)
            {
                return -1;
            }
            
            if (this > other1)
            {
                return 1;
            }

            return 0;
        }

        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Power formats pass false (or DimValue's default) where the kilohenry type passes
            // true, so the two types may display differently.
            return ((DimValue)this).ToString();
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// String converter that always rounds, even though the value was given in a more precise unit.
        /// Uses InvariandCulture.
        /// Mainly for XML serialization
        /// </summary>
        /// <returns>The invariant as is string.</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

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
            return this.ToString(provider);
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
            // Throws because Value alone is meaningless without Unit; convert explicitly to get a
            // number in a chosen unit.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(PowerValue))
            {
                return this;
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

            // other conversions like custom value type's

            IDimUnit root;
            
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out root) && (root.Dimension == Dimension.Power))
            {
                // Registered custom types get the value converted to their root unit, passed to a
                // single-double constructor.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, root.Id).Value);
            }

            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Persisted as invariant text including the unit, so both number and unit round-trip
        /// across cultures.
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
                DimValue v = DimValue.Parse(value, Dimension.Power, System.Globalization.CultureInfo.InvariantCulture);
                // Unit is set before Value, and both come from the parsed text, so a stored "3 kW"
                // is restored as 3 kW, not converted to watt.
                Unit = (PowerUnit)v.DimUnitId.UnitId;
                Value = v.Value;
            }
        }

        #endregion Serialization

        /// <summary>
        /// Zero value for power.
        /// </summary>
        public static readonly PowerValue Zero = new PowerValue(0, PowerUnit.Watt);
    }
}
