/*
 * Holds an electric resistance whose unit is fixed at femtoohms, as a struct that stores only one
 * double. Equality, ordering, addition and subtraction first widen both sides to DimValue and let
 * it do the work. Where the result is still a resistance, it comes back through the explicit
 * DimValue cast, which checks the dimension and rescales to femtoohms. Parse, TryParse, the string
 * constructor and the serializer setter all read text through DimValue.Parse and then convert, so
 * Value is kept in femtoohms. Through IConvertible only double, string and resistance types are
 * supported.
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
    /// Only Value is stored and Unit is computed, so default(ElectricResistanceFemtoohmValue) has
    /// Value 0 like Zero. The TypeConverter attribute lets TypeDescriptor-based code find the
    /// dedicated converter.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistanceFemtoohmValueTypeConverter))]
    public struct ElectricResistanceFemtoohmValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static readonly ElectricResistanceFemtoohmValue Zero = new ElectricResistanceFemtoohmValue(0.0);
        /// <summary>
        /// Widening keeps the number and tags it with the femtoohm unit id. Comparisons, equality,
        /// hashing, formatting and most arithmetic below rely on this conversion.
        /// </summary>
        public static implicit operator DimValue(ElectricResistanceFemtoohmValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Accepts any resistance unit and rescales it; for example, a DimValue of 1 ohm becomes
        /// Value 1e15. A DimValue of any other dimension throws InvalidCastException, and the
        /// message names the source unit.
        /// </summary>
        public static explicit operator ElectricResistanceFemtoohmValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricResistance)
            {
                throw new InvalidCastException(string.Format(IncompatibleUnits, value.DimUnit, Dimension.ElectricResistance));
            }
            return new ElectricResistanceFemtoohmValue(value.ConvertTo((DimUnitId)ElectricResistanceUnit.Femtoohm).Value);
        }

        public static implicit operator ElectricResistanceValue(ElectricResistanceFemtoohmValue value) 
        {
            return new ElectricResistanceValue(value.Value, value.Unit);
        }                

        /// <summary>
        /// Both sides are resistances, so this can be implicit: a 2 kiloohm ElectricResistanceValue
        /// becomes Value 2e18 here.
        /// </summary>
        public static implicit operator ElectricResistanceFemtoohmValue(ElectricResistanceValue value) 
        {
            return new ElectricResistanceFemtoohmValue(value.ConvertTo(ElectricResistanceUnit.Femtoohm).Value);
        }                

        /// <summary>
        /// The unit is dropped, and the number returned is in femtoohms.
        /// </summary>
        public static implicit operator double(ElectricResistanceFemtoohmValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as femtoohms, so assigning 5.0 means 5 femtoohms.
        /// </summary>
        public static implicit operator ElectricResistanceFemtoohmValue(double value)
        {
            return new ElectricResistanceFemtoohmValue(value);
        }

        /// <summary>
        /// These operators compare the DimValue forms, so they follow DimValue's rules rather than
        /// a comparison of raw doubles.
        /// </summary>
        public static bool operator ==(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return ((DimValue)left) == ((DimValue)right);
        }

        public static bool operator !=(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        public static bool operator <(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        public static bool operator <=(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        public static bool operator >(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        public static bool operator >=(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        public static ElectricResistanceFemtoohmValue operator -(ElectricResistanceFemtoohmValue dv)
        {
            return new ElectricResistanceFemtoohmValue(-dv.Value);
        }

        /// <summary>
        /// The sum goes through DimValue and the checked explicit cast, so it is rescaled to
        /// femtoohms; a result of another dimension would throw InvalidCastException.
        /// </summary>
        public static ElectricResistanceFemtoohmValue operator +(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return (ElectricResistanceFemtoohmValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricResistanceFemtoohmValue operator -(ElectricResistanceFemtoohmValue left, ElectricResistanceFemtoohmValue right)
        {
            return (ElectricResistanceFemtoohmValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the dimension, so Value is multiplied directly without a
        /// round trip through DimValue.
        /// </summary>
        public static ElectricResistanceFemtoohmValue operator *(ElectricResistanceFemtoohmValue left, double right)
        {
            return new ElectricResistanceFemtoohmValue(left.Value * right);
        }

        public static ElectricResistanceFemtoohmValue operator *(double left, ElectricResistanceFemtoohmValue right)
        {
            return new ElectricResistanceFemtoohmValue(left * right.Value);
        }

        /// <summary>
        /// A product with another quantity can have another dimension, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(ElectricResistanceFemtoohmValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is rebuilt as a femtoohm DimValue and cast back, which rescales by a factor
        /// of one. With a zero divisor, the double division yields infinity or NaN before the cast.
        /// </summary>
        public static ElectricResistanceFemtoohmValue operator /(ElectricResistanceFemtoohmValue left, double right)
        {
            return (ElectricResistanceFemtoohmValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The dividend is made dimensionless, so the quotient is a reciprocal of resistance; it
        /// cannot be a resistance struct, hence the DimValue result.
        /// </summary>
        public static DimValue operator /(double left, ElectricResistanceFemtoohmValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricResistanceFemtoohmValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Text without a unit is read in femtoohms, and the cast converts any resistance unit that
        /// was parsed. On failure dv is default, with Value 0.
        /// </summary>
        public static bool TryParse(string s, out ElectricResistanceFemtoohmValue dv)
        {
            if (DimValue.TryParse(s, ElectricResistanceFemtoohmUnit.Instance.Id, out var tmp))
            {
                dv = (ElectricResistanceFemtoohmValue)tmp;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// The caller's culture and preferences are passed through to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistanceFemtoohmValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, ElectricResistanceFemtoohmUnit.Instance.Id, out var tmp))
            {
                dv = (ElectricResistanceFemtoohmValue)tmp;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Both Parse overloads give the femtoohm id as the default for text without a unit. The
        /// cast then rescales other resistance units and rejects other dimensions.
        /// </summary>
        public static ElectricResistanceFemtoohmValue Parse(string s)
        {
            return (ElectricResistanceFemtoohmValue)DimValue.Parse(s, ElectricResistanceFemtoohmUnit.Instance.Id);
        }

        public static ElectricResistanceFemtoohmValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricResistanceFemtoohmValue)DimValue.Parse(s, ElectricResistanceFemtoohmUnit.Instance.Id, provider, preferences);
        }

        public ElectricResistanceFemtoohmValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// As in Parse, a bare number is read in femtoohms; any resistance unit in the text is
        /// converted.
        /// </summary>
        public ElectricResistanceFemtoohmValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var tmp = DimValue.Parse(s, (DimUnitId)ElectricResistanceUnit.Femtoohm, provider, preferences);
            // For example, text in ohms meaning one ohm ends up as Value 1e15.
            Value = tmp.ConvertTo((DimUnitId)ElectricResistanceUnit.Femtoohm).Value;
        }

        /// <summary>
        /// The setter makes the struct mutable; SerValue's setter writes through it during
        /// deserialization.
        /// </summary>
        public double Value { get; set; }

        public ElectricResistanceUnit Unit => ElectricResistanceUnit.Femtoohm;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The unit is not stored; each access looks it up in DimUnitRepository by the femtoohm id.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ElectricResistanceFemtoohmValue Abs()
        {
            return new ElectricResistanceFemtoohmValue(Math.Abs(Value));
        }

        /// <summary>
        /// If femtoohm is marked standard, the value is returned as is. Otherwise it is converted
        /// to ohms, so 3e15 femtoohms becomes 3 ohms.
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
        /// Returns the general ElectricResistanceValue, so the target can be any resistance unit
        /// rather than one per-unit struct.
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
        /// The type fixes the unit, so preferredSystem has no effect.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// The argument is wrapped with new DimValue(left), and this side widens implicitly, so the
        /// DimValue operators order a value in, say, ohms against femtoohms.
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
        /// Equality and hashing both come from the DimValue form, so they agree with each other as
        /// long as DimValue's Equals and GetHashCode do.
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
        /// Each ToString overload forwards to the matching DimValue overload with the same extra
        /// true argument, so all forms format alike.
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
        /// SerValue writes this invariant text.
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
        /// Resolves to the (IFormatProvider, IDimPreferences) overload with null preferences.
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
        /// Returns the femtoohm number unconverted.
        /// </summary>
        double System.IConvertible.ToDouble(System.IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks run in order: general resistance, then double, then DimValue. A request for
        /// IDimValue also gets a DimValue. Anything else must be a type that the repository maps to
        /// a resistance unit.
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

            // The target is built with Activator from the converted number, so it needs a
            // constructor that takes one double. For example, if the kiloohm struct is mapped,
            // 1e18 femtoohms is passed as 1.0.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.ElectricResistance)
                {
                    return System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
                }
            }
            // Unmapped types and units of other dimensions end here.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The value is serialized under the name Value as a string rather than a bare double. The
        /// setter converts whichever resistance unit the text holds into femtoohms.
        /// </summary>
        [DataMember(Name = "Value")]
        [SuppressMessage("Style", "IDE0051:Remove unused private members", Justification = "Used by DataContractSerializer")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // The invariant culture matches the culture-independent text that the getter
                // writes, and the resistance dimension is passed to DimValue.Parse.
                var tmp = DimValue.Parse(value, Dimension.ElectricResistance, CultureInfo.InvariantCulture);
                Value = tmp.ConvertTo((DimUnitId)ElectricResistanceUnit.Femtoohm).Value;
            }
        }
    }
}
