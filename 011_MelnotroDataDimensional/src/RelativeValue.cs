/*
 * Holds a relative quantity as a number plus a RelativeUnit, both stored and both settable.
 * Comparison, equality, hashing, formatting, addition and subtraction convert to DimValue and let
 * it do the work. Results are cast back through an explicit operator that rejects any dimension
 * other than Relative but keeps whatever relative unit DimValue returns. Negation and scaling by a
 * double keep the unit and change only Value. Parsing constrains either to the Relative dimension
 * or to one given RelativeUnit. Data-contract serialization stores one invariant-culture string
 * through the private SerValue property, restoring both unit and number.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using ComponentModel = System.ComponentModel;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The TypeConverter attribute routes System.ComponentModel string conversions through
    /// RelativeValueTypeConverter.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [ComponentModel::TypeConverter(typeof(RelativeValueTypeConverter))]
    public struct RelativeValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Static Members

        /// <summary>
        /// Represents Percent with value 0.
        /// </summary>
        public static readonly RelativeValue Zero = new RelativeValue(0, RelativeUnit.Percent);

        #endregion

        #region Operators

        public static implicit operator DimValue(RelativeValue value)
        {
            // The unit id comes from casting the RelativeUnit, so 25 Percent becomes a DimValue of
            // 25 with the Percent id.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        public static explicit operator RelativeValue(DimValue value)
        {
            // Only the dimension is checked and nothing is rescaled: the unit number inside the
            // DimUnitId is cast straight back to RelativeUnit, so 0.3 Normalized stays 0.3
            // Normalized.
            if (value.DimUnit.Dimension != Dimension.Relative)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Relative));

            return new RelativeValue(value.Value, (RelativeUnit)value.DimUnitId.UnitId);
        }

        public static bool operator ==(RelativeValue left, RelativeValue right)
        {
            // Comparisons are delegated to DimValue, so operands in different relative units are
            // handled by DimValue's operators.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(RelativeValue left, RelativeValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(RelativeValue left, RelativeValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(RelativeValue left, RelativeValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(RelativeValue left, RelativeValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(RelativeValue left, RelativeValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static RelativeValue operator -(RelativeValue dv)
        {
            // Negation and scaling keep the unit and change only Value: 5 Percent * 2 gives 10
            // Percent, and -(5 Percent) gives -5 Percent.
            return new RelativeValue(-dv.Value, dv.Unit);
        }

        public static RelativeValue operator +(RelativeValue left, RelativeValue right)
        {
            // The DimValue sum is cast back explicitly, so the result keeps the unit chosen by
            // DimValue addition; the cast throws if that unit is not relative.
            return (RelativeValue)((DimValue)left + (DimValue)right);
        }

        public static RelativeValue operator -(RelativeValue left, RelativeValue right)
        {
            return (RelativeValue)((DimValue)left - (DimValue)right);
        }

        public static RelativeValue operator *(RelativeValue left, double right)
        {
            return new RelativeValue(left.Value * right, left.Unit);
        }

        public static RelativeValue operator *(double left, RelativeValue right)
        {
            return new RelativeValue(left * right.Value, right.Unit);
        }

        public static DimValue operator *(RelativeValue left, DimValue right)
        {
            // Multiplying by a general DimValue may change the dimension, so no cast back is
            // attempted.
            return (DimValue)left * right;
        }

        public static RelativeValue operator /(RelativeValue left, double right)
        {
            // Division is routed through DimValue and the explicit cast and keeps the unit: 10
            // Percent / 4 gives 2.5 Percent.
            return (RelativeValue) new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, RelativeValue right)
        {
            // The double becomes a General dimensionless DimValue first, so 1 / x is computed by
            // DimValue division and returned as a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(RelativeValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region From String

        /// <summary>
        /// Parses using Dimension.Relative.
        /// </summary>
        public static bool TryParse(string s, out RelativeValue dv)
        {
            // This overload restricts the text to the Relative dimension, while the next passes
            // one unit id. In both, success runs the explicit cast, and failure returns false with
            // default(RelativeValue).
            var success = DimValue.TryParse(s, Dimension.Relative, out var dimValue);

            if (success)
            {
                dv = (RelativeValue)dimValue;
                return success;
            }

            dv = default(RelativeValue);
            return success;
        }

        public static bool TryParse(string s, RelativeUnit unit, out RelativeValue dv)
        {
            var success = DimValue.TryParse(s, (DimUnitId)unit, out var dimValue);

            if (success)
            {
                dv = (RelativeValue)dimValue;
                return success;
            }

            dv = default(RelativeValue);
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out RelativeValue dv)
        {
            // The overloads with provider and preferences follow the same pattern, using the
            // caller's culture and preferences.
            var success = DimValue.TryParse(s, provider, preferences, Dimension.Relative, out var dimValue);

            if (success)
            {
                dv = (RelativeValue)dimValue;
                return success;
            }

            dv = default(RelativeValue);
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, RelativeUnit unit, out RelativeValue dv)
        {
            var success = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var dimValue);

            if (success)
            {
                dv = (RelativeValue)dimValue;
                return success;
            }

            dv = default(RelativeValue);
            return success;
        }

        /// <summary>
        /// Parses using Dimension.Relative.
        /// </summary>
        public static RelativeValue Parse(string s)
        {
            // Parse mirrors TryParse: the dimension or unit id goes to DimValue.Parse, and the
            // explicit cast throws InvalidCastException when the parsed unit is not relative.
            return (RelativeValue)DimValue.Parse(s, Dimension.Relative);
        }

        public static RelativeValue Parse(string s, RelativeUnit unit)
        {
            return (RelativeValue)DimValue.Parse(s, (DimUnitId)unit);
        }

        public static RelativeValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (RelativeValue)DimValue.Parse(s, Dimension.Relative, provider, preferences);
        }

        public static RelativeValue Parse(string s, RelativeUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (RelativeValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
        }

        #endregion

        #region Constructors

        public RelativeValue(double value, RelativeUnit unit)
            : this()
        {
            Value = value;
            Unit = unit;
        }

        public RelativeValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // The parsed unit is kept rather than converted, so text in any relative unit keeps
            // its own unit.
            var parsed = DimValue.Parse(s, Dimension.Relative, provider, preferences);

            this.Value = parsed.Value;
            this.Unit = (RelativeUnit)parsed.DimUnitId.UnitId;
        }

        #endregion

        #region Properties

        public double Value { get; set; }

        /// <summary>
        /// Settable independently of Value; changing Unit reinterprets the number without rescaling
        /// it.
        /// </summary>
        public RelativeUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // Looked up in DimUnitRepository.Units on every access through IDimValue.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new RelativeValue with absolute Value.
        /// </summary>
        public RelativeValue Abs()
        {
            return new RelativeValue(Math.Abs(Value), Unit);
        }
        
        /// <summary>
        /// Converts this instance to a canonical representation of RelativeValue.
        /// </summary>
        public RelativeValue ToStandardUnit()
        {
            // Returns the value unchanged if its unit is flagged standard; otherwise it is
            // converted to Percent.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;

            return (RelativeValue)DimUnitConverter.Convert(this, (DimUnitId)RelativeUnit.Percent);
        }

        public RelativeValue ConvertTo(RelativeUnit unit)
        {
            // The IDimValue returned by DimUnitConverter is cast back to RelativeValue through the
            // explicit operator.
            return (RelativeValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks whether this instance could be converted to specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts this instance to another unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // A relative value can be re-expressed in another unit, so the choice of unit for the
            // preferred system is left to DimUnitConverter.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        /// <summary>
        /// Compares this instance to the specified Value object and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">A value to compare.</param>
        /// <returns>A signed number indicating the relative values of this instance and the other parameter.</returns>
        public int CompareTo(object other)
        {
            // Arguments that are not IDimValue, including null, compare as equal and return 0.
            // Otherwise ordering uses the DimValue < and > operators, and 0 if neither holds.
            if (!(other is IDimValue))
                return 0;

            var otherValue = new DimValue((IDimValue)other);

            if (this < otherValue)
                return -1;
            if (this > otherValue)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode defer to DimValue, so they stay consistent with each other
            // and with == and !=.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }
        
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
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
            // Resolves to the overload taking provider and preferences, with preferences null.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The value is converted to RelativeUnit.Normalized first, so the double returned can
            // differ from Value when another unit is stored.
            return ConvertTo(RelativeUnit.Normalized).Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known targets are served by the operators. A request for RelativeValue returns the
            // boxed instance unchanged, and IDimValue yields a boxed DimValue.
            if (conversionType == typeof(RelativeValue))
                return this;
            else if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // Other types must be registered in DimUnitRepository.UnitsByType with a Relative unit
            // and need a constructor taking the converted double; anything else throws
            // NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) == true &&
                dimUnit.Dimension == Dimension.Relative)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            throw new NotSupportedException();
        }

        #region Serialization

        /// <summary>
        /// This private string property is the only DataMember, so the contract carries unit and
        /// number as one text element named Value.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parsed with the invariant culture and restricted to Relative. The unit is
                // restored from the text, so 50 Percent comes back as 50 Percent rather than being
                // converted.
                var parsed = DimValue.Parse(value, Dimension.Relative, CultureInfo.InvariantCulture);

                this.Unit = (RelativeUnit)parsed.DimUnitId.UnitId;
                this.Value = parsed.Value;
            }
        }

        #endregion

        #endregion
    }
}
