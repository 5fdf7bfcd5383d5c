using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensional value with a strongly typed unit. It is usually preferable to use non-generic DimValue with
    /// applications where the unit must be computed at run-time.
    /// 
    /// This structure is comparable, hashable, convertible, and (de)serializable. All supported conversions follow
    /// Microsoft's BCL InvalidCastException and OverflowException conventions. In some rare cases a conversion may throw
    /// ArgumentException instead. If a dimension has a standard unit it is used for marshalling.
    /// </summary>
    ///
    /// <remarks>
    /// Use BCL DateTime, DateTimeOffset, and TimeZoneInfo directly when working with assorted timezones and dates.
    /// Do not use Melnotro Time and TimeZone types with complex multi-timezone date-time logic. 
    /// </remarks>
    [Serializable]
    [DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminancePicocandelaPerSquareMetreValueTypeConverter))]
    public struct LuminancePicocandelaPerSquareMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Value that represents zero. Use to avoid unnecessary allocation of very common value.
        /// </summary>
        public static readonly LuminancePicocandelaPerSquareMetreValue Zero = new LuminancePicocandelaPerSquareMetreValue(0.0);

        /// <summary>
        /// Implicit convert from luminance type to DimValue.
        /// </summary>
        ///
        /// <param name="value"> Value to convert from. </param>
        ///
        /// <returns>
        /// Converted DimValue.
        /// </returns>
        public static implicit operator DimValue(LuminancePicocandelaPerSquareMetreValue value)
        {
            // The unit is fixed by the type, so the resulting DimValue always carries picocandela
            // per square metre.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicit convert from DimValue to luminance type. An explicit cast is needed for generic type.
        /// </summary>
        ///
        /// <param name="value"> Value to convert from. </param>
        ///
        /// <returns>
        /// Converted luminance value.
        /// </returns>
        public static explicit operator LuminancePicocandelaPerSquareMetreValue(DimValue value)
        {
            // The dimension is checked before converting, so a cross-dimension cast raises
            // InvalidCastException with the incompatible-units message.
            if (value.DimUnit.Dimension != Dimension.Luminance)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Luminance));

            // Any luminance unit is rescaled into this type's unit. For example, 2 cd/m² becomes
            // 2e12 picocandela per square metre.
            return new LuminancePicocandelaPerSquareMetreValue(value.ConvertTo((DimUnitId)LuminanceUnit.PicocandelaPerSquareMetre).Value);
        }

        /// <summary>
        /// Implicit convert from luminance type to generic luminance. The unit of this value is kept.
        /// </summary>
        ///
        /// <param name="value"> Value to convert from. </param>
        ///
        /// <returns>
        /// Converted generic luminance value.
        /// </returns>
        public static implicit operator LuminanceValue(LuminancePicocandelaPerSquareMetreValue value)
        {
            return new LuminanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit convert to luminance type from generic luminance.
        /// </summary>
        ///
        /// <param name="value"> Value to convert from. </param>
        ///
        /// <returns>
        /// Converted DimValue.
        /// </returns>
        public static implicit operator LuminancePicocandelaPerSquareMetreValue(LuminanceValue value)
        {
            // The value is converted first, so a LuminanceValue in another unit is rescaled rather
            // than reinterpreted.
            return new LuminancePicocandelaPerSquareMetreValue(value.ConvertTo(LuminanceUnit.PicocandelaPerSquareMetre).Value);
        }

        /// <summary>
        /// Implicit convert from luminance to double. The result is in the unit of this value type.
        /// </summary>
        ///
        /// <param name="value"> Value to convert from. </param>
        ///
        /// <returns>
        /// Double in the unit of this value type.
        /// </returns>
        public static implicit operator double(LuminancePicocandelaPerSquareMetreValue value)
        {
            // Returns the raw number in picocandela per square metre with no scaling: 3.5 pcd/m²
            // gives 3.5.
            return value.Value;
        }

        /// <summary>
        /// Implicit convert to luminance from double. The unit will be the unit of this value type.
        /// </summary>
        ///
        /// <param name="value"> Value to convert from. </param>
        ///
        /// <returns>
        /// LuminancePicocandelaPerSquareMetreValue.
        /// </returns>
        public static implicit operator LuminancePicocandelaPerSquareMetreValue(double value)
        {
            // A plain double is taken as already being in picocandela per square metre, so a
            // literal 0.5 means 0.5 pcd/m².
            return new LuminancePicocandelaPerSquareMetreValue(value);
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// true if the parameters are considered equal.
        /// </returns>
        public static bool operator == (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            // All comparisons go through DimValue, with the right operand converted implicitly as
            // well.
            return (DimValue)left == right;
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// true if the parameters are considered equal.
        /// </returns>
        public static bool operator != (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            return (DimValue)left != right;
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// true if the left is smaller than right is.
        /// </returns>
        public static bool operator < (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            return (DimValue)left < right;
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// true if the left is smaller than or equal to right is.
        /// </returns>
        public static bool operator <= (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            return (DimValue)left <= right;
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// true if the left is greater than right is.
        /// </returns>
        public static bool operator > (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            return (DimValue)left > right;
        }

        /// <summary>
        /// Comparison operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// true if the left is greater than or equal to right is.
        /// </returns>
        public static bool operator >= (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            return (DimValue)left >= right;
        }

        /// <summary>
        /// Unary negation.
        /// </summary>
        ///
        /// <param name="dv"> The dimensional value. </param>
        ///
        /// <returns>
        /// Negative of the dimensional value.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue operator - (LuminancePicocandelaPerSquareMetreValue dv)
        {
            // Negation works directly on the double and needs no unit handling.
            return new LuminancePicocandelaPerSquareMetreValue(-dv.Value);
        }

        /// <summary>
        /// Addition.
        /// </summary>
        ///
        /// <remarks>
        /// The second operand will be converted to the unit of the first operand. As the case may be, this
        /// may result in counterintuitive difference when it comes to absolute dimensions, e.g. location and time. The result value 
        /// will still use the first operand's unit.
        /// </remarks>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// An expression that represents a binary plus operator.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue operator + (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            // Addition goes through DimValue and is cast back. Both operands share this unit, so 3
            // + 4 gives 7 pcd/m².
            return (LuminancePicocandelaPerSquareMetreValue)((DimValue)left + right);
        }

        /// <summary>
        /// Subtraction.
        /// </summary>
        ///
        /// <remarks>
        /// The second operand will be converted to the unit of the first operand. As the case may be, this
        /// may result in counterintuitive difference when it comes to absolute dimensions, e.g. location and time. The result value 
        /// will still use the first operand's unit.
        /// </remarks>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// An expression that represents a binary minus operator.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue operator - (LuminancePicocandelaPerSquareMetreValue left, LuminancePicocandelaPerSquareMetreValue right)
        {
            // Subtraction works the same way: 7 - 4 gives 3 pcd/m².
            return (LuminancePicocandelaPerSquareMetreValue)((DimValue)left - right);
        }

        /// <summary>
        /// Multiply using DimValue catches case of scalar assignment. Primitive types will not compile to compile-time
        /// only unit classes like LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// An expression that represents a binary multiply operator.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue operator * (LuminancePicocandelaPerSquareMetreValue left, double right)
        {
            // Scaling stays in this unit: 3 pcd/m² times 2 gives 6 pcd/m².
            return new LuminancePicocandelaPerSquareMetreValue(left.Value * right);
        }

        /// <summary>
        /// Multiply using DimValue catches case of scalar assignment. Primitive types will not compile to compile-time
        /// only unit classes like LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// An expression that represents a binary multiply operator.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue operator * (double left, LuminancePicocandelaPerSquareMetreValue right)
        {
            return new LuminancePicocandelaPerSquareMetreValue(left * right.Value);
        }

        /// <summary>
        /// Multiply using DimValue catches case of scalar assignment. Primitive types will not compile to compile-time
        /// only unit classes like LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// An expression that represents a binary multiply operator.
        /// </returns>
        public static DimValue operator *(LuminancePicocandelaPerSquareMetreValue left, DimValue right)
        {
            // Multiplying by a DimValue may change the dimension, so the result stays a generic
            // DimValue.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        ///
        /// <exception cref="ArgumentException"> </exception>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// The quotient of the operands.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue operator / (LuminancePicocandelaPerSquareMetreValue left, double right)
        {
            // The quotient is wrapped in a DimValue and cast back through the dimension check. A
            // zero divisor follows double rules and gives infinity or NaN.
            return (LuminancePicocandelaPerSquareMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// An expression that represents a binary divide operator.
        /// </returns>
        public static DimValue operator / (double left, LuminancePicocandelaPerSquareMetreValue right)
        {
            // The scalar is wrapped as dimensionless so that DimValue can derive the resulting
            // unit. The result is therefore a DimValue, not luminance.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator.
        /// </summary>
        ///
        /// <param name="left"> The left. </param>
        /// <param name="right"> The right. </param>
        ///
        /// <returns>
        /// The quotient of the operands.
        /// </returns>
        public static DimValue operator /(LuminancePicocandelaPerSquareMetreValue left, DimValue right)
        {
            // Division by a DimValue may change the dimension, so the result stays generic.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse string into this luminance dimensional value type. Conversion is performed using default
        /// formatter. Unlike with a regular DimValue, the unit is enforced to be the unit for this particular value type.
        /// 
        /// For example, if you try to parse a length dimension into LuminancePicocandelaPerSquareMetreValue, it will fail. However, you
        /// could parse it into a general value DimValue instead. If you want a success, you should parse instead a
        /// string representing a luminance into LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="s">          String to parse from. </param>
        /// <param name="dv"> [out] Luminance value. </param>
        ///
        /// <returns>
        /// true if it conversion was successful; false otherwise
        /// </returns>
        public static bool TryParse(string s, out LuminancePicocandelaPerSquareMetreValue dv)
        {
            DimValue value;
            // Only the parse itself is guarded. A successful result is then cast, which rescales
            // it into picocandela per square metre.
            var b = DimValue.TryParse(s, LuminancePicocandelaPerSquareMetreUnit.Instance.Id, out value);

            if (b == true)
            {
                dv = (LuminancePicocandelaPerSquareMetreValue)value;
                return b;
            }

            // On failure the out value is the zero default, which cannot be told apart from a
            // parsed zero, so callers must check the return value.
            dv = default(LuminancePicocandelaPerSquareMetreValue);
            return b;
        }

        /// <summary>
        /// Tries to parse string into this luminance value type. Conversion is performed using formatter defined by
        /// the culture refined by the preferences. If no unit set is provided (i.e. if it is null), the culture's
        /// numeric formatter is used. Unlike with a regular DimValue, the unit is enforced to be the unit for this particular value type.
        /// 
        /// For example, if you try to parse a length dimension into LuminancePicocandelaPerSquareMetreValue, it will fail. However, you
        /// could parse it into a general value DimValue instead. If you want a success, you should parse instead a
        /// string representing a luminance into LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="s">           String to parse from. </param>
        /// <param name="provider">    IFormatProvider, for numeric formatting. </param>
        /// <param name="preferences"> Preferences to refine the culture numeric definition. </param>
        /// <param name="dv">  [out] The same value as this. </param>
        ///
        /// <returns>
        /// true if it conversion was successful; false otherwise.
        /// </returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminancePicocandelaPerSquareMetreValue dv)
        {
            DimValue value;
            // Same contract as the overload above, with the provider and preferences passed on for
            // the numeric format.
            var b = DimValue.TryParse(s, provider, preferences, LuminancePicocandelaPerSquareMetreUnit.Instance.Id, out value);

            if (b == true)
            {
                dv = (LuminancePicocandelaPerSquareMetreValue)value;
                return b;
            }

            dv = default(LuminancePicocandelaPerSquareMetreValue);
            return b;
        }

        /// <summary>
        /// Parses the given string into a luminance dimensional value type. Conversion is performed using default
        /// formatter. Unlike with a regular DimValue, the unit is enforced to be the unit for this particular value type.
        /// 
        /// For example, if you try to parse a length dimension into LuminancePicocandelaPerSquareMetreValue, it will fail. However, you
        /// could parse it into a general value DimValue instead. If you want a success, you should parse instead a
        /// string representing a luminance into LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="s">The string to parse.</param>
        ///
        /// <returns>
        /// The resulting luminance dimensional value.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue Parse(string s)
        {
            // This type's unit id is handed to DimValue.Parse. The cast afterwards checks the
            // dimension and throws InvalidCastException if the result is not luminance.
            return (LuminancePicocandelaPerSquareMetreValue)DimValue.Parse(s, LuminancePicocandelaPerSquareMetreUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the given string into a luminance dimensional value type. Conversion is performed using formatter
        /// defined by the culture refined by the preferences. If no unit set is provided (i.e. if it is null), the
        /// culture's numeric formatter is used. Unlike with a regular DimValue, the unit is enforced to be the unit for this particular value type.
        /// 
        /// For example, if you try to parse a length dimension into LuminancePicocandelaPerSquareMetreValue, it will fail. However, you
        /// could parse it into a general value DimValue instead. If you want a success, you should parse instead a
        /// string representing a luminance into LuminancePicocandelaPerSquareMetreValue.
        /// </summary>
        ///
        /// <param name="s">           The string to parse.</param>
        /// <param name="provider">    IFormatProvider, for numeric formatting.</param>
        /// <param name="preferences"> (Optional) Preferences to refine the culture numeric definition.</param>
        ///
        /// <returns>
        /// The resulting luminance dimensional value.
        /// </returns>
        public static LuminancePicocandelaPerSquareMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The default of null for preferences leaves the numeric format to the provider's
            // culture.
            return (LuminancePicocandelaPerSquareMetreValue)DimValue.Parse(s, LuminancePicocandelaPerSquareMetreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        ///
        /// <param name="value"> The value. </param>
        public LuminancePicocandelaPerSquareMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        ///
        /// <exception cref="ArgumentNullException">   If the given string 's' is null. </exception>
        /// <exception cref="FormatException">         If the 's' transformation is not valid. </exception>
        /// <exception cref="UnsupportedUnitException"> If the (possible) unit in the string 's' is not a valid luminance unit. </exception>
        ///
        /// <param name="s">           String with the value and formatted unit to parse. </param>
        /// <param name="provider">    IFormatProvider, for numeric formatting. </param>
        /// <param name="preferences"> Preferences to refine the culture numeric definition. </param>
        public LuminancePicocandelaPerSquareMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Like Parse, this constructor accepts a string in any luminance unit and converts
            // it. For example, "2 cd/m²" is stored as 2e12.
            var dv = DimValue.Parse(s, (DimUnitId)LuminanceUnit.PicocandelaPerSquareMetre, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)LuminanceUnit.PicocandelaPerSquareMetre).Value;
        }

        /// <summary>
        /// Gets or sets the dimensional value.
        /// </summary>
        ///
        /// <value>
        /// The value.
        /// </value>
        public double Value
        {
            get;
            set;
        }

        /// <summary>
        /// The data contract stores the value as text under the name "Value", written in the
        /// invariant as-is form so that the output does not depend on the current culture.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get
            {
                // Whatever ToInvariantAsIsString produces must stay parseable by the setter below,
                // or round trips through serialization fail.
                return ToInvariantAsIsString();
            }
            set
            {
                // Reading accepts text in any luminance unit, parsed with the invariant culture,
                // and converts it to picocandela per square metre. Malformed text or text of
                // another dimension throws during deserialization.
                var dv = DimValue.Parse(value, Dimension.Luminance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)LuminanceUnit.PicocandelaPerSquareMetre).Value;
            }
        }

        /// <summary>
        /// Gets the luminance unit of this particular value.
        /// </summary>
        ///
        /// <value>
        /// The unit.
        /// </value>
        public LuminanceUnit Unit
        {
            get
            {
                return LuminanceUnit.PicocandelaPerSquareMetre;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up in the repository by this unit's id, so the unit must be
            // registered there.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Returns the absolute value.
        /// </summary>
        ///
        /// <returns>
        /// Absolute value.
        /// </returns>
        public LuminancePicocandelaPerSquareMetreValue Abs()
        {
            return new LuminancePicocandelaPerSquareMetreValue(Math.Abs(Value));
        }

        /// <summary>
        /// To the standard unit. If already is a standard unit, will return itself.
        /// </summary>
        ///
        /// <returns>
        /// Converted luminance with a standard unit.
        /// </returns>
        public LuminanceValue ToStandardUnit()
        {
            // The value is returned unchanged when the repository marks this unit as standard.
            if (((IDimValue)this).DimUnit.IsStandard)
                return (LuminanceValue)this;

            // Otherwise it is converted to candela per square metre. For example, 5e12 pcd/m²
            // becomes 5 cd/m².
            return (LuminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminanceUnit.CandelaPerSquareMetre);
        }

        /// <summary>
        /// Converts the luminance type to the given luminance type.
        /// </summary>
        ///
        /// <param name="unit"> Unit to convert to. </param>
        ///
        /// <returns>
        /// Converted luminance.
        /// </returns>
        public LuminanceValue ConvertTo(LuminanceUnit unit)
        {
            return (LuminanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Determines whether this.DimUnit is convertible to the given dimUnit.
        /// </summary>
        ///
        /// <param name="dimUnitId"> The dimUnit. </param>
        ///
        /// <returns>
        /// true if convertible, false otherwise.
        /// </returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are checked; the value plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Any target id is passed on, and success or failure depends on DimUnitConverter.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The value is returned unchanged whatever preferredSystem is, because the unit is
            // fixed by the type.
            return this;
        }

        /// <summary>
        /// Standard IComparable.CompareTo.
        /// </summary>
        ///
        /// <param name="other"> The other. </param>
        ///
        /// <returns>
        /// Indicates whether the current object is less than, equal to, or greater than the other object.
        /// </returns>
        public int CompareTo(object other)
        {
            // Objects that are not IDimValue, including null, compare as equal (0) instead of
            // throwing. Any IDimValue, even one of another dimension, is handed on to the DimValue
            // operators below.
            if (other is IDimValue == false)
                return 0;

            // The other value keeps its own unit inside the DimValue, so the ordering depends on
            // how the DimValue operators treat the two units, not on comparing raw doubles.
            var dv = new DimValue((IDimValue)other);

            if ((DimValue)this < dv) return -1;
            if ((DimValue)this > dv) return 1;

            return 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        ///
        /// <param name="obj"> The object to compare with the current object. </param>
        ///
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to a DimValue built from this value and its unit. Whether an
            // obj of this struct type counts as equal therefore depends on DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        ///
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, which keeps the two consistent.
            // Changing one without the other breaks dictionary and set lookups.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Standard to string conversion.
        /// </summary>
        ///
        /// <see cref="ToString(System.IFormatProvider, Melnotro.Data.Dimensional.Preferences.IDimPreferences)">ToString
        /// with formatter</see>
        ///
        /// <returns>
        /// As string.
        /// </returns>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// To string with formatter and optional units.
        /// </summary>
        ///
        /// <param name="provider">    IFormatProvider, for numeric formatting. </param>
        /// <param name="preferences"> Preferences to refine the culture numeric definition. </param>
        ///
        /// <returns>
        /// As string.
        /// </returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// To string with display units.
        /// </summary>
        ///
        /// <param name="format"> Describes the format to use. </param>
        ///
        /// <returns>
        /// As string.
        /// </returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// To string with format and provider.
        /// </summary>
        ///
        /// <param name="format">   Describes the format to use. </param>
        /// <param name="provider"> The provider. </param>
        ///
        /// <returns>
        /// As string.
        /// </returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// To string with format, provider and preferences.
        /// </summary>
        ///
        /// <param name="format">      Describes the format to use. </param>
        /// <param name="provider">    IFormatProvider, for numeric formatting. </param>
        /// <param name="preferences"> The preferences. </param>
        ///
        /// <returns>
        /// As string.
        /// </returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Convert to invariant not formatted for display.
        /// </summary>
        /// <returns>
        /// As string.
        /// </returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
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
            // Formats with the provider's culture and no preferences.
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
            // Returns the raw number in picocandela per square metre without conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact type matches are checked before the repository lookup, so the common targets
            // never depend on unit registration.
            if (conversionType == typeof(LuminanceValue))
                return (LuminanceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for IDimValue gets a boxed DimValue rather than this struct, so later
            // calls on the result behave as DimValue.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            
            IDimUnit cnvUnit;
            // Fallback for other strongly typed unit structs. The target type must be registered
            // in DimUnitRepository.UnitsByType and belong to the luminance dimension. The value is
            // converted to that unit and passed to the target's constructor that takes one double,
            // created through Activator, so a target without such a constructor fails at creation.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out cnvUnit)
                && cnvUnit.Dimension == Dimension.Luminance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, cnvUnit.Id).Value);

            // Anything else, including luminance types missing from the repository, is refused
            // with NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
