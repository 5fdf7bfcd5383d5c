/*
 * Represents an electric resistance per length whose unit is fixed to milliohm per inch. It keeps
 * a single double and derives the unit from the type. Comparisons, sums, differences, parsing and
 * formatting convert implicitly to DimValue and let it handle units. Results come back through the
 * explicit DimValue cast, which refuses other dimensions and rescales to milliohm per inch.
 * Negation, scaling by a double and Abs act on Value alone since the unit stays put. Data-contract
 * serialization uses a private string member, and IConvertible serves framework conversions to
 * double, DimValue and other unit types of this dimension.
 */
using System;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Mutable value type holding only Value; Unit is a computed property. A default instance and
    /// Zero both mean 0 milliohm per inch.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricResistancePerUnitLengthMilliohmPerInchValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthMilliohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs Value with this type's unit id; the operators, comparisons, parsing results and
        /// ToString overloads below all build on this.
        /// </summary>
        public static implicit operator DimValue(ElectricResistancePerUnitLengthMilliohmPerInchValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// A DimValue of any other dimension raises InvalidCastException with a resource-formatted
        /// message. Otherwise ConvertTo rescales into milliohm per inch, so any unit of the
        /// dimension is accepted.
        /// </summary>
        public static explicit operator ElectricResistancePerUnitLengthMilliohmPerInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit,
                                  Dimension.ElectricResistancePerUnitLength));
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(
                value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MilliohmPerInch).Value);
        }

        /// <summary>
        /// Hands the number and fixed unit to the general type unchanged; no rescaling takes place.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthMilliohmPerInchValue value)
        {
            return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit yet rescaling: the general value is converted to milliohm per inch first, so a
        /// value stored in ohm per metre arrives as a different number.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthMilliohmPerInchValue(ElectricResistancePerUnitLengthValue value)
        {
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(
                value.ConvertTo(ElectricResistancePerUnitLengthUnit.MilliohmPerInch).Value);
        }

        /// <summary>
        /// Drops the unit; the result is a number in milliohm per inch and carries nothing to say
        /// so.
        /// </summary>
        public static implicit operator double(ElectricResistancePerUnitLengthMilliohmPerInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain number is taken as milliohm per inch; for example, assigning 0.5 yields 0.5
        /// milliohm per inch.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthMilliohmPerInchValue(double value)
        {
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(value);
        }

        /// <summary>
        /// All six comparison operators convert both sides to DimValue and let its operators
        /// decide, rather than comparing Value directly.
        /// </summary>
        public static bool operator ==(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Negation and scaling by a double cannot change the unit, so they work on Value directly;
        /// for example, 2 * 1.5 gives 3 milliohm per inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthMilliohmPerInchValue operator -(ElectricResistancePerUnitLengthMilliohmPerInchValue dv)
        {
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference are computed as DimValue, then pass the explicit cast's dimension
        /// check and rescaling back to milliohm per inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthMilliohmPerInchValue operator +(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthMilliohmPerInchValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricResistancePerUnitLengthMilliohmPerInchValue operator -(ElectricResistancePerUnitLengthMilliohmPerInchValue left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return (ElectricResistancePerUnitLengthMilliohmPerInchValue)((DimValue)left - (DimValue)right);
        }

        public static ElectricResistancePerUnitLengthMilliohmPerInchValue operator *(ElectricResistancePerUnitLengthMilliohmPerInchValue left, double right)
        {
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(left.Value * right);
        }


        public static ElectricResistancePerUnitLengthMilliohmPerInchValue operator *(double left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(left * right.Value);
        }

        /// <summary>
        /// The product with an arbitrary DimValue may have another dimension, so it is returned as
        /// a DimValue.
        /// </summary>
        public static DimValue operator *(ElectricResistancePerUnitLengthMilliohmPerInchValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides Value and rebuilds through DimValue and the explicit cast. For example, 9 / 3
        /// gives 3, while dividing by 0 yields a double infinity or NaN that passes the same cast.
        /// </summary>
        public static ElectricResistancePerUnitLengthMilliohmPerInchValue operator /(ElectricResistancePerUnitLengthMilliohmPerInchValue left, double right)
        {
            return (ElectricResistancePerUnitLengthMilliohmPerInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Wraps the number as a dimensionless DimValue so that DimValue division derives the unit
        /// of the quotient, which is returned as a DimValue.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistancePerUnitLengthMilliohmPerInchValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(ElectricResistancePerUnitLengthMilliohmPerInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// The unit id serves as the default unit for text without one. On success, the explicit
        /// cast checks the dimension and rescales. On failure, dv becomes default with Value 0.
        /// </summary>
        public static bool TryParse(string s, out ElectricResistancePerUnitLengthMilliohmPerInchValue dv)
        {
            DimValue tempValue;
            var returnValue = DimValue.TryParse(s, ElectricResistancePerUnitLengthMilliohmPerInchUnit.Instance.Id, out tempValue);
            if (returnValue)
                dv = (ElectricResistancePerUnitLengthMilliohmPerInchValue)tempValue;
            else
                dv = new ElectricResistancePerUnitLengthMilliohmPerInchValue();
            return returnValue;
        }

        /// <summary>
        /// Same as the simpler TryParse, with the provider and preferences forwarded to control how
        /// the text is read.
        /// </summary>
        public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthMilliohmPerInchValue dv)
        {
            DimValue tempValue;
            var returnValue = DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthMilliohmPerInchUnit.Instance.Id, out tempValue);
            if (returnValue)
                dv = (ElectricResistancePerUnitLengthMilliohmPerInchValue)tempValue;
            else
                dv = new ElectricResistancePerUnitLengthMilliohmPerInchValue();
            return returnValue;
        }

        /// <summary>
        /// Unit-less text is read as milliohm per inch. The explicit cast then checks the dimension
        /// and rescales any other unit in the text.
        /// </summary>
        public static ElectricResistancePerUnitLengthMilliohmPerInchValue Parse(string s)
        {
            return (ElectricResistancePerUnitLengthMilliohmPerInchValue)DimValue.Parse(s, ElectricResistancePerUnitLengthMilliohmPerInchUnit.Instance.Id);
        }

        public static ElectricResistancePerUnitLengthMilliohmPerInchValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistancePerUnitLengthMilliohmPerInchValue)DimValue.Parse(s, ElectricResistancePerUnitLengthMilliohmPerInchUnit.Instance.Id, provider, preferences);
        }


        /// <summary>
        /// this() clears the struct so that the auto-property setter may run, as C# requires all
        /// struct fields to be assigned before a member of this is called.
        /// </summary>
        public ElectricResistancePerUnitLengthMilliohmPerInchValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this passes milliohm per inch as the default unit; the text may carry any
        /// unit of the dimension.
        /// </summary>
        public ElectricResistancePerUnitLengthMilliohmPerInchValue(string s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // Converting after the parse keeps Value in milliohm per inch whatever unit of the
            // dimension the text used.
            var dv = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.MilliohmPerInch, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MilliohmPerInch).Value;
        }

        /// <summary>
        /// The only state in the struct; being settable, a change affects just the copy it is made
        /// on.
        /// </summary>
        public double Value { get; set; }

        public ElectricResistancePerUnitLengthUnit Unit => ElectricResistancePerUnitLengthUnit.MilliohmPerInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Resolved through DimUnitRepository by the fixed unit id each time it is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Math.Abs leaves the unit alone; NaN remains NaN.
        /// </summary>
        public ElectricResistancePerUnitLengthMilliohmPerInchValue Abs()
        {
            return new ElectricResistancePerUnitLengthMilliohmPerInchValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository flags this unit as standard, the value passes through as is. Otherwise
        /// it is converted to ohm per metre, and the converter's IDimValue is cast to the general
        /// type.
        /// </summary>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            return (((IDimValue)this).DimUnit).IsStandard ? (ElectricResistancePerUnitLengthValue)this : (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// The IDimValue returned by DimUnitConverter is cast to the general value type of the
        /// dimension.
        /// </summary>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
        {
            return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// The answer depends on the two unit ids alone, not on Value.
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
        /// The type fixes the unit, so the value is returned unchanged for any preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        public int CompareTo(object other)
        {
            if (!(other is IDimValue otherValue))
                return 0;

            // The other value is wrapped as a DimValue and checked with < then >; if neither is
            // true, as with equal values, 0 is returned.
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
        /// Every ToString overload formats the DimValue form and passes the same trailing true, so
        /// output matches DimValue formatting for this unit.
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
        /// Culture-invariant text from DimValue; the serialization getter below emits exactly this
        /// string.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }


        /// <summary>
        /// Reports Object because this is not a primitive. Of the IConvertible targets, only
        /// string, double and ToType avoid NotSupportedException.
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
            // Uses the provider with no preferences.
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
            // Returns the number as it stands, in milliohm per inch.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // specialization of conversion to more complex types by built-in classes
            if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
                return (ElectricResistancePerUnitLengthValue)this;
            // Exact type matches come first, and a request for either DimValue or IDimValue yields
            // a DimValue.
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // Other types are handled only if the repository maps them to a unit of this
            // dimension. The converted Value is then given to that type's constructor via
            // Activator, which needs a constructor taking that number.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.ElectricResistancePerUnitLength)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            // if it's not one of the above types, we can't convert
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract writes a single string member called Value with number and unit
        /// together, instead of the public double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing uses invariant culture and is limited to this dimension, and the result
                // is then rescaled, so stored text in any unit of the dimension loads as milliohm
                // per inch.
                var unserializedDimValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, System.Globalization.CultureInfo.InvariantCulture);
                Value = unserializedDimValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.MilliohmPerInch).Value;
            }
        }

        /// <summary>
        /// Shared zero, holding the same Value of 0 as a default instance.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthMilliohmPerInchValue Zero = new ElectricResistancePerUnitLengthMilliohmPerInchValue(0);
    }
}
