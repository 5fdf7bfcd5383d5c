using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

#pragma warning disable 1591

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [TypeConverter(typeof(ForceTeranewtonValueTypeConverter))]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    public struct ForceTeranewtonValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Default of double, so Zero holds 0 TN and equals default(ForceTeranewtonValue).
        /// </summary>
        public static readonly ForceTeranewtonValue Zero = new ForceTeranewtonValue(default(double));

        public static implicit operator DimValue(ForceTeranewtonValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Only Force quantities pass; any other dimension throws InvalidCastException. Force
        /// values in other units are converted, so 500 GN becomes 0.5 TN.
        /// </summary>
        public static explicit operator ForceTeranewtonValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Force)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Force));

            // Keeps only the number because the unit is fixed to Teranewton for this type.
            return new ForceTeranewtonValue(value.ConvertTo(ForceUnit.Teranewton).Value);
        }

        public static implicit operator ForceValue(ForceTeranewtonValue value)
        {
            return new ForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit because a ForceValue is always Force. A ForceValue of 2000 GN gives Value 2.
        /// </summary>
        public static implicit operator ForceTeranewtonValue(ForceValue value)
        {
            return new ForceTeranewtonValue(value.ConvertTo(ForceUnit.Teranewton).Value);
        }

        /// <summary>
        /// Drops the unit. The double is always in teranewtons, so 500 GN converted to this type
        /// yields 0.5.
        /// </summary>
        public static implicit operator double(ForceTeranewtonValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The number is taken as teranewtons with no scaling.
        /// </summary>
        public static implicit operator ForceTeranewtonValue(double value)
        {
            return new ForceTeranewtonValue(value);
        }

        /// <summary>
        /// Comparison goes through DimValue, so this type and DimValue share one definition of
        /// equality and ordering.
        /// </summary>
        public static bool operator ==(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static ForceTeranewtonValue operator -(ForceTeranewtonValue dv)
        {
            return new ForceTeranewtonValue(-dv.Value);
        }

        /// <summary>
        /// Both sides are already teranewtons. The explicit cast back re-checks the dimension and
        /// converts to TN, so 1 TN + 0.5 TN gives 1.5 TN.
        /// </summary>
        public static ForceTeranewtonValue operator +(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (ForceTeranewtonValue)((DimValue)left + (DimValue)right);
        }

        public static ForceTeranewtonValue operator -(ForceTeranewtonValue left, ForceTeranewtonValue right)
        {
            return (ForceTeranewtonValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit, so 3 TN * 2 gives 6 TN of this type.
        /// </summary>
        public static ForceTeranewtonValue operator *(ForceTeranewtonValue left, double right)
        {
            return new ForceTeranewtonValue(left.Value * right);
        }

        public static ForceTeranewtonValue operator *(double left, ForceTeranewtonValue right)
        {
            return new ForceTeranewtonValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another quantity can change the dimension, so the result is an untyped
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ForceTeranewtonValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Goes through the checked DimValue cast. The unit stays Teranewton, so 9 TN / 3 gives 3
        /// TN.
        /// </summary>
        public static ForceTeranewtonValue operator /(ForceTeranewtonValue left, double right)
        {
            return (ForceTeranewtonValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// The number is wrapped as dimensionless so the quotient carries inverse force. The result
        /// is a DimValue.
        /// </summary>
        public static DimValue operator /(double left, ForceTeranewtonValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ForceTeranewtonValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// A string without a unit is read as teranewtons. A string with another force unit is
        /// converted, so "500 GN" gives 0.5 TN. On failure dv is default, meaning 0 TN.
        /// </summary>
        public static bool TryParse(string s, out ForceTeranewtonValue dv)
        {
            DimValue result;
            bool b = DimValue.TryParse(s, ForceTeranewtonUnit.Instance.Id, out result);
            if (b)
                dv = (ForceTeranewtonValue)result;
            else
                dv = default(ForceTeranewtonValue);
            return b;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ForceTeranewtonValue dv)
        {
            DimValue result;
            bool b = DimValue.TryParse(s, provider, preferences, ForceTeranewtonUnit.Instance.Id, out result);
            if (b)
                dv = (ForceTeranewtonValue)result;
            else
                dv = default(ForceTeranewtonValue);
            return b;
        }

        public static ForceTeranewtonValue Parse(string s)
        {
            return (ForceTeranewtonValue)DimValue.Parse(s, ForceTeranewtonUnit.Instance.Id);
        }

        /// <summary>
        /// This method parses the given string, if the string doesn't contain a unit, it is assumed to be in the unit given as parameter.
        /// If the string contains a unit, it is parsed accordingly and converted to the unit given as parameter.
        /// </summary>
        /// <param name="s">The string to parse.</param>
        /// <param name="provider">The format provider to use.</param>
        /// <param name="preferences">The preferences to use.</param>
        /// <returns>The resulting DimValue.</returns>
        /// <exception cref="DimValueParseException">If there was an error parsing the string.</exception>
        public static ForceTeranewtonValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ForceTeranewtonValue)DimValue.Parse(s, ForceTeranewtonUnit.Instance.Id, provider, preferences);
        }

        public ForceTeranewtonValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Accepts any Force unit in the string and stores it rescaled to teranewtons.
        /// </summary>
        public ForceTeranewtonValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue tempDv = DimValue.Parse(s, (DimUnitId)ForceUnit.Teranewton, provider, preferences);
            this.Value = tempDv.ConvertTo(ForceUnit.Teranewton).Value;
        }

        /// <summary>
        /// Settable on a struct, so changing Value on a copy does not affect the original.
        /// </summary>
        public double Value { get; set; }

        public ForceUnit Unit => ForceUnit.Teranewton;

        DimUnitId IDimValue.DimUnitId => Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public ForceTeranewtonValue Abs()
        {
            return new ForceTeranewtonValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// The standard force unit is the newton. If teranewton is not marked standard, 1 TN comes
        /// back as 1e12 N.
        /// </summary>
        public ForceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return ((ForceValue)this);
            else
                return ((ForceValue)DimUnitConverter.Convert(this, ForceUnit.Newton));
        }

        public ForceValue ConvertTo(ForceUnit unit)
        {
            return (ForceValue)DimUnitConverter.Convert(this, unit);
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
            return this;
        }

        public int CompareTo(object other)
        {
            if (!(other is IDimValue value))
                return 0;
            var dv = new DimValue(value);
            if (this < dv)
                return -1;
            else if (this > dv)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both defer to DimValue, so they agree with == and with each
        /// other.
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
        /// Returns a string representing the quantity with a unit symbol using the current culture for number formatting.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>
        /// Serialized under the name "Value" as a string with its unit symbol and invariant
        /// culture, so the stored form does not depend on culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Deserialization accepts any Force unit and converts it, so data written in GN or
                // N still loads as teranewtons.
                DimValue tempDv = DimValue.Parse(value, Dimension.Force, System.Globalization.CultureInfo.InvariantCulture, null);
                this.Value = tempDv.ConvertTo(ForceUnit.Teranewton).Value;
            }
        }

        /// <summary>
        /// Returns a string representing the quantity with the given unit symbol and format provider for number formatting.
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="provider">The format provider providing the local number formatting.</param>
        /// <param name="preferences">The preferences to use, if not given, the preferences set via SetPreferences will be used.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>
        /// Returns a string representing the quantity with the given unit converted to the specified unit.
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="format">The string with the target unit symbol.</param>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// Returns a string representing the quantity with the given unit converted to the specified unit.
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="format">The string with the target unit symbol.</param>
        /// <param name="provider">The format provider providing the local number formatting.</param>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// Returns a string representing the quantity with the given unit converted to the specified unit.
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="format">The string with the target unit symbol.</param>
        /// <param name="provider">The format provider providing the local number formatting.</param>
        /// <param name="preferences">The preferences to use, if not given, the preferences set via SetPreferences will be used.</param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// Returns the value and unit formatted with the invariant culture.
        /// </summary>
        /// <returns>The value and unit formatted with the invariant culture.</returns>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Reports Object because there is no primitive TypeCode for a quantity with a unit.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);

        /// <summary>
        /// Returns the raw teranewton number and ignores the provider.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => this.Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The fixed target types are checked before the repository lookup. IDimValue is
            // satisfied by returning a DimValue.
            if (conversionType == typeof(ForceValue))
                return (ForceValue)this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            // Any struct registered for a Force unit is built from the converted number. Asking
            // for ForceGiganewtonValue from 2 TN constructs it with 2000.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.Force)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
            // Reached for types that are neither listed above nor registered Force unit types.
            throw new NotSupportedException();
        }
    }
}
