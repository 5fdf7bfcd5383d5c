/*
 * Holds one double that always means newtons and bridges it to the general DimValue and ForceValue
 * types. Arithmetic that can leave the unit alone works on the number directly. Comparisons,
 * equality, hashing, formatting, addition and subtraction go through a DimValue tagged with the
 * newton unit id. Anything returned as DimValue is brought back by the explicit cast, which
 * rejects non-force dimensions and converts to newtons. Parse, TryParse and the data-contract
 * setter all parse into a DimValue first and then convert, so input in other force units is
 * accepted and rescaled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a physical value with an accompanying unit of measure.
    /// You should use this structure instead of double
    /// every time you need to specify a physical dimension. 
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ForceNewtonValueTypeConverter))]
    public struct ForceNewtonValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Tags the stored number with the newton unit id unchanged; the comparison, formatting and
        /// equality members below all go through this conversion.
        /// </summary>
        public static implicit operator DimValue(ForceNewtonValue value)
        {
            return new DimValue(value.Value, (DimUnitId) (value.Unit));
        }

        /// <summary>
        /// Throws InvalidCastException unless the DimValue's unit is a force. Otherwise it
        /// converts, so 1500 in millinewtons becomes 1.5 under the SI prefix.
        /// </summary>
        public static explicit operator  ForceNewtonValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Force)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Force)
                );
            }
            else
            {
                return new ForceNewtonValue( value.ConvertTo((DimUnitId)ForceUnit.Newton).Value);
            }
        }

        /// <summary>
        /// The number is kept and labelled as newtons; no rescaling happens.
        /// </summary>
        public static implicit operator ForceValue(ForceNewtonValue value)
        {
            return new ForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts from whatever force unit the ForceValue carries into newtons before the number
        /// is stored.
        /// </summary>
        public static implicit operator ForceNewtonValue(ForceValue value)
        {
            return new ForceNewtonValue( value.ConvertTo(ForceUnit.Newton).Value);
        }

        /// <summary>
        /// Yields the bare number of newtons. The reverse conversion treats any double as newtons
        /// without checking.
        /// </summary>
        public static implicit operator double (ForceNewtonValue value)
        {
            return value.Value;
        }

        public static implicit operator ForceNewtonValue(double value)
        {
            return new ForceNewtonValue(value);
        }

        /// <summary>
        /// All six comparison operators compare newton-tagged DimValues rather than bare doubles.
        /// </summary>
        public static bool operator ==(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation, scaling by a double and Abs build the result from the number directly, because
        /// the unit cannot change.
        /// </summary>
        public static ForceNewtonValue operator -(ForceNewtonValue dv)
        {
            return new ForceNewtonValue(-dv.Value);
        }

        /// <summary>
        /// Adds or subtracts as DimValues, then the explicit cast checks the result is still a
        /// force and converts it to newtons.
        /// </summary>
        public static ForceNewtonValue operator +(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (ForceNewtonValue)((DimValue)left + (DimValue)right);
        }

        public static ForceNewtonValue operator -(ForceNewtonValue left, ForceNewtonValue right)
        {
            return (ForceNewtonValue)((DimValue)left - (DimValue)right);
        }

        public static ForceNewtonValue operator *(ForceNewtonValue left, double right)
        {
            return new ForceNewtonValue(left.Value * right);
        }

        public static ForceNewtonValue operator *(double left, ForceNewtonValue right)
        {
            return new ForceNewtonValue(left * right.Value);
        }

        /// <summary>
        /// The product with a general DimValue usually has another dimension, so it is returned as
        /// a DimValue.
        /// </summary>
        public static DimValue operator *(ForceNewtonValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Goes through a newton-tagged DimValue and the explicit cast, which puts the quotient
        /// through the force check and newton conversion, unlike multiplication.
        /// </summary>
        public static ForceNewtonValue operator /(ForceNewtonValue left, double right)
        {
            return (ForceNewtonValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue divided by the force; the result is not a
        /// force, so it stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, ForceNewtonValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ForceNewtonValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Newtons serve as the default unit for text without one, and on failure dv is default,
        /// which is zero newtons. On success the explicit cast still runs, so a unit of another
        /// dimension accepted by DimValue.TryParse would throw InvalidCastException rather than
        /// return false.
        /// </summary>
        public static bool TryParse(string s, out ForceNewtonValue dv)
        {
            bool result = DimValue.TryParse(s, ForceNewtonUnit.Instance.Id, out DimValue extValue);
            if (result)
            {
                dv = (ForceNewtonValue)extValue;
                return result;
            }
            else
            {
                dv = default;
                return result;
            }
        }

        /// <summary>
        /// Same as the short overload, with provider and preferences passed through;
        /// DimValue.TryParse takes them before the unit id, while DimValue.Parse takes them after.
        /// </summary>
        public static bool TryParse(string s, 
            IFormatProvider? provider, 
            IDimPreferences? preferences, 
            out ForceNewtonValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, ForceNewtonUnit.Instance.Id, out DimValue extValue);
            if (result)
            {
                dv = (ForceNewtonValue)extValue;
                return result;
            }
            else
            {
                dv = default;
                return result;
            }
        }

        /// <summary>
        /// Throws on text DimValue.Parse cannot read, and InvalidCastException from the cast when
        /// the parsed unit is not a force.
        /// </summary>
        public static ForceNewtonValue Parse(string s)
        {
            return (ForceNewtonValue)DimValue.Parse(s, ForceNewtonUnit.Instance.Id);
        }
    
        public static ForceNewtonValue Parse(string s, IFormatProvider? provider, [AllowNull] IDimPreferences preferences = null)
        {
            return (ForceNewtonValue)DimValue.Parse(s, ForceNewtonUnit.Instance.Id, provider, preferences);
        }

        public ForceNewtonValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The text may carry any force unit; it is parsed with newtons as the default unit and
        /// then rescaled to newtons.
        /// </summary>
        public ForceNewtonValue(string s, [AllowNull] IFormatProvider provider = null, [AllowNull] IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ForceUnit.Newton, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ForceUnit.Newton).Value;
        }


        /// <summary>
        /// The only instance state. Unit is a constant, so default(ForceNewtonValue) is zero
        /// newtons.
        /// </summary>
        public double Value { get; set; }
        public ForceUnit Unit => ForceUnit.Newton;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Fetches the unit from DimUnitRepository.Units on every read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ForceNewtonValue Abs()
        {
            return new ForceNewtonValue(Math.Abs(Value));
        }

        /// <summary>
        /// Both branches yield newtons: the value is returned as is when the repository marks
        /// newtons as standard, and otherwise it is converted to newtons.
        /// </summary>
        public ForceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ForceValue)this;
            }

            return (ForceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ForceUnit.Newton);
        }

        /// <summary>
        /// Produces a new ForceValue in the requested unit; this value is not modified.
        /// </summary>
        public ForceValue ConvertTo(ForceUnit unit)
        {
            return (ForceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns the value unchanged; preferredSystem is ignored.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Returns 0 for null or any object that is not an IDimValue. Otherwise it compares against
        /// a DimValue built from the argument, giving -1 or 1 by the DimValue operators and 0 when
        /// neither holds.
        /// </summary>
        public int CompareTo(object? other)
        {
            if (!(other is IDimValue dimValue))
            {
                return 0;
            }

            DimValue other2 = new(dimValue);
            if ((DimValue)this < other2)
            {
                return -1;
            }
            if ((DimValue)this > other2)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both use the newton-tagged DimValue, so they must be changed
        /// together.
        /// </summary>
        public override bool Equals([NotNullWhen(true)] object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Every overload formats the DimValue form and passes true as the final argument. The
        /// IConvertible string conversion calls the provider overload with no preferences.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, [AllowNull] IDimPreferences preferences = null)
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
        /// The data-contract getter writes this string, so its form must remain parseable by
        /// DimValue.Parse with invariant culture.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible

        /// <summary>
        /// The value has a unit, so it reports Object. Only the string, double and ToType
        /// conversions work; the rest throw NotSupportedException.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the raw newton count; the provider is not used.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// Tries ForceValue, double, then DimValue or IDimValue, in that order. Any other type
        /// found in DimUnitRepository.UnitsByType with a force unit gets the value converted to
        /// that unit and is created by Activator from that single double, so it needs a public
        /// constructor taking one double. All remaining targets throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(ForceValue))
            {
                return (ForceValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit)
                &&
                unit.Dimension == Dimension.Force)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        #endregion
        
        /// <summary>
        /// Only this string enters the data contract, under the member name Value. On read, text in
        /// any force unit is parsed with invariant culture and no preferences, then converted to
        /// newtons.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set 
            { 
                DimValue dv = DimValue.Parse(value, Dimension.Force, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ForceUnit.Newton).Value;
            }
        }

        /// <summary>
        /// Zero newtons, the same number that default(ForceNewtonValue) holds.
        /// </summary>
        public static readonly ForceNewtonValue Zero = new ForceNewtonValue(0);
    }
}
