/*
 * Represents an energy amount whose unit is fixed at gigajoules: only the double Value is stored,
 * and Unit reports EnergyUnit.Gigajoule whatever Value holds. Comparison, addition, subtraction,
 * division by a double, equality, hashing and text output widen the struct to a general DimValue
 * tagged with the gigajoule id and delegate to it. Results come back through the explicit DimValue
 * cast, which rejects non-energy units and rescales to gigajoules. Negation and multiplication by
 * a double work on Value directly. Parsing, the string constructor and the serialized Value member
 * accept text in any energy unit and convert it, so the stored number is in gigajoules.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

using Melnotro.Data.Dimensional.TypeConverters;

using TC = System.ComponentModel.TypeConverterAttribute;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type with a settable Value, so each copy can be changed on its own without affecting
    /// the unit, which is fixed by the type.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TC(typeof(EnergyGigajouleValueTypeConverter))]
    public struct EnergyGigajouleValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region casts
        /// <summary>
        /// Widening does no arithmetic: the number is paired with the gigajoule unit id, so 3
        /// becomes a DimValue of 3 in gigajoules.
        /// </summary>
        public static implicit operator DimValue(EnergyGigajouleValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Narrowing from any DimValue first checks the dimension and throws InvalidCastException,
        /// naming the unit and Energy, when it differs. An energy value in another unit is
        /// rescaled, e.g. 2500 MJ becomes 2.5.
        /// </summary>
        public static explicit operator EnergyGigajouleValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Energy)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
            }

            return new EnergyGigajouleValue(value.ConvertTo((DimUnitId)EnergyUnit.Gigajoule).Value);
        }

        /// <summary>
        /// Keeps the number unchanged and reports the gigajoule unit.
        /// </summary>
        public static implicit operator EnergyValue(EnergyGigajouleValue value)
        {
            return new EnergyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it converts: an EnergyValue in any energy unit is brought to
        /// gigajoules, e.g. 4000 J becomes 0.000004.
        /// </summary>
        public static implicit operator EnergyGigajouleValue(EnergyValue value)
        {
            return new EnergyGigajouleValue(value.ConvertTo(EnergyUnit.Gigajoule).Value);
        }

        public static implicit operator double(EnergyGigajouleValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be gigajoules already; no unit check or scaling is done.
        /// </summary>
        public static implicit operator EnergyGigajouleValue(double value)
        {
            return new EnergyGigajouleValue(value);
        }
        #endregion

        #region comparison operators
        /// <summary>
        /// Equality and ordering are decided by DimValue after both sides are widened with the same
        /// gigajoule unit.
        /// </summary>
        public static bool operator ==(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion

        #region mathematical operators
        /// <summary>
        /// Negation, like scaling by a double below, changes Value directly and skips the DimValue
        /// round trip.
        /// </summary>
        public static EnergyGigajouleValue operator -(EnergyGigajouleValue dv)
        {
            return new EnergyGigajouleValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed as a DimValue and narrowed through the explicit cast, so it passes
        /// the energy check and gigajoule conversion before it is returned.
        /// </summary>
        public static EnergyGigajouleValue operator +(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (EnergyGigajouleValue)((DimValue)left + (DimValue)right);
        }

        public static EnergyGigajouleValue operator -(EnergyGigajouleValue left, EnergyGigajouleValue right)
        {
            return (EnergyGigajouleValue)((DimValue)left - (DimValue)right);
        }

        public static EnergyGigajouleValue operator *(EnergyGigajouleValue left, double right)
        {
            return new EnergyGigajouleValue(left.Value * right);
        }

        public static EnergyGigajouleValue operator *(double left, EnergyGigajouleValue right)
        {
            return new EnergyGigajouleValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by a general DimValue returns a DimValue, because DimValue decides the
        /// product's unit and that unit need not be energy.
        /// </summary>
        public static DimValue operator *(EnergyGigajouleValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, the quotient is wrapped in a gigajoule DimValue and narrowed
        /// through the explicit cast. left.Value / right follows double rules, so a zero divisor
        /// gives infinity or NaN before the cast.
        /// </summary>
        public static EnergyGigajouleValue operator /(EnergyGigajouleValue left, double right)
        {
            return (EnergyGigajouleValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue so that DimValue division produces the
        /// result, which is returned as a DimValue rather than as energy.
        /// </summary>
        public static DimValue operator /(double left, EnergyGigajouleValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(EnergyGigajouleValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion

        #region string parsing and formatting
        /// <summary>
        /// The gigajoule unit id is the default for text written without a unit. On success the
        /// parsed value is narrowed with the explicit cast. On failure dv is set to default, which
        /// has a Value of 0.
        /// </summary>
        public static bool TryParse(string s, out EnergyGigajouleValue dv)
        {
            bool result = DimValue.TryParse(s, EnergyGigajouleUnit.Instance.Id, out DimValue dimValue);
            if (result)
            {
                dv = (EnergyGigajouleValue)dimValue;
                return result;
            }

            dv = default;
            return result;
        }
        

        /// <summary>
        /// Same flow with a format provider and preferences. This overload passes the unit id after
        /// them, while Parse passes it before the provider.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyGigajouleValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, EnergyGigajouleUnit.Instance.Id, out DimValue dimValue);
            if (result)
            {
                dv = (EnergyGigajouleValue)dimValue;
                return result;
            }

            dv = default;
            return result;
        }

        /// <summary>
        /// Errors from DimValue.Parse on bad text propagate. The explicit cast then throws
        /// InvalidCastException if the parsed unit is not energy.
        /// </summary>
        public static EnergyGigajouleValue Parse(string s)
        {
            return (EnergyGigajouleValue)DimValue.Parse(s, EnergyGigajouleUnit.Instance.Id);
        }

        public static EnergyGigajouleValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (EnergyGigajouleValue)DimValue.Parse(s, EnergyGigajouleUnit.Instance.Id, provider, preferences);
        }
        #endregion

        /// <summary>
        /// Zero gigajoules, equal in Value to default(EnergyGigajouleValue).
        /// </summary>
        public static readonly EnergyGigajouleValue Zero = new EnergyGigajouleValue(0);

        public EnergyGigajouleValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Accepts any energy unit with a gigajoule default, as Parse does, and converts the
        /// result, e.g. "750 MJ" gives 0.75.
        /// </summary>
        public EnergyGigajouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Two steps: the gigajoule id only fills in a missing unit, then ConvertTo rescales
            // whatever energy unit was read.
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)EnergyUnit.Gigajoule, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)EnergyUnit.Gigajoule).Value;
        }

        /// <summary>
        /// Magnitude in gigajoules and the only stored state; Unit and the interface members below
        /// derive from it and the fixed unit.
        /// </summary>
        public double Value { get; set; }

        public EnergyUnit Unit
        {
            get { return EnergyUnit.Gigajoule; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)this.Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looks the unit object up in DimUnitRepository by id on each call.
            get { return DimUnitRepository.Units[(DimUnitId)this.Unit]; }
        }

        public EnergyGigajouleValue Abs()
        {
            return new EnergyGigajouleValue(Math.Abs(this.Value));
        }

        /// <summary>
        /// Returns this value unchanged as an EnergyValue when the gigajoule unit is marked
        /// standard. Otherwise it converts to joules, e.g. 0.5 GJ gives 500000000 J.
        /// </summary>
        public EnergyValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (EnergyValue)this;
            return (EnergyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)EnergyUnit.Joule);
        }

        /// <summary>
        /// The result is a general EnergyValue in the requested unit, not this struct, so 2 GJ
        /// converted to megajoules gives an EnergyValue of 2000.
        /// </summary>
        public EnergyValue ConvertTo(EnergyUnit unit)
        {
            return (EnergyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and returns this value, boxed and still in gigajoules.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Comparison is done as DimValue. An argument that is not an IDimValue, null included,
        /// yields 0 as if equal, and 0 is also returned when neither &lt; nor &gt; holds.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;
            DimValue otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue) return -1;
            if ((DimValue)this > otherValue) return 1;
            return 0;
        }

        #region object method overloading
        /// <summary>
        /// Equals and GetHashCode both delegate to the same widened DimValue. obj is passed on as
        /// is, so DimValue.Equals decides what counts as equal.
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
        /// Every text overload widens to DimValue and passes true as the last argument, so all of
        /// them share one formatting path.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }
        #endregion

        #region IConvertible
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

        /// <summary>
        /// Invariant-culture text in the value's own unit; SerValue uses it as the serialized form.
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
        /// Routes to the public ToString(provider, preferences) overload with no preferences.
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
        /// Returns the raw gigajoule number without conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return this.Value;
        }

        /// <summary>
        /// Requests are checked in order: EnergyValue, double, DimValue, IDimValue (which also gets
        /// a DimValue), then any type that DimUnitRepository.UnitsByType maps to an energy unit. A
        /// mapped type is built by Activator from one double, the value converted to that unit, so
        /// it needs a constructor taking a double. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(EnergyValue))
            {
                return (EnergyValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && (unit.Dimension == Dimension.Energy))
            {
                // try to convert to any supporting unit that can be directly converted
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }
            else
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        /// <summary>
        /// Data contract member exported under the name Value but holding unit-bearing text. The
        /// serializer reads and writes it even though it is private.
        /// </summary>
        [DataMember(Name = nameof(Value))]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }
            set
            {
                // Reading accepts text in any energy unit, parsed in invariant culture, and
                // converts it to gigajoules, so a stored 1500 MJ loads as 1.5.
                var dimValue = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture);
                this.Value = dimValue.ConvertTo((DimUnitId)EnergyUnit.Gigajoule).Value;
            }
        }
    }
}
