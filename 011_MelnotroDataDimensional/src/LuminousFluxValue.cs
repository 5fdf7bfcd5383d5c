/*
 * Represents an amount of luminous flux as a double plus a LuminousFluxUnit, keeping whatever unit
 * it was created or parsed with instead of normalizing it. Comparison, arithmetic, parsing,
 * formatting, hashing and equality are delegated to DimValue by casting the struct to it. Results
 * come back through the explicit operator, which checks the dimension and takes over DimValue's
 * unit unchanged. Parsing either limits the string to the LuminousFlux dimension or supplies a
 * preferred unit. Serialization writes number and unit as one invariant string under the name
 * Value, and changing units goes through DimUnitConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Only the private SerValue is a DataMember, so Value and Unit are not written as separate
    /// members; both travel in its string.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminousFluxValueTypeConverter))]
    public struct LuminousFluxValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(LuminousFluxValue value)
        {
            // The unit enum is cast to a DimUnitId, so the DimValue carries the same number in the
            // same unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        public static explicit operator LuminousFluxValue(DimValue value)
        {
            // No conversion happens here: the number and the UnitId of the unit id are copied as
            // is, so 3 in any flux unit stays 3 in that unit; a DimValue of another dimension
            // throws InvalidCastException with the IncompatibleUnits message.
            if(value.DimUnit.Dimension != Dimension.LuminousFlux) throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));
            return new LuminousFluxValue(value.Value, (LuminousFluxUnit)value.DimUnitId.UnitId);
        }

        #region operators
        public static bool operator ==(LuminousFluxValue left,
                      LuminousFluxValue right)
        {
            // Comparisons use DimValue's rules for both operands rather than comparing the raw
            // Value fields here, which matters when the operands hold different flux units.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(LuminousFluxValue left,
                      LuminousFluxValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(LuminousFluxValue left,
                     LuminousFluxValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(LuminousFluxValue left,
                      LuminousFluxValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(LuminousFluxValue left,
                     LuminousFluxValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(LuminousFluxValue left,
                      LuminousFluxValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static LuminousFluxValue operator -(LuminousFluxValue dv)
        {
            // Negation keeps the unit and flips only the number.
            return new LuminousFluxValue(-dv.Value, dv.Unit);
        }

        public static LuminousFluxValue operator +(LuminousFluxValue left,
                                       LuminousFluxValue right)
        {
            // The unit of the result is whatever DimValue addition returns; the cast back keeps
            // that unit instead of choosing either operand's.
            return (LuminousFluxValue)((DimValue)left + (DimValue)right);
        }

        public static LuminousFluxValue operator -(LuminousFluxValue left,
                                   LuminousFluxValue right)
        {
            return (LuminousFluxValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication of this DimValue with double
        /// </summary>
        public static LuminousFluxValue operator *(LuminousFluxValue left, double right)
        {
            // Scaling keeps the unit of the left operand: 2 in some unit times 3 gives 6 in that
            // unit.
            return new LuminousFluxValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplication of this DimValue with double
        /// </summary>
        public static LuminousFluxValue operator *(double left, LuminousFluxValue right)
        {
            // The same scaling with the operands swapped, so the unit comes from right.
            return new LuminousFluxValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(LuminousFluxValue left, DimValue right)
        {
            // A product with an arbitrary DimValue may change dimension, so it is returned as a
            // DimValue without casting back.
            return (DimValue)left * right;
        }

        public static LuminousFluxValue operator /(LuminousFluxValue left, double right)
        {
            // The quotient is rebuilt in the unit of the left operand and passed through the
            // checked cast; dividing by 0 gives an infinity or NaN from double arithmetic.
            return (LuminousFluxValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, LuminousFluxValue right)
        {
            // Wrapping the number as dimensionless lets DimValue division produce the reciprocal
            // unit, which is no longer luminous flux, so the result stays a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(LuminousFluxValue left, DimValue right)
        {
            return (DimValue)left / right;
        }


        /// <summary>
        /// Zero in lumens; default(LuminousFluxValue) instead holds the enum value 0 as its unit,
        /// which is not necessarily Lumen.
        /// </summary>
        public static readonly LuminousFluxValue Zero = new LuminousFluxValue(0, LuminousFluxUnit.Lumen);

        #endregion operators

        #region Parse, ToString

        public static bool TryParse(string s, out LuminousFluxValue dv)
        {
            // The dimension limits what the parse accepts; on success the checked cast keeps the
            // parsed unit, and on failure dv is default, with number 0 and the unit enum at 0.
            bool b = DimValue.TryParse(s, Melnotro.Data.Dimensional.Dimension.LuminousFlux, out var dimValue);
            if(b)
            {
                dv = (LuminousFluxValue)dimValue;
                return b;
            }
            dv = default;
            return b;
        }

        /// <summary>
        /// Parses string
        /// </summary>
        /// <param name="unit">A preferred unit for the parsed value, to override the unit specified in the string. Use with caution.</param>
        public static bool TryParse(string s, LuminousFluxUnit unit, out LuminousFluxValue dv)
        {
            // The unit id goes to DimValue as the preferred unit; the cast throws
            // InvalidCastException, rather than returning false, if the resulting unit is not
            // luminous flux.
            bool b = DimValue.TryParse(s, (DimUnitId)unit, out var dimValue);
            if (b)
            {
                dv = (LuminousFluxValue)dimValue;
                return b;
            }
            dv = default;
            return b;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxValue dv)
        {
            // Provider and preferences are handed to DimValue's parser alongside the dimension
            // limit.
            bool b = DimValue.TryParse(s, provider, preferences, Melnotro.Data.Dimensional.Dimension.LuminousFlux, out var dimValue);
            if (b)
            {
                dv = (LuminousFluxValue)dimValue;
                return b;
            }
            dv = default;
            return b;
        }

        /// <summary>
        /// Parses string
        /// </summary>
        /// <param name="unit">A preferred unit for the parsed value, to override the unit specified in the string. Use with caution.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, LuminousFluxUnit unit, out LuminousFluxValue dv)
        {
            // Combines provider, preferences and a preferred unit; the failure path leaves dv at
            // default.
            bool b = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var dimValue);
            if (b)
            {
                dv = (LuminousFluxValue)dimValue;
                return b;
            }
            dv = default;
            return b;
        }

        public static LuminousFluxValue Parse(string s)
        {
            // Bad text surfaces as whatever DimValue.Parse throws; the result keeps the unit found
            // in the string.
            return (LuminousFluxValue)DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.LuminousFlux);
        }

        /// <summary>
        /// Parses string
        /// </summary>
        /// <param name="unit">A preferred unit for the parsed value, to override the unit specified in the string. Use with caution.</param>
        public static LuminousFluxValue Parse(string s, LuminousFluxUnit unit)
        {
            // Preferred-unit parse; the cast throws InvalidCastException if the resulting unit
            // belongs to another dimension.
            return (LuminousFluxValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        public static LuminousFluxValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LuminousFluxValue)DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.LuminousFlux, provider, preferences);
        }

        /// <summary>
        /// Parses string
        /// </summary>
        /// <param name="unit">A preferred unit for the parsed value, to override the unit specified in the string. Use with caution.</param>
        public static LuminousFluxValue Parse(string s, LuminousFluxUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LuminousFluxValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion Parse, ToString

        public LuminousFluxValue(double value, LuminousFluxUnit unit)
        {
            // Number and unit are stored as given, with no conversion and no check.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Constructs LuminousFluxValue from string
        /// </summary>
        public LuminousFluxValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The string is parsed with the LuminousFlux dimension and its unit is kept, whereas
            // the lumen struct's string constructor converts to lumens.
            DimValue dv = DimValue.Parse(s, Melnotro.Data.Dimensional.Dimension.LuminousFlux, provider, preferences);
            Value = dv.Value;
            // The UnitId of the parsed DimUnitId is cast straight to the enum, so enum values and
            // unit ids must correspond.
            Unit = (LuminousFluxUnit)dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Both properties are settable, so changing Unit alone relabels the number without
        /// converting it.
        /// </summary>
        public double Value
        {
            get; set;
        }
        public LuminousFluxUnit Unit
        {
            get; set;
        }
        DimUnitId IDimValue.DimUnitId
        {
            get => (DimUnitId)Unit;
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // Unit metadata is looked up in DimUnitRepository by the current unit id on every
                // access.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public LuminousFluxValue Abs()
        {
            return new LuminousFluxValue(Math.Abs(Value), Unit);
        }

        public LuminousFluxValue ToStandardUnit()
        {
            // A value already in a standard unit is returned unchanged; otherwise DimUnitConverter
            // converts it to lumens.
            if (((IDimValue)this).DimUnit.IsStandard) return this;
            return (LuminousFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminousFluxUnit.Lumen);
        }

        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit)
        {
            // Conversion goes through DimValue and the checked cast; even converting to the
            // current unit goes through the converter.
            return (LuminousFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Convertibility is checked from the current unit, so the answer can differ between
            // instances held in different units.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the lumen struct, this delegates to DimUnitConverter, which may pick a
            // different unit for the preferred system.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        public int CompareTo(object other)
        {
            IDimValue dv = other as IDimValue;
            // Null or anything that is not an IDimValue compares as equal, returning 0.
            if (dv == null) return 0;

            // The other value is wrapped as a DimValue, so any IDimValue, including a
            // LuminousFluxLumenValue, compares through DimValue.
            DimValue dvl = new DimValue(dv);
            if ((DimValue)this < dvl) return -1;
            if ((DimValue)this > dvl) return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and hash both defer to the DimValue built from Value and Unit, keeping them
            // consistent with ==.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // These overloads call DimValue's formatters without the extra true flag that the
            // lumen struct passes.
            return ((DimValue)this).ToString();
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        [DataMember(Name = nameof(Value))]
        private string SerValue
        {
            // Written under the data-member name Value as the invariant DimValue string, which
            // keeps the unit.
            get { return ToInvariantAsIsString(); }
            set
            {
                // The text is parsed with the invariant culture and limited to luminous flux; unit
                // and number are taken as parsed with no conversion, so a value written in any
                // flux unit deserializes in that unit.
                DimValue dimValue = DimValue.Parse(value, Melnotro.Data.Dimensional.Dimension.LuminousFlux, CultureInfo.InvariantCulture, default(IDimPreferences));
                Unit = (LuminousFluxUnit)dimValue.DimUnitId.UnitId;
                Value = dimValue.Value;
            }
        }

        //IConvertible

        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        /// <summary>
        /// All primitive conversions throw NotSupportedException; only string and ToType give
        /// results.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider, null); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        /// <summary>
        /// Unlike LuminousFluxLumenValue, this throws instead of returning Value.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) { throw new NotSupportedException(); }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(LuminousFluxValue)) return this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            // Other types registered in DimUnitRepository.UnitsByType for a LuminousFlux unit are
            // created through Activator from the value converted to that unit, so they need a
            // constructor taking one double; anything else throws NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.LuminousFlux)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }
    }
}
