/*
 * Represents an electric resistance per length whose unit is fixed to microohm per inch. It stores
 * only a double and takes the unit from the type. Comparisons, sums, differences, parsing and
 * formatting go through an implicit conversion to DimValue, so DimValue owns unit handling and
 * arithmetic. Results return through the explicit DimValue cast, which rejects other dimensions
 * and rescales to microohm per inch. Negation, scaling by a double and Abs work on Value directly
 * because the unit cannot change. Serialization goes through a private string member, and
 * IConvertible lets framework code turn the value into double, DimValue or other unit types of the
 * same dimension.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Mutable value type whose only state is Value, since Unit is computed rather than stored. A
    /// default instance and Zero both hold 0 microohm per inch.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricResistancePerUnitLengthMicroohmPerInchValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthMicroohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Widening pairs Value with this type's unit id; the operators, comparisons, parsing
        /// results and ToString overloads below all reuse this conversion.
        /// </summary>
        public static implicit operator DimValue(ElectricResistancePerUnitLengthMicroohmPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any DimValue of another dimension raises InvalidCastException with a resource-formatted
        /// message. Otherwise ConvertTo rescales the number into microohm per inch, so the source
        /// may hold any unit of this dimension.
        /// </summary>
        public static explicit operator ElectricResistancePerUnitLengthMicroohmPerInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit,
                                  Dimension.ElectricResistancePerUnitLength));
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(
                value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerInch).Value);
        }

        /// <summary>
        /// Passes the number and the fixed unit to the general type of this dimension without
        /// rescaling, so nothing is lost.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthMicroohmPerInchValue value)
        {
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it rescales: the general value is first converted to microohm per
        /// inch, so a value held in ohm per metre arrives as a different number.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthMicroohmPerInchValue(ElectricResistancePerUnitLengthValue value)
        {
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(
                value.ConvertTo(ElectricResistancePerUnitLengthUnit.MicroohmPerInch).Value);
        }

        /// <summary>
        /// Drops the unit, so the double means microohm per inch and loses that meaning once mixed
        /// with numbers in other units.
        /// </summary>
        public static implicit operator double(ElectricResistancePerUnitLengthMicroohmPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain number is read as microohm per inch; for example, assigning 4.0 gives 4 microohm
        /// per inch.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthMicroohmPerInchValue(double value)
        {
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(value);
        }

        /// <summary>
        /// Equality and ordering compare the DimValue forms, so the DimValue operators decide the
        /// result rather than a direct comparison of the two Value numbers.
        /// </summary>
        public static bool operator ==(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation and scaling by a double keep the unit, so they act on Value directly with no
        /// DimValue round trip; for example, 3 * 2.5 gives 7.5 microohm per inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthMicroohmPerInchValue operator -(ElectricResistancePerUnitLengthMicroohmPerInchValue dv)
        {
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction run in DimValue and come back through the explicit cast, which
        /// checks the dimension and rescales the result to microohm per inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthMicroohmPerInchValue operator +(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthMicroohmPerInchValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricResistancePerUnitLengthMicroohmPerInchValue operator -(ElectricResistancePerUnitLengthMicroohmPerInchValue left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthMicroohmPerInchValue)((DimValue)left - (DimValue)right);
        }

        public static ElectricResistancePerUnitLengthMicroohmPerInchValue operator *(ElectricResistancePerUnitLengthMicroohmPerInchValue left, double right)
        {
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(left.Value * right);
        }


        public static ElectricResistancePerUnitLengthMicroohmPerInchValue operator *(double left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the product stays a
        /// DimValue instead of being cast back.
        /// </summary>
        public static DimValue operator *(ElectricResistancePerUnitLengthMicroohmPerInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides Value, then rebuilds through DimValue and the explicit cast. For example, 5 / 2
        /// gives 2.5, and 5 / 0 gives double positive infinity, which then passes the same cast.
        /// </summary>
        public static ElectricResistancePerUnitLengthMicroohmPerInchValue operator /(ElectricResistancePerUnitLengthMicroohmPerInchValue left, double right)
        {
            return (ElectricResistancePerUnitLengthMicroohmPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue so that DimValue division works out the
        /// resulting unit. That unit differs from this type's, so a DimValue is returned.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistancePerUnitLengthMicroohmPerInchValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(ElectricResistancePerUnitLengthMicroohmPerInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// The unit id is the default that DimValue.TryParse uses for text without a unit. A
        /// successful parse still goes through the explicit cast's dimension check and rescaling.
        /// On failure, dv is default with Value 0.
        /// </summary>
        public static bool TryParse(string s, out ElectricResistancePerUnitLengthMicroohmPerInchValue dv)
        {
            DimValue tempValue;
            var returnValue = DimValue.TryParse(s, ElectricResistancePerUnitLengthMicroohmPerInchUnit.Instance.Id, out tempValue);
            if (returnValue)
                dv = (ElectricResistancePerUnitLengthMicroohmPerInchValue)tempValue;
            else
                dv = new ElectricResistancePerUnitLengthMicroohmPerInchValue();
            return returnValue;
        }

        /// <summary>
        /// Same flow as the simpler TryParse, with the provider and preferences passed on to govern
        /// how the text is read.
        /// </summary>
        public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthMicroohmPerInchValue dv)
        {
            DimValue tempValue;
            var returnValue = DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthMicroohmPerInchUnit.Instance.Id, out tempValue);
            if (returnValue)
                dv = (ElectricResistancePerUnitLengthMicroohmPerInchValue)tempValue;
            else
                dv = new ElectricResistancePerUnitLengthMicroohmPerInchValue();
            return returnValue;
        }

        /// <summary>
        /// Text without a unit is read as microohm per inch. The explicit cast then checks the
        /// dimension and rescales any other unit the text names.
        /// </summary>
        public static ElectricResistancePerUnitLengthMicroohmPerInchValue Parse(string s)
        {
            return (ElectricResistancePerUnitLengthMicroohmPerInchValue)DimValue.Parse(s, ElectricResistancePerUnitLengthMicroohmPerInchUnit.Instance.Id);
        }

        public static ElectricResistancePerUnitLengthMicroohmPerInchValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistancePerUnitLengthMicroohmPerInchValue)DimValue.Parse(s, ElectricResistancePerUnitLengthMicroohmPerInchUnit.Instance.Id, provider, preferences);
        }


        /// <summary>
        /// The chained this() zeroes the struct before the auto-property setter runs, because a C#
        /// struct constructor must have its fields assigned before calling a member on this.
        /// </summary>
        public ElectricResistancePerUnitLengthMicroohmPerInchValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Passes microohm per inch as the default unit, as Parse does; the text may carry any
        /// unit of the dimension.
        /// </summary>
        public ElectricResistancePerUnitLengthMicroohmPerInchValue(string s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // The conversion after parsing makes Value a number in microohm per inch even when the
            // text names another unit.
            var dv = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerInch, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerInch).Value;
        }

        /// <summary>
        /// The sole instance state; it is settable, so changing a copy leaves the original
        /// untouched.
        /// </summary>
        public double Value { get; set; }

        public ElectricResistancePerUnitLengthUnit Unit => ElectricResistancePerUnitLengthUnit.MicroohmPerInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Looks up DimUnitRepository by the fixed unit id on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Math.Abs keeps the unit; NaN stays NaN.
        /// </summary>
        public ElectricResistancePerUnitLengthMicroohmPerInchValue Abs()
        {
            return new ElectricResistancePerUnitLengthMicroohmPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks this unit as standard, the value passes through as is. Otherwise
        /// it is converted to ohm per metre, and the converter's IDimValue result is cast to the
        /// general type.
        /// </summary>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            return (((IDimValue)this).DimUnit).IsStandard ? (ElectricResistancePerUnitLengthValue)this : (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// DimUnitConverter returns an IDimValue, which is cast to the general value type of this
        /// dimension.
        /// </summary>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
        {
            return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only unit ids reach the converter; Value plays no part in the answer.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }


        /// <summary>
        /// The unit is fixed by the type, so the same value comes back for any preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            if (!(other is IDimValue otherValue))
                return 0;

            // The other value is wrapped as a DimValue and compared with < and >; when neither
            // holds, as for equal values, the result is 0.
            var otherDimValue = new DimValue(otherValue);
            return (DimValue)this < otherDimValue ? -1 : (DimValue)this > otherDimValue ? 1 : 0;
        }

        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload formats the DimValue form with the same trailing true argument,
        /// so text output follows DimValue formatting for this unit.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Invariant-culture text from DimValue; the serialization getter below writes exactly this
        /// string.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }


        /// <summary>
        /// Not a primitive, so the type code is Object. Every IConvertible target except string,
        /// double and ToType throws NotSupportedException.
        /// </summary>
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
            // Formats with the given provider and no preferences.
            return ToString(provider, null);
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
            // Returns the number in microohm per inch with no rescaling.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // specialization of conversion to more complex types by built-in classes
            if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
                return (ElectricResistancePerUnitLengthValue)this;
            // Exact type matches are checked first, and both DimValue and IDimValue requests
            // receive a DimValue.
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // Any other type must map to a unit of this dimension in the repository. The value is
            // converted to that unit, and the converted Value goes to the type's constructor
            // through Activator, so that type needs a constructor taking that number.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.ElectricResistancePerUnitLength)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            // if it's not one of the above types, we can't convert
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores one string member named Value that carries both number and
        /// unit; the public double is not serialized itself.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading parses with invariant culture, restricted to this dimension, then
                // rescales. Data written in another unit of the dimension therefore still loads as
                // microohm per inch.
                var unserializedDimValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, System.Globalization.CultureInfo.InvariantCulture);
                Value = unserializedDimValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MicroohmPerInch).Value;
            }
        }

        /// <summary>
        /// Shared zero, holding the same Value of 0 as a default instance.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthMicroohmPerInchValue Zero = new ElectricResistancePerUnitLengthMicroohmPerInchValue(0);
    }
}
