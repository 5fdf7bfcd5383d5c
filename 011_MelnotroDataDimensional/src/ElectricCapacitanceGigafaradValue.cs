/*
 * Holds a capacitance as one double that is always read as gigafarads. The unit is a constant
 * property and is never stored, so Value is the struct's only state. Comparison, addition,
 * subtraction, parsing, equality and formatting all widen the struct to DimValue tagged with that
 * unit and let DimValue do the work. Results that must be this type come back through the explicit
 * cast, which rejects other dimensions and rescales to gigafarads. Negation and scaling by a plain
 * double work on Value directly, because the unit cannot change. Data-contract serialization
 * carries only Value, written as invariant text and read back from any capacitance unit.
 */
#pragma warning disable RS0030
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    // Values of "Electric Capacitance" dimension, "Gigafarad" unit.

    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricCapacitanceGigafaradValueTypeConverter))]
    public struct ElectricCapacitanceGigafaradValue: IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Widening keeps the number as it is and takes the unit id from the constant Unit. Every
        /// operator below that casts through DimValue therefore sees a value tagged as gigafarads.
        /// </summary>
        public static implicit operator DimValue(ElectricCapacitanceGigafaradValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        
        /// <summary>
        /// A DimValue whose unit lies outside the electric capacitance dimension raises
        /// InvalidCastException. Otherwise the number is rescaled: a DimValue of 2500 megafarads
        /// becomes Value 2.5 here.
        /// </summary>
        public static explicit operator ElectricCapacitanceGigafaradValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricCapacitance)
                throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitance));
            return new ElectricCapacitanceGigafaradValue(value.ConvertTo((DimUnitId)ElectricCapacitanceUnit.Gigafarad).Value);
        }
        
        /// <summary>
        /// Passes the raw number together with the gigafarad unit, so no rescaling happens in this
        /// direction.
        /// </summary>
        public static implicit operator ElectricCapacitanceValue(ElectricCapacitanceGigafaradValue value)
        {
            return new ElectricCapacitanceValue(value.Value, value.Unit);
        }
        
        /// <summary>
        /// This conversion is implicit even though it rescales: a general capacitance value of 3e9
        /// farads arrives here as Value 3.
        /// </summary>
        public static implicit operator ElectricCapacitanceGigafaradValue(ElectricCapacitanceValue value)
        {
            return new ElectricCapacitanceGigafaradValue(value.ConvertTo(ElectricCapacitanceUnit.Gigafarad).Value);
        }
        
        /// <summary>
        /// Only the gigafarad count survives, so a caller mixing this double with numbers from
        /// other unit types must track the unit itself.
        /// </summary>
        public static implicit operator double(ElectricCapacitanceGigafaradValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// Any double, including NaN or infinity, is taken as a count of gigafarads without a
        /// check.
        /// </summary>
        public static implicit operator ElectricCapacitanceGigafaradValue(double value)
        {
            return new ElectricCapacitanceGigafaradValue(value);
        }

        /// <summary>
        /// Equal to default(ElectricCapacitanceGigafaradValue), since Value is the only state.
        /// </summary>
        public static readonly ElectricCapacitanceGigafaradValue Zero = new ElectricCapacitanceGigafaradValue(0.0);
                
        /// <summary>
        /// Equality and ordering inherit whatever rules DimValue applies when comparing numbers,
        /// because both sides are widened first.
        /// </summary>
        public static bool operator ==(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
         
        public static bool operator !=(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        
        public static bool operator <(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        
        public static bool operator >(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        
        public static bool operator >=(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation and the two double scalings below stay on Value and skip DimValue, since the
        /// unit is the same before and after.
        /// </summary>
        public static ElectricCapacitanceGigafaradValue operator -(ElectricCapacitanceGigafaradValue dv)
        {
            return new ElectricCapacitanceGigafaradValue(-dv.Value);
        }
        
        /// <summary>
        /// The sum and difference are computed by DimValue, then pass through the checked cast, so
        /// the result is rescaled to gigafarads whatever unit DimValue returns.
        /// </summary>
        public static ElectricCapacitanceGigafaradValue operator +(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (ElectricCapacitanceGigafaradValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricCapacitanceGigafaradValue operator -(ElectricCapacitanceGigafaradValue left, ElectricCapacitanceGigafaradValue right)
        {
            return (ElectricCapacitanceGigafaradValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// For example, 2 gigafarads times 1.5 gives Value 3.
        /// </summary>
        public static ElectricCapacitanceGigafaradValue operator *(ElectricCapacitanceGigafaradValue left, double right)
        {
            return new ElectricCapacitanceGigafaradValue(left.Value * right);
        }

        public static ElectricCapacitanceGigafaradValue operator *(double left, ElectricCapacitanceGigafaradValue right)
        {
            return new ElectricCapacitanceGigafaradValue(left * right.Value);
        }
        
        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(ElectricCapacitanceGigafaradValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        
        /// <summary>
        /// The quotient is a double computed before DimValue is built, so a zero divisor follows
        /// IEEE rules at that step. The result then goes through the checked cast like addition
        /// does.
        /// </summary>
        public static ElectricCapacitanceGigafaradValue operator /(ElectricCapacitanceGigafaradValue left, double right)
        {
            return (ElectricCapacitanceGigafaradValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue, and DimValue's division decides the
        /// result's unit, which is why this returns DimValue rather than this type.
        /// </summary>
        public static DimValue operator /(double left, ElectricCapacitanceGigafaradValue right)
        {
            return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id)) / (DimValue)right;
        }

        public static DimValue operator /(ElectricCapacitanceGigafaradValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        
        /// <summary>
        /// Gigafarads are passed as the default unit, and a successful parse is rescaled by the
        /// checked cast. On failure dv is left at zero gigafarads and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricCapacitanceGigafaradValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, ElectricCapacitanceGigafaradUnit.Instance.Id, out dimValue);
            if (result)
                dv = (ElectricCapacitanceGigafaradValue)dimValue;
            else
                dv = new ElectricCapacitanceGigafaradValue();
            return result;
        }
        
        /// <summary>
        /// This DimValue.TryParse overload takes the provider and preferences before the default
        /// unit, unlike DimValue.Parse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitanceGigafaradValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, ElectricCapacitanceGigafaradUnit.Instance.Id, out dimValue);
            if (result)
                dv = (ElectricCapacitanceGigafaradValue)dimValue;
            else
                dv = new ElectricCapacitanceGigafaradValue();
            return result;
        }
        
        /// <summary>
        /// Failures come from DimValue.Parse on bad text, or from the cast with
        /// InvalidCastException if the parsed unit is not a capacitance.
        /// </summary>
        public static ElectricCapacitanceGigafaradValue Parse(string s)
        {
            return (ElectricCapacitanceGigafaradValue)DimValue.Parse(s, ElectricCapacitanceGigafaradUnit.Instance.Id);
        }
        
        public static ElectricCapacitanceGigafaradValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricCapacitanceGigafaradValue)DimValue.Parse(s, ElectricCapacitanceGigafaradUnit.Instance.Id, provider, preferences);
        }

        public ElectricCapacitanceGigafaradValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with gigafarads as the default unit, as Parse does; text in any capacitance unit
        /// is accepted and then rescaled to gigafarads.
        /// </summary>
        public ElectricCapacitanceGigafaradValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The value is always run through ConvertTo, even when the text already uses
            // gigafarads; only the resulting number is kept.
            var dimValue = DimValue.Parse(s, (DimUnitId)ElectricCapacitanceUnit.Gigafarad, provider, preferences);
            Value = dimValue.ConvertTo(ElectricCapacitanceUnit.Gigafarad).Value;
        }
        
        public double Value { get; set; }
        
        /// <summary>
        /// Computed on each access rather than stored, so no instance can hold another unit and
        /// serialization has no unit to persist.
        /// </summary>
        public ElectricCapacitanceUnit Unit => ElectricCapacitanceUnit.Gigafarad;
        
        DimUnitId IDimValue.DimUnitId => Unit;
        
        /// <summary>
        /// Looks up the constant unit in DimUnitRepository on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public ElectricCapacitanceGigafaradValue Abs()
        {
            return new ElectricCapacitanceGigafaradValue(Math.Abs(Value));
        }
        
        /// <summary>
        /// If the repository marks gigafarad as the standard unit, the value is only widened;
        /// otherwise DimUnitConverter rescales it to farads.
        /// </summary>
        public ElectricCapacitanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard) return (ElectricCapacitanceValue)this;
            return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, ElectricCapacitanceUnit.Farad);
        }
                
        public ElectricCapacitanceValue ConvertTo(ElectricCapacitanceUnit unit)
        {
            return (ElectricCapacitanceValue)DimUnitConverter.Convert(this, unit);
        }
		
		/// <summary>
		/// Depends only on the two units, never on the current number.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// The preferred system is ignored, and this value comes back boxed with its fixed unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// The other value is wrapped as a DimValue, and the &lt; and &gt; operators then compare
        /// it with this instance after implicit widening, so other capacitance units compare by
        /// magnitude through DimValue.
        /// </summary>
        public int CompareTo(object other)
        {
            var otherDimValue = other as IDimValue;
            if (otherDimValue == null) return 0;
            var compatibleOther = new DimValue(otherDimValue);
            if (this < compatibleOther)
                return -1;
            if (this > compatibleOther)
                return 1;
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both come from the widened DimValue, which keeps the two in step.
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
        /// Every ToString overload passes preventUnitConversion: true to DimValue; only the
        /// provider, format and preferences vary between overloads.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }
        
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences: preferences, preventUnitConversion: true);
        }
        
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }
        
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }
        
        /// <summary>
        /// The serialization getter also uses this text.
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

        /// <summary>
        /// Reaches the provider overload with preferences left null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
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
        /// Returns the gigafarad count as it is, with no conversion to farads.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Targets are checked in order: the general capacitance type, double, DimValue, and
        /// IDimValue, which also receives a DimValue. After that, any type that
        /// DimUnitRepository.UnitsByType maps to a capacitance unit is built by passing the
        /// converted number to its single-double constructor. For example, if the megafarad struct
        /// is registered, 1 gigafarad becomes Value 1000. Anything else throws
        /// NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCapacitanceValue))
                return (ElectricCapacitanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ElectricCapacitance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            throw new NotSupportedException();
        }

        /// <summary>
        /// The member is serialized under the name Value but as a string. The getter writes
        /// ToInvariantAsIsString, and the setter parses invariant-culture text in any capacitance
        /// unit and rescales it to gigafarads.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var doubleValue = DimValue.Parse(value, Dimension.ElectricCapacitance, CultureInfo.InvariantCulture);
                Value = doubleValue.ConvertTo(ElectricCapacitanceUnit.Gigafarad).Value;
            }
        }
    }
}
