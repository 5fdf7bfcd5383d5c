/*
 * Holds an electric resistance whose unit is fixed at kiloohms, as a struct whose only state is a
 * double. Comparisons, equality, hashing, formatting, addition and subtraction widen to DimValue
 * and delegate the work. Results that are still resistances return through the explicit cast,
 * which checks the dimension and rescales into kiloohms. All text input goes through
 * DimValue.Parse followed by a conversion: the Parse and TryParse methods, the string constructor
 * and the DataContract setter. IConvertible supports double, string and resistance targets.
 */
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using static Melnotro.Data.Dimensional.Properties.Resources;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unit is computed, so the struct's state is Value alone, and
    /// default(ElectricResistanceKiloohmValue) has Value 0 like Zero. The TypeConverter attribute
    /// exposes the dedicated converter to TypeDescriptor.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistanceKiloohmValueTypeConverter))]
    public struct ElectricResistanceKiloohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly ElectricResistanceKiloohmValue Zero = new ElectricResistanceKiloohmValue(0.0);
        /// <summary>
        /// The number is kept as is and tagged with the kiloohm unit id. Most operators below rely
        /// on this widening.
        /// </summary>
        public static implicit operator DimValue(ElectricResistanceKiloohmValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Any resistance unit is accepted and rescaled; a DimValue of 2500 ohms yields Value 2.5.
        /// Any other dimension throws InvalidCastException, and the message names the source unit.
        /// </summary>
        public static explicit operator ElectricResistanceKiloohmValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }
            return new ElectricResistanceKiloohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Kiloohm).Value);
        }

        public static implicit operator ElectricResistanceValue(ElectricResistanceKiloohmValue value) 
        {
            return new ElectricResistanceValue(value.Value, value.Unit);
        }                

        /// <summary>
        /// A 3 megaohm-equivalent ElectricResistanceValue of 3e6 ohms becomes Value 3000 here.
        /// </summary>
        public static implicit operator ElectricResistanceKiloohmValue(ElectricResistanceValue value) 
        {
            return new ElectricResistanceKiloohmValue(value.ConvertTo(ElectricResistanceUnit.Kiloohm).Value);
        }                

        /// <summary>
        /// The unit is lost, and the number is in kiloohms.
        /// </summary>
        public static implicit operator double(ElectricResistanceKiloohmValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double means kiloohms, so 4.7 is read as 4.7 kiloohms, not 4.7 ohms.
        /// </summary>
        public static implicit operator ElectricResistanceKiloohmValue(double value)
        {
            return new ElectricResistanceKiloohmValue(value);
        }

        /// <summary>
        /// These operators compare through DimValue instead of comparing the raw doubles.
        /// </summary>
        public static bool operator ==(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        public static ElectricResistanceKiloohmValue operator -(ElectricResistanceKiloohmValue dv)
        {
            return new ElectricResistanceKiloohmValue(-dv.Value);
        }

        /// <summary>
        /// The arithmetic happens in DimValue, and the checked cast brings the result back in
        /// kiloohms; a non-resistance result would throw InvalidCastException.
        /// </summary>
        public static ElectricResistanceKiloohmValue operator +(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return (ElectricResistanceKiloohmValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricResistanceKiloohmValue operator -(ElectricResistanceKiloohmValue left, ElectricResistanceKiloohmValue right)
        {
            return (ElectricResistanceKiloohmValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplying by a dimensionless number cannot change the dimension, so Value is scaled
        /// directly.
        /// </summary>
        public static ElectricResistanceKiloohmValue operator *(ElectricResistanceKiloohmValue left, double right)
        {
            return new ElectricResistanceKiloohmValue(left.Value * right);
        }

        public static ElectricResistanceKiloohmValue operator *(double left, ElectricResistanceKiloohmValue right)
        {
            return new ElectricResistanceKiloohmValue(left * right.Value);
        }

        /// <summary>
        /// The product may be another kind of quantity, so it is left as a DimValue.
        /// </summary>
        public static DimValue operator *(ElectricResistanceKiloohmValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is wrapped as a kiloohm DimValue and cast back to the same unit. A zero
        /// divisor gives infinity or NaN from the double division before the cast.
        /// </summary>
        public static ElectricResistanceKiloohmValue operator /(ElectricResistanceKiloohmValue left, double right)
        {
            return (ElectricResistanceKiloohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Dividing a dimensionless number by a resistance gives a reciprocal quantity, so the
        /// result cannot be this struct.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistanceKiloohmValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricResistanceKiloohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// The kiloohm id is the default for text without a unit, and the cast rescales other
        /// resistance units. On failure dv is left at default, with Value 0.
        /// </summary>
        public static bool TryParse(string s, out ElectricResistanceKiloohmValue dv)
        {
            if (DimValue.TryParse(s, ElectricResistanceKiloohmUnit.Instance.Id, out var tmp))
            {
                dv = (ElectricResistanceKiloohmValue)tmp;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// The culture and preferences go straight to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistanceKiloohmValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, ElectricResistanceKiloohmUnit.Instance.Id, out var tmp))
            {
                dv = (ElectricResistanceKiloohmValue)tmp;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Parse casts the parsed DimValue, so other resistance units are rescaled and other
        /// dimensions are rejected by the explicit operator.
        /// </summary>
        public static ElectricResistanceKiloohmValue Parse(string s)
        {
            return (ElectricResistanceKiloohmValue)DimValue.Parse(s, ElectricResistanceKiloohmUnit.Instance.Id);
        }

        public static ElectricResistanceKiloohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistanceKiloohmValue)DimValue.Parse(s, ElectricResistanceKiloohmUnit.Instance.Id, provider, preferences);
        }

        public ElectricResistanceKiloohmValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// As in Parse, a bare number is read in kiloohms; any resistance unit in the text is
        /// converted.
        /// </summary>
        public ElectricResistanceKiloohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var tmp = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Kiloohm, provider, preferences);
            // For example, text in ohms meaning 1500 ohms ends up as Value 1.5.
            Value = tmp.ConvertTo((DimUnitId)ElectricResistanceUnit.Kiloohm).Value;
        }

        /// <summary>
        /// The setter makes the struct mutable and is the path by which SerValue's setter stores
        /// the deserialized number.
        /// </summary>
        public double Value { get; set; }

        public ElectricResistanceUnit Unit => ElectricResistanceUnit.Kiloohm;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The unit is not cached; each access looks it up in DimUnitRepository by the kiloohm id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricResistanceKiloohmValue Abs()
        {
            return new ElectricResistanceKiloohmValue(Math.Abs(Value));
        }

        /// <summary>
        /// If kiloohm is marked standard, the value is returned as it is. Otherwise it is converted
        /// to ohms, so 2 kiloohms becomes 2000 ohms.
        /// </summary>
        public ElectricResistanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricResistanceValue)this;
            }
            return (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistanceUnit.Ohm);
        }

        /// <summary>
        /// The result is always the general ElectricResistanceValue, whatever the target unit.
        /// </summary>
        public ElectricResistanceValue ConvertTo(ElectricResistanceUnit unit)
        {
            return (ElectricResistanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }


        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The unit cannot change for this type, so preferredSystem is ignored and the value comes
        /// back unchanged.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// The argument is wrapped as a DimValue, and this value widens implicitly, so the ordering
        /// uses DimValue's operators and works across different resistance units.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is not IDimValue left)
            {
                return 0;
            }
            DimValue a = new DimValue(left);
            if (this < a)
            {
                return -1;
            }
            if (this > a)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue form, so they stay consistent with each
        /// other as long as DimValue's do.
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
        /// The ToString overloads forward to the matching DimValue overloads with the same extra
        /// true argument.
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

        public string ToString(string format, System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// This invariant text is what the DataContract getter emits.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        System.TypeCode System.IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool System.IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new System.NotSupportedException();
        }

        byte System.IConvertible.ToByte(IFormatProvider provider)
        {
            throw new System.NotSupportedException();
        }

        char System.IConvertible.ToChar(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        System.DateTime System.IConvertible.ToDateTime(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal System.IConvertible.ToDecimal(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short System.IConvertible.ToInt16(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int System.IConvertible.ToInt32(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long System.IConvertible.ToInt64(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte System.IConvertible.ToSByte(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float System.IConvertible.ToSingle(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Calls the (IFormatProvider, IDimPreferences) overload with null preferences.
        /// </summary>
        string System.IConvertible.ToString(System.IFormatProvider provider)
        {
            return ToString(provider);
        }

        ushort System.IConvertible.ToUInt16(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint System.IConvertible.ToUInt32(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong System.IConvertible.ToUInt64(System.IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The number is returned in kiloohms without conversion.
        /// </summary>
        double System.IConvertible.ToDouble(System.IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// General resistance, double and DimValue are checked first, and an IDimValue request is
        /// answered with a DimValue. Other types fall through to the repository lookup.
        /// </summary>
        object System.IConvertible.ToType(System.Type conversionType, System.IFormatProvider provider)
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
                return (DimValue)this;
            }

            // A mapped resistance type is built with Activator from the converted double, so it
            // needs a single-double constructor. For example, 1 kiloohm requested as the femtoohm
            // struct is passed as 1e18.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.ElectricResistance)
                {
                    return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
                }
            }
            // Types that are not mapped, or that map to units of another dimension, end here.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as a string named Value, not as a raw double. The setter accepts
        /// text in any resistance unit and converts it into kiloohms.
        /// </summary>
        [DataMember(Name = "Value")]
        [SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "Used by DataContractSerializer")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // The invariant culture mirrors the getter's output, and
                // Dimension.ElectricResistance is passed to DimValue.Parse.
                var tmp = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture);
                Value = tmp.ConvertTo((DimUnitId)ElectricResistanceUnit.Kiloohm).Value;
            }
        }
    }
}
