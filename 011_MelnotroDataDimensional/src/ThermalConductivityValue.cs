/*
 * Holds a thermal conductivity as a number paired with a settable unit, and keeps whichever unit
 * it was given. A DimValue, a parsed string or the serialized form keeps its own unit. Rescaling
 * happens only through DimUnitConverter, in ConvertTo, ToStandardUnit, AutoSelectUnit and ToType.
 * Comparison, equality, hashing, addition, subtraction, division and formatting widen to DimValue,
 * so they follow DimValue's rules. The explicit cast from DimValue is where Parse, TryParse and
 * the arithmetic results are checked for the thermal conductivity dimension.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Thermal conductivity value with its unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ThermalConductivityValueTypeConverter))]
    public struct ThermalConductivityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero value in watts per meter kelvin.
        /// </summary>
        public static readonly ThermalConductivityValue Zero = new ThermalConductivityValue(0d, ThermalConductivityUnit.WattPerMeterKelvin);

        public static implicit operator DimValue(ThermalConductivityValue value)
        {
            // Widens to DimValue by pairing Value with the id of the current Unit. Every
            // comparison and most of the arithmetic below rely on this conversion.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator ThermalConductivityValue(DimValue value)
        {
            // Rejects any DimValue whose unit belongs to another dimension, raising
            // InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.ThermalConductivity)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ThermalConductivity));
            }
            // No rescaling happens here: the number and unit id are taken as they are. A DimValue
            // of 0.5 in some conductivity unit becomes 0.5 of that same unit.
            return new ThermalConductivityValue(value.Value, (ThermalConductivityUnit)value.DimUnitId.UnitId);
        }

        public static bool operator ==(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            // Both operands are widened to DimValue and compared there, so operands in different
            // units are handled by DimValue. The ordering operators below use the same pattern.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static ThermalConductivityValue operator -(ThermalConductivityValue dv)
        {
            // Negation keeps the unit: 2 in a given unit becomes -2 in that same unit.
            return new ThermalConductivityValue(-dv.Value, dv.Unit);
        }

        public static ThermalConductivityValue operator +(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            // The operands may carry different units. DimValue computes the sum, and the cast
            // keeps whichever unit the result has after checking its dimension.
            return (ThermalConductivityValue)((DimValue)left + (DimValue)right);
        }

        public static ThermalConductivityValue operator -(ThermalConductivityValue left, ThermalConductivityValue right)
        {
            return (ThermalConductivityValue)((DimValue)left - (DimValue)right);
        }

        public static ThermalConductivityValue operator *(ThermalConductivityValue left, double right)
        {
            // Scaling by a plain factor keeps the unit: 2 times 1.5 gives 3 in the same unit.
            return new ThermalConductivityValue(left.Value * right, left.Unit);
        }

        public static ThermalConductivityValue operator *(double left, ThermalConductivityValue right)
        {
            return new ThermalConductivityValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(ThermalConductivityValue left, DimValue right)
        {
            // Multiplying by an arbitrary DimValue can change the dimension, so the product stays
            // a DimValue.
            return (DimValue)left * right;
        }

        public static ThermalConductivityValue operator /(ThermalConductivityValue left, double right)
        {
            // Division by a number goes through DimValue and the checked cast, keeping the left
            // operand's unit: 2 divided by 4 gives 0.5 in that unit.
            return (ThermalConductivityValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ThermalConductivityValue right)
        {
            // The numerator is made dimensionless, so the result is the reciprocal of a
            // conductivity and must stay a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ThermalConductivityValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out ThermalConductivityValue dv)
        {
            DimValue parsed;
            // Without a unit argument, only the dimension is given to DimValue.TryParse. The
            // overloads that take a ThermalConductivityUnit pass its unit id instead.
            bool succeeded = DimValue.TryParse(s, Dimension.ThermalConductivity, out parsed);
            if (succeeded)
            {
                dv = (ThermalConductivityValue)parsed;
                return succeeded;
            }
            // On failure, dv is default: Value 0 and Unit at the enum's zero value, which need not
            // be the watts per meter kelvin used by Zero.
            dv = default(ThermalConductivityValue);
            return succeeded;
        }

        public static bool TryParse(string s, ThermalConductivityUnit unit, out ThermalConductivityValue dv)
        {
            DimValue parsed;
            // Passes the caller's unit as a unit id. The cast afterwards still checks the
            // dimension of whatever was parsed.
            bool succeeded = DimValue.TryParse(s, (DimUnitId)unit, out parsed);
            if (succeeded)
            {
                dv = (ThermalConductivityValue)parsed;
                return succeeded;
            }
            dv = default(ThermalConductivityValue);
            return succeeded;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ThermalConductivityValue dv)
        {
            DimValue parsed;
            bool succeeded = DimValue.TryParse(s, provider, preferences, Dimension.ThermalConductivity, out parsed);
            if (succeeded)
            {
                dv = (ThermalConductivityValue)parsed;
                return succeeded;
            }
            dv = default(ThermalConductivityValue);
            return succeeded;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ThermalConductivityUnit unit, out ThermalConductivityValue dv)
        {
            DimValue parsed;
            bool succeeded = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out parsed);
            if (succeeded)
            {
                dv = (ThermalConductivityValue)parsed;
                return succeeded;
            }
            dv = default(ThermalConductivityValue);
            return succeeded;
        }

        public static ThermalConductivityValue Parse(string s)
        {
            // Parse catches nothing, so parse errors and dimension mismatches from the cast reach
            // the caller.
            return (ThermalConductivityValue)DimValue.Parse(s, Dimension.ThermalConductivity);
        }

        public static ThermalConductivityValue Parse(string s, ThermalConductivityUnit unit)
        {
            return (ThermalConductivityValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        public static ThermalConductivityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ThermalConductivityValue)DimValue.Parse(s, Dimension.ThermalConductivity, provider, preferences);
        }

        public static ThermalConductivityValue Parse(string s, ThermalConductivityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Like the other Parse overloads, this keeps the parsed unit and does not convert to
            // the unit passed in.
            return (ThermalConductivityValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        public ThermalConductivityValue(double value, ThermalConductivityUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        public ThermalConductivityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue parsed = DimValue.Parse(s, Dimension.ThermalConductivity, provider, preferences);
            Value = parsed.Value;
            // Copies the parsed unit rather than normalising it. Unlike Parse, this fills the
            // fields straight from the DimValue without going through the explicit cast.
            Unit = (ThermalConductivityUnit)parsed.DimUnitId.UnitId;
        }

        /// <summary>
        /// Numeric value in <see cref="Unit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of the value.
        /// </summary>
        public ThermalConductivityUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId
        {
            // Unit has a public setter, so assigning a new unit changes this id without rescaling
            // Value. The same number is then read in the new unit.
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks the current unit up in DimUnitRepository on every access.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Serialization uses this string member named "Value" instead of the two properties. The
        /// stored form is whatever ToInvariantAsIsString produces.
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
                // Parsing is bound to the thermal conductivity dimension and the invariant
                // culture, matching the getter. Both the number and the parsed unit are restored
                // unchanged.
                DimValue parsed = DimValue.Parse(value, Dimension.ThermalConductivity, CultureInfo.InvariantCulture, null);
                Unit = (ThermalConductivityUnit)parsed.DimUnitId.UnitId;
                Value = parsed.Value;
            }
        }

        public ThermalConductivityValue Abs()
        {
            return new ThermalConductivityValue(Math.Abs(Value), Unit);
        }

        public ThermalConductivityValue ToStandardUnit()
        {
            // Returns this as it is when the current unit is standard. Otherwise it converts to
            // watts per meter kelvin.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (ThermalConductivityValue)DimUnitConverter.Convert(this, (DimUnitId)ThermalConductivityUnit.WattPerMeterKelvin);
        }

        public ThermalConductivityValue ConvertTo(ThermalConductivityUnit unit)
        {
            // The converter returns an IDimValue, which is widened to DimValue and checked by the
            // explicit cast.
            return (ThermalConductivityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Delegates to DimUnitConverter with no profile and no further options.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);
        }

        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                // Null and objects that are not dimensional values compare as 0, the same as
                // equal, instead of throwing.
                return 0;
            }
            // Wrapping the other value in a DimValue lets it be of any dimensional type or unit,
            // with DimValue deciding how the two are ordered.
            DimValue otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
            {
                return -1;
            }
            if ((DimValue)this > otherValue)
            {
                return 1;
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // Equality and hashing both come from the DimValue form, which keeps them consistent
            // with each other.
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Calls DimValue's parameterless ToString. The provider, format and preference
            // overloads below pass false or omit the flag.
            return ((DimValue)this).ToString();
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            // This overload also serves IFormattable and calls DimValue's two-argument form
            // without the flag.
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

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
            // Among the IConvertible conversions, only ToString and ToType can return a value;
            // ToBoolean and the other primitive targets throw NotSupportedException.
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
            // Also throws, so a double request made through ToType ends in NotSupportedException
            // as well.
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ThermalConductivityValue))
            {
                // A request for this type returns the value itself, boxed, with its unit
                // unchanged.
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
                return (DimValue)this;
            }
            IDimUnit targetUnit;
            // Any other type is accepted only when the repository maps it to a thermal
            // conductivity unit. The value is converted to that unit and passed to the type's
            // constructor that takes a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetUnit) && targetUnit.Dimension == Dimension.ThermalConductivity)
            {
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, targetUnit.Id).Value });
            }
            // Types that are unregistered or belong to another dimension end here.
            throw new NotSupportedException();
        }
    }
}
