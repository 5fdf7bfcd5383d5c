/*
 * Holds an illuminance amount as a bare double fixed in kilolux and lets it work with the
 * library's general dimensional types. Most members convert the struct to a DimValue tagged with
 * the kilolux unit id. DimValue then does the comparing, adding, dividing, parsing or formatting.
 * Results that stay illuminance come back through the explicit cast, which checks the dimension
 * and re-expresses the amount in kilolux. Negation and scaling by a double act on Value directly.
 * Implicit conversions to and from IlluminanceValue and double, IConvertible, and a string-valued
 * data-contract member let the amount cross to other unit types, type converters and serializers.
 */
using System;
using System.Text;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{    
    /// <summary>
    /// As a struct, the default instance has Value 0 in kilolux, the same as Zero. Assignment
    /// copies the struct, so setting Value on a copy leaves the original unchanged.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(IlluminanceKiloluxValueTypeConverter))]
    public struct IlluminanceKiloluxValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// This DimValue view pairs the raw number with the kilolux unit id. Most members below
        /// build this view instead of working on Value.
        /// </summary>
        public static implicit operator DimValue(IlluminanceKiloluxValue value)
        {
           return new DimValue(value.Value, (DimUnitId) (value.Unit));
        }

        public static explicit operator IlluminanceKiloluxValue(DimValue value)
        {
            // Any illuminance unit passes this check and is converted, so a DimValue of 2500 lux
            // gives 2.5 by the SI factor. A value of any other dimension throws
            // InvalidCastException with the formatted IncompatibleUnits message.
            if(value.DimUnit.Dimension!= Dimension.Illuminance)
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Illuminance));
            return new IlluminanceKiloluxValue(value.ConvertTo((DimUnitId) IlluminanceUnit.Kilolux).Value);
        }

        /// <summary>
        /// The amount and the kilolux unit are handed over unchanged, with no conversion.
        /// </summary>
        public static implicit operator IlluminanceValue(IlluminanceKiloluxValue value)
        {
           return new IlluminanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Re-expresses the general value in kilolux, so 800 lux becomes 0.8. Being implicit, this
        /// conversion runs silently in assignments and arguments.
        /// </summary>
        public static implicit operator IlluminanceKiloluxValue(IlluminanceValue value)
        {
            return new IlluminanceKiloluxValue(value.ConvertTo(IlluminanceUnit.Kilolux).Value);
        }    

        /// <summary>
        /// Drops the unit, so the double is always the kilolux figure; a value built from 2500 lux
        /// gives 2.5.
        /// </summary>
        public static implicit operator double(IlluminanceKiloluxValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare number is taken as kilolux with no check.
        /// </summary>
        public static implicit operator IlluminanceKiloluxValue(double value)
        {
            return new IlluminanceKiloluxValue(value);
        }
        /// <summary>
        /// Equality and ordering are decided by DimValue's operators on the two kilolux views, so
        /// any tolerance or NaN handling is DimValue's.
        /// </summary>
        public static bool operator==(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return ((DimValue)left)==((DimValue)right);
        }

        public static bool operator!=(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return ((DimValue)left)!=((DimValue)right);
        }

        public static bool operator<(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return ((DimValue)left)<((DimValue)right);
        }

        public static bool operator<=(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return ((DimValue)left)<=((DimValue)right);
        }

        public static bool operator>(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return ((DimValue)left)>((DimValue)right);
        }

        public static bool operator>=(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return ((DimValue)left)>=((DimValue)right);
        }

        /// <summary>
        /// Negation and scaling work on Value directly and skip the DimValue round trip, because
        /// the unit cannot change.
        /// </summary>
        public static IlluminanceKiloluxValue operator -(IlluminanceKiloluxValue dv)
        {
            return new IlluminanceKiloluxValue(-dv.Value);
        }
        /// <summary>
        /// The sum is computed on the DimValue views and cast back. The result therefore passes the
        /// explicit operator's dimension check and kilolux conversion.
        /// </summary>
        public static IlluminanceKiloluxValue operator +(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return (IlluminanceKiloluxValue)(((DimValue)left)+((DimValue)right));
        }
        public static IlluminanceKiloluxValue operator -(IlluminanceKiloluxValue left, IlluminanceKiloluxValue right)
        {
            return (IlluminanceKiloluxValue)(((DimValue)left)-((DimValue)right));
        }
        public static IlluminanceKiloluxValue operator *(IlluminanceKiloluxValue left, double right)
        {
            return new IlluminanceKiloluxValue(left.Value*right);
        }
        public static IlluminanceKiloluxValue operator *(double left, IlluminanceKiloluxValue right)
        {
            return new IlluminanceKiloluxValue(left*right.Value);
        }
        /// <summary>
        /// Multiplying by a general DimValue can change the dimension, so the product is left as a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(IlluminanceKiloluxValue left, DimValue right)
        {
            return ((DimValue)left)*right;
        }
        /// <summary>
        /// Unlike multiplication, this builds a kilolux DimValue and casts it back. With a zero
        /// divisor, the double division itself yields infinity or NaN rather than throwing.
        /// </summary>
        public static IlluminanceKiloluxValue operator /(IlluminanceKiloluxValue left, double right)
        {
            return (IlluminanceKiloluxValue)(new DimValue(left.Value/right, (DimUnitId)left.Unit));
        }
        /// <summary>
        /// The number is wrapped as a dimensionless DimValue and divided by the illuminance. The
        /// quotient's unit is not an illuminance, so the result stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, IlluminanceKiloluxValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/((DimValue)right);
        }
        public static DimValue operator /(IlluminanceKiloluxValue left, DimValue right)
        {
            return ((DimValue)left)/right;
        }

        /// <summary>
        /// On failure dv is the default, with Value 0. A successful parse still goes through the
        /// explicit cast, which throws InvalidCastException if the parsed unit is not an
        /// illuminance.
        /// </summary>
        public static bool TryParse(string s, out IlluminanceKiloluxValue dv)
        {
            DimValue val;
            bool success = DimValue.TryParse(s, IlluminanceKiloluxUnit.Instance.Id, out val);
            if (success)
                {
                dv = (IlluminanceKiloluxValue)val;
                return success;
            }
            else
            {
                dv = default(IlluminanceKiloluxValue);
                return success;
            }
        }

        /// <summary>
        /// Same flow as the overload above, with the provider and preferences handed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out IlluminanceKiloluxValue dv)
        {
            DimValue val;
            bool success = DimValue.TryParse(s, provider, preferences, IlluminanceKiloluxUnit.Instance.Id, out val);
            if (success)
                {
                dv = (IlluminanceKiloluxValue)val;
                return success;
            }
            else
            {
                dv = default(IlluminanceKiloluxValue);
                return success;
            }
        }

        /// <summary>
        /// Errors from DimValue.Parse propagate unchanged. A parsed value of another dimension
        /// throws InvalidCastException from the cast.
        /// </summary>
        public static IlluminanceKiloluxValue Parse(string s)
        {
            return (IlluminanceKiloluxValue)DimValue.Parse(s, IlluminanceKiloluxUnit.Instance.Id);
        }

        public static IlluminanceKiloluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (IlluminanceKiloluxValue)DimValue.Parse(s, IlluminanceKiloluxUnit.Instance.Id, provider, preferences);
        }

        public IlluminanceKiloluxValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with the kilolux unit id and stores the amount converted to kilolux. Unlike the
        /// explicit cast, no dimension check runs before ConvertTo.
        /// </summary>
        public IlluminanceKiloluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue parsed = DimValue.Parse(s, (DimUnitId)IlluminanceUnit.Kilolux, provider, preferences);
            Value = parsed.ConvertTo((DimUnitId) IlluminanceUnit.Kilolux).Value;
        }

        /// <summary>
        /// Settable, so the struct is mutable. The number is always read as kilolux because Unit is
        /// fixed.
        /// </summary>
        public double Value { get; set; }

        public IlluminanceUnit Unit
        {
            get { return IlluminanceUnit.Kilolux; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId) Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looked up in DimUnitRepository on every access. ToStandardUnit relies on this lookup
            // for IsStandard.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        public IlluminanceKiloluxValue Abs()
        {
            return new IlluminanceKiloluxValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns the value as is when the kilolux unit is flagged standard; otherwise converts it
        /// to lux, so 2.5 becomes 2500 by the SI factor.
        /// </summary>
        public IlluminanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (IlluminanceValue)this;
            return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId) IlluminanceUnit.Lux);
        }

        public IlluminanceValue ConvertTo(IlluminanceUnit unit)
        {
            return (IlluminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId) unit);
        }

        /// <summary>
        /// Only the target varies; the source is always the kilolux id.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The unit is fixed by the type, so the value comes back unchanged whichever system is
        /// preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Another IDimValue is wrapped in a DimValue and ordered with the &lt; and &gt; operators.
        /// How mixed units compare is therefore left to DimValue.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;
            DimValue otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
                return -1;
            if ((DimValue)this > otherValue)
                return 1;
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue view, so they agree as far as DimValue's
        /// own pair does.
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
        /// Every ToString overload forwards to DimValue with the same trailing true, so unit text
        /// and number layout are decided there.
        /// </summary>
        public override string ToString()
        {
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
        /// The data-contract getter below writes this text, and its setter parses it back under the
        /// invariant culture, so the two must stay compatible.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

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
            return ToString(provider, (IDimPreferences)null);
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

        /// <summary>
        /// Gives the kilolux figure, matching the implicit double conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// IlluminanceValue, double, DimValue and IDimValue are checked first, and an IDimValue
        /// request is answered with a DimValue. Any other type must map to an illuminance unit in
        /// DimUnitRepository.UnitsByType. The amount is then converted to that unit and passed to
        /// the type's constructor. For example, 1500 kilolux requested as the megalux struct, if
        /// that type is registered, gives 1.5.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(IlluminanceValue))
                return (IlluminanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            IDimUnit unit;
            // Activator.CreateInstance throws MissingMethodException when the mapped type has no
            // constructor accepting the single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Illuminance)
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, unit.Id).Value });
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only this string member is a DataMember, so the contract stores the amount with its unit
        /// as text under the name Value, not the bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Deserializing accepts text in any illuminance unit under the invariant culture
                // and rescales it to kilolux, so stored lux text loads as kilolux.
                DimValue parsed = DimValue.Parse(value, Dimension.Illuminance, CultureInfo.InvariantCulture, (IDimPreferences)null);
                Value = parsed.ConvertTo((DimUnitId) IlluminanceUnit.Kilolux).Value;
            }
        }

        /// <summary>
        /// Holds the same amount as default(IlluminanceKiloluxValue).
        /// </summary>
        public static readonly IlluminanceKiloluxValue Zero = new IlluminanceKiloluxValue(0.0);
    }
}
