/*
 * A general inductance value that stores a double together with an ElectricInductanceUnit, and
 * keeps whatever unit it was created or parsed in. Conversion to another unit happens only on
 * request, through DimUnitConverter. Comparison, equality, hashing, addition, subtraction and
 * formatting convert the value implicitly to DimValue. Results re-enter through the explicit cast,
 * which checks the dimension and keeps the unit the DimValue carries. Parsing accepts any
 * inductance unit in the text, or parses against a given unit. Data-contract serialization
 * round-trips value and unit through an invariant string.
 */
#region Using Directives

using System;
using System.Diagnostics.Tracing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Numerics;
using System.Resources;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

#endregion Using Directives

namespace Melnotro.Data.Dimensional
{
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricInductanceValueTypeConverter))]
    public struct ElectricInductanceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero is expressed in henries.
        /// </summary>
        public static readonly ElectricInductanceValue Zero = new ElectricInductanceValue(0, ElectricInductanceUnit.Henry);

        public static implicit operator DimValue(ElectricInductanceValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);
        public static explicit operator ElectricInductanceValue(DimValue value)
        {
            // A DimValue from another dimension is rejected with InvalidCastException, carrying a
            // message built from Resources.IncompatibleUnits.
            if (value.DimUnit.Dimension != Dimension.ElectricInductance) throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance));
            // Nothing is rescaled; the numeric UnitId is cast straight into the enum, so
            // ElectricInductanceUnit values must match the unit ids inside DimUnitId for the casts
            // in both directions to agree.
            return new ElectricInductanceValue(value.Value, (ElectricInductanceUnit)value.DimUnitId.UnitId);
        }

        public static bool operator == (ElectricInductanceValue left, ElectricInductanceValue right) => (DimValue)left == (DimValue)right;
        public static bool operator != (ElectricInductanceValue left, ElectricInductanceValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <  (ElectricInductanceValue left, ElectricInductanceValue right) => (DimValue)left <  (DimValue)right;
        public static bool operator <= (ElectricInductanceValue left, ElectricInductanceValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >  (ElectricInductanceValue left, ElectricInductanceValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >= (ElectricInductanceValue left, ElectricInductanceValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negation keeps the original unit.
        /// </summary>
        public static ElectricInductanceValue operator - (ElectricInductanceValue dv) => new ElectricInductanceValue(-dv.Value, dv.Unit);

        /// <summary>
        /// The sum's unit is whatever DimValue addition returns, and the cast keeps it rather than
        /// forcing henries.
        /// </summary>
        public static ElectricInductanceValue operator + (ElectricInductanceValue left, ElectricInductanceValue right) => (ElectricInductanceValue)((DimValue)left + (DimValue)right);
        public static ElectricInductanceValue operator - (ElectricInductanceValue left, ElectricInductanceValue right) => (ElectricInductanceValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling keeps the unit of the inductance operand; for example, 3 × 2 of some unit gives
        /// 6 of that unit.
        /// </summary>
        public static ElectricInductanceValue operator * (ElectricInductanceValue left, double right) => new ElectricInductanceValue(left.Value * right, left.Unit);
        public static ElectricInductanceValue operator * (double left, ElectricInductanceValue right) => new ElectricInductanceValue(left * right.Value, right.Unit);
        public static DimValue                operator * (ElectricInductanceValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// Division by a number goes through DimValue and the checked cast, and keeps left.Unit.
        /// </summary>
        public static ElectricInductanceValue operator / (ElectricInductanceValue left, double right) => (ElectricInductanceValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The number is treated as dimensionless so that DimValue division yields the reciprocal
        /// dimension, returned as a DimValue.
        /// </summary>
        public static DimValue                operator / (double left, ElectricInductanceValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue                operator / (ElectricInductanceValue left, DimValue right) => (DimValue)left / right;

        public static bool TryParse(string s, out ElectricInductanceValue dv)
        {
            // Parsing is constrained by dimension, so any inductance unit written in the text is
            // accepted and kept.
            bool success = DimValue.TryParse(s, Dimension.ElectricInductance, out DimValue d);
            // On failure dv is the default struct and false is returned instead of an exception.
            if (success) dv = (ElectricInductanceValue)d; else dv = new ElectricInductanceValue();
            return success;
        }
        public static bool TryParse(string s, ElectricInductanceUnit unit, out ElectricInductanceValue dv)
        {
            // Here a unit id is passed instead of the dimension, so DimValue.TryParse parses
            // against that unit.
            bool success = DimValue.TryParse(s, (DimUnitId)unit, out DimValue d);
            if (success) dv = (ElectricInductanceValue)d; else dv = new ElectricInductanceValue();
            return success;
        }
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductanceValue dv)
        {
            // Provider and preferences are passed through to DimValue for culture-specific number
            // and unit parsing.
            bool success = DimValue.TryParse(s, provider, preferences, Dimension.ElectricInductance, out DimValue d);
            if (success) dv = (ElectricInductanceValue)d; else dv = new ElectricInductanceValue();
            return success;
        }
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricInductanceUnit unit, out ElectricInductanceValue dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue d);
            if (success) dv = (ElectricInductanceValue)d; else dv = new ElectricInductanceValue();
            return success;
        }

        /// <summary>
        /// Bad text fails inside DimValue.Parse; a non-inductance unit fails in the explicit cast.
        /// </summary>
        public static ElectricInductanceValue Parse(string s) => (ElectricInductanceValue)DimValue.Parse(s, Dimension.ElectricInductance);
        public static ElectricInductanceValue Parse(string s, ElectricInductanceUnit unit) => (ElectricInductanceValue)DimValue.Parse(s, (DimUnitId)unit);
        public static ElectricInductanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricInductanceValue)DimValue.Parse(s, Dimension.ElectricInductance, provider, preferences);
        public static ElectricInductanceValue Parse(string s, ElectricInductanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null) => (ElectricInductanceValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

        public ElectricInductanceValue(double value, ElectricInductanceUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        public ElectricInductanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parsed unit is kept as written, unlike the henry-only struct, which converts.
            var dv = DimValue.Parse(s, Dimension.ElectricInductance, provider, preferences);

            Value = dv.Value;
            Unit = (ElectricInductanceUnit)dv.DimUnitId.UnitId;
        }

        public double Value { get; set; }
        /// <summary>
        /// Unit is settable on its own; changing it relabels Value without converting, so 2 H
        /// becomes 2 of the new unit.
        /// </summary>
        public ElectricInductanceUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricInductanceValue Abs() => new ElectricInductanceValue(Math.Abs(Value), Unit);

        /// <summary>
        /// Converts the value to standard unit of the dimension.
        /// </summary>
        public ElectricInductanceValue ToStandardUnit()
        {
            // A value already in a unit flagged standard is returned unchanged; anything else is
            // converted to Henry.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricInductanceUnit.Henry);
        }

        /// <summary>
        /// The converter's result passes through the checked cast, so a target unit from another
        /// dimension fails there.
        /// </summary>
        public ElectricInductanceValue ConvertTo(ElectricInductanceUnit unit) => (ElectricInductanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        /// <summary>
        /// Only the unit ids are checked; Value does not affect the answer.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
        /// <summary>
        /// Unit choice is left to DimUnitConverter, with the preferred system and null for its
        /// other two arguments.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem, null, null);
        

        public int CompareTo(object other)
        {
            // Any non-IDimValue object, null included, compares as equal instead of throwing.
            if (!(other is IDimValue)) return 0;

            DimValue dv = new DimValue((IDimValue)other);

            // Here this converts implicitly to DimValue, so DimValue's operators order the two
            // values.
            if (this < dv) return -1;
            if (this > dv) return 1;
            return 0;
        }

        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        /// <summary>
        /// The formatting overloads here pass false or no flag to DimValue, where the henry-only
        /// struct passes true.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString();
        public string ToString(IFormatProvider provider, IDimPreferences preferences = default(IDimPreferences)) => ((DimValue)this).ToString(provider, preferences, default(bool));

        public string ToString(string format) => ((DimValue)this).ToString(format, default(bool));
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, default(bool));

        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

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
        /// <summary>
        /// No bare number is returned, because the double alone does not say which unit it is in;
        /// ToType for double therefore throws too.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricInductanceValue)) return this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            // Fixed-unit types of the same dimension registered in DimUnitRepository.UnitsByType
            // are built by reflection from the value converted to their unit, which requires a
            // constructor taking one double.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricInductance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Any other target type throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data member named "Value" is this private string, so number and unit are serialized
        /// together as invariant text.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var dv = DimValue.Parse(value, Dimension.ElectricInductance, CultureInfo.InvariantCulture);
                // The parsed unit is restored together with the unconverted number, so a value
                // written in any inductance unit reads back in that same unit.
                Unit = (ElectricInductanceUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
    }
}
