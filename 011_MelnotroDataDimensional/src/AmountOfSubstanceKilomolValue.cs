/*
 * Holds an amount of substance as a bare double that is always read as kilomol, and gives it
 * unit-aware parsing, formatting, comparison, arithmetic and data-contract serialization. Most
 * operations widen the struct to a DimValue tagged with the Kilomol unit id, let DimValue do the
 * work, and then, where a kilomol result is wanted, narrow back through the explicit operator,
 * which checks the dimension and rescales into kilomol. The only stored state is Value; the unit
 * comes from a getter, so a default instance means zero kilomol. AmountOfSubstanceValue is the
 * general-unit counterpart, reached by implicit conversions both ways.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// AmountOfSubstanceKilomolValue (unit: kilomol.)
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(AmountOfSubstanceKilomolValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    public struct AmountOfSubstanceKilomolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Constructors

        /// <summary>
        /// Stores the number as given, with no scaling; 3.5 here means 3.5 kilomol.
        /// </summary>
        public AmountOfSubstanceKilomolValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Kilomol is handed to DimValue.Parse along with the text, and whatever unit the parsed
        /// value carries, ConvertTo rescales it to kilomol before it is stored.
        /// </summary>
        public AmountOfSubstanceKilomolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Kilomol, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Kilomol).Value;
        }

        #endregion

        #region Typesafe conversion operators

        /// <summary>
        /// Widening pairs the raw number with the Kilomol id; every comparison, sum and format
        /// below relies on this conversion.
        /// </summary>
        public static implicit operator DimValue(AmountOfSubstanceKilomolValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Narrowing rejects any DimValue of another dimension with an InvalidCastException that
        /// carries the formatted IncompatibleUnits message. Otherwise the value is rescaled, so a
        /// DimValue of 2500 mol comes out as 2.5.
        /// </summary>
        public static explicit operator AmountOfSubstanceKilomolValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            }

            return new AmountOfSubstanceKilomolValue(value.ConvertTo((DimUnitId) AmountOfSubstanceUnit.Kilomol).Value);
        }

        /// <summary>
        /// The number is kept and tagged with Kilomol, so nothing is rescaled on the way out.
        /// </summary>
        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceKilomolValue value)
        {
            return new AmountOfSubstanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This direction rescales first, so an AmountOfSubstanceValue of 1 megamol becomes 1000.
        /// </summary>
        public static implicit operator AmountOfSubstanceKilomolValue(AmountOfSubstanceValue value)
        {
            return new AmountOfSubstanceKilomolValue(value.ConvertTo(AmountOfSubstanceUnit.Kilomol).Value);
        }

        #endregion

        #region Implicit conversions

        /// <summary>
        /// Unwraps with no unit check or scaling and gives the raw kilomol count.
        /// </summary>
        public static implicit operator double(AmountOfSubstanceKilomolValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken to be in kilomol already.
        /// </summary>
        public static implicit operator AmountOfSubstanceKilomolValue(double value)
        {
            return new AmountOfSubstanceKilomolValue(value);
        }

        #endregion

        #region Operators

        /// <summary>
        /// This operator and the ordering operators below hand both operands to DimValue, so the
        /// comparison rule is the one DimValue defines for two values in the same unit.
        /// </summary>
        public static bool operator ==(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation only needs a sign flip, so it works on Value directly.
        /// </summary>
        public static AmountOfSubstanceKilomolValue operator -(AmountOfSubstanceKilomolValue dv)
        {
            return new AmountOfSubstanceKilomolValue(-dv.Value);
        }

        /// <summary>
        /// DimValue computes the sum, and the explicit cast then checks that the result is still an
        /// amount of substance and rescales it to kilomol if DimValue returned another unit;
        /// subtraction below works the same way.
        /// </summary>
        public static AmountOfSubstanceKilomolValue operator +(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (AmountOfSubstanceKilomolValue)((DimValue)left + (DimValue)right);
        }

        public static AmountOfSubstanceKilomolValue operator -(AmountOfSubstanceKilomolValue left, AmountOfSubstanceKilomolValue right)
        {
            return (AmountOfSubstanceKilomolValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain factor keeps the unit, so only Value changes; 2 kilomol times 3 gives
        /// 6 kilomol.
        /// </summary>
        public static AmountOfSubstanceKilomolValue operator *(AmountOfSubstanceKilomolValue left, double right)
        {
            return new AmountOfSubstanceKilomolValue(left.Value * right);
        }

        public static AmountOfSubstanceKilomolValue operator *(double left, AmountOfSubstanceKilomolValue right)
        {
            return new AmountOfSubstanceKilomolValue(left * right.Value);
        }

        /// <summary>
        /// A product with another DimValue can have a different dimension, so it stays a DimValue
        /// rather than this type.
        /// </summary>
        public static DimValue operator *(AmountOfSubstanceKilomolValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is built as a DimValue and narrowed through the explicit cast, so it passes
        /// the dimension check; 6 kilomol divided by 4 gives 1.5. Dividing by zero follows double
        /// rules and gives an infinity or NaN instead of an exception.
        /// </summary>
        public static AmountOfSubstanceKilomolValue operator /(AmountOfSubstanceKilomolValue left, double right)
        {
            return (AmountOfSubstanceKilomolValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The double is wrapped as a dimensionless DimValue so that DimValue's division can work
        /// out the unit of the quotient. The result is left as a DimValue because it is not in
        /// kilomol.
        /// </summary>
        public static DimValue operator /(double left, AmountOfSubstanceKilomolValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(AmountOfSubstanceKilomolValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Static members

        public static readonly AmountOfSubstanceKilomolValue Zero = new AmountOfSubstanceKilomolValue(0D);

        /// <summary>
        /// On failure dv is set to the default, zero kilomol, and false is returned; on success the
        /// parsed value goes through the explicit cast, which rescales it to kilomol.
        /// </summary>
        public static bool TryParse(string s, out AmountOfSubstanceKilomolValue dv)
        {
            DimValue v;
            var success = DimValue.TryParse(s, AmountOfSubstanceKilomolUnit.Instance.Id, out v);
            if (success)
            {
                dv = (AmountOfSubstanceKilomolValue)v;
                return success;
            }

            dv = default(AmountOfSubstanceKilomolValue);
            return success;
        }

        /// <summary>
        /// Same as the short form, with the format provider and preferences passed on to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceKilomolValue dv)
        {
            DimValue v;
            var success = DimValue.TryParse(s, provider, preferences, AmountOfSubstanceKilomolUnit.Instance.Id, out v);
            if (success)
            {
                dv = (AmountOfSubstanceKilomolValue) v;
                return success;
            }

            dv = default(AmountOfSubstanceKilomolValue);
            return success;
        }

        /// <summary>
        /// Unlike TryParse, failures surface as exceptions; a parsed value of another dimension
        /// fails the cast with InvalidCastException.
        /// </summary>
        public static AmountOfSubstanceKilomolValue Parse(string s)
        {
            return (AmountOfSubstanceKilomolValue)DimValue.Parse(s, AmountOfSubstanceKilomolUnit.Instance.Id);
        }

        public static AmountOfSubstanceKilomolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmountOfSubstanceKilomolValue)DimValue.Parse(s, AmountOfSubstanceKilomolUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the only stored state, and it is settable, so a copy can be changed in place.
        /// Every reader treats it as kilomol.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit has no backing field, so it cannot drift out of step with Value.
        /// </summary>
        public AmountOfSubstanceUnit Unit { get { return AmountOfSubstanceUnit.Kilomol; } }
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// The unit descriptor is looked up in DimUnitRepository by id on every access.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }
        #endregion



        #region Methods

        public AmountOfSubstanceKilomolValue Abs()
        {
            return new AmountOfSubstanceKilomolValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository marks kilomol as standard, the value is rewrapped unchanged; otherwise
        /// it is converted to mol, so 0.25 kilomol becomes 250 mol.
        /// </summary>
        public AmountOfSubstanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (AmountOfSubstanceValue)this;
            }

            return (AmountOfSubstanceValue)DimUnitConverter.Convert(this, (DimUnitId)AmountOfSubstanceUnit.Mol);
        }

        /// <summary>
        /// The result is the general type so that it can carry whichever unit was asked for.
        /// </summary>
        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit)
        {
            return (AmountOfSubstanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only the two unit ids are checked; Value plays no part.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        /// <summary>
        /// Unlike the public ConvertTo, this returns the converter's result without narrowing it to
        /// AmountOfSubstanceValue.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// The other value is copied into a DimValue and the two are ordered by DimValue's
        /// less-than and greater-than operators; when neither holds, 0 is returned.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue)) return 0;

            var dv = new DimValue((IDimValue)other);

            if (((DimValue) this) < dv) return -1;
            if (((DimValue) this) > dv) return 1;
            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both defer to the DimValue form, which keeps the two consistent
        /// with each other.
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
        /// Every ToString overload forwards to DimValue's formatting and passes true as the last
        /// argument.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue) this).ToString(true);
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

        /// <summary>
        /// SerValue uses this text for serialization.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible implementation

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
        /// Calls the provider overload with the preferences left null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider);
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
        /// Returns the raw kilomol count with no conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// The general type, double, DimValue and IDimValue are handled first. Any other type must
        /// be registered in UnitsByType under the AmountOfSubstance dimension; it is then built by
        /// Activator from the number converted to its unit, so asking for the megamol type from 500
        /// kilomol passes 0.5. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AmountOfSubstanceValue)) return (AmountOfSubstanceValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.AmountOfSubstance)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores invariant text under the name Value instead of the raw double.
        /// The setter parses any amount-of-substance text and rescales it to kilomol, so text
        /// written in another unit of that dimension is converted on read.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var dv = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Kilomol).Value;
            }
        }

        #endregion

        #endregion

    }
}
