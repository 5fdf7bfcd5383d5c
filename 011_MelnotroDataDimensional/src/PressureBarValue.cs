/*
 * Stores a pressure as a plain double that is always in bar, and joins the library's unit-aware
 * code by turning itself into a DimValue whenever it needs one. Equality, ordering, hashing,
 * formatting, addition and subtraction all go through that DimValue form. Results come back
 * through the explicit cast, which checks the dimension and converts to bar. Parsing,
 * deserialization and conversion from PressureValue follow the same path: get a DimValue or
 * PressureValue, convert it to bar and keep only the number. Negation, scaling and Abs work on the
 * number directly.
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
    [TypeConverter(typeof(PressureBarValueTypeConverter))]
    public struct PressureBarValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// This is the serialized form. The getter writes the invariant string from
        /// ToInvariantAsIsString. The setter parses with the invariant culture, passes Pressure as
        /// the expected dimension and converts the result to bar, so a stored string in another
        /// pressure unit is read back as its bar equivalent.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                var dimValue = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo(PressureUnit.Bar).Value;
            }
        }

        //
        // Define cast operators to simplify handling of plain DimValue instances.
        //

        public static implicit operator DimValue(PressureBarValue value)
        {
            // Unit is fixed to bar, so the DimValue carries the stored number unchanged.
            return new DimValue(value.Value, value.Unit);
        }

        public static explicit operator PressureBarValue(DimValue value)
        {
            // Only the dimension is checked here. Any pressure unit is accepted and converted to
            // bar below, so a DimValue holding 2 in some other pressure unit becomes its bar
            // equivalent, not 2.
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                throw new InvalidCastException(
                    string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }

            return new PressureBarValue(value.ConvertTo(PressureUnit.Bar).Value);
        }

        //
        // Define cast operators to also support other dimesional values.
        //

        public static implicit operator PressureValue(PressureBarValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        public static implicit operator PressureBarValue(PressureValue value)
        {
            // Unlike the conversion to PressureValue, which keeps bar as the unit, this direction
            // converts the number into bar before storing it.
            return new PressureBarValue(value.ConvertTo(PressureUnit.Bar).Value);
        }

        //
        // Define cast operators to support unit-free calculation.
        //

        /// <summary>
        /// Converts the specified value to a double value.
        /// </summary>
        public static implicit operator double(PressureBarValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Converts the specified floating-point number to a dimension value.
        /// </summary>
        public static implicit operator PressureBarValue(double value)
        {
            // The double is taken to be in bar already and is not converted, so 1.5 becomes 1.5
            // bar.
            return new PressureBarValue(value);
        }

        //
        // Define comparison operators.
        //

        public static bool operator ==(PressureBarValue left, PressureBarValue right)
        {
            // Equality and ordering are left entirely to DimValue's operators, applied to each
            // side in its bar form.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressureBarValue left, PressureBarValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressureBarValue left, PressureBarValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressureBarValue left, PressureBarValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(PressureBarValue left, PressureBarValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressureBarValue left, PressureBarValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        //
        // Define math operators.
        //

        public static PressureBarValue operator -(PressureBarValue dv)
        {
            return new PressureBarValue(-dv.Value);
        }

        public static PressureBarValue operator +(PressureBarValue left,
                                                    PressureBarValue right)
        {
            // The sum goes through DimValue and comes back through the explicit cast, which
            // repeats the pressure check and the conversion to bar.
            return (PressureBarValue)((DimValue)left + (DimValue)right);
        }

        public static PressureBarValue operator -(PressureBarValue left,
                                                    PressureBarValue right)
        {
            return (PressureBarValue)((DimValue)left - (DimValue)right);
        }

        public static PressureBarValue operator *(PressureBarValue left, double right)
        {
            // Scaling is plain double arithmetic on the stored number, with no unit conversion.
            // For example, 2.5 bar * 2 gives 5 bar.
            return new PressureBarValue(left.Value * right);
        }

        public static PressureBarValue operator *(double left, PressureBarValue right)
        {
            return new PressureBarValue(left * right.Value);
        }

        public static DimValue operator *(PressureBarValue left, DimValue right)
        {
            return (DimValue) left * right;
        }


        public static PressureBarValue operator /(PressureBarValue left, double right)
        {
            // The quotient is wrapped in a bar DimValue and cast back, so 10 / 4 gives 2.5 bar.
            // Because this is double arithmetic, dividing by zero gives infinity or NaN instead of
            // throwing.
            return (PressureBarValue) new DimValue(left.Value / right, left.Unit);
        }

        public static DimValue operator /(double left, PressureBarValue right)
        {
            // The number is given the dimensionless general unit so that the division runs between
            // two DimValues. The result is returned as a DimValue, not as a pressure, with
            // whatever unit DimValue derives.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressureBarValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        //
        // Define parsing methods.
        //

        public static bool TryParse(string s, out PressureBarValue dv)
        {
            // Whether this succeeds depends on DimValue.TryParse alone, which receives the bar
            // unit id along with the text. The cast afterwards still applies the
            // pressure-dimension check and the conversion to bar.
            if (DimValue.TryParse(s, PressureBarUnit.Instance.Id, out var value))
            {
                dv = (PressureBarValue) value;
                return true;
            }

            // On failure the out value is default, whose Value is 0, the same as Zero.
            dv = default;
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureBarValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, PressureBarUnit.Instance.Id, out var value))
            {
                dv = (PressureBarValue)value;
                return true;
            }

            dv = default;
            return false;
        }

        public static PressureBarValue Parse(string s)
        {
            return (PressureBarValue) DimValue.Parse(s, PressureBarUnit.Instance.Id);
        }

        public static PressureBarValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressureBarValue) DimValue.Parse(s,
                PressureBarUnit.Instance.Id, provider, preferences);
        }

        //
        // Define struct contract members.
        //

        public readonly static PressureBarValue Zero = new PressureBarValue(0);

        //
        // Define constructor.
        //

        public PressureBarValue(double value)
        {
            this.Value = value;
        }

        public PressureBarValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parsing receives bar as its unit id, and the result is still converted to bar, so
            // text written in another pressure unit ends up as its bar equivalent.
            DimValue tmp = DimValue.Parse(s, (DimUnitId)PressureUnit.Bar, provider, preferences);
            Value = tmp.ConvertTo(PressureUnit.Bar).Value;
        }

        //
        // Define properties.
        //

        public double Value { get; set; }

        public PressureUnit Unit => PressureUnit.Bar;

        DimUnitId IDimValue.DimUnitId => Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        //
        // Define methods.
        //

        public PressureBarValue Abs()
        {
            return new PressureBarValue(Math.Abs(Value));
        }

        public PressureValue ToStandardUnit()
        {
            // If the bar unit is marked as standard, the value is returned unchanged through the
            // implicit PressureValue conversion. Otherwise it is converted to pascal.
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
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed for this type, so the preferred system is ignored and the value is
            // returned as it is.
            return this;
        }

        //
        // Define common language runtime methods.
        //

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal and returns 0
            // instead of raising an error.
            if (!(other is IDimValue otherValue))
            {
                return 0;
            }

            // The other value is wrapped as a DimValue and this side converts implicitly, so both
            // comparisons below use DimValue's ordering.
            var value = new DimValue(otherValue);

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
            // Equals and GetHashCode both go through the same DimValue form, which keeps them
            // consistent with each other.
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
            // Returns the bare number in bar. The format provider is not used.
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
            return ToString(provider);
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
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

            // A request for the interface type gets a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            // For any other type registered in DimUnitRepository.UnitsByType with a pressure unit,
            // the value is converted to that unit and passed as the only argument to
            // Activator.CreateInstance. The target type therefore needs a public constructor that
            // accepts a double. Every other type ends in NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)
                && unit.Dimension == Dimension.Pressure)
            {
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
