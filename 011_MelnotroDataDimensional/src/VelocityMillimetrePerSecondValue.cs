using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value or a quantity of type Velocity and unit MillimetrePerSecond.
    /// </summary>
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(VelocityMillimetrePerSecondValueTypeConverter))]
    [Serializable]
    public struct VelocityMillimetrePerSecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Class Data

        /// <summary>Gets the Velocity value of zero (0; A VelocityValue whose Value property is 0).</summary>
        public static readonly VelocityMillimetrePerSecondValue Zero = new VelocityMillimetrePerSecondValue(0);

        #endregion ClassData

        #region Class Operators
        /// <summary>
        /// Performs an implicit conversion from VelocityMillimetrePerSecondValue to DimValue.
        /// </summary>
        /// <param name="value">The VelocityMillimetrePerSecondValue value being converted.</param>
        /// <returns>The value of the <see cref="VelocityMillimetrePerSecondValue"/> converted into a <see cref="DimValue"/> with Millimetre Per Second unit.</returns>
        public static implicit operator DimValue(VelocityMillimetrePerSecondValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Performs an explicit conversion from DimValue to VelocityMillimetrePerSecondValue.
        /// </summary>
        /// <param name="value">The DimValue value being converted.</param>
        /// <returns>The value of the <see cref="DimValue"/> converted to an <see cref="VelocityMillimetrePerSecondValue"/> with Millimetre Per Second unit.</returns>
        public static explicit operator VelocityMillimetrePerSecondValue(DimValue value)
        {
            // The dimension is checked first, so a value of another dimension fails with
            // InvalidCastException before any unit conversion.
            if (value.DimUnit.Dimension != Dimension.Velocity)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Velocity));
            // Any velocity unit is accepted and rescaled. For example, 0.25 m/s becomes 250, so
            // the struct always holds millimetres per second.
            return new VelocityMillimetrePerSecondValue(value.ConvertTo((DimUnitId)VelocityUnit.MillimetrePerSecond).Value);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="VelocityMillimetrePerSecondValue"/> to <see cref="VelocityValue"/>.
        /// </summary>
        /// <param name="value">The value being converted.</param>
        /// <returns>The value of the <see cref="VelocityMillimetrePerSecondValue"/> converted into a <see cref="VelocityValue"/>.</returns>
        public static implicit operator VelocityValue(VelocityMillimetrePerSecondValue value)
        {
            return new VelocityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="VelocityValue"/> to <see cref="VelocityMillimetrePerSecondValue"/>.
        /// </summary>
        /// <param name="value">The value being converted.</param>
        /// <returns>The value of the <see cref="VelocityValue"/> converted into a <see cref="VelocityMillimetrePerSecondValue"/>.</returns>
        public static implicit operator VelocityMillimetrePerSecondValue(VelocityValue value)
        {
            // This implicit conversion may change the number by a large factor. A VelocityValue of
            // 2 m/s arrives as 2000.
            return new VelocityMillimetrePerSecondValue(value.ConvertTo(VelocityUnit.MillimetrePerSecond).Value);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="VelocityMillimetrePerSecondValue"/> to <see cref="System.Double"/>.
        /// </summary>
        /// <param name="value">The value being converted.</param>
        /// <returns>The value of the <see cref="VelocityMillimetrePerSecondValue"/> converted into a <see cref="System.Double"/>.</returns>
        public static implicit operator double(VelocityMillimetrePerSecondValue value)
        {
            // Only the number is returned. A value of 1000 mm/s becomes plain 1000, with the unit
            // lost.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="System.Double"/> to <see cref="VelocityMillimetrePerSecondValue"/>.
        /// </summary>
        /// <param name="value">The value being converted.</param>
        /// <returns>The value of the <see cref="System.Double"/> converted into a <see cref="VelocityMillimetrePerSecondValue"/>.</returns>
        public static implicit operator VelocityMillimetrePerSecondValue(double value)
        {
            // The double is taken as millimetres per second with no check. Assigning 2 yields 2
            // mm/s even if metres per second were meant.
            return new VelocityMillimetrePerSecondValue(value);
        }

        /// <summary>
        /// Indicates whether the specified objects are equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="left"/> and <paramref name="right"/> are equal;
        /// <c>false</c> otherwise.
        /// </returns>
        public static bool operator ==(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            // Equality is delegated to DimValue and matches Equals and GetHashCode below, so
            // dictionary and set behaviour agree with ==.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the specified objects are not equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="left"/> and <paramref name="right"/> are not equal;
        /// <c>false</c> if they are equal.
        /// </returns>
        public static bool operator !=(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Indicates whether the first specified object is less than the second specified object.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// <c>true</c> if <c>left</c> is less than <c>right</c>;
        /// <c>false</c> otherwise.
        /// </returns>
        public static bool operator <(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            // All relational operators go through DimValue, so ordering is consistent with
            // equality.
            return (DimValue)left < (DimValue)right;
        }
        
        /// <summary>
        /// Indicates whether the first specified object is less than or equal to the second specified object.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns><paramref name="left"/> is less than or equal to <paramref name="right"/>.</returns>
        public static bool operator <=(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        
        /// <summary>
        /// Indicates whether the first specified object is greater than the second specified object.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns><paramref name="left"/> is greater than <paramref name="right"/>.</returns>
        public static bool operator >(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        
        /// <summary>
        /// Indicates whether the first specified object is greater than or equal to the second specified object.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns><paramref name="left"/> is greater than or equal to <paramref name="right"/>.</returns>
        public static bool operator >=(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        
        /// <summary>
        /// Unary minus overload for DimValue.
        /// </summary>
        /// <param name="dv">The value to negate.</param>
        /// <returns>The negated value.</returns>
        public static VelocityMillimetrePerSecondValue operator -(VelocityMillimetrePerSecondValue dv)
        {
            return new VelocityMillimetrePerSecondValue(-dv.Value);
        }

        /// <summary>
        /// Mathematical addition operator overload for adding a VelocityMillimetrePerSecondValue together with a VelocityMillimetrePerSecondValue.
        /// </summary>
        /// <param name="left">Left hand operand.</param>
        /// <param name="right">Right hand operand.</param>
        /// <returns><paramref name="left"/> + <paramref name="right"/>.</returns>
        public static VelocityMillimetrePerSecondValue operator +(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            // The sum is built in DimValue and cast back. The cast re-checks the dimension and
            // converts the result to millimetres per second.
            return (VelocityMillimetrePerSecondValue)((DimValue) left + (DimValue) right);
        }
        
        /// <summary>
        /// Mathematical subtraction operator overload for subtracting a VelocityMillimetrePerSecondValue from a VelocityMillimetrePerSecondValue.
        /// </summary>
        /// <param name="left">Left hand operand.</param>
        /// <param name="right">Right hand operand.</param>
        /// <returns><paramref name="left"/> - <paramref name="right"/>.</returns>
        public static VelocityMillimetrePerSecondValue operator -(VelocityMillimetrePerSecondValue left, VelocityMillimetrePerSecondValue right)
        {
            // Works like addition. For example, 800 − 300 gives 500 mm/s.
            return (VelocityMillimetrePerSecondValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Mathematical multiplication operator overload for multiplying a VelocityMillimetrePerSecondValue with a <see cref="System.Double"/> value.
        /// </summary>
        /// <param name="left">The dimensional value.</param>
        /// <param name="right">The scale value.</param>
        /// <returns><paramref name="left"/> * <paramref name="right"/>.</returns>
        public static VelocityMillimetrePerSecondValue operator *(VelocityMillimetrePerSecondValue left, double right)
        {
            // Scaling keeps the unit. For example, 250 mm/s × 4 gives 1000 mm/s.
            return new VelocityMillimetrePerSecondValue(left.Value * right);
        }
        
        /// <summary>
        /// Mathematical multiplication operator overload for multiplying a VelocityMillimetrePerSecondValue through a <see cref="System.Double"/> value.
        /// </summary>
        /// <param name="left">The scale value.</param>
        /// <param name="right">The dimensional value.</param>
        /// <returns><paramref name="left"/> * <paramref name="right"/>.</returns>
        public static VelocityMillimetrePerSecondValue operator *(double left, VelocityMillimetrePerSecondValue right)
        {
            return new VelocityMillimetrePerSecondValue(left * right.Value);
        }
        
        /// <summary>
        /// Mathematical multiplication operator overload for multiplying a VelocityMillimetrePerSecondValue with a DimValue.
        /// </summary>
        /// <param name="left">The scale value.</param>
        /// <param name="right">The dimensional value.</param>
        /// <returns><paramref name="left"/> * <paramref name="right"/>.</returns>
        public static DimValue operator *(VelocityMillimetrePerSecondValue left, DimValue right)
        {
            // The product's unit is decided by DimValue and is generally not a velocity, so the
            // result stays a DimValue.
            return (DimValue)left * right;
        }

        
        /// <summary>
        /// Mathematical division operator overload for dividing a VelocityMillimetrePerSecondValue with a <see cref="System.Double"/> value.
        /// </summary>
        /// <param name="left">The dimensional value.</param>
        /// <param name="right">The scale value.</param>
        /// <returns><paramref name="left"/> / <paramref name="right"/>.</returns>
        public static VelocityMillimetrePerSecondValue operator /(VelocityMillimetrePerSecondValue left, double right)
        {
            // Division goes through DimValue and the checked cast, unlike multiplication. Dividing
            // by 0 follows double rules, so 5 / 0 gives infinity and 0 / 0 gives NaN.
            return (VelocityMillimetrePerSecondValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Mathematical division operator overload for dividing a <see cref="System.Double"/> value by the VelocityMillimetrePerSecondValue .
        /// </summary>
        /// <param name="left">The scale value.</param>
        /// <param name="right">The dimensional value.</param>
        /// <returns><paramref name="left"/> / <paramref name="right"/>.</returns>
        public static DimValue operator /(double left, VelocityMillimetrePerSecondValue right)
        {
            // The scalar is wrapped as a dimensionless DimValue so that DimValue division forms
            // the reciprocal unit. For example, 1 / (4 mm/s) is not a velocity.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        
        /// <summary>
        /// Mathematical division operator overload for dividing a VelocityMillimetrePerSecondValue with a DimValue.
        /// </summary>
        /// <param name="left">The dimensional value.</param>
        /// <param name="right">The scale value.</param>
        /// <returns><paramref name="left"/> / <paramref name="right"/>.</returns>
        public static DimValue operator /(VelocityMillimetrePerSecondValue left, DimValue right)
        {
            // The result unit depends on the divisor, so no velocity cast is applied.
            return (DimValue)left / right;
        }

        #endregion Class Operators
        
        #region Class Methods (Static)

        /// <summary>
        /// Converts the string representation of a dimensional value to its <see cref="VelocityMillimetrePerSecondValue"/> equivalent.
        /// </summary>
        /// <param name="s">The dimensional value string.</param>
        /// <param name="dv">
        /// When this method returns, contains the <see cref="VelocityMillimetrePerSecondValue"/> value equivalent of the number 
        /// contained in <paramref name="s"/> if the conversion succeeded, or Zero if the conversion failed.
        /// The conversion fails if the <paramref name="s"/> parameter is null or String.Empty, 
        /// or does not contain a valid dimensional value string.
        /// </param>
        /// <returns>true if <paramref name="s"/> was converted successfully; otherwise, false.</returns>
        public static bool TryParse(string s, out VelocityMillimetrePerSecondValue dv)
        {
            DimValue value;
            // The unit id is passed as the default unit, presumably used when the text has no
            // unit, so "40" parses as 40 mm/s.
            bool result = DimValue.TryParse(s, VelocityMillimetrePerSecondUnit.Instance.Id, out value);
            if (result)
            {
                // A string with a unit from another dimension makes this cast throw
                // InvalidCastException, even inside TryParse.
                dv = (VelocityMillimetrePerSecondValue) value;
                return result;
            }
            // On failure the out value is default, whose Value is 0, matching Zero.
            dv = default;
            return result;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to its <see cref="VelocityMillimetrePerSecondValue"/> equivalent.
        /// </summary>
        /// <param name="s">The dimensional value string.</param>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific parsing information about <paramref name="s"/></param>
        /// <param name="preferences">Format preferences to be used. Specify null to use the preferences for the current user or to use the preferences for the active Unit System.</param>
        /// <param name="dv">
        /// When this method returns, contains the <see cref="VelocityMillimetrePerSecondValue"/> value equivalent of the number 
        /// contained in <paramref name="s"/> if the conversion succeeded, or Zero if the conversion failed.
        /// The conversion fails if the <paramref name="s"/> parameter is null or String.Empty, 
        /// or does not contain a valid dimensional value string.
        /// </param>
        /// <returns>true if <paramref name="s"/> was converted successfully; otherwise, false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VelocityMillimetrePerSecondValue dv)
        {
            DimValue value;
            // Same as the short overload, with the caller's culture and preferences passed to
            // DimValue.
            bool result = DimValue.TryParse(s, provider, preferences, VelocityMillimetrePerSecondUnit.Instance.Id, out value);
            if (result)
            {
                dv = (VelocityMillimetrePerSecondValue)value;
                return result;
            }
            dv = default;
            return result;
        }

        /// <summary>
        /// Converts the string representation of a dimensional value to its <see cref="VelocityMillimetrePerSecondValue"/> equivalent.
        /// </summary>
        /// <param name="s">The dimensional value string.</param>
        /// <returns>A <see cref="VelocityMillimetrePerSecondValue"/> value converted from the string representation of a dimensional value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is null.</exception>
        /// <exception cref="FormatException">The <paramref name="s"/> is not of correct format.</exception>
        /// <exception cref="OverflowException">The <paramref name="s"/> represents a number that is less than System.Int32.MinValue or greater than System.Int32.MaxValue.</exception>
        public static VelocityMillimetrePerSecondValue Parse(string s)
        {
            // The unit id is the default unit. Text in another velocity unit is converted to
            // millimetres per second by the cast.
            return (VelocityMillimetrePerSecondValue)DimValue.Parse(s, VelocityMillimetrePerSecondUnit.Instance.Id);
        }
        
        /// <summary>
        /// Converts the string representation of a dimensional value to its <see cref="VelocityMillimetrePerSecondValue"/> equivalent.
        /// </summary>
        /// <param name="s">The dimensional value string.</param>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific parsing information about <paramref name="s"/></param>
        /// <param name="preferences">Format preferences to be used. Specify null to use the preferences for the current user or to use the preferences for the active Unit System.</param>
        /// <returns>A <see cref="VelocityMillimetrePerSecondValue"/> value converted from the string representation of a dimensional value.</returns>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="s"/> is null.
        ///   - <b>Or</b> -<paramref name="provider"/> is null.
        ///   - <b>Or</b> -<paramref name="preferences"/> is null and the preferences could not be found for the user or the Unit System.
        /// </exception>
        /// <exception cref="FormatException">The <paramref name="s"/> is not of correct format.</exception>
        /// <exception cref="OverflowException">The <paramref name="s"/> represents a number that is less than System.Int32.MinValue or greater than System.Int32.MaxValue.</exception>
        public static VelocityMillimetrePerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Note the argument order: the unit id comes before provider here, but after
            // preferences in TryParse.
            return (VelocityMillimetrePerSecondValue)DimValue.Parse(s, VelocityMillimetrePerSecondUnit.Instance.Id, provider, preferences);
        }

        #endregion Class Methods (Static)

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="VelocityMillimetrePerSecondValue"/> structure.
        /// </summary>
        /// <param name="value">The dimensional value.</param>
        public VelocityMillimetrePerSecondValue(double value)
        {
            // No range check is made. Negative, NaN and infinite values are stored as given.
            Value = value;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="VelocityMillimetrePerSecondValue"/> structure.
        /// </summary>
        /// <param name="s">The dimensional value string.</param>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific parsing information about <paramref name="s"/></param>
        /// <param name="preferences">Format preferences to be used. Specify null to use the preferences for the current user or to use the preferences for the active Unit System.</param>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="s"/> is null.
        ///   - <b>Or</b> -<paramref name="provider"/> is null.
        ///   - <b>Or</b> -<paramref name="preferences"/> is null and the preferences could not be found for the user or the Unit System.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///   <paramref name="s"/> does not contain a valid string representation of a dimensional value.
        /// </exception>
        public VelocityMillimetrePerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue value = DimValue.Parse(s, (DimUnitId)VelocityUnit.MillimetrePerSecond, provider, preferences);
            Value = value.ConvertTo((DimUnitId)VelocityUnit.MillimetrePerSecond).Value;
        }
        
        #endregion Constructor

        #region Properties

        /// <summary>Gets or sets the Velocity value.</summary>
        public double Value { get; set; }
        
        /// <summary>Gets the unit.</summary>
        public VelocityUnit Unit => VelocityUnit.MillimetrePerSecond;

        /// <summary>
        /// The interface reports the fixed unit, so every instance claims millimetres per second.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// This indexer lookup assumes the millimetre-per-second unit is registered in the
        /// repository.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        #endregion Properties

        #region Methods

        /// <summary>Returns a new VelocityMillimetrePerSecondValue that has the absolute value of the current Dimensional value.</summary>
        /// <returns>A new VelocityMillimetrePerSecondValue that has the absolute value of the current object.</returns>
        public VelocityMillimetrePerSecondValue Abs()
        {
            return new VelocityMillimetrePerSecondValue(Math.Abs(Value));
        }

        /// <summary>Converts the current value to the Standard unit of its Dimension.</summary>
        /// <returns>A value in the Standard dimension unit, if applicable, otherwise the same object.</returns>
        public VelocityValue ToStandardUnit()
        {
            // The standard unit here is metres per second, which is the conversion target. For
            // example, 1500 mm/s becomes 1.5 m/s.
            return ((IDimValue)this).DimUnit.IsStandard
                ? this
                : (VelocityValue) DimUnitConverter.Convert(this, (DimUnitId)VelocityUnit.MetrePerSecond);
        }

        /// <summary>Converts the current value to the specified unit.</summary>
        /// <param name="unit">The unit to convert the value to.</param>
        /// <returns>The value of this object expressed in the specified <paramref name="unit"/>.</returns>
        public VelocityValue ConvertTo(VelocityUnit unit)
        {
            // The result is a general VelocityValue, not this struct. Converting to
            // MillimetrePerSecond yields the same number.
            return (VelocityValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }
        
        /// <summary>Checks whether the dimension value can be converted to the specified unit.</summary>
        /// <param name="dimUnitId">The Dimension unit Id to validate.</param>
        /// <returns><c>true</c> if the value can be converted to the Dimension unit with the specified Id, otherwise <c>false</c>.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Convertibility depends only on the unit pair, never on the current value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }


        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Any unit id may be requested. Whether another dimension fails is up to
            // DimUnitConverter.
            return DimUnitConverter.Convert(this, dimUnitId);
        }
        
        /// <summary>
        /// No unit is selected automatically. The value keeps millimetres per second in every unit
        /// system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #region IComparable
        
        ///<summary>
        ///Compares this instance to a specified object and returns an indication of their relative values.
        ///</summary>
        ///
        ///<returns>
        ///A signed number indicating the relative values of this instance and value.
        ///Less than zero if this instance is less than value, zero if this instance is equal to value, 
        ///or greater than zero if this instance is greater than value.
        ///</returns>
        ///
        ///<param name="other">An object to compare, or null.</param>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal (0) rather than
            // throwing. Mixed collections will see such items as ties.
            if (!(other is IDimValue))
                return 0;
            // Wrapping the other value in a DimValue keeps its own unit, so the comparison works
            // across units. For example, 1000 mm/s against 1 m/s gives 0 when the conversion is
            // exact.
            var value = new DimValue((IDimValue) other);
            // Both checks are needed. If neither less nor greater holds, the result is 0.
            if (this < value)
                return -1;
            if (this > value) 
                return 1;
            return 0;
        }

        #endregion IComparable

        #region Object
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Equals compares through DimValue, so results against other value types follow
            // DimValue.Equals.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue that Equals uses, so equal values share a
            // hash.
            return ((DimValue)this).GetHashCode();
        }
        
        /// <summary>
        /// Returns the string representation of the value of this instance.
        /// </summary>
        /// <returns>The string representation using the current preferences settings.</returns>
        public override string ToString()
        {
            // The true flag is passed by every ToString overload, keeping all formatting paths
            // consistent.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance as specified by the provider.
        /// </summary>
        /// <param name="provider">The provider to use to format the value. If provider is null, the current culture is used.</param>
        /// <param name="preferences">The Number Format preferences to use. If null, the current user's preferences are used.</param>
        /// <returns>The string representation of the value of this instance as specified by provider and the Number Format preferences.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance as specified by format.
        /// </summary>
        /// <param name="format">The format of the value to use to format the value. If null, General Double format will be used.</param>
        /// <returns>The string representation of the value of this instance as specified by format.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance as specified by format and provider.
        /// </summary>
        /// <param name="format">The format or format specifier used to format the value. If null, General Double format will be used.</param>
        /// <param name="provider">The provider to use to format the value. If provider is null, the current culture is used.</param>
        /// <returns>The string representation of the value of this instance as specified by format and provider.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance as specified by format and preferences.
        /// </summary>
        /// <param name="format">The format or format specifier used to format the value. If null, General Double format will be used.</param>
        /// <param name="provider">The provider to use to format the value. If provider is null, the current culture is used.</param>
        /// <param name="preferences">The Number Format preferences to use. If null, the current user's preferences are used.</param>
        /// <returns>The string representation of the value of this instance as specified by format, provider and Number Format preferences.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the invariant string representation of the value of the current instance.
        /// </summary>
        /// <returns>The invariant string representation of the value.</returns>
        public string ToInvariantAsIsString()
        {
            // This is the serialization format. A change here breaks reading of stored data.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion Object

        #region IConvertible
        /// <summary>
        /// Object is returned because the value carries a unit, so Convert must go through ToType.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() 
        { 
            return TypeCode.Object; 
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the 
        /// specified culture-specific format information.
        /// </summary>
        /// <param name="provider">
        /// An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.
        /// </param>
        /// <returns>
        /// The string representation  of the value of this instance as specified by provider.
        /// </returns>
        string IConvertible.ToString(IFormatProvider provider)
        {
            // Null preferences fall back to the current user's preferences.
            return ToString(provider, null);
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This type is not supported. 
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>
        /// This type is not supported.
        /// .
        /// </returns>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Returns the value of this instance as a double-precision floating-point number.
        /// </summary>
        /// <param name="provider">
        /// An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.
        /// </param>
        /// <returns>
        /// A double-precision floating-point number that is equivalent to the value of this instance.
        /// </returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Only the double conversion is supported, returning the raw millimetre-per-second
            // number.
            return Value;
        }

        /// <summary>
        /// Converts the value of this instance to the specified type.
        /// </summary>
        /// <param name="conversionType">The type to which the current type should be converted.</param>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>An object of the type specified by the parameter.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The known conversions are tried before the repository lookup, so these types never
            // reach Activator.
            if (conversionType == typeof(VelocityValue))
                return (VelocityValue)this;
            // The raw millimetre-per-second number is returned without conversion.
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            // A request for the interface returns a boxed DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            IDimUnit unit;
            // This is the fallback for the other fixed-unit velocity structs. Only types
            // registered under the Velocity dimension are built. Any other target type falls
            // through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.Velocity)
                return Activator.CreateInstance(conversionType, 
                    DimUnitConverter.Convert(this, unit.Id).Value);
            throw new NotSupportedException();
        }
        #endregion IConvertible
        
        #region Serialization
        /// <summary>
        /// Data contracts write the value as one invariant string, not as the raw double. The
        /// getter and setter must stay a matched pair, or serialized data will not read back.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The invariant "as is" form keeps the unit in the text. This lets the setter
            // recognise and convert the unit on the way back in.
            get => ToInvariantAsIsString();
            set
            {
                // The stored text is read as any velocity, not only millimetres per second, so
                // data written in another velocity unit still loads. It is converted before being
                // kept. Invariant culture keeps the text independent of regional settings such as
                // the decimal comma.
                DimValue dimValue =  DimValue.Parse(value, Dimension.Velocity, 
                                                    System.Globalization.CultureInfo.InvariantCulture);
                // Only the number is kept. The unit is fixed by the type, so a payload of 0.5 m/s
                // is stored as 500.
                Value = dimValue.ConvertTo((DimUnitId)VelocityUnit.MillimetrePerSecond).Value;
            }
        }

        #endregion Serialization

        #endregion Methods
    }
}
