using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    #region Values

    /// <summary>Value of Electric Resistance.</summary>
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(ElectricResistanceTeraohmValueTypeConverter))]
    public struct ElectricResistanceTeraohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>Zero value of ElectricResistanceTeraohmValue.</summary>
        public static readonly ElectricResistanceTeraohmValue Zero = new ElectricResistanceTeraohmValue(0.0);

        #region Casting
        /// <summary>Casts an ElectricResistanceTeraohmValue to a DimValue.</summary>
        public static implicit operator DimValue(ElectricResistanceTeraohmValue value)
        {
            // The enum member maps straight onto a DimUnitId, so the number stays in teraohms.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>Casts a DimValue to an ElectricResistanceTeraohmValue.</summary>
        public static explicit operator ElectricResistanceTeraohmValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }

            // Accepts a value in any resistance unit and rescales it to teraohms, so
            // 2,000,000,000,000 ohms becomes a Value of 2. Any other dimension has already been
            // rejected with an InvalidCastException.
            return new ElectricResistanceTeraohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Teraohm).Value);
        }

        /// <summary>Casts an ElectricResistanceTeraohmValue to an ElectricResistanceValue.</summary>
        public static implicit operator ElectricResistanceValue(ElectricResistanceTeraohmValue value)
        {
            // The teraohm unit is carried along, and the number is not rescaled.
            return new ElectricResistanceValue(value.Value, value.Unit);
        }

        /// <summary>Casts an ElectricResistanceValue to an ElectricResistanceTeraohmValue.</summary>
        public static implicit operator ElectricResistanceTeraohmValue(ElectricResistanceValue value)
        {
            // Any resistance unit is rescaled to teraohms on the way in.
            return new ElectricResistanceTeraohmValue(value.ConvertTo(ElectricResistanceUnit.Teraohm).Value);
        }

        /// <summary>Casts an ElectricResistanceTeraohmValue to a double.</summary>
        public static implicit operator double(ElectricResistanceTeraohmValue value)
        {
            return value.Value;
        }

        /// <summary>Casts a double to an ElectricResistanceTeraohmValue.</summary>
        public static implicit operator ElectricResistanceTeraohmValue(double value)
        {
            return new ElectricResistanceTeraohmValue(value);
        }

        #endregion Casting

        #region Comparison operators
        /// <summary>Operator == - Checks whether its arguments are equal.</summary>
        public static bool operator ==(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            // Equality is decided by DimValue, which sees the unit as well as the number.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>Operator != - Checks whether its arguments are different.</summary>
        public static bool operator !=(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>Operator - Returns whether the left value is less than the right the value.</summary>
        public static bool operator <(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>Operator - Returns whether the left value is less or equal than the right the value.</summary>
        public static bool operator <=(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>Operator &gt; - Returns whether the left value is greater than the right value.</summary>
        public static bool operator >(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>Operator &gt;= - Returns whether the left value is greater or equal than the right the value.</summary>
        public static bool operator >=(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion Comparison Operators

        #region Arithmetic operators

        /// <summary>Returns the negative value of its argument</summary>
        public static ElectricResistanceTeraohmValue operator -(ElectricResistanceTeraohmValue dv) => new ElectricResistanceTeraohmValue(-dv.Value);

        /// <summary>Adds its arguments together</summary>
        public static ElectricResistanceTeraohmValue operator +(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            // The sum is computed on DimValue and cast back. The explicit cast puts the result in
            // teraohms whatever unit DimValue produced.
            return (ElectricResistanceTeraohmValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>Subtracts its arguments.</summary>
        public static ElectricResistanceTeraohmValue operator -(ElectricResistanceTeraohmValue left, ElectricResistanceTeraohmValue right)
        {
            return (ElectricResistanceTeraohmValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Multiply its arguments.</summary>
        public static ElectricResistanceTeraohmValue operator *(ElectricResistanceTeraohmValue left, double right)
        {
            return new ElectricResistanceTeraohmValue(left.Value * right);
        }

        /// <summary>Multiply its arguments.</summary>
        public static ElectricResistanceTeraohmValue operator *(double left, ElectricResistanceTeraohmValue right)
        {
            return new ElectricResistanceTeraohmValue(left * right.Value);
        }

        /// <summary>Multiply its arguments.</summary>
        public static DimValue operator *(ElectricResistanceTeraohmValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>Divides its arguments.</summary>
        public static ElectricResistanceTeraohmValue operator /(ElectricResistanceTeraohmValue left, double right)
        {
            // The division goes through DimValue and the explicit cast, so the dimension check
            // runs. The unit stays teraohm.
            return (ElectricResistanceTeraohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>Divides its arguments.</summary>
        public static DimValue operator /(double left, ElectricResistanceTeraohmValue right)
        {
            // A plain number divided by a resistance gives the reciprocal dimension, so the result
            // is a DimValue rather than this struct. For example, 1 / 2 teraohms yields 0.5 per
            // teraohm.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>Divides its arguments.</summary>
        public static DimValue operator /(ElectricResistanceTeraohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion // Arithmetic operators

        #region Parse

        /// <summary>Converts the string to its DimValue equivalent.</summary>
        public static bool TryParse(string s, out ElectricResistanceTeraohmValue dv)
        {
            DimValue value;
            // Parsing is tied to the teraohm unit id, while the capacitance struct parses by
            // dimension.
            var result = DimValue.TryParse(s, ElectricResistanceTeraohmUnit.Instance.Id, out value);
            if (result)
            {
                dv = (ElectricResistanceTeraohmValue)value;
                return result;
            }

            // On failure, dv is the default struct with a Value of 0, the same as Zero.
            dv = default(ElectricResistanceTeraohmValue);
            return result;
        }
        /// <summary>Converts the string to its DimValue equivalent.</summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistanceTeraohmValue dv)
        {
            DimValue value;
            var result = DimValue.TryParse(s, provider, preferences, ElectricResistanceTeraohmUnit.Instance.Id, out value);
            if (result)
            {
                dv = (ElectricResistanceTeraohmValue)value;
                return result;
            }

            dv = default(ElectricResistanceTeraohmValue);
            return result;
        }

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static ElectricResistanceTeraohmValue Parse(string s)
        {
            return (ElectricResistanceTeraohmValue)DimValue.Parse(s, ElectricResistanceTeraohmUnit.Instance.Id);
        }

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static ElectricResistanceTeraohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistanceTeraohmValue)DimValue.Parse(s, ElectricResistanceTeraohmUnit.Instance.Id, provider, preferences);
        }

        #endregion // Parse

        #region Constructors

        /// <summary>Constructs an ElectricResistanceTeraohmValue instance.</summary>
        /// <param name="value">The value in teraohms</param>
        public ElectricResistanceTeraohmValue(double value)
        {
            Value = value;
        }

        /// <summary>Constructs an ElectricResistanceTeraohmValue instance.</summary>
        /// <param name="s">The value of the value in string format be converted in to teraohms.</param>
        public ElectricResistanceTeraohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Teraohm, provider, preferences);
            // The text may carry any resistance unit. It is parsed with teraohms as the default
            // unit and then stored as teraohms, so "5 gigaohm" gives a Value of 0.005.
            Value = dimValue.ConvertTo((DimUnitId)ElectricResistanceUnit.Teraohm).Value;
        }

        #endregion // Constructors

        #region Conversion

        /// <summary>The value in the unit of this instance.</summary>
        public double Value { get; set; }

        /// <summary>The unit of this ElectricResistanceTeraohmValue instance.</summary>
        public ElectricResistanceUnit Unit => ElectricResistanceUnit.Teraohm;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit
        {
            // Looks up the unit in the repository. An unregistered unit would fail the indexer
            // lookup.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>Abs</summary>
        public ElectricResistanceTeraohmValue Abs() => new ElectricResistanceTeraohmValue(Math.Abs(Value));

        /// <summary>Converts the current value into ElectricResistanceValue in an standard unit (Ohms)</summary>
        public ElectricResistanceValue ToStandardUnit()
        {
            // Returns without conversion only when the teraohm unit is marked as standard.
            // Otherwise the value is converted to ohms.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricResistanceValue)this;
            }

            // Conversion produces ohms, and the cast wraps them as an ElectricResistanceValue.
            return (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistanceUnit.Ohm);
        }

        /// <summary>Converts the current value into the specified ElectricResistanceValue.</summary>
        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>Verifies if the current value can be converted to the specified DimUnitId.</summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>Converts the current value into another value.</summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return (IDimValue)DimUnitConverter.Convert(this, dimUnitId);
        }

        // Self-conversion ignores the preferred system
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #endregion // Conversion

        #region System.Object

        /// <summary>Compares this instance of IDimValue with the specified object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        public int CompareTo(Object other)
        {
            // Objects that are not IDimValue, including null, compare as equal (0).
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other operand is wrapped as a DimValue, so values in different units compare by
            // magnitude rather than by raw number.
            var converted = new DimValue((IDimValue)other);
            if ((DimValue)this < converted)
            {
                return -1;
            }

            if ((DimValue)this > converted)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>Determines whether this instance equals the specified object.</summary>
        public override bool Equals(Object obj) => ((DimValue)this).Equals(obj);

        /// <summary>Returns the hash code of this instance.</summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        #endregion // System.Object

        #region Object

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation in an invariant format.</summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion // Object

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
        /// <summary>
        /// Formats with the given provider and no preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Returns the raw teraohm number, not ohms.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>Converts this value to a particular type, or if the type is a dim unit, to the DimValue representation.</summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricResistanceValue))
            {
                return (ElectricResistanceValue)this;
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
                // An IDimValue request gets the general DimValue, not this struct.
                return (DimValue)this;
            }

            IDimUnit unitType;
            // The target is built only when it is a registered unit type of the same dimension. It
            // is given the converted number through a constructor that takes a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unitType) && unitType.Dimension == Dimension.ElectricResistance)
            {
                return Activator.CreateInstance(conversionType,
                                                new object[] { DimUnitConverter.Convert(this, unitType.Id).Value });
            }

            // Every other target type is refused.
            throw new NotSupportedException();
        }
        #endregion // IConvertible

        #region Serialization

        /// <summary>Backing field for round-trip serialization of its value.</summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            // Written as invariant text that includes the unit, so the reader can recover the
            // dimension and scale.
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Deserialization accepts any resistance unit in the stored text and normalises it
                // to teraohms. Parsing always uses the invariant culture, so the machine's locale
                // does not change the result.
                DimValue deser = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture, null);
                // Only Value is assigned, because Unit is fixed at teraohm for this struct.
                Value = deser.ConvertTo((DimUnitId)ElectricResistanceUnit.Teraohm).Value;
            }
        }
        #endregion
    }     // struct ElectricResistanceTeraohmValue

    /// <summary>Value of Electric Capacitance.</summary>
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(ElectricCapacitanceValueTypeConverter))]
    public struct ElectricCapacitanceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>Zero value of ElectricCapacitanceValue.</summary>
        public static readonly ElectricCapacitanceValue Zero = new ElectricCapacitanceValue(0.0, ElectricCapacitanceUnit.Farad);

        #region Casting
        /// <summary>Casts an ElectricCapacitanceValue to a DimValue.</summary>
        public static implicit operator DimValue(ElectricCapacitanceValue value)
        {
            // The enum member maps straight onto a DimUnitId, so the number stays in its own unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>Casts a DimValue to an ElectricCapacitanceValue.</summary>
        public static explicit operator ElectricCapacitanceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
            {
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitance));
            }

            // Unlike the resistance struct, no rescaling is done here. The value keeps the unit it
            // arrived in, so 4.7 microfarads stays as 4.7 with a microfarad unit.
            return new ElectricCapacitanceValue(value.Value, (ElectricCapacitanceUnit)value.DimUnitId.UnitId);
        }
        #endregion Casting

        #region Comparison operators
        /// <summary>Operator == - Checks whether its arguments are equal.</summary>
        public static bool operator ==(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            // Equality is decided by DimValue, which sees the unit as well as the number, so two
            // values in different units are judged there.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>Operator != - Checks whether its arguments are different.</summary>
        public static bool operator !=(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>Operator - Returns whether the left value is less than the right the value.</summary>
        public static bool operator <(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>Operator - Returns whether the left value is less or equal than the right the value.</summary>
        public static bool operator <=(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>Operator &gt; - Returns whether the left value is greater than the right value.</summary>
        public static bool operator >(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>Operator &gt;= - Returns whether the left value is greater or equal than the right the value.</summary>
        public static bool operator >=(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion Comparison Operators

        #region Arithmetic operators

        /// <summary>Returns the negative value of its argument</summary>
        public static ElectricCapacitanceValue operator -(ElectricCapacitanceValue dv) => new ElectricCapacitanceValue(-dv.Value, dv.Unit);

        /// <summary>Adds its arguments together</summary>
        public static ElectricCapacitanceValue operator +(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            // The sum is computed on DimValue and cast back. The cast keeps whatever unit DimValue
            // chose for the result.
            return (ElectricCapacitanceValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>Subtracts its arguments.</summary>
        public static ElectricCapacitanceValue operator -(ElectricCapacitanceValue left, ElectricCapacitanceValue right)
        {
            return (ElectricCapacitanceValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Multiply its arguments.</summary>
        public static ElectricCapacitanceValue operator *(ElectricCapacitanceValue left, double right)
        {
            // Scaling keeps the unit, so 2 microfarads times 3 gives 6 microfarads.
            return new ElectricCapacitanceValue(left.Value * right, left.Unit);
        }

        /// <summary>Multiply its arguments.</summary>
        public static ElectricCapacitanceValue operator *(double left, ElectricCapacitanceValue right)
        {
            return new ElectricCapacitanceValue(left * right.Value, right.Unit);
        }

        /// <summary>Multiply its arguments.</summary>
        public static DimValue operator *(ElectricCapacitanceValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>Divides its arguments.</summary>
        public static ElectricCapacitanceValue operator /(ElectricCapacitanceValue left, double right)
        {
            // The division goes through DimValue and the explicit cast, which keeps the left
            // operand's unit.
            return (ElectricCapacitanceValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>Divides its arguments.</summary>
        public static DimValue operator /(double left, ElectricCapacitanceValue right)
        {
            // A plain number divided by a capacitance gives the reciprocal dimension, so the
            // result is a DimValue rather than this struct.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>Divides its arguments.</summary>
        public static DimValue operator /(ElectricCapacitanceValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion // Arithmetic operators

        #region Parse

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static bool TryParse(string s, out ElectricCapacitanceValue dv)
        {
            DimValue value;
            // Parsing is by dimension, so any capacitance unit is accepted and kept.
            var result = DimValue.TryParse(s, Dimension.ElectricCapacitance, out value);
            if (result)
            {
                dv = (ElectricCapacitanceValue)value;
                return result;
            }

            // On failure, dv is the default struct with a Value of 0 and the enum's default unit.
            dv = default(ElectricCapacitanceValue);
            return result;
        }
        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static bool TryParse(string s, ElectricCapacitanceUnit unit, out ElectricCapacitanceValue dv)
        {
            DimValue value;
            // Parsing is tied to the given unit, and the cast keeps the unit that DimValue
            // returns.
            var result = DimValue.TryParse(s, (DimUnitId)unit, out value);
            if (result)
            {
                dv = (ElectricCapacitanceValue)value;
                return result;
            }

            dv = default(ElectricCapacitanceValue);
            return result;
        }
        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceValue dv)
        {
            DimValue value;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.ElectricCapacitance, out value);
            if (result)
            {
                dv = (ElectricCapacitanceValue)value;
                return result;
            }

            dv = default(ElectricCapacitanceValue);
            return result;
        }
        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricCapacitanceUnit unit, out ElectricCapacitanceValue dv)
        {
            DimValue value;
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out value);
            if (result)
            {
                dv = (ElectricCapacitanceValue)value;
                return result;
            }

            dv = default(ElectricCapacitanceValue);
            return result;
        }

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static ElectricCapacitanceValue Parse(string s)
        {
            return (ElectricCapacitanceValue)DimValue.Parse(s, Dimension.ElectricCapacitance);
        }

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static ElectricCapacitanceValue Parse(string s, ElectricCapacitanceUnit unit)
        {
            return (ElectricCapacitanceValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static ElectricCapacitanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricCapacitanceValue)DimValue.Parse(s, Dimension.ElectricCapacitance, provider, preferences);
        }

        /// <summary>Converts the string to its Dimvalue equivalent.</summary>
        public static ElectricCapacitanceValue Parse(string s, ElectricCapacitanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricCapacitanceValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion // Parse

        #region Constructors

        /// <summary>Constructs an ElectricCapacitanceValue instance.</summary>
        /// <param name="value">The value in the specified unit</param>
        /// <param name="unit">The unit of the value</param>
        public ElectricCapacitanceValue(double value, ElectricCapacitanceUnit unit)
        {
            Value = value;
            // The value and the unit are stored as given, and neither is checked here.
            Unit = unit;
        }

        /// <summary>Constructs an ElectricCapacitanceValue instance.</summary>
        /// <param name="s">The value of the value in string format, kept in the unit it was given in.</param>
        public ElectricCapacitanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The text may carry any capacitance unit. Both the number and that unit are kept
            // without conversion.
            var dimValue = DimValue.Parse(s, Dimension.ElectricCapacitance, provider, preferences);
            Value = dimValue.Value;
            // The unit id from the parsed value is cast onto this struct's unit enum.
            Unit = (ElectricCapacitanceUnit)dimValue.DimUnitId.UnitId;
        }

        #endregion // Constructors

        #region Conversion

        /// <summary>The value in the unit of this instance.</summary>
        public double Value { get; set; }

        /// <summary>The unit of this ElectricCapacitanceValue instance.</summary>
        public ElectricCapacitanceUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit
        {
            // Looks up the unit in the repository. An unregistered unit would fail the indexer
            // lookup.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>Abs</summary>
        public ElectricCapacitanceValue Abs() => new ElectricCapacitanceValue(Math.Abs(Value), Unit);

        /// <summary>Converts the current value into ElectricCapacitanceValue in an standard unit (Farads)</summary>
        public ElectricCapacitanceValue ToStandardUnit()
        {
            // A value already in the standard unit is returned as it is. Any other unit is
            // converted to farads.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }

            return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCapacitanceUnit.Farad);
        }

        /// <summary>Converts the current value into the specified ElectricCapacitanceValue.</summary>
        public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
        {
            return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>Verifies if the current value can be converted to the specified DimUnitId.</summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>Converts the current value into another value.</summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return (IDimValue)DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The nulls leave every choice to the converter except the preferred system.
            return (IDimValue)DimUnitConverter.AutoSelectUnit(this, preferredSystem, null, null);
        }
        #endregion // Conversion

        #region System.Object

        /// <summary>Compares this instance of IDimValue with the specified object and returns an integer that indicates whether the value of this instance is less than, equal to, or greater than the value of the specified object.</summary>
        public int CompareTo(Object other)
        {
            // Objects that are not IDimValue, including null, compare as equal (0).
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other operand is wrapped as a DimValue, so mixed units compare by magnitude.
            var converted = new DimValue((IDimValue)other);
            if ((DimValue)this < converted)
            {
                return -1;
            }

            if ((DimValue)this > converted)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>Determines whether this instance equals the specified object.</summary>
        public override bool Equals(Object obj) => ((DimValue)this).Equals(obj);

        /// <summary>Returns the hash code of this instance.</summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        #endregion // System.Object

        #region Object

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public override string ToString() => ((DimValue)this).ToString();

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, false);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(string format) => ((DimValue)this).ToString(format, false);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation.</summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, false);

        /// <summary>Converts the value of the current DimValue object to its equivalent string representation in an invariant format.</summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion // Object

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
        /// <summary>
        /// Formats with the given provider and no preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>Converts this value to a particular type, or if the type is a dim unit, to the DimValue representation.</summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCapacitanceValue))
            {
                // The struct is returned boxed, without conversion.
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
                // An IDimValue request gets the general DimValue, not this struct.
                return (DimValue)this;
            }

            IDimUnit unitType;
            // The target is built only when it is a registered unit type of the same dimension. It
            // is given the converted number through a constructor that takes a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unitType) && unitType.Dimension == Dimension.ElectricCapacitance)
            {
                return Activator.CreateInstance(conversionType,
                                                new object[] { DimUnitConverter.Convert(this, unitType.Id).Value });
            }

            // Every other target type is refused.
            throw new NotSupportedException();
        }
        #endregion // IConvertible

        #region Serialization

        /// <summary>Backing field for round-trip serialization of its value.</summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            // Written as invariant text that includes the unit, so the setter can restore both the
            // number and the unit.
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Parsing always uses the invariant culture, so the stored text reads the same on
                // any machine.
                DimValue deser = DimValue.Parse(value, Dimension.ElectricCapacitance, CultureInfo.InvariantCulture, null);
                // The unit comes from the stored text, so a value round-trips in the unit it was
                // saved with. The unit is set before the number.
                Unit = (ElectricCapacitanceUnit)deser.DimUnitId.UnitId;
                Value = deser.Value;
            }
        }
        #endregion
    }     // struct ElectricCapacitanceValue
    #endregion // Values
}
