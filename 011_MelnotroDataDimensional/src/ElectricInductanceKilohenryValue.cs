/*
 * Holds an electric inductance whose number is kept in kilohenry, with the unit fixed rather than
 * stored, and routes most arithmetic, comparison, equality, hashing and formatting through the
 * general DimValue type. Values arriving from DimValue, ElectricInductanceValue, parsing or
 * deserialization are converted to kilohenry before being stored, so Value can be read as
 * kilohenry at any time. Casting a DimValue in checks its dimension first, which is how sums,
 * differences and divisions come back typed. Through IConvertible, only string, double and a few
 * dimensional target types are supported; the rest throw NotSupportedException.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    ///   Kilohenry value with methods for easy unit conversion
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductanceKilohenryValueTypeConverter))]
    public struct ElectricInductanceKilohenryValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region explicit, implicit, ==, != operator overloading and useful comparison methods

        /// <summary>
        /// Builds a DimValue carrying the number and the fixed kilohenry unit; nearly every
        /// operator below relies on this conversion.
        /// </summary>
        public static implicit operator DimValue(ElectricInductanceKilohenryValue value)
        {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Explicit because it can fail: a DimValue of another dimension raises
        /// InvalidCastException, while one in another inductance unit is rescaled, so 500 H becomes
        /// 0.5 kH.
        /// </summary>
        public static explicit operator ElectricInductanceKilohenryValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricInductance)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance));
            }

            return new ElectricInductanceKilohenryValue(value.ConvertTo(ElectricInductanceUnit.Kilohenry).Value);
        }

        /// <summary>
        /// Widening to the general inductance type keeps the number and tags it with kilohenry, so
        /// no conversion happens.
        /// </summary>
        public static implicit operator ElectricInductanceValue(ElectricInductanceKilohenryValue value)
        {
            return new ElectricInductanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: the number changes whenever the source unit is not
        /// kilohenry, e.g. 3000 H arrives as 3 kH.
        /// </summary>
        public static implicit operator ElectricInductanceKilohenryValue(ElectricInductanceValue value)
        {
            return new ElectricInductanceKilohenryValue(value.ConvertTo(ElectricInductanceUnit.Kilohenry).Value);
        }

        /// <summary>
        /// Drops the unit; the double is the kilohenry figure, so 2.5 kH yields 2.5, not 2500.
        /// </summary>
        public static implicit operator double(ElectricInductanceKilohenryValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in kilohenry; no unit check is possible here.
        /// </summary>
        public static implicit operator ElectricInductanceKilohenryValue(double value)
        {
            return new ElectricInductanceKilohenryValue(value);
        }

        /// <summary>
        /// Equality and ordering are decided by DimValue on the converted operands, so these
        /// operators behave as the general type does.
        /// </summary>
        public static bool operator ==(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        #endregion

        #region Unary operators

        /// <summary>
        /// Negates the stored number directly; no conversion is needed since the unit is fixed.
        /// </summary>
        public static ElectricInductanceKilohenryValue operator -(ElectricInductanceKilohenryValue dv)
        {
            return new ElectricInductanceKilohenryValue(-dv.Value);
        }

        #endregion

        #region Binary operators

        /// <summary>
        /// The sum is computed as DimValue and cast back; the explicit cast rechecks the dimension
        /// and rescales the result to kilohenry whatever unit DimValue chose.
        /// </summary>
        public static ElectricInductanceKilohenryValue operator +(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (ElectricInductanceKilohenryValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricInductanceKilohenryValue operator -(ElectricInductanceKilohenryValue left, ElectricInductanceKilohenryValue right)
        {
            return (ElectricInductanceKilohenryValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain factor needs no unit handling: 2 kH times 3 gives 6 kH.
        /// </summary>
        public static ElectricInductanceKilohenryValue operator *(ElectricInductanceKilohenryValue left, double right)
        {
            return new ElectricInductanceKilohenryValue(left.Value * right);
        }

        public static ElectricInductanceKilohenryValue operator *(double left, ElectricInductanceKilohenryValue right)
        {
            return new ElectricInductanceKilohenryValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ElectricInductanceKilohenryValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, division goes back through DimValue and the explicit cast, which
        /// rechecks the dimension before returning a kilohenry value.
        /// </summary>
        public static ElectricInductanceKilohenryValue operator /(ElectricInductanceKilohenryValue left, double right)
        {
            return (ElectricInductanceKilohenryValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// A number divided by an inductance is no longer an inductance, so the numerator is
        /// wrapped as a dimensionless DimValue and the quotient is left as DimValue.
        /// </summary>
        public static DimValue operator /(double left, ElectricInductanceKilohenryValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricInductanceKilohenryValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Construction

        public static bool TryParse(string s, out ElectricInductanceKilohenryValue dv)
        {
            DimValue dimValue;
            // Kilohenry is the default unit for strings without one; on success the explicit cast
            // rescales the parsed value to kilohenry.
            bool finished = DimValue.TryParse(s, ElectricInductanceKilohenryUnit.Instance.Id, out dimValue);
            if (finished)
            {
                dv = (ElectricInductanceKilohenryValue)dimValue;
                return finished;
            }

            // On failure the out value is the default struct, which is 0 kH.
            dv = new ElectricInductanceKilohenryValue();
            return finished;
        }

        /// <summary>
        /// Convert s to an ElectricInductanceKilohenryValue according to provider and preferences
        /// If s does not provide unit information, ElectricInductanceKilohenryUnit is used
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences">Preferences for conversion parameters</param>
        /// <param name="dv">result variable</param>
        /// <returns>true if parsing and conversion were successful</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductanceKilohenryValue dv)
        {
            DimValue dimValue;
            // Same flow as the simpler overload, with culture and preferences passed on to
            // DimValue for reading the number and unit.
            bool finished = DimValue.TryParse(s, provider, preferences, ElectricInductanceKilohenryUnit.Instance.Id, out dimValue);
            if (finished)
            {
                dv = (ElectricInductanceKilohenryValue)dimValue;
                return finished;
            }

            dv = new ElectricInductanceKilohenryValue();
            return finished;
        }

        public static ElectricInductanceKilohenryValue Parse(string s)
        {
            // No failure path of its own: errors from DimValue.Parse or from the dimension check
            // in the cast surface as exceptions.
            return (ElectricInductanceKilohenryValue)DimValue.Parse(s, ElectricInductanceKilohenryUnit.Instance.Id);
        }

        /// <summary>
        /// Convert s to an ElectricInductanceKilohenryValue according to provider and preferences
        /// If s does not provide unit information, ElectricInductanceKilohenryUnit is used
        /// </summary>
        /// <param name="s">value with optional unit</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences">Preferences for conversion parameters</param>
        /// <returns>an ElectricInductanceKilohenryValue</returns>
        public static ElectricInductanceKilohenryValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricInductanceKilohenryValue)DimValue.Parse(s, ElectricInductanceKilohenryUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// The number is stored as kilohenry unchanged.
        /// </summary>
        public ElectricInductanceKilohenryValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Create new ElectricInductanceKilohenryValue from value with optional unit.
        /// If no unit is specified, ElectricInductanceKilohenryUnit is used
        /// </summary>
        /// <param name="s">value with optional like "1", "10cm", and/or with preferred format/culture</param>
        /// <param name="provider">Culture/format for parsing a string in s</param>
        /// <param name="preferences"></param>
        public ElectricInductanceKilohenryValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parsed value may carry any unit written in s; converting it to kilohenry keeps
            // Value in kilohenry.
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)ElectricInductanceUnit.Kilohenry, provider, preferences);
            Value = dimValue.ConvertTo(ElectricInductanceUnit.Kilohenry).Value;
        }

        #endregion

        #region IDimValue

        /// <summary>
        /// The only stored state; setting it directly replaces the kilohenry figure without
        /// conversion.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Computed, not stored, so the unit cannot be changed.
        /// </summary>
        public ElectricInductanceUnit Unit => ElectricInductanceUnit.Kilohenry;

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Looks the unit description up in DimUnitRepository on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        #endregion

        /// <summary>
        /// Returns a new value; this one is left unchanged.
        /// </summary>
        public ElectricInductanceKilohenryValue Abs()
        {
            return new ElectricInductanceKilohenryValue(Math.Abs(Value));
        }

        /// <summary>
        /// Convert value to SI base unit/standard unit of this dimension.
        /// </summary>
        public ElectricInductanceValue ToStandardUnit()
        {
            // If kilohenry is registered as standard, the value is returned through the implicit
            // widening; otherwise it is converted to henry, e.g. 2 kH to 2000 H.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (ElectricInductanceValue)DimUnitConverter.Convert(this, ElectricInductanceUnit.Henry);
        }

        /// <summary>
        /// Convert value to specified target unit
        /// </summary>
        public ElectricInductanceValue ConvertTo(ElectricInductanceUnit unit)
        {
            // Returns the general inductance type because the target unit need not be kilohenry.
            return (ElectricInductanceValue)DimUnitConverter.Convert(this, unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only checks unit convertibility; it does not depend on Value.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        ///   Off-compatibility: always returns the original object
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // preferredSystem is ignored because this type cannot hold any unit but kilohenry.
            return this;
        }

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal (0) rather than
            // throwing.
            var dv1 = other as IDimValue;
            if (dv1 == null)
            {
                return 0;
            }

            // The other operand is wrapped as a DimValue and this value converts implicitly to
            // DimValue, so both comparisons run on the general type.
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
            // Equals and GetHashCode both delegate to DimValue, so both follow the same DimValue
            // rules.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every string overload here delegates to DimValue with true as the last argument;
            // number and unit text come from DimValue.
            return ((DimValue)this).ToString(true);
        }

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

        /// <summary>
        /// String converter that always rounds, even though the value was given in a more precise unit.
        /// Uses InvariandCulture.
        /// Mainly for XML serialization
        /// </summary>
        /// <returns>The invariant as is string.</returns>
        public string ToInvariantAsIsString()
        {
            // Used by the SerValue getter, so the serialized text is whatever DimValue produces
            // here.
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
            // Calls the public ToString overload with the provider and default preferences.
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
            // Gives the kilohenry figure, matching the implicit double conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checks run in order: the general inductance type, double, DimValue and IDimValue,
            // the last two both receiving a DimValue.
            if (conversionType == typeof(ElectricInductanceValue))
            {
                return (ElectricInductanceValue)this;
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
            
            // Any other type is looked up in DimUnitRepository.UnitsByType; if it maps to an
            // inductance unit, the value is converted to that unit and the type is built from the
            // resulting double through Activator, which needs a constructor taking one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out root) && (root.Dimension == Dimension.ElectricInductance))
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, root.Id).Value);
            }

            // Unregistered types and types of another dimension end here.
            throw new NotSupportedException();
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Serialized under the name Value as a string with its unit rather than as a bare double.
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
                // Reads the text with the invariant culture, accepting any inductance unit, then
                // rescales it to kilohenry before storing.
                DimValue v = DimValue.Parse(value, Dimension.ElectricInductance, System.Globalization.CultureInfo.InvariantCulture);
                Value = v.ConvertTo(ElectricInductanceUnit.Kilohenry).Value;
            }
        }

        #endregion Serialization

        /// <summary>
        /// Zero value for electric inductance.
        /// </summary>
        public static readonly ElectricInductanceKilohenryValue Zero = new ElectricInductanceKilohenryValue(0);
    }
}
