/*
 * Holds a velocity as a mutable struct around one double whose unit is fixed at inches per second.
 * Most operators, comparisons, equality, hashing and formatting turn the struct into a general
 * DimValue and let that type do the work. Results come back through the explicit DimValue cast,
 * which checks the dimension and rescales the number into inches per second. Parsing and data
 * contract serialization follow the same route: text is read as a DimValue and its number is
 * converted before it is stored.
 */
using System;

namespace Melnotro.Data.Dimensional
{
    [System.Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.VelocityInchPerSecondValueTypeConverter))]
    public struct VelocityInchPerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Equal to default(VelocityInchPerSecondValue), since the default struct also has Value 0.
        /// </summary>
        public static readonly VelocityInchPerSecondValue Zero = new VelocityInchPerSecondValue(0);

        /// <summary>
        /// Data contract serialization goes through this string instead of the double. The getter
        /// writes the value with its unit in invariant form. The setter accepts text in any
        /// velocity unit and converts the number to inches per second before storing it.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Value")]
        private string SerValue { get => ToInvariantAsIsString(); set { DimValue dv = DimValue.Parse(value, Dimension.Velocity, System.Globalization.CultureInfo.InvariantCulture); Value = dv.ConvertTo(VelocityUnit.InchPerSecond).Value; } }

        #region implicit and explicit conversions

        public static implicit operator DimValue(VelocityInchPerSecondValue value) {
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Rejects values of any other dimension with InvalidCastException before converting.
        /// Parse, TryParse, + and - and division by a double all return through this cast, so this
        /// is where their results are rescaled into inches per second.
        /// </summary>
        public static explicit operator VelocityInchPerSecondValue(DimValue value) {
            if (value.DimUnit.Dimension != Dimension.Velocity) {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Velocity));
            }
            return new VelocityInchPerSecondValue(value.ConvertTo(VelocityUnit.InchPerSecond).Value);
        }

        public static implicit operator VelocityValue(VelocityInchPerSecondValue value) {
            return new VelocityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts rather than copies: a VelocityValue in another velocity unit is rescaled into
        /// inches per second on assignment.
        /// </summary>
        public static implicit operator VelocityInchPerSecondValue(VelocityValue value) {
            return new VelocityInchPerSecondValue(value.ConvertTo(VelocityUnit.InchPerSecond).Value);
        }

        /// <summary>
        /// Drops the unit; the result is the bare number in inches per second.
        /// </summary>
        public static implicit operator double(VelocityInchPerSecondValue value) {
            return value.Value;
        }

        /// <summary>
        /// Takes a bare number as inches per second with no check, so assigning 5 gives 5 in/s.
        /// </summary>
        public static implicit operator VelocityInchPerSecondValue(double value) {
            return new VelocityInchPerSecondValue(value);
        }
        #endregion

        #region logical operators
        /// <summary>
        /// All six comparison operators cast the left operand to DimValue explicitly and the right
        /// one implicitly, so the comparing is done by DimValue's operators.
        /// </summary>
        public static bool operator ==(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (DimValue)left == right;
        }

        public static bool operator !=(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (DimValue)left != right;
        }

        public static bool operator <(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (DimValue)left < right;
        }

        public static bool operator <=(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (DimValue)left <= right;
        }

        public static bool operator >(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (DimValue)left > right;
        }

        public static bool operator >=(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (DimValue)left >= right;
        }
        #endregion

        #region arithmetic operators
        /// <summary>
        /// Negates the number directly, with no DimValue round trip: -(3 in/s) is -3 in/s.
        /// </summary>
        public static VelocityInchPerSecondValue operator -(VelocityInchPerSecondValue dv) {
            return new VelocityInchPerSecondValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction go through DimValue and return through the explicit cast, which
        /// converts whatever unit the DimValue result carries into inches per second.
        /// </summary>
        public static VelocityInchPerSecondValue operator +(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (VelocityInchPerSecondValue)((DimValue)left + (DimValue)right);
        }

        public static VelocityInchPerSecondValue operator -(VelocityInchPerSecondValue left, VelocityInchPerSecondValue right) {
            return (VelocityInchPerSecondValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a double stays in this unit without conversion, so 3 in/s times 2 gives 6
        /// in/s. The operand order makes no difference.
        /// </summary>
        public static VelocityInchPerSecondValue operator *(VelocityInchPerSecondValue left, double right) {
            return new VelocityInchPerSecondValue(left.Value * right);
        }

        public static VelocityInchPerSecondValue operator *(double left, VelocityInchPerSecondValue right) {
            return new VelocityInchPerSecondValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by a general DimValue can change the dimension, so the result stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(VelocityInchPerSecondValue left, DimValue right) {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Builds a DimValue in this unit and casts it back, and the usual double rules apply: 5 /
        /// 0 gives positive infinity and 0 / 0 gives NaN.
        /// </summary>
        public static VelocityInchPerSecondValue operator /(VelocityInchPerSecondValue left, double right) {
            return (VelocityInchPerSecondValue)new DimValue(left.Value / right, left.Unit);
        }

        /// <summary>
        /// The numerator becomes a dimensionless DimValue so that DimValue division forms the
        /// quotient's unit. The quotient is not a velocity, which is why a DimValue is returned.
        /// </summary>
        public static DimValue operator /(double left, VelocityInchPerSecondValue right) {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(VelocityInchPerSecondValue left, DimValue right) {
            return (DimValue)left / right;
        }
        #endregion
        /// <summary>
        /// On failure dv is the default value, 0 in/s. On success the explicit cast still checks
        /// the dimension, so a parsed non-velocity value throws InvalidCastException here instead
        /// of returning false.
        /// </summary>
        public static bool TryParse(string s, out VelocityInchPerSecondValue dv) {
            if (DimValue.TryParse(s, VelocityInchPerSecondUnit.Instance.Id, out DimValue x)) {
                dv = (VelocityInchPerSecondValue)x;
                return true;
            } else {
                dv = new VelocityInchPerSecondValue();
                return false;
            }
        }

        /// <summary>
        /// Works like the short overload, but also passes the culture and the unit preferences on
        /// to DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VelocityInchPerSecondValue dv) {
            if (DimValue.TryParse(s, provider, preferences, VelocityInchPerSecondUnit.Instance.Id, out DimValue x)) {
                dv = (VelocityInchPerSecondValue)x;
                return true;
            } else {
                dv = new VelocityInchPerSecondValue();
                return false;
            }
        }

        /// <summary>
        /// Errors from DimValue.Parse propagate. The explicit cast then rejects non-velocity
        /// results and converts the rest into inches per second.
        /// </summary>
        public static VelocityInchPerSecondValue Parse(string s) {
            return (VelocityInchPerSecondValue)DimValue.Parse(s, VelocityInchPerSecondUnit.Instance.Id);
        }

        public static VelocityInchPerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
            return (VelocityInchPerSecondValue)DimValue.Parse(s, VelocityInchPerSecondUnit.Instance.Id, provider, preferences);
        }

        public VelocityInchPerSecondValue(double value) {
            Value = value;
        }

        /// <summary>
        /// provider and preferences may be null; both are passed unchanged to DimValue.Parse. The
        /// parsed number is converted to inches per second before it is stored.
        /// </summary>
        public VelocityInchPerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
            DimValue dv = DimValue.Parse(s, (DimUnitId)VelocityUnit.InchPerSecond, provider, preferences);
            Value = dv.ConvertTo(VelocityUnit.InchPerSecond).Value;
        }

        /// <summary>
        /// Settable, so the struct is mutable. The number is always read as inches per second
        /// because Unit is fixed.
        /// </summary>
        public double Value { get; set; }
        public VelocityUnit Unit => VelocityUnit.InchPerSecond;
        DimUnitId IDimValue.DimUnitId => Unit;
        /// <summary>
        /// Looks the unit up in DimUnitRepository on each call, so the unit must be registered
        /// there.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public VelocityInchPerSecondValue Abs() {
            return new VelocityInchPerSecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks this unit as standard, returns the value unchanged as a
        /// VelocityValue in inches per second. Otherwise it converts to metres per second.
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

        public bool CanConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.CanConvert(this.Unit, dimUnitId);
        }

        /// <summary>
        /// The target id may name any unit; whether a conversion exists is decided by
        /// DimUnitConverter, which CanConvertTo can query first.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and returns this value, boxed, still in inches per second.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
            return this;
        }

        /// <summary>
        /// A null other, or one that is not an IDimValue, compares as equal (0). Otherwise other is
        /// wrapped in a DimValue, and because this is converted implicitly, DimValue's operators
        /// compare the two even when other uses a different velocity unit.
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
        /// Equality and hashing both delegate to DimValue, so they stay consistent with each other
        /// as long as DimValue's own pair is.
        /// </summary>
        public override bool Equals(object obj) {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode() {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each ToString overload forwards to the DimValue overload with the same arguments plus a
        /// trailing true.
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
        /// Produces the exact text the SerValue getter writes and the setter reads back.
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
        /// Calls the public ToString(provider, preferences) with preferences left null.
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
        /// Returns the bare number in inches per second, without converting to a standard unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) {
            return this.Value;
        }

        /// <summary>
        /// Checks targets in order: VelocityValue, double, DimValue, IDimValue (answered with a
        /// DimValue), then any type that DimUnitRepository.UnitsByType maps to a velocity unit. For
        /// such a type the number is converted into that unit and handed to the type's constructor
        /// through Activator, so the type needs a constructor that takes one double. For example,
        /// asking for VelocityKilometrePerHourValue builds one from the km/h number. Any other
        /// target throws NotSupportedException.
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
