namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Runtime.Serialization;
    using System.Globalization;
    using System.ComponentModel;
    using Melnotro.Data.Dimensional.TypeConverters;
    
    /// <summary>
    /// A DimValue subclass representing a propagation delay value in the Millisecond Per Inch dimensional unit.
    /// </summary>
    [Serializable]
    [DataContract( Namespace = "http://melnotro.example/ns/Data/Dimensional" )]
    [TypeConverter( typeof( PropagationDelayMillisecondPerInchValueTypeConverter ) )]
    public struct PropagationDelayMillisecondPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// The statically constructed zero value
        /// </summary>
        public static readonly PropagationDelayMillisecondPerInchValue Zero = new PropagationDelayMillisecondPerInchValue( 0 ); // No need for named zero

        /// <summary>
        /// Converts the <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value to a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value"><see cref="PropagationDelayMillisecondPerInchValue"/> value.</param>
        /// <returns><see cref="DimValue"/> equivalent representation of the value.</returns>
        public static implicit operator DimValue(PropagationDelayMillisecondPerInchValue value)
        {
            // The stored scalar is always in milliseconds per inch, so pairing it with that unit
            // id keeps the number unchanged.
            return new DimValue( value.Value, ( DimUnitId )value.Unit );
        }

        /// <summary>
        /// Explicitly converts given <see cref="DimValue"/> a <see cref="PropagationDelayMillisecondPerInchValue"/>
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns><see cref="PropagationDelayMillisecondPerInchValue"/> value.</returns>
        public static explicit operator PropagationDelayMillisecondPerInchValue(DimValue value)
        {
            // Only the dimension is checked, so any propagation delay unit is accepted and
            // rescaled below; a value of another dimension throws instead.
            if ( value.DimUnit.Dimension != Dimension.PropagationDelay )
            {
                throw new InvalidCastException(
                    string.Format(
                        Properties.Resources.IncompatibleUnits,
                        value.DimUnit,
                        Dimension.PropagationDelay ) );
            }
            // The scalar is converted into milliseconds per inch, so the result always holds its
            // number in this type's fixed unit, whatever unit the source had.
            return new PropagationDelayMillisecondPerInchValue( value.ConvertTo( ( DimUnitId )PropagationDelayUnit.MillisecondPerInch ).Value );
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value to a <see cref="PropagationDelayValue"/>.
        /// </summary>
        /// <param name="value"><see cref="PropagationDelayMillisecondPerInchValue"/> value.</param>
        /// <returns><see cref="PropagationDelayValue"/> dimensional value.</returns>
        public static implicit operator PropagationDelayValue(PropagationDelayMillisecondPerInchValue value)
        {
            return new PropagationDelayValue( value.Value, value.Unit );
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayValue"/> value to a <see cref="PropagationDelayMillisecondPerInchValue"/>.
        /// </summary>
        /// <param name="value"><see cref="PropagationDelayValue"/> value.</param>
        /// <returns><see cref="PropagationDelayMillisecondPerInchValue"/> value.</returns>
        public static implicit operator PropagationDelayMillisecondPerInchValue(PropagationDelayValue value)
        {
            // The incoming value may be in any propagation delay unit; it is rescaled so that
            // Value is always in milliseconds per inch.
            return new PropagationDelayMillisecondPerInchValue( value.ConvertTo( PropagationDelayUnit.MillisecondPerInch ).Value );
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value to a <see cref="double"/> value.
        /// </summary>
        /// <param name="value"><see cref="PropagationDelayMillisecondPerInchValue"/> value.</param>
        /// <returns><see cref="double"/> value.</returns>
        public static implicit operator double(PropagationDelayMillisecondPerInchValue value)
        {
            // Only the scalar is returned and the unit is dropped, so the caller must know it is
            // in milliseconds per inch.
            return value.Value;
        }

        /// <summary>
        /// Converts the given <see cref="double"/> value to a <see cref="PropagationDelayMillisecondPerInchValue"/> value.
        /// </summary>
        /// <param name="value"><see cref="double"/> value.</param>
        /// <returns><see cref="PropagationDelayMillisecondPerInchValue"/> value.</returns>
        public static implicit operator PropagationDelayMillisecondPerInchValue(double value)
        {
            // The double is taken as already being in milliseconds per inch, with no scaling: 2.5
            // becomes 2.5 ms/in.
            return new PropagationDelayMillisecondPerInchValue( value );
        }

        /// <summary>
        /// Performs an equality comparison.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if values are equal; false otherwise.</returns>
        public static bool operator ==(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            // Equality goes through DimValue, so both operands are compared as dimensional values
            // rather than as raw doubles.
            return ( DimValue )left == ( DimValue )right;
        }

        /// <summary>
        /// Performs an inequality comparison.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if values are not equal; false otherwise.</returns>
        public static bool operator !=(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            return ( DimValue )left != ( DimValue )right;
        }

        /// <summary>
        /// Performs a less-than comparison.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left operand is less than the right operand; false otherwise.</returns>
        public static bool operator <(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            // Ordering goes through the DimValue operators, which also back CompareTo below.
            return ( DimValue )left < ( DimValue )right;
        }

        /// <summary>
        /// Performs a less-or-equal comparison.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left operand is less than or equal to the right operand; false otherwise.</returns>
        public static bool operator <=(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            return ( DimValue )left <= ( DimValue )right;
        }

        /// <summary>
        /// Performs a greater-than comparison.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left operand is greater than the right operand; false otherwise.</returns>
        public static bool operator >(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            return ( DimValue )left > ( DimValue )right;
        }

        /// <summary>
        /// Performs a greater-or-equal comparison.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>True if left operand is greater than or equal to the right operand; false otherwise.</returns>
        public static bool operator >=(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            return ( DimValue )left >= ( DimValue )right;
        }

        /// <summary>
        /// Performs an unary minus operation.
        /// </summary>
        /// <param name="dv">PropagationDelayMillisecondPerInchValue operand.</param>
        /// <returns>Opposite of the original value.</returns>
        public static PropagationDelayMillisecondPerInchValue operator -(PropagationDelayMillisecondPerInchValue dv)
        {
            return new PropagationDelayMillisecondPerInchValue( -dv.Value );
        }

        /// <summary>
        /// Performs an addition.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Sum of two values.</returns>
        public static PropagationDelayMillisecondPerInchValue operator +(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            // The sum is computed by DimValue and cast back. The explicit cast rescales it to
            // milliseconds per inch and throws InvalidCastException if the result is not a
            // propagation delay.
            return ( PropagationDelayMillisecondPerInchValue )( ( DimValue )left + ( DimValue )right );
        }

        /// <summary>
        /// Performs a subtraction.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Difference of two values.</returns>
        public static PropagationDelayMillisecondPerInchValue operator -(PropagationDelayMillisecondPerInchValue left, PropagationDelayMillisecondPerInchValue right)
        {
            // The difference takes the same DimValue route as addition, so the cast back applies
            // the same dimension check and rescaling.
            return ( PropagationDelayMillisecondPerInchValue )( ( DimValue )left - ( DimValue )right );
        }

        /// <summary>
        /// Performs a multiplication by a constant factor.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Multiplication result.</returns>
        public static PropagationDelayMillisecondPerInchValue operator *(PropagationDelayMillisecondPerInchValue left, double right)
        {
            // Scaling by a plain factor keeps the unit, so the scalar is multiplied directly
            // without a round trip through DimValue.
            return new PropagationDelayMillisecondPerInchValue( left.Value * right );
        }

        /// <summary>
        /// Performs a multiplication by a constant factor.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Multiplication result.</returns>
        public static PropagationDelayMillisecondPerInchValue operator *(double left, PropagationDelayMillisecondPerInchValue right)
        {
            return new PropagationDelayMillisecondPerInchValue( left * right.Value );
        }

        /// <summary>
        /// Performs a dimensional multiplication.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Multiplication result.</returns>
        public static DimValue operator *(PropagationDelayMillisecondPerInchValue left, DimValue right)
        {
            // The result's dimension depends on right, so it stays a DimValue.
            return ( DimValue )left * right;
        }

        /// <summary>
        /// Performs a division by a constant factor.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Division result.</returns>
        public static PropagationDelayMillisecondPerInchValue operator /(PropagationDelayMillisecondPerInchValue left, double right)
        {
            // Unlike multiplication, the quotient is wrapped in a DimValue and cast back, which
            // runs the dimension check. Division by zero follows double rules and gives infinity
            // or NaN rather than throwing.
            return ( PropagationDelayMillisecondPerInchValue )new DimValue( left.Value / right, ( DimUnitId )left.Unit );
        }

        /// <summary>
        /// Performs a dimensional division.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Division result.</returns>
        public static DimValue operator /(double left, PropagationDelayMillisecondPerInchValue right)
        {
            // The double is treated as a dimensionless quantity, so the result has the inverse
            // dimension and comes back as a general DimValue, not this type.
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / ( DimValue )right;
        }

        /// <summary>
        /// Performs a dimensional division.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>Division result.</returns>
        public static DimValue operator /(PropagationDelayMillisecondPerInchValue left, DimValue right)
        {
            // The quotient can have any dimension, so it stays a DimValue instead of being cast
            // back.
            return ( DimValue )left / right;
        }

        /// <summary>
        /// Tries to parse a string producing a <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value. Uses a formatting as configured in DimPreferences.SystemOfUnits.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="dv">Returns parsed <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value.</param>
        /// <returns>True if dimensional value was successfully parsed, false otherwise.</returns>
        public static bool TryParse( string s, out PropagationDelayMillisecondPerInchValue dv )
        {
            DimValue temp;
            // The unit id is passed to the parser alongside the text, as the overloads further
            // down also do.
            var result = DimValue.TryParse( s, PropagationDelayMillisecondPerInchUnit.Instance.Id, out temp );
            if ( result )
            {
                // The cast can still throw InvalidCastException if the parsed value is not a
                // propagation delay, even though parsing reported success.
                dv = ( PropagationDelayMillisecondPerInchValue )temp;
                return result;
            }

            // On failure dv is the default struct, whose Value is 0, the same as Zero.
            dv = default( PropagationDelayMillisecondPerInchValue );
            return result;
        }

        /// <summary>
        /// Tries to parse a string producing a <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider to use.</param>
        /// <param name="preferences">Dimensional preferences to use.</param>
        /// <param name="dv">Returns parsed <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value.</param>
        /// <returns>True if dimensional value was successfully parsed, false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PropagationDelayMillisecondPerInchValue dv)
        {
            DimValue temp;
            var result = DimValue.TryParse( s, provider, preferences, PropagationDelayMillisecondPerInchUnit.Instance.Id, out temp );
            if ( result )
            {
                // The same cast as in the overload above applies here, with the same dimension
                // check.
                dv = ( PropagationDelayMillisecondPerInchValue )temp;
                return result;
            }

            // On failure dv holds Value 0, as in the overload above.
            dv = default( PropagationDelayMillisecondPerInchValue );
            return result;
        }

        /// <summary>
        /// Parses a string producing a <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value. Uses a formatting as configured in DimPreferences.SystemOfUnits.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <returns>Parsed <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value.</returns>
        public static PropagationDelayMillisecondPerInchValue Parse( string s )
        {
            // Parse reports bad text by throwing, and the cast throws if the dimension does not
            // match.
            return ( PropagationDelayMillisecondPerInchValue )DimValue.Parse( s, PropagationDelayMillisecondPerInchUnit.Instance.Id );
        }

        /// <summary>
        /// Parses a string producing a <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider to use.</param>
        /// <param name="preferences">Dimensional preferences to use.</param>
        /// <returns>Parsed <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value.</returns>
        public static PropagationDelayMillisecondPerInchValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            // A null preferences argument is passed through unchanged to DimValue.Parse.
            return ( PropagationDelayMillisecondPerInchValue )DimValue.Parse( s, PropagationDelayMillisecondPerInchUnit.Instance.Id, provider, preferences );
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value with given scalar value.
        /// </summary>
        /// <param name="value">Dimensional value scalar.</param>
        public PropagationDelayMillisecondPerInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropagationDelayMillisecondPerInchValue"/> dimensional value by parsing a string.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider to use.</param>
        /// <param name="preferences">Dimensional preferences to use.</param>
        public PropagationDelayMillisecondPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null )
        {
            var temp = DimValue.Parse( s, (DimUnitId)PropagationDelayUnit.MillisecondPerInch, provider, preferences );
            // Value is kept in milliseconds per inch whatever unit the string used.
            Value = temp.ConvertTo( ( DimUnitId ) PropagationDelayUnit.MillisecondPerInch ).Value;
        }

        /// <summary>
        /// Gets the value of the dimensional value expressed in the dimensional unit of this value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets dimensional unit of this value.
        /// </summary>
        public PropagationDelayUnit Unit { get { return PropagationDelayUnit.MillisecondPerInch; } }

        /// <summary>
        /// Gets the dimensional unit identifier of this value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return ( DimUnitId )Unit; } }

        /// <summary>
        /// Gets the dimensional unit of this value.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[( DimUnitId )Unit]; } }

        /// <summary>
        /// Returns an absolute value of the calling instance.
        /// </summary>
        /// <returns><see cref="PropagationDelayMillisecondPerInchValue"/></returns>
        public PropagationDelayMillisecondPerInchValue Abs()
        {
            return new PropagationDelayMillisecondPerInchValue( Math.Abs( Value ) );
        }

        /// <summary>
        /// Converts dimensional value to an equivalent value in the standard dimensional unit.
        /// </summary>
        /// <returns>Dimensional value expressed in the standard dimensional unit.</returns>
        public PropagationDelayValue ToStandardUnit()
        {
            // If the repository marks this unit as standard, the value is returned without any
            // conversion.
            if ( ( ( IDimValue )this ).DimUnit.IsStandard )
            {
                return ( PropagationDelayValue )this;
            }

            // Otherwise the value is converted to seconds per metre.
            return ( PropagationDelayValue )DimUnitConverter.Convert( this, ( DimUnitId ) PropagationDelayUnit.SecondPerMetre );
        }

        /// <summary>
        /// Converts dimensional value to an equivalent value in another dimensional unit.
        /// </summary>
        /// <param name="unit">Dimensional unit to convert to.</param>
        /// <returns>Converted dimensional value.</returns>
        public PropagationDelayValue ConvertTo( PropagationDelayUnit unit )
        {
            return ( PropagationDelayValue )DimUnitConverter.Convert( this, ( DimUnitId )unit );
        }

        /// <summary>
        /// Returns whether this value can be converted into another dimensional unit using <see cref="DimUnitConverter"/>.
        /// </summary>
        /// <param name="dimUnitId">Other dimensional unit id.</param>
        /// <returns>True whether this value can be converted into another dimensional unit using <see cref="DimUnitConverter"/>; false otherwise.</returns>
        public bool CanConvertTo( DimUnitId dimUnitId )
        {
            // Only the unit ids are checked; the scalar is not needed to decide.
            return DimUnitConverter.CanConvert( ( DimUnitId )Unit, dimUnitId );
        }

        /// <summary>
        /// Converts dimensional value to an equivalent value in another dimensional unit.
        /// </summary>
        /// <param name="dimUnitId">Other dimensional unit id.</param>
        /// <returns>Converted dimensional value.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert( this, dimUnitId );
        }

        /// <summary>
        /// Auto selects a dimensional unit of measurement to represent the value. 
        /// </summary>
        /// <param name="preferredSystem">Preferred system of units.</param>
        /// <returns>Converted dimensional value.</returns>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
        {
            // preferredSystem is ignored and the value is returned in its own fixed unit.
            return this;
        }

        /// <summary>
        /// Compares two values.
        /// </summary>
        /// <param name="other"><see cref="IDimValue"/> value to compare to the calling instance.</param>
        /// <returns>The comparison result.</returns>
        public int CompareTo( object other )
        {
            // Anything that is not an IDimValue, null included, compares as equal (0) rather than
            // throwing.
            if ( !( other is IDimValue ) ) { return 0; }

            // other is wrapped as a DimValue so the DimValue comparison operators can compare
            // values held in different units.
            var value = new DimValue( ( IDimValue )other );
            if ( this < value ) { return -1; }
            if ( this > value ) { return 1; }

            // Reached when neither operand is below the other, which is the equal case.
            return 0;
        }

        /// <summary>
        /// Returns whether the <see cref="PropagationDelayMillisecondPerInchValue"/> value is equal to another object.
        /// </summary>
        /// <param name="obj">Other object.</param>
        /// <returns>True whether the <see cref="PropagationDelayMillisecondPerInchValue"/> value is equal to another object; false otherwise.</returns>
        public override bool Equals( object obj )
        {
            // Equals and GetHashCode both delegate to DimValue, which keeps them consistent for
            // use as dictionary keys.
            return ( ( DimValue )this ).Equals( obj );
        }

        /// <summary>
        /// Gets hash code of the <see cref="PropagationDelayMillisecondPerInchValue"/> value.
        /// </summary>
        /// <returns>Hash code of the <see cref="PropagationDelayMillisecondPerInchValue"/> value.</returns>
        public override int GetHashCode()
        {
            // Must stay in step with Equals above.
            return ( ( DimValue )this ).GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation. Uses a formatting as configured in DimPreferences.SystemOfUnits.
        /// </summary>
        /// <returns>String representation of the value of the instance.</returns>
        public override string ToString()
        {
            return ( ( DimValue )this ).ToString( true );
        }

        /// <summary>
        /// Converts the value of the instance to an equivalent string representation using specified culture-specific formatting conventions and preferred system of units.
        /// </summary>
        /// <param name="provider">Format provider specifying culture-specific formatting information.</param>
        /// <param name="preferences">Dimensional preferences to use.</param>
        /// <returns>String representation of the value of the instance, represented using the specified formatting conventions and preferred system of units.</returns>
        public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
        {
            return ( ( DimValue )this ).ToString( provider, preferences, true );
        }

        /// <summary>
        /// Converts the value of the instance to an equivalent string representation using specified format. Uses a formatting as configured in DimPreferences.SystemOfUnits.
        /// </summary>
        /// <param name="format">Format to use.</param>
        /// <returns>String representation of the value of the instance, represented using the specified format.</returns>
        public string ToString( string format )
        {
            return ( ( DimValue )this ).ToString( format, true );
        }

        /// <summary>
        /// Converts the value of the instance to an equivalent string representation using specified format and culture-specific formatting conventions.
        /// </summary>
        /// <param name="format">Format to use.</param>
        /// <param name="provider">Format provider specifying culture-specific formatting information.</param>
        /// <returns>String representation of the value of the instance, represented using the specified format.</returns>
        public string ToString( string format, IFormatProvider provider )
        {
            return ( ( DimValue )this ).ToString( format, provider, true );
        }

        /// <summary>
        /// Converts the value of the instance to an equivalent string representation using specified format, culture-specific formatting conventions and preferred system of units.
        /// </summary>
        /// <param name="format">Format to use.</param>
        /// <param name="provider">Format provider specifying culture-specific formatting information.</param>
        /// <param name="preferences">Dimensional preferences to use.</param>
        /// <returns>String representation of the value of the instance, represented using the specified format.</returns>
        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences )
        {
            return ( ( DimValue )this ).ToString( format, provider, preferences, true );
        }

        /// <summary>
        /// Converts the value of the instance to an equivalent string representation using current scalar unit and invariant formatting.
        /// </summary>
        /// <returns>String representation of the value of the instance, represented using current scalar unit and invariant formatting.</returns>
        public string ToInvariantAsIsString()
        {
            // The output keeps the value in milliseconds per inch and uses invariant formatting.
            // The data contract below writes this same string.
            return ( ( DimValue )this ).ToInvariantAsIsString();
        }

        #region IConvertible implementation (limited scope)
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
            // No preferences are passed, so the default preferences apply.
            return ToString( provider, null );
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
            // The scalar is returned as is, in milliseconds per inch, with no unit conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The known targets are tested before the repository lookup, so these types never go
            // through Activator.
            if (conversionType == typeof(PropagationDelayValue))
            {
                return ( PropagationDelayValue )this;
            }
            else if ( conversionType == typeof( double ) )
            {
                return ( ( IConvertible )this ).ToDouble( provider );
            }
            else if ( conversionType == typeof( DimValue ) )
            {
                return ( DimValue )this;
            }
            else if ( conversionType == typeof( IDimValue ) )
            {
                // An IDimValue request is answered with a boxed DimValue, not with this struct.
                return ( DimValue )this;
            }
            else
            {
                IDimUnit dimUnit;
                // Any other type must be registered in UnitsByType; unregistered types fall
                // through to NotSupportedException.
                if( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out dimUnit ) )
                {
                    if( dimUnit.Dimension == Dimension.PropagationDelay )
                    {
                        // The target is built from the converted scalar alone, so it needs a
                        // public constructor that takes a single double.
                        return Activator.CreateInstance( conversionType,
                            DimUnitConverter.Convert( this, dimUnit.Id ).Value );
                    }
                }
            }


            // Reached for unregistered types and for units of any other dimension.
            throw new NotSupportedException();
        }
        #endregion

        #region Data contract back/forth convertors

        /// <summary>
        /// Serialized as text rather than as a double, so the unit goes into the exchanged data
        /// alongside the number.
        /// </summary>
        [DataMember( Name = "Value" )]
        private string SerValue
        {
            get
            {
                return this.ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture makes the text read the same on every machine. Any propagation
                // delay unit is accepted, so data written in another unit still loads.
                DimValue temp = DimValue.Parse(value, Dimension.PropagationDelay, CultureInfo.InvariantCulture);
                // The parsed value is rescaled so Value stays in milliseconds per inch.
                Value = temp.ConvertTo((DimUnitId)PropagationDelayUnit.MillisecondPerInch).Value;
            }
        }
        #endregion
    }
}
