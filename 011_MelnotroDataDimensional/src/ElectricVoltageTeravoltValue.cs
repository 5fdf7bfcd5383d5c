/*
 * Holds an electric voltage whose double Value is always a teravolt count, in a mutable struct
 * with a fixed Unit. Comparison, equality, addition, parsing and formatting all widen the value to
 * a DimValue tagged with the teravolt id and let DimValue do the work. Results come back through
 * the explicit DimValue cast, which rejects any other dimension and rescales into teravolts.
 * Negation and multiplication by a double work on Value directly. Data-contract serialization
 * stores invariant text through a private property, and IConvertible allows only double, string
 * and voltage-type targets.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Only Value is stored; Unit always reports Teravolt. A default instance therefore holds 0 TV.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ElectricVoltageTeravoltValueTypeConverter))]
    [DataContract(Namespace = "http://contracts.example/ns/Data/Dimensional")]
    public struct ElectricVoltageTeravoltValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Tags Value with the teravolt unit id and keeps the number as is. Almost every operator
        /// below depends on this widening.
        /// </summary>
        public static implicit operator DimValue(ElectricVoltageTeravoltValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Checks that the DimValue is an electric voltage and rescales its number into teravolts.
        /// Any other dimension throws InvalidCastException, with the message built from the
        /// IncompatibleUnits resource.
        /// </summary>
        public static explicit operator ElectricVoltageTeravoltValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricVoltage) throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricVoltage));
            return new ElectricVoltageTeravoltValue(value.ConvertTo((DimUnitId)ElectricVoltageUnit.Teravolt).Value);
        }

        /// <summary>
        /// Keeps the number and the teravolt unit; only the static type becomes the general voltage
        /// value.
        /// </summary>
        public static implicit operator ElectricVoltageValue(ElectricVoltageTeravoltValue value)
        {
            return new ElectricVoltageValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Rescales the general value from whatever voltage unit it carries into teravolts, so the
        /// resulting number can differ from the source's number.
        /// </summary>
        public static implicit operator ElectricVoltageTeravoltValue(ElectricVoltageValue value)
        {
            return new ElectricVoltageTeravoltValue(value.ConvertTo(ElectricVoltageUnit.Teravolt).Value);
        }

        /// <summary>
        /// Gives the teravolt count and loses the unit.
        /// </summary>
        public static implicit operator double(ElectricVoltageTeravoltValue value)
        {
            return value.Value;
        }
        /// <summary>
        /// A plain double is read as teravolts without any check, so 1.5 becomes 1.5 TV.
        /// </summary>
        public static implicit operator ElectricVoltageTeravoltValue(double value)
        {
            return new ElectricVoltageTeravoltValue(value);
        }

        /// <summary>
        /// All six comparisons are delegated to DimValue after widening both operands with the
        /// teravolt unit.
        /// </summary>
        public static bool operator ==(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => ((DimValue)left == (DimValue)right);
        public static bool operator !=(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => ((DimValue)left != (DimValue)right);
        public static bool operator <(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => ((DimValue)left < (DimValue)right);
        public static bool operator <=(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => ((DimValue)left <= (DimValue)right);
        public static bool operator >(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => ((DimValue)left > (DimValue)right);
        public static bool operator >=(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => ((DimValue)left >= (DimValue)right);

        /// <summary>
        /// Flips the sign of Value and stays in teravolts.
        /// </summary>
        public static ElectricVoltageTeravoltValue operator -(ElectricVoltageTeravoltValue dv) => new ElectricVoltageTeravoltValue(-dv.Value);

        /// <summary>
        /// DimValue adds or subtracts, then the explicit cast returns the result in teravolts. The
        /// cast throws if DimValue's result is not an electric voltage.
        /// </summary>
        public static ElectricVoltageTeravoltValue operator +(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => (ElectricVoltageTeravoltValue)((DimValue)left + (DimValue)right);
        public static ElectricVoltageTeravoltValue operator -(ElectricVoltageTeravoltValue left, ElectricVoltageTeravoltValue right) => (ElectricVoltageTeravoltValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Multiplying by a number touches only Value, so 2 TV times 3 is 6 TV with no DimValue
        /// round trip.
        /// </summary>
        public static ElectricVoltageTeravoltValue operator *(ElectricVoltageTeravoltValue left, double right) => new ElectricVoltageTeravoltValue(left.Value * right);
        public static ElectricVoltageTeravoltValue operator *(double left, ElectricVoltageTeravoltValue right) => new ElectricVoltageTeravoltValue(left * right.Value);
        /// <summary>
        /// The unit of the product comes from DimValue's multiplication, which is why the result
        /// stays a general DimValue.
        /// </summary>
        public static DimValue operator *(ElectricVoltageTeravoltValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Builds a teravolt DimValue holding Value / right, then runs it through the explicit cast
        /// with its dimension check and teravolt conversion.
        /// </summary>
        public static ElectricVoltageTeravoltValue operator /(ElectricVoltageTeravoltValue left, double right) => (ElectricVoltageTeravoltValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The left number becomes a dimensionless DimValue so that DimValue's division works out
        /// the resulting unit.
        /// </summary>
        public static DimValue operator /(double left, ElectricVoltageTeravoltValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(ElectricVoltageTeravoltValue left, DimValue right) => (DimValue)left / right;

        /// <summary>
        /// Teravolts serve as the default unit id for the parse. A successful result passes through
        /// the explicit cast, which converts it to teravolts and can throw InvalidCastException for
        /// a non-voltage dimension. A failed parse leaves dv at the default (0 TV) and returns
        /// false.
        /// </summary>
        public static bool TryParse(string s, out ElectricVoltageTeravoltValue dv)
        {
            var success = DimValue.TryParse(s, ElectricVoltageTeravoltUnit.Instance.Id, out var temp);
            if (success)
            {
                dv = (ElectricVoltageTeravoltValue)temp;
                return success;
            }
            dv = new ElectricVoltageTeravoltValue();
            return success;
        }

        /// <summary>
        /// Follows the same flow as the overload above, forwarding the provider and preferences to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricVoltageTeravoltValue dv)
        {
            var success = DimValue.TryParse(s, provider, preferences, ElectricVoltageTeravoltUnit.Instance.Id, out var temp);
            if (success)
            {
                dv = (ElectricVoltageTeravoltValue)temp;
                return success;
            }
            dv = new ElectricVoltageTeravoltValue();
            return success;
        }

        /// <summary>
        /// Errors from DimValue.Parse propagate; a parsed value is then checked and rescaled by the
        /// explicit cast.
        /// </summary>
        public static ElectricVoltageTeravoltValue Parse(string s) => (ElectricVoltageTeravoltValue)DimValue.Parse(s, ElectricVoltageTeravoltUnit.Instance.Id);
        public static ElectricVoltageTeravoltValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricVoltageTeravoltValue)DimValue.Parse(s, ElectricVoltageTeravoltUnit.Instance.Id, provider, preferences);

        public ElectricVoltageTeravoltValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with teravolts as the default unit id, then ConvertTo rescales whatever voltage
        /// unit the text named into teravolts.
        /// </summary>
        public ElectricVoltageTeravoltValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var temp = DimValue.Parse(s, (DimUnitId)ElectricVoltageUnit.Teravolt, provider, preferences);
            Value = temp.ConvertTo((DimUnitId)ElectricVoltageUnit.Teravolt).Value;
        }

        /// <summary>
        /// Settable, so the struct is mutable, and changing a copy does not affect the original.
        /// The number is always read as teravolts.
        /// </summary>
        public double Value { get; set; }
        public ElectricVoltageUnit Unit => ElectricVoltageUnit.Teravolt;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Reads the unit from the shared DimUnitRepository by the teravolt id each time.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricVoltageTeravoltValue Abs()
        {
            return new ElectricVoltageTeravoltValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this value as is when the repository flags the teravolt unit as standard.
        /// Otherwise it converts to volts through DimUnitConverter.
        /// </summary>
        public ElectricVoltageValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricVoltageUnit.Volt);
        }

        /// <summary>
        /// Both members rely on DimUnitConverter with the teravolt id as the source unit.
        /// </summary>
        public ElectricVoltageValue ConvertTo(ElectricVoltageUnit unit) => (ElectricVoltageValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// The preferred system is ignored, and the value stays in teravolts.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// A non-IDimValue argument, including null, returns 0. Otherwise the argument is copied
        /// into a DimValue and ordered against this value by DimValue's &lt; and &gt; operators.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue otherDimValue)) return 0;
            var dimValue = new DimValue(otherDimValue);
            if (this < dimValue) return -1;
            if (this > dimValue) return 1;
            return 0;
        }

        /// <summary>
        /// Equals, GetHashCode and every ToString overload work on the teravolt DimValue, each
        /// ToString passing true as the final argument.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// This invariant text is what SerValue writes.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// The only member written by the data contract is this private string, not the double. On
        /// read it is parsed as an electric voltage in the invariant culture and rescaled to
        /// teravolts, so text in another voltage unit still loads correctly.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var temp = DimValue.Parse(value, Dimension.ElectricVoltage, CultureInfo.InvariantCulture, null);
                Value = temp.ConvertTo((DimUnitId)ElectricVoltageUnit.Teravolt).Value;
            }
        }
        /// <summary>
        /// Zero is 0 in teravolts, matching a default instance.
        /// </summary>
        public static readonly ElectricVoltageTeravoltValue Zero = new ElectricVoltageTeravoltValue(0);
        #region IConvertible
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
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        double IConvertible.ToDouble(IFormatProvider provider) => Value;
        /// <summary>
        /// Target types are matched in this order: the general voltage value, double, DimValue, and
        /// IDimValue (answered with a DimValue). Failing those, the type must be registered in
        /// DimUnitRepository.UnitsByType under the electric-voltage dimension. It is then
        /// instantiated through a constructor taking the value converted into its unit. All other
        /// types throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricVoltageValue)) return (ElectricVoltageValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricVoltage)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }
        #endregion
    }
}
