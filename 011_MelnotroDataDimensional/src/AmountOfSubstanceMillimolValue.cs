/*
 * Holds an amount of substance as a single double that is always read as millimoles, since the
 * unit comes from the type and is never stored. Comparisons, equality, hashing, formatting, sums
 * and differences go through the implicit cast to DimValue with the millimole unit id. DimValue
 * results come back through the explicit cast, which rejects other dimensions and converts to
 * millimoles. Parsing, the string constructor and DataContract deserialization follow the same
 * route: parse to a DimValue, then convert to millimoles. Through IConvertible only double, string
 * and a few dimensional targets can be reached.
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
    /// Only SerValue is a DataMember, so the data contract carries the amount as a string with its
    /// unit rather than the raw Value double.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(AmountOfSubstanceMillimolValueTypeConverter))]
    public struct AmountOfSubstanceMillimolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the zero DimValue instance.
        /// </summary>
        public static readonly AmountOfSubstanceMillimolValue Zero = new AmountOfSubstanceMillimolValue(0);


        #region Operator overloads
        #region Cast operators

        /// <summary>
        /// Widening to DimValue pairs the stored number with the millimole unit id; comparisons,
        /// equality, hashing, formatting and most arithmetic below start from this cast.
        /// </summary>
        public static implicit operator DimValue(AmountOfSubstanceMillimolValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Accepts a DimValue in any amount-of-substance unit and re-expresses it in millimoles;
        /// any other dimension throws InvalidCastException with the IncompatibleUnits resource
        /// message.
        /// </summary>
        public static explicit operator AmountOfSubstanceMillimolValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            
            return new AmountOfSubstanceMillimolValue(value.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Millimol).Value);
        }

        /// <summary>
        /// Going to the general AmountOfSubstanceValue keeps the number and tags it Millimol; the
        /// reverse direction converts whatever unit the general value holds into millimoles.
        /// </summary>
        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceMillimolValue value) => new AmountOfSubstanceValue(value.Value, value.Unit);
        public static implicit operator AmountOfSubstanceMillimolValue(AmountOfSubstanceValue value) => new AmountOfSubstanceMillimolValue(value.ConvertTo(AmountOfSubstanceUnit.Millimol).Value);

        /// <summary>
        /// Both double conversions are implicit and carry the bare number with no unit check, so a
        /// double of 2.5 silently becomes 2.5 mmol.
        /// </summary>
        public static implicit operator double(AmountOfSubstanceMillimolValue value) => value.Value;
        public static implicit operator AmountOfSubstanceMillimolValue(double value) => new AmountOfSubstanceMillimolValue(value);

        #endregion
        /// <summary>
        /// The right operand also widens to DimValue implicitly, so equality and the ordering
        /// operators below use DimValue's rules rather than comparing Value directly.
        /// </summary>
        public static bool operator ==(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (DimValue)left == right;
        public static bool operator !=(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (DimValue)left != right;

        public static bool operator <(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (DimValue)left < right;
        public static bool operator <=(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (DimValue)left <= right;
        public static bool operator >(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (DimValue)left > right;
        public static bool operator >=(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (DimValue)left >= right;


        /// <summary>
        /// Negation and scalar multiplication work on Value directly and stay in millimoles, e.g. 3
        /// mmol * 2 yields a Value of 6.
        /// </summary>
        public static AmountOfSubstanceMillimolValue operator -(AmountOfSubstanceMillimolValue dv) => new AmountOfSubstanceMillimolValue(-dv.Value);


        /// <summary>
        /// Sum and difference are computed as DimValue and then narrowed by the explicit cast,
        /// which re-checks the dimension and converts the result to millimoles.
        /// </summary>
        public static AmountOfSubstanceMillimolValue operator +(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (AmountOfSubstanceMillimolValue)((DimValue)left + right);
        public static AmountOfSubstanceMillimolValue operator -(AmountOfSubstanceMillimolValue left, AmountOfSubstanceMillimolValue right) => (AmountOfSubstanceMillimolValue)((DimValue)left - right);

        public static AmountOfSubstanceMillimolValue operator *(AmountOfSubstanceMillimolValue left, double right) => new AmountOfSubstanceMillimolValue(left.Value * right);
        public static AmountOfSubstanceMillimolValue operator *(double left, AmountOfSubstanceMillimolValue right) => new AmountOfSubstanceMillimolValue(left * right.Value);
        /// <summary>
        /// Multiplying or dividing by a general DimValue returns DimValue, because the resulting
        /// dimension is decided by DimValue and need not be amount of substance.
        /// </summary>
        public static DimValue operator *(AmountOfSubstanceMillimolValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Unlike multiplication, scalar division routes through a DimValue and the explicit cast:
        /// 6 mmol / 2 becomes DimValue(3, Millimol) and comes back as 3 mmol. Dividing by zero
        /// follows double rules before the cast.
        /// </summary>
        public static AmountOfSubstanceMillimolValue operator /(AmountOfSubstanceMillimolValue left, double right) => (AmountOfSubstanceMillimolValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// A plain number divided by this amount is wrapped as a dimensionless DimValue so that
        /// DimValue's division works out the resulting unit.
        /// </summary>
        public static DimValue operator /(double left, AmountOfSubstanceMillimolValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(AmountOfSubstanceMillimolValue left, DimValue right) => (DimValue)left / right;
        #endregion operator overloads

        #region Parsings
        /// <summary>
        /// Millimoles are the default unit handed to DimValue.TryParse; on success the explicit
        /// cast converts whatever amount unit the text named into millimoles.
        /// </summary>
        public static bool TryParse(string s, out AmountOfSubstanceMillimolValue dv)
        {
             bool success = DimValue.TryParse(s, AmountOfSubstanceMillimolUnit.Instance.Id, out DimValue value);
            // On failure dv is the default struct, whose Value is 0.
            if (success)
                dv = (AmountOfSubstanceMillimolValue)value;
            else
                dv = new AmountOfSubstanceMillimolValue();
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceMillimolValue dv)
        {
             // Culture and unit preferences are passed straight through to DimValue.TryParse;
             // otherwise this matches the shorter overload.
             bool success = DimValue.TryParse(s, provider, preferences, AmountOfSubstanceMillimolUnit.Instance.Id, out DimValue value);
            if (success)
                dv = (AmountOfSubstanceMillimolValue)value;
            else
                dv = new AmountOfSubstanceMillimolValue();
            return success;
        }

        /// <summary>
        /// Parse throws where TryParse returns false, and the explicit cast converts the parsed
        /// amount into millimoles.
        /// </summary>
        public static AmountOfSubstanceMillimolValue Parse(string s) => (AmountOfSubstanceMillimolValue)DimValue.Parse(s, AmountOfSubstanceMillimolUnit.Instance.Id);
        public static AmountOfSubstanceMillimolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (AmountOfSubstanceMillimolValue)DimValue.Parse(s, AmountOfSubstanceMillimolUnit.Instance.Id, provider, preferences);
        #endregion Parsings

        #region ctor

        /// <summary>
        /// The number is taken as millimoles with no range check, so negative, infinite and NaN
        /// values are stored as given.
        /// </summary>
        public AmountOfSubstanceMillimolValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Parses with millimoles as default, as Parse does, then converts to millimoles.
        /// </summary>
        public AmountOfSubstanceMillimolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Millimoles serve only as the default unit for text without one; the following
            // conversion makes Value hold millimoles whatever unit was parsed.
            DimValue srcValue = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Millimol, provider, preferences);
            Value = srcValue.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Millimol).Value;
        }
        #endregion ctor

        /// <summary>
        /// Value is the only instance state and has a public setter; changing it on a copy of the
        /// struct leaves the original untouched.
        /// </summary>
        public double Value { get; set; }
        public AmountOfSubstanceUnit Unit => AmountOfSubstanceUnit.Millimol;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// The unit object is looked up in DimUnitRepository by id on each call.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        public AmountOfSubstanceMillimolValue Abs() => new AmountOfSubstanceMillimolValue(Math.Abs(Value));
        /// <summary>
        /// If the registry marks millimoles as standard the value is only rewrapped as
        /// AmountOfSubstanceValue; otherwise DimUnitConverter converts it to mol.
        /// </summary>
        public AmountOfSubstanceValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (AmountOfSubstanceValue)this : ((AmountOfSubstanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)AmountOfSubstanceUnit.Mol));

        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit) 
            => (AmountOfSubstanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// Only asks DimUnitConverter whether a conversion from millimoles exists; nothing is
        /// converted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
        /// <summary>
        /// The unit is fixed by the type, so automatic unit selection returns this value unchanged
        /// for every unit system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #region IComparable
        public int CompareTo(object other)
        {
            // Any object that is not an IDimValue, null included, compares as equal and yields 0.
            if (!(other is IDimValue))
                return 0;

            // Both sides become DimValue so that the DimValue < and > operators decide the order.
            var otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
                return -1;
            else if ((DimValue)this > otherValue)
                return 1;
            else
                return 0;
        }
        #endregion IComparable

        /// <summary>
        /// Equality and hashing are delegated to the millimole DimValue form of this value.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        #region Conversions to string

        /// <summary>
        /// Every string overload formats through DimValue and passes true as the final argument.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// This invariant as-is text is also what SerValue writes during serialization.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion Conversions to string

        #region IConvertible members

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

        string IConvertible.ToString(IFormatProvider provider) => this.ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        double IConvertible.ToDouble(IFormatProvider provider) => this.Value;

        /// <summary>
        /// Checks run in order: the general amount type, double, DimValue, IDimValue (also given a
        /// DimValue), then any registered unit type of the amount dimension; anything else throws
        /// NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AmountOfSubstanceValue))
                return (AmountOfSubstanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit targetUnit) &&
                targetUnit.Dimension == Dimension.AmountOfSubstance)
            { 
                // The registered type is built by Activator from the converted number, so that
                // type needs a public constructor accepting it.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
            }
            
            throw new NotSupportedException();
        }

        #region Serialization

        /// <summary>
        /// Helper for the DataContractSerializer to serialize the value.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            // Serialization writes the invariant as-is string, which keeps the unit beside the
            // number.
            get => this.ToInvariantAsIsString();
            set
            {
                // Reading accepts text in any amount-of-substance unit under the invariant culture
                // and converts it to millimoles before storing it.
                DimValue dv = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Millimol).Value;
            }
        }
        #endregion Serialization
        #endregion IConvertible members
    }

}
