/*
 * Models a magnetic induction quantity whose unit is always microtesla, as a mutable struct
 * holding one double. Nearly all comparison, equality, hashing, addition, subtraction and
 * formatting widen the struct to the general DimValue type and delegate to it. Values arriving
 * from DimValue, MagneticInductionValue, parsed strings or the serialized form are converted to
 * microtesla before they are stored, and Value is always read as microtesla because Unit never
 * changes. Results coming back from DimValue pass through the explicit cast, which rejects any
 * other dimension with InvalidCastException. Unit conversion goes to DimUnitConverter and unit
 * metadata comes from DimUnitRepository.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
#pragma warning disable CA1030 // Use events where appropriate
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(MagneticInductionMicroteslaValueTypeConverter))]
    public partial struct MagneticInductionMicroteslaValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Shared zero in microtesla; a default instance also has Value 0.
        /// </summary>
        public static readonly MagneticInductionMicroteslaValue Zero = new MagneticInductionMicroteslaValue(0);

        /// <summary>
        /// Widening keeps the number unchanged and tags it with the microtesla unit id; the
        /// comparison, equality and formatting members below all depend on this cast.
        /// </summary>
        public static implicit operator DimValue (MagneticInductionMicroteslaValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Only the dimension is checked, not the unit, so any magnetic-induction DimValue is
        /// accepted and rescaled, e.g. 0.002 T becomes Value 2000; any other dimension throws
        /// InvalidCastException.
        /// </summary>
        public static explicit operator MagneticInductionMicroteslaValue (DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.MagneticInduction)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticInduction));

            return new MagneticInductionMicroteslaValue(value.ConvertTo((DimUnitId)MagneticInductionUnit.Microtesla).Value);
        }

        /// <summary>
        /// Keeps the number and the microtesla unit, so no scaling happens in this direction.
        /// </summary>
        public static implicit operator MagneticInductionValue (MagneticInductionMicroteslaValue value)
        {
            return new MagneticInductionValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though the number changes: a MagneticInductionValue of 1 tesla becomes
        /// Value 1,000,000.
        /// </summary>
        public static implicit operator MagneticInductionMicroteslaValue (MagneticInductionValue value)
        {
            return new MagneticInductionMicroteslaValue(value.ConvertTo(MagneticInductionUnit.Microtesla).Value);
        }

        /// <summary>
        /// Drops the unit; the double is the microtesla number, so the scale is lost once it leaves
        /// this type.
        /// </summary>
        public static implicit operator double (MagneticInductionMicroteslaValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any double is taken as already being microtesla, e.g. 5.0 becomes 5 µT.
        /// </summary>
        public static implicit operator MagneticInductionMicroteslaValue (double value)
        {
            return new MagneticInductionMicroteslaValue(value);
        }

        /// <summary>
        /// Both sides are widened to DimValue, so equality and the four ordering operators below
        /// follow DimValue's comparison rules.
        /// </summary>
        public static bool operator == (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator != (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator < (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <= (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator > (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >= (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation flips the sign directly, without a DimValue round trip.
        /// </summary>
        public static MagneticInductionMicroteslaValue operator - (MagneticInductionMicroteslaValue dv)
        {
            return new MagneticInductionMicroteslaValue(-dv.Value);
        }

        /// <summary>
        /// The DimValue sum goes back through the explicit cast, which re-checks the dimension and
        /// converts to microtesla, e.g. 2 µT + 3 µT gives 5 µT.
        /// </summary>
        public static MagneticInductionMicroteslaValue operator + (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (MagneticInductionMicroteslaValue)((DimValue)left + (DimValue)right);
        }

        public static MagneticInductionMicroteslaValue operator - (MagneticInductionMicroteslaValue left, MagneticInductionMicroteslaValue right)
        {
            return (MagneticInductionMicroteslaValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit: 4 µT * 2.5 gives 10 µT.
        /// </summary>
        public static MagneticInductionMicroteslaValue operator * (MagneticInductionMicroteslaValue left, double right)
        {
            return new MagneticInductionMicroteslaValue(left.Value * right);
        }

        public static MagneticInductionMicroteslaValue operator * (double left, MagneticInductionMicroteslaValue right)
        {
            return new MagneticInductionMicroteslaValue(left * right.Value);
        }

        /// <summary>
        /// The product with another dimensional value stays a general DimValue, because its
        /// dimension is decided by DimValue's multiplication.
        /// </summary>
        public static DimValue operator * (MagneticInductionMicroteslaValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is wrapped in a DimValue tagged as microtesla and cast back, so 10 µT / 4
        /// gives 2.5 µT; dividing by 0 follows double arithmetic and yields infinity or NaN.
        /// </summary>
        public static MagneticInductionMicroteslaValue operator / (MagneticInductionMicroteslaValue left, double right)
        {
            return (MagneticInductionMicroteslaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue so that DimValue division can form the
        /// reciprocal quantity, which is returned as DimValue rather than this struct.
        /// </summary>
        public static DimValue operator / (double left, MagneticInductionMicroteslaValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator / (MagneticInductionMicroteslaValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// The microtesla unit id goes to DimValue.TryParse; on success the explicit cast converts
        /// to microtesla and throws InvalidCastException for another dimension; on failure dv is
        /// the default, Value 0, and false is returned.
        /// </summary>
        public static bool TryParse (string s, out MagneticInductionMicroteslaValue dv)
        {
            if (DimValue.TryParse(s, MagneticInductionMicroteslaUnit.Instance.Id, out DimValue value))
            {
                dv = (MagneticInductionMicroteslaValue)value;
                return true;
            }

            dv = default;
            return false;
        }

        /// <summary>
        /// Same flow, with the culture and preferences passed through to DimValue.TryParse.
        /// </summary>
        public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionMicroteslaValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, MagneticInductionMicroteslaUnit.Instance.Id, out DimValue value))
            {
                dv = (MagneticInductionMicroteslaValue)value;
                return true;
            }

            dv = default;
            return false;
        }

        /// <summary>
        /// Nothing is caught here, so a failed DimValue.Parse or the dimension-checking cast throws
        /// to the caller.
        /// </summary>
        public static MagneticInductionMicroteslaValue Parse (string s)
        {
            return (MagneticInductionMicroteslaValue)DimValue.Parse(s, MagneticInductionMicroteslaUnit.Instance.Id);
        }

        public static MagneticInductionMicroteslaValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticInductionMicroteslaValue)DimValue.Parse(s, MagneticInductionMicroteslaUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// The one constructor that stores the number exactly as given.
        /// </summary>
        public MagneticInductionMicroteslaValue (double value)
        {
            Value = value;
        }

        /// <summary>
        /// Whatever unit the parsed DimValue carries is converted to microtesla before storing, so
        /// Value never holds another unit's number.
        /// </summary>
        public MagneticInductionMicroteslaValue (string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var v = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Microtesla, provider, preferences);
            Value = v.ConvertTo((DimUnitId)MagneticInductionUnit.Microtesla).Value;
        }

        /// <summary>
        /// The public setter makes the struct mutable; assigning Value on a copy leaves the
        /// original unchanged. Serialization does not use this property directly but goes through
        /// SerValue.
        /// </summary>
        public double Value { get; set; }
        
        public MagneticInductionUnit Unit => MagneticInductionUnit.Microtesla;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Looked up in DimUnitRepository on every access; ToStandardUnit reads IsStandard from
        /// this result.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public MagneticInductionMicroteslaValue Abs ()
        {
            return new MagneticInductionMicroteslaValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks microtesla as standard the value is returned as is; otherwise
        /// DimUnitConverter converts it to tesla, e.g. 250 µT becomes 0.00025 T.
        /// </summary>
        public MagneticInductionValue ToStandardUnit ()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (MagneticInductionValue)this;

            return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)MagneticInductionUnit.Tesla);
        }

        /// <summary>
        /// Returns a general MagneticInductionValue in the requested unit, because this struct can
        /// only hold microtesla.
        /// </summary>
        public MagneticInductionValue ConvertTo (MagneticInductionUnit unit)
        {
            return (MagneticInductionValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Asks DimUnitConverter only about the unit pair microtesla to dimUnitId; the stored
        /// number plays no part.
        /// </summary>
        public bool CanConvertTo (DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Ignores preferredSystem and always returns this value unchanged, still in microtesla.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit (UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as 0; otherwise the other
        /// value is copied into a DimValue and compared with DimValue's &lt; and &gt;, and 0
        /// results when neither holds.
        /// </summary>
        public int CompareTo (object other)
        {
            if (!(other is IDimValue))
                return 0;

            var val2 = new DimValue((IDimValue)other);

            if (this < val2)
                return -1;
            if (this > val2)
                return 1;

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue form, so values equal under DimValue's
        /// rules also share a hash code.
        /// </summary>
        public override bool Equals (object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode ()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Every ToString overload widens to DimValue and passes true as the final argument;
        /// formatting itself is done by DimValue.
        /// </summary>
        public override string ToString ()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString (IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString (string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString (string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString (string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Also the text written by SerValue when serializing.
        /// </summary>
        public string ToInvariantAsIsString ()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode ()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        
        decimal IConvertible.ToDecimal (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16 (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32 (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64 (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString (IFormatProvider provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16 (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32 (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64 (IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the microtesla number without conversion, the same as the implicit double cast.
        /// </summary>
        double IConvertible.ToDouble (IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks run in order: MagneticInductionValue, double, DimValue, then IDimValue, which
        /// also yields a boxed DimValue; after that, any type registered in
        /// DimUnitRepository.UnitsByType with magnetic induction dimension is built by Activator
        /// from the value converted to that unit. Every other type throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType (Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(MagneticInductionValue))
                return (MagneticInductionValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.MagneticInduction)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores the invariant string under the name Value; the setter fixes
        /// only the dimension, so text in any magnetic-induction unit is read and converted to
        /// microtesla.
        /// </summary>
        [DataMember(Name = "Value")] private string SerValue { get => ToInvariantAsIsString(); set { var v = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture, null); Value = v.ConvertTo((DimUnitId)MagneticInductionUnit.Microtesla).Value;} }
        #endregion
    }
#pragma warning restore CA1030 // Use events where appropriate
}
