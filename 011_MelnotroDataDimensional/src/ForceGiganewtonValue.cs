using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

#pragma warning disable 1591

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [TypeConverter(typeof(ForceGiganewtonValueTypeConverter))]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    public struct ForceGiganewtonValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Default of double, so Zero holds 0 GN and equals default(ForceGiganewtonValue).
        /// </summary>
        public static readonly ForceGiganewtonValue Zero = new ForceGiganewtonValue(default(double));

        public static implicit operator DimValue(ForceGiganewtonValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Only Force quantities pass; any other dimension throws InvalidCastException. Force
        /// values in other units are converted, so 1 TN becomes 1000 GN.
        /// </summary>
        public static explicit operator ForceGiganewtonValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Force)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Force));

            // Keeps only the number because the unit is fixed to Giganewton for this type.
            return new ForceGiganewtonValue(value.ConvertTo(ForceUnit.Giganewton).Value);
        }

        public static implicit operator ForceValue(ForceGiganewtonValue value)
        {
            return new ForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit because a ForceValue is always Force and the conversion cannot fail on
        /// dimension. A ForceValue of 1 TN gives Value 1000.
        /// </summary>
        public static implicit operator ForceGiganewtonValue(ForceValue value)
        {
            return new ForceGiganewtonValue(value.ConvertTo(ForceUnit.Giganewton).Value);
        }

        /// <summary>
        /// Drops the unit. The double is always in giganewtons, so 1 TN converted to this type
        /// yields 1000, not 1.
        /// </summary>
        public static implicit operator double(ForceGiganewtonValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The number is taken as giganewtons with no scaling.
        /// </summary>
        public static implicit operator ForceGiganewtonValue(double value)
        {
            return new ForceGiganewtonValue(value);
        }

        /// <summary>
        /// Comparison goes through DimValue, so this type and DimValue share one definition of
        /// equality and ordering.
        /// </summary>
        public static bool operator ==(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static ForceGiganewtonValue operator -(ForceGiganewtonValue dv)
        {
            return new ForceGiganewtonValue(-dv.Value);
        }

        /// <summary>
        /// Both sides are already giganewtons. The explicit cast back re-checks the dimension and
        /// converts to GN, so 2 GN + 3 GN gives 5 GN.
        /// </summary>
        public static ForceGiganewtonValue operator +(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (ForceGiganewtonValue)((DimValue)left + (DimValue)right);
        }

        public static ForceGiganewtonValue operator -(ForceGiganewtonValue left, ForceGiganewtonValue right)
        {
            return (ForceGiganewtonValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit, so the product stays in this type: 4 GN * 2.5
        /// gives 10 GN.
        /// </summary>
        public static ForceGiganewtonValue operator *(ForceGiganewtonValue left, double right)
        {
            return new ForceGiganewtonValue(left.Value * right);
        }

        public static ForceGiganewtonValue operator *(double left, ForceGiganewtonValue right)
        {
            return new ForceGiganewtonValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another quantity can change the dimension, so the result is returned as
        /// an untyped DimValue.
        /// </summary>
        public static DimValue operator *(ForceGiganewtonValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Goes through the checked DimValue cast. The unit stays Giganewton, so 6 GN / 2 gives 3
        /// GN.
        /// </summary>
        public static ForceGiganewtonValue operator /(ForceGiganewtonValue left, double right)
        {
            return (ForceGiganewtonValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// The number is wrapped as dimensionless so the quotient carries the inverse of force. The
        /// result is a DimValue and not a force.
        /// </summary>
        public static DimValue operator /(double left, ForceGiganewtonValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ForceGiganewtonValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// A string without a unit is read as giganewtons. A string with another force unit is
        /// converted, so "2 TN" gives 2000 GN. On failure dv is default, meaning 0 GN.
        /// </summary>
        public static bool TryParse(string s, out ForceGiganewtonValue dv)
        {
            DimValue result;
            bool b = DimValue.TryParse(s, ForceGiganewtonUnit.Instance.Id, out result);
            if (b)
                dv = (ForceGiganewtonValue)result;
            else
                dv = default(ForceGiganewtonValue);
            return b;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ForceGiganewtonValue dv)
        {
            DimValue result;
            bool b = DimValue.TryParse(s, provider, preferences, ForceGiganewtonUnit.Instance.Id, out result);
            if (b)
                dv = (ForceGiganewtonValue)result;
            else
                dv = default(ForceGiganewtonValue);
            return b;
        }

        public static ForceGiganewtonValue Parse(string s)
        {
            return (ForceGiganewtonValue)DimValue.Parse(s, ForceGiganewtonUnit.Instance.Id);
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
        public static ForceGiganewtonValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ForceGiganewtonValue)DimValue.Parse(s, ForceGiganewtonUnit.Instance.Id, provider, preferences);
        }

        public ForceGiganewtonValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Accepts any Force unit in the string and stores it rescaled to giganewtons. Parsing
        /// failures surface from DimValue.Parse.
        /// </summary>
        public ForceGiganewtonValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue tempDv = DimValue.Parse(s, (DimUnitId)ForceUnit.Giganewton, provider, preferences);
            this.Value = tempDv.ConvertTo(ForceUnit.Giganewton).Value;
        }

        /// <summary>
        /// Settable on a struct, so changing Value on a copy does not affect the original.
        /// </summary>
        public double Value { get; set; }

        public ForceUnit Unit => ForceUnit.Giganewton;

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Looks up the unit description in DimUnitRepository on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public ForceGiganewtonValue Abs()
        {
            return new ForceGiganewtonValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// The standard force unit is the newton. If giganewton is not marked standard, 1 GN comes
        /// back as 1e9 N.
        /// </summary>
        public ForceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return ((ForceValue)this);
            else
                return ((ForceValue)DimUnitConverter.Convert(this, ForceUnit.Newton));
        }

        /// <summary>
        /// The result is typed as ForceValue, so the target unit is whatever was requested, not
        /// necessarily GN.
        /// </summary>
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
        /// other, as hashing requires.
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
        /// culture. This makes the stored form independent of the reader's culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Deserialization accepts any Force unit and converts it, so stored data written
                // in TN or N still loads as giganewtons.
                DimValue tempDv = DimValue.Parse(value, Dimension.Force, System.Globalization.CultureInfo.InvariantCulture, null);
                this.Value = tempDv.ConvertTo(ForceUnit.Giganewton).Value;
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
        /// <summary>
        /// Only double, string and the conversions in ToType are supported; the other primitive
        /// targets throw NotSupportedException.
        /// </summary>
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
        /// Returns the raw giganewton number and ignores the provider.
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
            // for ForceTeranewtonValue from 2000 GN constructs it with 2.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.Force)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
            // Reached for types that are neither listed above nor registered Force unit types.
            throw new NotSupportedException();
        }
    }
}
