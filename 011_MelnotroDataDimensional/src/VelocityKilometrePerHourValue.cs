/*
 * Represents one velocity as a mutable struct whose single double is always read as kilometres per
 * hour. Comparisons, equality, hashing, formatting, addition and subtraction are passed to
 * DimValue. Their results are brought back through the explicit DimValue cast, which rejects other
 * dimensions and rescales into kilometres per hour. Text from parsing and from data contract
 * serialization takes the same route, so whatever velocity unit it names, the number is converted
 * before it is stored. IConvertible conversions are limited to string, double and other registered
 * velocity value types.
 */
using System;

namespace Melnotro.Data.Dimensional
{
    [System.Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.VelocityKilometrePerHourValueTypeConverter))]
    public struct VelocityKilometrePerHourValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Same as default(VelocityKilometrePerHourValue): both have Value 0.
        /// </summary>
        public static readonly VelocityKilometrePerHourValue Zero = new VelocityKilometrePerHourValue(0);

        /// <summary>
        /// Serializes the value as text under the member name Value instead of as a bare double.
        /// Reading accepts text in any velocity unit in the invariant culture and stores it
        /// converted into kilometres per hour.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Value")]
        private string SerValue { get => ToInvariantAsIsString(); set { DimValue dv = DimValue.Parse(value, Dimension.Velocity, System.Globalization.CultureInfo.InvariantCulture); Value = dv.ConvertTo(VelocityUnit.KilometrePerHour).Value; } }

        #region implicit and explicit conversions

        public static implicit operator DimValue(VelocityKilometrePerHourValue value) {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException for a DimValue of another dimension. Otherwise it converts
        /// into kilometres per hour. Parse, TryParse, +, - and division by a double all end here.
        /// </summary>
        public static explicit operator VelocityKilometrePerHourValue(DimValue value) {
            if (value.DimUnit.Dimension != Dimension.Velocity) {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Velocity));
            }
            return new VelocityKilometrePerHourValue(value.ConvertTo(VelocityUnit.KilometrePerHour).Value);
        }

        /// <summary>
        /// Keeps the number and unit as they are, so the VelocityValue also reads kilometres per
        /// hour.
        /// </summary>
        public static implicit operator VelocityValue(VelocityKilometrePerHourValue value) {
            return new VelocityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit but not a plain copy: a VelocityValue in, say, metres per second is rescaled
        /// into kilometres per hour.
        /// </summary>
        public static implicit operator VelocityKilometrePerHourValue(VelocityValue value) {
            return new VelocityKilometrePerHourValue(value.ConvertTo(VelocityUnit.KilometrePerHour).Value);
        }

        /// <summary>
        /// The unit is lost; only the km/h number remains.
        /// </summary>
        public static implicit operator double(VelocityKilometrePerHourValue value) {
            return value.Value;
        }

        /// <summary>
        /// Any bare double is taken as kilometres per hour, so assigning 36 means 36 km/h.
        /// </summary>
        public static implicit operator VelocityKilometrePerHourValue(double value) {
            return new VelocityKilometrePerHourValue(value);
        }
        #endregion

        #region logical operators
        /// <summary>
        /// Both operands reach DimValue's comparison operators: the left is cast explicitly and the
        /// right converts implicitly.
        /// </summary>
        public static bool operator ==(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (DimValue)left == right;
        }

        public static bool operator !=(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (DimValue)left != right;
        }

        public static bool operator <(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (DimValue)left < right;
        }

        public static bool operator <=(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (DimValue)left <= right;
        }

        public static bool operator >(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (DimValue)left > right;
        }

        public static bool operator >=(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (DimValue)left >= right;
        }
        #endregion

        #region arithmetic operators
        /// <summary>
        /// Negation changes only the sign of the number: -(36 km/h) is -36 km/h.
        /// </summary>
        public static VelocityKilometrePerHourValue operator -(VelocityKilometrePerHourValue dv) {
            return new VelocityKilometrePerHourValue(-dv.Value);
        }

        /// <summary>
        /// The sum and the difference are computed as DimValues. The explicit cast then converts
        /// the result's unit back to kilometres per hour.
        /// </summary>
        public static VelocityKilometrePerHourValue operator +(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (VelocityKilometrePerHourValue)((DimValue)left + (DimValue)right);
        }

        public static VelocityKilometrePerHourValue operator -(VelocityKilometrePerHourValue left, VelocityKilometrePerHourValue right) {
            return (VelocityKilometrePerHourValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies the number directly and keeps the unit: 36 km/h times 2 is 72 km/h, in either
        /// operand order.
        /// </summary>
        public static VelocityKilometrePerHourValue operator *(VelocityKilometrePerHourValue left, double right) {
            return new VelocityKilometrePerHourValue(left.Value * right);
        }

        public static VelocityKilometrePerHourValue operator *(double left, VelocityKilometrePerHourValue right) {
            return new VelocityKilometrePerHourValue(left * right.Value);
        }

        /// <summary>
        /// Returns a DimValue because multiplying by another dimensional value can yield a
        /// different dimension.
        /// </summary>
        public static DimValue operator *(VelocityKilometrePerHourValue left, DimValue right) {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Round-trips through a DimValue in this unit, so 72 km/h / 2 gives 36 km/h. Division by
        /// zero follows double rules (infinity, or NaN for 0 / 0).
        /// </summary>
        public static VelocityKilometrePerHourValue operator /(VelocityKilometrePerHourValue left, double right) {
            return (VelocityKilometrePerHourValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// Wraps the double as a dimensionless DimValue before dividing. The quotient carries an
        /// inverse velocity unit, so it cannot be this struct.
        /// </summary>
        public static DimValue operator /(double left, VelocityKilometrePerHourValue right) {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VelocityKilometrePerHourValue left, DimValue right) {
            return (DimValue)left / right;
        }
        #endregion
        /// <summary>
        /// Returns false with dv set to the default, 0 km/h, when parsing fails. A successfully
        /// parsed value of another dimension makes the explicit cast throw InvalidCastException
        /// instead.
        /// </summary>
        public static bool TryParse(string s, out VelocityKilometrePerHourValue dv) {
            if (DimValue.TryParse(s, VelocityKilometrePerHourUnit.Instance.Id, out DimValue x)) {
                dv = (VelocityKilometrePerHourValue)x;
                return true;
            } else {
                dv = new VelocityKilometrePerHourValue();
                return false;
            }
        }

        /// <summary>
        /// Passes the format provider and unit preferences to DimValue.TryParse and otherwise
        /// behaves like the two-argument overload.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VelocityKilometrePerHourValue dv) {
            if (DimValue.TryParse(s, provider, preferences, VelocityKilometrePerHourUnit.Instance.Id, out DimValue x)) {
                dv = (VelocityKilometrePerHourValue)x;
                return true;
            } else {
                dv = new VelocityKilometrePerHourValue();
                return false;
            }
        }

        /// <summary>
        /// Exceptions from DimValue.Parse are not caught. A non-velocity result fails in the
        /// explicit cast.
        /// </summary>
        public static VelocityKilometrePerHourValue Parse(string s) {
            return (VelocityKilometrePerHourValue)DimValue.Parse(s, VelocityKilometrePerHourUnit.Instance.Id);
        }

        /// <summary>
        /// preferences may be null and is forwarded as is.
        /// </summary>
        public static VelocityKilometrePerHourValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
            return (VelocityKilometrePerHourValue)DimValue.Parse(s, VelocityKilometrePerHourUnit.Instance.Id, provider, preferences);
        }

        public VelocityKilometrePerHourValue(double value) {
            Value = value;
        }

        /// <summary>
        /// Null provider or preferences are passed straight to DimValue.Parse. The result is
        /// rescaled into kilometres per hour.
        /// </summary>
        public VelocityKilometrePerHourValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            DimValue dv = DimValue.Parse(s, (DimUnitId)VelocityUnit.KilometrePerHour, provider, preferences);
            Value = dv.ConvertTo(VelocityUnit.KilometrePerHour).Value;
        }

        /// <summary>
        /// Public setter on a struct: changing Value on a copy leaves the original untouched.
        /// </summary>
        public double Value { get; set; }
        public VelocityUnit Unit => VelocityUnit.KilometrePerHour;
        DimUnitId IDimValue.DimUnitId => Unit;
        /// <summary>
        /// Resolved through DimUnitRepository on each access, so the kilometre-per-hour unit must
        /// be registered there.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public VelocityKilometrePerHourValue Abs() {
            return new VelocityKilometrePerHourValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this value in km/h when the repository flags the unit as standard. Otherwise it
        /// converts to metres per second.
        /// </summary>
        public VelocityValue ToStandardUnit() {
            if (((IDimValue)this).DimUnit.IsStandard) {
                return this;
            }
            return (VelocityValue)DimUnitConverter.Convert(this, VelocityUnit.MetrePerSecond);
        }

        public VelocityValue ConvertTo(VelocityUnit unit) {
            return (VelocityValue)DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Asks DimUnitConverter whether a conversion from kilometres per hour to the given unit
        /// exists. This lets a caller check before calling the interface ConvertTo.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.CanConvert(this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Always returns the value unchanged, whatever preferredSystem asks for.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            return this;
        }

        /// <summary>
        /// Returns 0 when other is null or not an IDimValue. Otherwise other becomes a DimValue and
        /// the comparison runs through DimValue's operators, so a VelocityInchPerSecondValue can be
        /// compared against this struct.
        /// </summary>
        public int CompareTo(object other) {
            if (other is not IDimValue) {
                return 0;
            }
            DimValue p = new(other as IDimValue);
            if (this < p) {
                return -1;
            } else if (this > p) {
                return 1;
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the DimValue form of this value.
        /// </summary>
        public override bool Equals(object obj) {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode() {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// The ToString overloads forward to DimValue's matching overloads, each with a trailing
        /// true added.
        /// </summary>
        public override string ToString() {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format) {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider) {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// The same invariant text that SerValue writes during serialization.
        /// </summary>
        public string ToInvariantAsIsString() {
            return ((DimValue)this).ToInvariantAsIsString();
        }
        TypeCode IConvertible.GetTypeCode() {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uses the public ToString(provider, preferences) overload with no preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) {
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gives the stored km/h number as is; 36 km/h yields 36, not a value in metres per second.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) {
            return this.Value;
        }

        /// <summary>
        /// Tries VelocityValue, double, DimValue and IDimValue first; the last two are both
        /// answered with a DimValue. Any other type found in DimUnitRepository.UnitsByType with a
        /// velocity unit is built with Activator from this value converted into that unit. For
        /// example, VelocityInchPerSecondValue is created through its double constructor with the
        /// inch-per-second number. Other targets throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
            if (conversionType == typeof(VelocityValue)) {
                return (VelocityValue)this;
            } else if (conversionType == typeof(double)) {
                return ((IConvertible)this).ToDouble(provider);
            } else if (conversionType == typeof(DimValue)) {
                return (DimValue)this;
            } else if (conversionType == typeof(IDimValue)) {
                return (DimValue)this;
            } else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit) && dimUnit.Dimension == Dimension.Velocity) {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }
            throw new NotSupportedException();
        }
    }
}
