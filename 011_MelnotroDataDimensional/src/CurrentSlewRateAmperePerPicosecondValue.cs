/*
 * Holds a current slew rate that is fixed to amperes per picosecond. The struct stores only a
 * double, and Unit is computed rather than kept. A value arriving as a DimValue, a
 * CurrentSlewRateValue, a parsed string or the serialized form is rescaled into that unit. A bare
 * double is taken as already being in it. Comparison, equality, hashing, addition, subtraction,
 * division by a number and formatting all widen to DimValue and let it do the work. Conversion to
 * any other unit goes through DimUnitConverter and returns a CurrentSlewRateValue, which can carry
 * any slew rate unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Current slew rate value, always expressed in amperes per picosecond.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(CurrentSlewRateAmperePerPicosecondValueTypeConverter))]
    public struct CurrentSlewRateAmperePerPicosecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero value.
        /// </summary>
        public static readonly CurrentSlewRateAmperePerPicosecondValue Zero = new CurrentSlewRateAmperePerPicosecondValue(0d);

        /// <summary>
        /// Widens to the general DimValue by pairing Value with the fixed unit id. Every
        /// comparison, equality check and most of the arithmetic below depend on this conversion.
        /// </summary>
        public static implicit operator DimValue(CurrentSlewRateAmperePerPicosecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator CurrentSlewRateAmperePerPicosecondValue(DimValue value)
        {
            // Rejects a DimValue whose unit belongs to another dimension before any conversion is
            // attempted, so a mismatched quantity raises InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.CurrentSlewRate)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.CurrentSlewRate));
            }
            // Rescales the incoming value to amperes per picosecond, because this struct has no
            // field to remember another unit. A value given in a different slew rate unit arrives
            // with its number changed to match.
            return new CurrentSlewRateAmperePerPicosecondValue(value.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerPicosecond).Value);
        }

        public static implicit operator CurrentSlewRateValue(CurrentSlewRateAmperePerPicosecondValue value)
        {
            // Passes the number with the fixed unit, so the resulting CurrentSlewRateValue is
            // expressed in amperes per picosecond and needs no rescaling.
            return new CurrentSlewRateValue(value.Value, value.Unit);
        }

        public static implicit operator CurrentSlewRateAmperePerPicosecondValue(CurrentSlewRateValue value)
        {
            // Implicit even though it converts. A CurrentSlewRateValue in any slew rate unit is
            // rescaled by its own ConvertTo, so an assignment may change the number but not the
            // quantity.
            return new CurrentSlewRateAmperePerPicosecondValue(value.ConvertTo(CurrentSlewRateUnit.AmperePerPicosecond).Value);
        }

        public static implicit operator double(CurrentSlewRateAmperePerPicosecondValue value)
        {
            // Drops the unit, so the number means amperes per picosecond and nothing else.
            return value.Value;
        }

        public static implicit operator CurrentSlewRateAmperePerPicosecondValue(double value)
        {
            // A double is read as amperes per picosecond without any check. Assigning 5.0 yields 5
            // A/ps, so a caller holding a number in another unit must convert it first.
            return new CurrentSlewRateAmperePerPicosecondValue(value);
        }

        public static bool operator ==(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            // Both operands are widened to DimValue and compared there, so equality follows
            // DimValue's rules. The ordering operators below use the same pattern.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static CurrentSlewRateAmperePerPicosecondValue operator -(CurrentSlewRateAmperePerPicosecondValue dv)
        {
            // Negation stays within the fixed unit and skips the DimValue round trip: a Value of 3
            // becomes -3 A/ps.
            return new CurrentSlewRateAmperePerPicosecondValue(-dv.Value);
        }

        public static CurrentSlewRateAmperePerPicosecondValue operator +(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            // The sum is computed on DimValue and sent back through the explicit cast. The cast
            // re-checks the dimension and rescales to amperes per picosecond, whatever unit the
            // sum carries.
            return (CurrentSlewRateAmperePerPicosecondValue)((DimValue)left + (DimValue)right);
        }

        public static CurrentSlewRateAmperePerPicosecondValue operator -(CurrentSlewRateAmperePerPicosecondValue left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return (CurrentSlewRateAmperePerPicosecondValue)((DimValue)left - (DimValue)right);
        }

        public static CurrentSlewRateAmperePerPicosecondValue operator *(CurrentSlewRateAmperePerPicosecondValue left, double right)
        {
            // Scaling by a plain factor keeps the unit without a DimValue round trip: a Value of 2
            // times 1.5 gives 3 A/ps.
            return new CurrentSlewRateAmperePerPicosecondValue(left.Value * right);
        }

        public static CurrentSlewRateAmperePerPicosecondValue operator *(double left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            return new CurrentSlewRateAmperePerPicosecondValue(left * right.Value);
        }

        public static DimValue operator *(CurrentSlewRateAmperePerPicosecondValue left, DimValue right)
        {
            // Multiplying by an arbitrary DimValue can change the dimension, so the product is
            // left as a DimValue instead of being cast back.
            return (DimValue)left * right;
        }

        public static CurrentSlewRateAmperePerPicosecondValue operator /(CurrentSlewRateAmperePerPicosecondValue left, double right)
        {
            // Unlike multiplication by a double, division is wrapped in a DimValue and cast back,
            // so the quotient passes the dimension check. A Value of 2 divided by 4 yields 0.5
            // A/ps.
            return (CurrentSlewRateAmperePerPicosecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, CurrentSlewRateAmperePerPicosecondValue right)
        {
            // The numerator is built as a dimensionless DimValue, so the division produces the
            // reciprocal of a slew rate and must stay a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(CurrentSlewRateAmperePerPicosecondValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out CurrentSlewRateAmperePerPicosecondValue dv)
        {
            DimValue parsed;
            // Supplies the ampere-per-picosecond unit id as the default unit for the parse. On
            // success, the explicit cast checks the dimension and rescales the result.
            bool succeeded = DimValue.TryParse(s, CurrentSlewRateAmperePerPicosecondUnit.Instance.Id, out parsed);
            if (succeeded)
            {
                dv = (CurrentSlewRateAmperePerPicosecondValue)parsed;
                return succeeded;
            }
            // On failure dv is left at default, which is a Value of 0 amperes per picosecond. Only
            // the return value distinguishes a failure from a parsed zero.
            dv = default(CurrentSlewRateAmperePerPicosecondValue);
            return succeeded;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out CurrentSlewRateAmperePerPicosecondValue dv)
        {
            DimValue parsed;
            // Follows the same flow as the overload above, with the format provider and
            // preferences forwarded to DimValue.TryParse.
            bool succeeded = DimValue.TryParse(s, provider, preferences, CurrentSlewRateAmperePerPicosecondUnit.Instance.Id, out parsed);
            if (succeeded)
            {
                dv = (CurrentSlewRateAmperePerPicosecondValue)parsed;
                return succeeded;
            }
            dv = default(CurrentSlewRateAmperePerPicosecondValue);
            return succeeded;
        }

        public static CurrentSlewRateAmperePerPicosecondValue Parse(string s)
        {
            // Parse catches nothing, so errors from DimValue.Parse and from the dimension check in
            // the cast reach the caller.
            return (CurrentSlewRateAmperePerPicosecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerPicosecondUnit.Instance.Id);
        }

        public static CurrentSlewRateAmperePerPicosecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (CurrentSlewRateAmperePerPicosecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerPicosecondUnit.Instance.Id, provider, preferences);
        }

        public CurrentSlewRateAmperePerPicosecondValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Like Parse, this constructor passes amperes per picosecond as the default unit, and
        /// then converts the result to amperes per picosecond.
        /// </summary>
        public CurrentSlewRateAmperePerPicosecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Takes its default unit id from the CurrentSlewRateUnit enum, whereas Parse takes it
            // from the unit singleton. The parsed value is then rescaled directly through
            // ConvertTo rather than through the explicit cast.
            DimValue parsed = DimValue.Parse(s, (DimUnitId)CurrentSlewRateUnit.AmperePerPicosecond, provider, preferences);
            Value = parsed.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerPicosecond).Value;
        }

        /// <summary>
        /// Numeric value in amperes per picosecond.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit, always amperes per picosecond.
        /// </summary>
        public CurrentSlewRateUnit Unit
        {
            // Computed rather than stored, so the unit cannot be changed and takes no space in the
            // struct.
            get { return CurrentSlewRateUnit.AmperePerPicosecond; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks the unit up in DimUnitRepository on every access.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Serialization uses this string member named "Value" instead of the Value property. The
        /// stored form is therefore whatever ToInvariantAsIsString produces.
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
                // Parsing is bound to the slew rate dimension and the invariant culture, matching
                // the getter's invariant output. A stored value in another slew rate unit is
                // rescaled to amperes per picosecond.
                DimValue parsed = DimValue.Parse(value, Dimension.CurrentSlewRate, CultureInfo.InvariantCulture, null);
                Value = parsed.ConvertTo((DimUnitId)CurrentSlewRateUnit.AmperePerPicosecond).Value;
            }
        }

        public CurrentSlewRateAmperePerPicosecondValue Abs()
        {
            return new CurrentSlewRateAmperePerPicosecondValue(Math.Abs(Value));
        }

        public CurrentSlewRateValue ToStandardUnit()
        {
            // Returns this, converted to CurrentSlewRateValue, when the repository marks ampere
            // per picosecond as standard. Otherwise it converts to ampere per second.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (CurrentSlewRateValue)DimUnitConverter.Convert(this, (DimUnitId)CurrentSlewRateUnit.AmperePerSecond);
        }

        public CurrentSlewRateValue ConvertTo(CurrentSlewRateUnit unit)
        {
            // Returns a CurrentSlewRateValue, because this struct cannot hold any target unit
            // other than ampere per picosecond.
            return (CurrentSlewRateValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Uses the fixed unit as the source, so the answer depends only on the target id.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed, so no automatic unit selection is applied and the preferred
            // system is ignored.
            return this;
        }

        public int CompareTo(object other)
        {
            // Null and objects that are not dimensional values compare as 0, the same as equal,
            // instead of throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // Wrapping the other value in a DimValue lets values of different types and units be
            // ordered, with DimValue deciding how their units are reconciled.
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
            // Each formatting overload here passes true as DimValue's trailing flag, whereas
            // ThermalConductivityValue passes false or omits it.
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
            // Returns the number in amperes per picosecond; the provider is not used.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Requests for the general slew rate type, double, DimValue and IDimValue are answered
            // directly. An IDimValue request receives the DimValue form.
            if (conversionType == typeof(CurrentSlewRateValue))
            {
                return (CurrentSlewRateValue)this;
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
            // Any other type is accepted only when the repository maps it to a unit of the slew
            // rate dimension. The value is converted to that unit and passed to the type's
            // constructor that takes a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetUnit) && targetUnit.Dimension == Dimension.CurrentSlewRate)
            {
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, targetUnit.Id).Value });
            }
            // Types that are unregistered or belong to another dimension end here.
            throw new NotSupportedException();
        }
    }
}
