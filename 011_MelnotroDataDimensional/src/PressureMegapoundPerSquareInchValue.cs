/*
 * Holds a pressure as a single double that is always in megapounds per square inch, and relies on
 * DimValue for everything that involves units. Each comparison, equality test, hash, string form,
 * sum and difference first turns the value into a DimValue in this unit. Results that must be
 * pressures again come back through the explicit DimValue cast, which rejects other dimensions and
 * converts to megapounds per square inch. Text, serialized strings and PressureValue instances in
 * any pressure unit are converted to this unit before the number is stored. Negation, scaling and
 * Abs change the number without any conversion.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(PressureMegapoundPerSquareInchValueTypeConverter))]
    public struct PressureMegapoundPerSquareInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// The data contract stores the value as a string under the name "Value". Writing it gives
        /// the invariant text of the value in this unit. Reading it parses with the invariant
        /// culture and Pressure as the expected dimension, then converts to megapounds per square
        /// inch, so a string saved in bar or pascal is still accepted.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var dimValue = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo(PressureUnit.MegapoundPerSquareInch).Value;
            }
        }

        //
        // Define cast operators to simplify handling of plain DimValue instances.
        //

        public static implicit operator DimValue(PressureMegapoundPerSquareInchValue value)
        {
            // Unit always reports megapounds per square inch, so the number is passed on as it is.
            return new DimValue(value.Value, value.Unit);
        }

        public static explicit operator PressureMegapoundPerSquareInchValue(DimValue value)
        {
            // Casting a DimValue of another dimension fails with InvalidCastException. The message
            // is built from the IncompatibleUnits resource, filled with the offending unit and
            // Pressure.
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }

            return new PressureMegapoundPerSquareInchValue(value.ConvertTo(PressureUnit.MegapoundPerSquareInch).Value);
        }

        //
        // Define cast operators to also support other dimesional values.
        //

        public static implicit operator PressureValue(PressureMegapoundPerSquareInchValue value)
        {
            // The PressureValue keeps megapounds per square inch as its unit, so no conversion
            // happens in this direction.
            return new PressureValue(value.Value, value.Unit);
        }

        public static implicit operator PressureMegapoundPerSquareInchValue(PressureValue value)
        {
            // A PressureValue in any pressure unit is converted to megapounds per square inch
            // first. Only the resulting number is kept.
            return new PressureMegapoundPerSquareInchValue(value.ConvertTo(PressureUnit.MegapoundPerSquareInch).Value);
        }

        //
        // Define cast operators to support unit-free calculation.
        //

        /// <summary>
        /// Converts the specified value to a double value.
        /// </summary>
        public static implicit operator double(PressureMegapoundPerSquareInchValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Converts the specified floating-point number to a dimension value.
        /// </summary>
        public static implicit operator PressureMegapoundPerSquareInchValue(double value)
        {
            // The double is used directly as megapounds per square inch, so assigning 3 gives 3 in
            // this unit.
            return new PressureMegapoundPerSquareInchValue(value);
        }

        //
        // Define comparison operators.
        //

        public static bool operator ==(PressureMegapoundPerSquareInchValue left, PressureMegapoundPerSquareInchValue right)
        {
            // Both sides become DimValues in this unit, and DimValue's operators decide the
            // outcome.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressureMegapoundPerSquareInchValue left, PressureMegapoundPerSquareInchValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressureMegapoundPerSquareInchValue left, PressureMegapoundPerSquareInchValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressureMegapoundPerSquareInchValue left, PressureMegapoundPerSquareInchValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(PressureMegapoundPerSquareInchValue left, PressureMegapoundPerSquareInchValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressureMegapoundPerSquareInchValue left, PressureMegapoundPerSquareInchValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        //
        // Define math operators.
        //

        public static PressureMegapoundPerSquareInchValue operator -(PressureMegapoundPerSquareInchValue dv)
        {
            // Negation flips the sign of the stored number. For example, 4 becomes -4.
            return new PressureMegapoundPerSquareInchValue(-dv.Value);
        }

        public static PressureMegapoundPerSquareInchValue operator +(PressureMegapoundPerSquareInchValue left,
                                                    PressureMegapoundPerSquareInchValue right)
        {
            // Addition is delegated to DimValue, and its result is cast back. That cast checks
            // that the result is still a pressure and converts it to megapounds per square inch.
            return (PressureMegapoundPerSquareInchValue)((DimValue)left + (DimValue)right);
        }

        public static PressureMegapoundPerSquareInchValue operator -(PressureMegapoundPerSquareInchValue left,
                                                    PressureMegapoundPerSquareInchValue right)
        {
            return (PressureMegapoundPerSquareInchValue)((DimValue)left - (DimValue)right);
        }

        public static PressureMegapoundPerSquareInchValue operator *(PressureMegapoundPerSquareInchValue left, double right)
        {
            return new PressureMegapoundPerSquareInchValue(left.Value * right);
        }

        public static PressureMegapoundPerSquareInchValue operator *(double left, PressureMegapoundPerSquareInchValue right)
        {
            // Both orders of multiplying by a double scale only the number. For example, 0.5 * 4
            // gives 2 in this unit.
            return new PressureMegapoundPerSquareInchValue(left * right.Value);
        }

        public static DimValue operator *(PressureMegapoundPerSquareInchValue left, DimValue right)
        {
            // Multiplying by a general DimValue can change the dimension, so the product stays a
            // DimValue instead of being cast back.
            return (DimValue) left * right;
        }


        public static PressureMegapoundPerSquareInchValue operator /(PressureMegapoundPerSquareInchValue left, double right)
        {
            // The quotient is placed in a DimValue in this unit and cast back through the
            // dimension check. A divisor of zero follows double rules and gives infinity or NaN.
            return (PressureMegapoundPerSquareInchValue) new DimValue(left.Value / right, left.Unit);
        }

        public static DimValue operator /(double left, PressureMegapoundPerSquareInchValue right)
        {
            // The double becomes a dimensionless DimValue so that DimValue's division can work out
            // the resulting unit. The result is therefore not a pressure type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressureMegapoundPerSquareInchValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        //
        // Define parsing methods.
        //

        public static bool TryParse(string s, out PressureMegapoundPerSquareInchValue dv)
        {
            // The unit id for megapounds per square inch is handed to DimValue.TryParse together
            // with the text. Only when that returns true is the parsed value cast, which converts
            // it to this unit.
            if (DimValue.TryParse(s, PressureMegapoundPerSquareInchUnit.Instance.Id, out var value))
            {
                dv = (PressureMegapoundPerSquareInchValue) value;
                return true;
            }

            dv = default;
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureMegapoundPerSquareInchValue dv)
        {
            // This overload also passes the format provider and unit preferences through to
            // DimValue.TryParse. Its outcome rules are the same as those of the simpler overload.
            if (DimValue.TryParse(s, provider, preferences, PressureMegapoundPerSquareInchUnit.Instance.Id, out var value))
            {
                dv = (PressureMegapoundPerSquareInchValue)value;
                return true;
            }

            dv = default;
            return false;
        }

        public static PressureMegapoundPerSquareInchValue Parse(string s)
        {
            // Unlike TryParse, parse errors are not caught here but surface from DimValue.Parse or
            // from the dimension check in the cast.
            return (PressureMegapoundPerSquareInchValue) DimValue.Parse(s, PressureMegapoundPerSquareInchUnit.Instance.Id);
        }

        public static PressureMegapoundPerSquareInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressureMegapoundPerSquareInchValue) DimValue.Parse(s,
                PressureMegapoundPerSquareInchUnit.Instance.Id, provider, preferences);
        }

        //
        // Define struct contract members.
        //

        public readonly static PressureMegapoundPerSquareInchValue Zero = new PressureMegapoundPerSquareInchValue(0);

        //
        // Define constructor.
        //

        public PressureMegapoundPerSquareInchValue(double value)
        {
            this.Value = value;
        }

        public PressureMegapoundPerSquareInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The text is parsed with this unit's id, and the parsed value is converted to
            // megapounds per square inch, so any pressure unit written in the text is turned into
            // this unit.
            DimValue tmp = DimValue.Parse(s, (DimUnitId)PressureUnit.MegapoundPerSquareInch, provider, preferences);
            Value = tmp.ConvertTo(PressureUnit.MegapoundPerSquareInch).Value;
        }

        //
        // Define properties.
        //

        public double Value { get; set; }

        public PressureUnit Unit => PressureUnit.MegapoundPerSquareInch;

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// The unit object is looked up in DimUnitRepository.Units, keyed by the fixed unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        //
        // Define methods.
        //

        public PressureMegapoundPerSquareInchValue Abs()
        {
            return new PressureMegapoundPerSquareInchValue(Math.Abs(Value));
        }

        public PressureValue ToStandardUnit()
        {
            // If the repository marks this unit as standard, the value is returned in this unit.
            // Otherwise DimUnitConverter converts it to pascal.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return this;
            }
            return ((PressureValue)DimUnitConverter.Convert(this, PressureUnit.Pascal));
        }

        public PressureValue ConvertTo(PressureUnit unit)
        {
            return ((PressureValue)DimUnitConverter.Convert(this, unit));
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Whether a conversion is possible is answered by DimUnitConverter from this type's
            // fixed unit and the target unit id.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The interface form returns the converted value as DimUnitConverter produces it,
            // without casting it to a pressure type.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        //
        // Define common language runtime methods.
        //

        public int CompareTo(object other)
        {
            // Objects that are not IDimValue, null included, give 0, so they rank as equal to this
            // value.
            if (!(other is IDimValue otherValue))
            {
                return 0;
            }

            // Wrapping the other value as a DimValue lets this struct, converted implicitly, be
            // compared through DimValue's operators.
            var value = new DimValue(otherValue);

            // If neither less-than nor greater-than holds, the method falls through to 0.
            if (this < value)
            {
                return -1;
            }
            
            if (this > value)
            {
                return 1;
            }

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality is decided by DimValue.Equals on this value's DimValue form. GetHashCode
            // below uses that same form, so the two stay consistent.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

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

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        //
        // Define type conversion methods.
        //

        TypeCode IConvertible.GetTypeCode()
        {
            // The type code is Object because no built-in type code matches a dimensional value.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // This is the only numeric IConvertible target. It returns the number in megapounds
            // per square inch and ignores the provider.
            return Value;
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
            // Calls the public ToString overload with the provider and no preferences.
            return ToString(provider);
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The requested types are checked in order: PressureValue, double, DimValue,
            // IDimValue, and finally any registered pressure unit type.
            if (conversionType == typeof(PressureValue))
            {
                return (PressureValue) this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // The requested type must be registered in DimUnitRepository.UnitsByType and its unit
            // must be a pressure unit. Otherwise NotSupportedException is thrown.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.Pressure)
            {
                // The value is converted into the target unit, and that number is passed to the
                // requested type's constructor, which must accept a double.
                return Activator.CreateInstance(conversionType,
                    DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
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
    }
}
