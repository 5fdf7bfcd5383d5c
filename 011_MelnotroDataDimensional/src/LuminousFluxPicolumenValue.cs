using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A double with a unit of measurement for LuminousFlux dimension.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof (LuminousFluxPicolumenValueTypeConverter))]
    public struct LuminousFluxPicolumenValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Overriden conversion operators

        /// <summary>Overriden conversion operator to base type.</summary>
        /// <remarks>Converts the new dimension type to the base type.</remarks>
        public static implicit operator DimValue(LuminousFluxPicolumenValue value)
        {
            // The value is stored in picolumen, so the base value is built with that fixed unit
            // and no conversion happens here.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>Overriden conversion operator from base type.</summary>
        /// <remarks>Converts base type to the new dimension type</remarks>
        /// <exception cref="InvalidCastException">Throws exception if the dimension does not match of conversion is not possible</exception>
        public static explicit operator LuminousFluxPicolumenValue(DimValue value)
        {
            // Only the dimension is checked here; any flux unit is accepted and is converted to
            // picolumen in the next step.
            if (value.DimUnit.Dimension != Dimension.LuminousFlux)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));
            }

            // The result always holds picolumen, so a value given in another flux unit is rescaled
            // here and its original unit is not kept.
            return new LuminousFluxPicolumenValue(value.ConvertTo((DimUnitId)LuminousFluxUnit.Picolumen).Value);
        }

        /// <summary>Overriden conversion operator to standard dimension type.</summary>
        /// <remarks>Converts the new dimension type to the standard dimension type.</remarks>
        public static implicit operator LuminousFluxValue(LuminousFluxPicolumenValue value)
        {
            // This keeps the picolumen unit on the general flux value; it does not rescale to
            // lumen.
            return new LuminousFluxValue(value.Value, value.Unit);
        }

        /// <summary>Overriden conversion operator from standard dimension type.</summary>
        /// <remarks>Converts standard dimension type to the new dimension type</remarks>
        public static implicit operator LuminousFluxPicolumenValue(LuminousFluxValue value)
        {
            // Any flux unit held by the general value is rescaled to picolumen here, because this
            // type has no other unit.
            return new LuminousFluxPicolumenValue(value.ConvertTo(LuminousFluxUnit.Picolumen).Value);
        }

        /// <summary>Overriden conversion operator to underlying value.</summary>
        public static implicit operator double(LuminousFluxPicolumenValue value)
        {
            return value.Value;
        }

        /// <summary>Overriden conversion operator from underlying value.</summary>
        public static implicit operator LuminousFluxPicolumenValue(double value)
        {
            // A bare double is taken to be in picolumen, so 5.0 becomes 5 picolumen, not 5 lumen.
            return new LuminousFluxPicolumenValue(value);
        }
        #endregion
        #region Overriden comparison operators

        /// <summary>Overriden equatlity operator.</summary>
        /// <seealso cref="DimValue.op_Equality"/>
        public static bool operator ==(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            // Equality is decided by the base value type, so the operators here and Equals and
            // GetHashCode all follow the same rule.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>Overriden non-equatlity operator.</summary>
        /// <seealso cref="DimValue.op_Inequality"/>
        public static bool operator !=(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>Overriden less-than operator.</summary>
        /// <seealso cref="DimValue.op_LessThan"/>
        public static bool operator <(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>Overriden less-than-or-equal operator.</summary>
        /// <seealso cref="DimValue.op_LessThanOrEqual"/>
        public static bool operator <=(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>Overriden greater-than operator.</summary>
        /// <seealso cref="DimValue.op_GreaterThan"/>
        public static bool operator >(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>Overriden greater-than-or-equal operator.</summary>
        /// <seealso cref="DimValue.op_GreaterThanOrEqual"/>
        public static bool operator >=(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion
        #region Overriden arithmetic operators

        /// <summary>Unary negation operator.</summary>
        public static LuminousFluxPicolumenValue operator -(LuminousFluxPicolumenValue dv)
        {
            // Negation keeps the unit, so only the number changes sign and no conversion is
            // needed.
            return new LuminousFluxPicolumenValue(-(dv.Value));
        }

        /// <summary>Addition operator.</summary>
        /// <seealso cref="DimValue.op_Addition"/>
        public static LuminousFluxPicolumenValue operator +(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            // The sum is worked out on base values and then cast back, which converts it to
            // picolumen again.
            return (LuminousFluxPicolumenValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>Subtraction operator.</summary>
        /// <seealso cref="DimValue.op_Subtraction"/>
        public static LuminousFluxPicolumenValue operator -(LuminousFluxPicolumenValue left, LuminousFluxPicolumenValue right)
        {
            return (LuminousFluxPicolumenValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>Overriden Multiplication operator.</summary>
        public static LuminousFluxPicolumenValue operator *(LuminousFluxPicolumenValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the stored number is multiplied
            // directly.
            return new LuminousFluxPicolumenValue(left.Value * right);
        }

        /// <summary>Overriden Multiplication operator.</summary>
        public static LuminousFluxPicolumenValue operator *(double left, LuminousFluxPicolumenValue right)
        {
            return new LuminousFluxPicolumenValue(left * right.Value);
        }

        /// <summary>Multiplication operator.</summary>
        /// <seealso cref="DimValue.op_Multiply"/>
        public static DimValue operator *(LuminousFluxPicolumenValue left, DimValue right)
        {
            // The product can have another dimension, so it is returned as a base value, not as
            // this type.
            return (DimValue)left * right;
        }

        /// <summary>Overriden Division operator.</summary>
        public static LuminousFluxPicolumenValue operator /(LuminousFluxPicolumenValue left, double right)
        {
            // The quotient keeps the picolumen unit and goes through the explicit cast, which
            // checks that the dimension is still luminous flux.
            var result = new DimValue(left.Value / right, (DimUnitId)left.Unit);
            return (LuminousFluxPicolumenValue)result;
        }

        /// <summary>Overriden Division operator.</summary>
        public static DimValue operator /(double left, LuminousFluxPicolumenValue right)
        {
            // The left operand is wrapped as a dimensionless value, so the result has the inverse
            // of the flux dimension and cannot be this type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>Overriden Division operator.</summary>
        /// <seealso cref="DimValue.op_Division"/>
        public static DimValue operator /(LuminousFluxPicolumenValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion
        #region Static TryParse and Parse Methods

        /// <summary>Converts the string containing value and unit into this <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> object using current <see cref="IDimPreferences"/></summary>
        /// <param name="s">A string to convert. String should contain value and unit. Ex. 10m</param>
        /// <param name="dv">When this method returns, contains the <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> value equivalent
        /// of the number contained in s if the conversion succeeded, or zero value if the conversion failed.
        /// The conversion fails if the s or units parameter is null or is not of the correct format.
        /// This parameter is passed uninitialized; any value originally supplied in dv will be overwritten.</param>
        /// <returns>true if s was converted successfully; otherwise, false.</returns>
        /// <seealso cref="DimValue.TryParse(string,out DimValue)"/>
        public static bool TryParse(string s, out LuminousFluxPicolumenValue dv) 
        {
            DimValue dimValue;
            // The picolumen unit id is passed as the default unit, so text with no unit is read as
            // picolumen.
            bool result = DimValue.TryParse(s, LuminousFluxPicolumenUnit.Instance.Id, out dimValue);
            if (result)
            {
                // A parsed value in another flux unit is rescaled to picolumen by this cast, which
                // throws if the dimension differs.
                dv = (LuminousFluxPicolumenValue)dimValue;
                return result;
            }

            // On failure the out value is the default struct, which holds zero.
            dv = new LuminousFluxPicolumenValue();
            return result;
        }

        /// <summary>Converts the string containing dimensional value and unit into this
        /// <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> object using specific information
        /// such as the format of t he number, culture-specific parsing information, and dimensional
        /// unit preferences.</summary>
        /// <param name="s">A string containing dimensional value and unit to convert</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> object that supplies
        /// culture-specific format information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> object that supplies
        /// dimensional unit preferences which should be used in parsing operation</param>
        /// <param name="dv">When this method returns, contains the <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/>
        /// equivalent to the value and unit contained in s,
        /// if the conversion succeeded, or zero value if the conversion failed. The conversion fails
        /// if the s or unit is null or is not parsable. This parameter is passed uninitialized;
        /// any value originally supplied in dv will be overwritten.</param>
        /// <returns>true if s was converted successfully; otherwise, false.</returns>
        /// <seealso cref="DimValue.TryParse(string,IFormatProvider,IDimPreferences,out DimValue)"/>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxPicolumenValue dv)
        {
            DimValue dimValue;
            // As in the shorter overload, text with no unit is read as picolumen.
            bool result = DimValue.TryParse(s, provider, preferences, LuminousFluxPicolumenUnit.Instance.Id, out dimValue);
            if (result)
            {
                dv = (LuminousFluxPicolumenValue)dimValue;
                return result;
            }

            dv = new LuminousFluxPicolumenValue();
            return result;
        }

        /// <summary>Converts the string containing dimensional value and unit unit into this
        /// <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> object using current <see cref="IDimPreferences"/></summary>
        /// <param name="s">A string containing unit and value to convert</param>
        /// <returns>A <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> value equivalent</returns>
        /// <seealso cref="Data.Dimensional.DimValue.Parse(string)"/>
        public static LuminousFluxPicolumenValue Parse(string s)
        {
            // The cast throws InvalidCastException if the text names a unit of another dimension.
            return (LuminousFluxPicolumenValue)DimValue.Parse(s, LuminousFluxPicolumenUnit.Instance.Id);
        }

        /// <summary>Converts the string containing dimensional value and unit unit into this
        /// <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> object.</summary>
        /// <param name="s">A string containing unit and value to convert</param>
        /// <param name="provider">An <see cref="IFormatProvider"/> object that supplies
        /// culture-specific format information about s.</param>
        /// <param name="preferences">An <see cref="IDimPreferences"/> object that supplies
        /// dimensional unit preferences which should be used in parsing operation</param>
        /// <returns>A <see cref="Data.Dimensional.LuminousFluxPicolumenValue"/> value equivalent</returns>
        /// <seealso cref="Data.Dimensional.DimValue.Parse(string,IFormatProvider,IDimPreferences)"/>
        public static LuminousFluxPicolumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LuminousFluxPicolumenValue)DimValue.Parse(s, LuminousFluxPicolumenUnit.Instance.Id, provider, preferences);
        }

        #endregion

        /// <summary>Constructor that takes a value with the default unit.</summary>
        /// <remarks>The <see cref="LuminousFluxPicolumenValue.Unit"/> of the result will be of the default value.</remarks>
        public LuminousFluxPicolumenValue(double value)
            : this()
        {
            // The chained this() sets every field to its default before Value is assigned, as a
            // struct constructor must.
            Value = value;
        }

        /// <summary>Constructor that takes a value string possibly containing a unit.</summary>
        /// <remarks>If a different unit is specified as part of the value string, the value is converted to the
        /// <see cref="LuminousFluxPicolumenValue.Unit"/> of this type.</remarks>
        /// <exception cref="FormatException"><paramref name="s"/> is not of the correct format.</exception>
        /// <exception cref="OverflowException"><paramref name="s"/> represents a number less than <see cref="Double.MinValue"/> or greater than <see cref="Double.MaxValue"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="s"/> is <see langword="null"/>.</exception>
        public LuminousFluxPicolumenValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var value = DimValue.Parse(s, (DimUnitId)LuminousFluxUnit.Picolumen, provider, preferences);
            Value = value.ConvertTo((DimUnitId)LuminousFluxUnit.Picolumen).Value;
        }

        /// <summary>Gets the associated value.</summary>
        public double Value { get; set; }

        /// <summary>Gets the unit.</summary>
        public LuminousFluxUnit Unit => LuminousFluxUnit.Picolumen;

        /// <summary>Gets the unit identifier.</summary>
        /// <value>The unit identifier as <see cref="DimUnitId"/> type.</value>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>Gets the unit identifier.</summary>
        /// <value>The unit identifier as <see cref="IDimUnit"/> type.</value>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>Returns absolute value withing the <see cref="LuminousFluxPicolumenValue"/>.</summary>
        public LuminousFluxPicolumenValue Abs()
        {
            // The result stays in picolumen, because only the sign of the number changes.
            return new LuminousFluxPicolumenValue(Math.Abs(Value));
        }

        /// <summary>Converts to standard unit.</summary>
        /// <returns>A <see cref="Data.Dimensional.LuminousFluxValue"/> value in standard unit.</returns>
        /// <seealso cref="DimValue.ToStandardUnit"/>
        public LuminousFluxValue ToStandardUnit()
        {
            // The branch depends on whether the picolumen unit is flagged as standard in the
            // repository; if it is not, the value is converted to lumen.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (LuminousFluxValue)this;
            }
            return (LuminousFluxValue)DimUnitConverter.Convert(this, (DimUnitId)LuminousFluxUnit.Lumen);
        }

        /// <summary>Converts the instance to a new LuminousFlux value using the specified unit.</summary>
        /// <seealso cref="DimValue.ConvertTo(DimUnitId)"/>
        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit)
        {
            // The result is a general flux value in the requested unit, so it can hold any flux
            // unit and not only picolumen.
            return (LuminousFluxValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>Determines if instance conversion is possible to specified unit.</summary>
        /// <param name="dimUnitId">Target unit identifier.</param>
        /// <returns>True if convertion is possible; false - otherwise</returns>
        /// <seealso cref="DimUnitConverter.CanConvert(DimUnitId, DimUnitId)"/>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>Converts the instance to a new dimensional value using the specified unit.</summary>
        /// <seealso cref="DimValue.ConvertTo(DimUnitId)"/>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Conversion to another dimension depends on the converter, which is not limited to
            // the flux dimension here.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>Returns this instance unchanged, since the unit of this type is fixed.</summary>
        /// <param name="preferredSystem">A preferred display system</param>
        /// <seealso cref="Data.Dimensional.DimValue.AutoSelectUnit(UnitSystem)"/>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit of this type is fixed, so the preferred unit system is ignored.
            return this;
        }

        /// <summary>Structurally compares the current instance with the specified object.</summary>
        /// <param name="other">An object to be compared to the current instance.</param>
        /// <returns>0 if both values are equal; -1 or 1 depending on the sign of the comparison of two vaues</returns>
        /// <seealso cref="DimValue.CompareTo(Object)"/>
        public int CompareTo(object other)
        {
            // An object that is not a dimensional value, null included, is ranked equal to this
            // one and does not cause an exception.
            if (!((other is IDimValue )))
            {
                return 0;
            }

            // The other value is wrapped as a base value, so the comparison can handle a value in
            // any unit of the other type.
            var otherDimValue = new DimValue((IDimValue)other);
            var thisDimValue = (DimValue) this;

            if (thisDimValue < otherDimValue)
            {
                return -1;
            }
            
            if (thisDimValue > otherDimValue)
            {
                return 1;
            }

            // This is also reached when neither operator holds, for example when a value is NaN.
            return 0; 
        }

        /// <summary>Determines whether the specified instance is equal to the current instance.</summary>
        /// <param name="obj">A object to be compared to the current instance.</param>
        /// <returns>true if obj and the current instance are equal; otherwise false.</returns>
        /// <seealso cref="DimValue.Equals(Object)"/>
        public override bool Equals(object obj)
        {
            // Equals goes through the base value so that it agrees with the == operator.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>Returns the hashcode for this instance.</summary>
        /// <returns>The hashcode for this instance.</returns>
        /// <seealso cref="DimValue.GetHashCode()"/>
        public override int GetHashCode()
        {
            // The hash code comes from the base value, so it stays consistent with Equals.
            return ((DimValue)this).GetHashCode();
        }
        
        /// <summary>Returns string representation of the instance of the string formatting relevant to the
        /// current culture information and current dimensional preferences.</summary>
        /// <returns>The string representation of this instance.</returns>
        /// <seealso cref="DimValue.ToString()"/>
        public override string ToString()
        {
            // Every ToString overload passes true to the base formatter, so all of them share the
            // same unit display.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>Returns string representation of the instance of the string formatting with the
        /// specified format provider and dimensional preferences.</summary>
        /// <param name="provider">An object that supplies culture-specific formatting information for this instance.</param>
        /// <param name="preferences">An object that supplies dimensional unit preferences for this instance.</param>
        /// <returns>The string representation of this instance.</returns>
        /// <seealso cref="DimValue.ToString(IFormatProvider,IDimPreferences)"/>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>Returns string representation of the instance, including unit, using the specified
        /// format information and with current culture information.</summary>
        /// <param name="format">The numeric format string.</param>
        /// <returns>The string representation of this instance.</returns>
        /// <seealso cref="DimValue.ToString(string)"/>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>Returns string representation of the instance, including unit without formatting.</summary>
        /// <param name="format">The numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
        /// <returns>The string representation of this instance.</returns>
        /// <seealso cref="DimValue.ToString(string,IFormatProvider)"/>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>Returns string representation of the instance, including unit, using the specified
        /// format information, culture, and dimensional preferences.</summary>
        /// <param name="format">The numeric format string.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information about s.</param>
        /// <param name="preferences">An object that supplies dimensional unit preferences for this instance.</param>
        /// <returns>The string representation of this instance.</returns>
        /// <seealso cref="DimValue.ToString(string,IFormatProvider,IDimPreferences)"/>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>Returns string representation of the instance that will contain value and unit as-is.</summary>
        /// <returns>The string representation of this instance.</returns>
        /// <seealso cref="DimValue.ToInvariantAsIsString"/>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        /// <summary>
        /// The type code is Object because no built-in type code fits this value.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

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
            // This call passes no preferences, so the default preferences apply.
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
            // The raw number is returned in picolumen, not in lumen.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // convert to standard unit type requested
            if (conversionType == typeof(LuminousFluxValue))
            {
                // The general flux value keeps the picolumen unit, as the implicit operator does.
                return (LuminousFluxValue)this;
            }

            // convert to value type requested
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            // convert to base dim value
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            // convert to base dim value
            if (conversionType == typeof(IDimValue))
            {
                // An IDimValue request gets a boxed base value, not this struct.
                return (DimValue)this;
            }

            // convert if current value type is compatible with specified dimentional unit type
            IDimUnit dimUnit;
            // Only types listed in the repository are accepted, and only when their unit belongs
            // to the flux dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
            {
                if (dimUnit.Dimension == Dimension.LuminousFlux)
                {
                    var dimV = DimUnitConverter.Convert(this, dimUnit.Id);
                    // The target type must have a constructor that takes one double, which is read
                    // in that type's own unit.
                    return Activator.CreateInstance(conversionType, dimV.Value);
                }
            }

            // unsupported conversion
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>Gets serializeable value.</summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The text written keeps the unit and uses the invariant culture, so it reads back
                // the same in any culture.
                return ToInvariantAsIsString();
            }

            set
            {
                // The text is parsed with the invariant culture to match the getter, and a stored
                // value in another flux unit is rescaled to picolumen.
                var val = DimValue.Parse(value, Dimension.LuminousFlux, CultureInfo.InvariantCulture);
                Value = val.ConvertTo((DimUnitId)LuminousFluxUnit.Picolumen).Value;
            }
        }

        /// <summary>Represents a zero value of the specified type.</summary>
        public static readonly LuminousFluxPicolumenValue Zero = new LuminousFluxPicolumenValue(0.0);
    }
}
