using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;


namespace Melnotro.Data.Dimensional;

/// <summary>
///     Represents a dimensional value based on <see cref="ForceFemtonewtonUnit" />.
/// </summary>
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof( ForceFemtonewtonValueTypeConverter ))]
[Serializable]
public struct ForceFemtonewtonValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Provides an implicit cast from <see cref="ForceFemtonewtonValue" />
    /// to <see cref="DimValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="ForceFemtonewtonValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="DimValue" />.</returns>
    public static implicit operator DimValue( ForceFemtonewtonValue value )
    {
        // The unit id travels with the number, so DimValue operations know the scale is
        // femtonewtons.
        return new DimValue( value.Value, (DimUnitId) value.Unit );
    }

    /// <summary>
    /// Provides an explicit cast from <see cref="DimValue" />
    /// to <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="DimValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="ForceFemtonewtonValue" />.</returns>
    /// <exception cref="InvalidCastException">Thrown when the <paramref name="value"/> cannot be converted.</exception>
    public static explicit operator ForceFemtonewtonValue( DimValue value )
    {
        // A non-force value is rejected here with a message naming both units, before any
        // conversion is tried.
        if (value.DimUnit.Dimension != Dimension.Force)
        {
            throw new InvalidCastException(string.Format(
                Resources.IncompatibleUnits,
                value.DimUnit,
                Dimension.Force));
        }
            
        // Any force unit is rescaled to femtonewtons. For example, 1 piconewton becomes 1000 and 1
        // newton becomes 1e15.
        DimValue result = value.ConvertTo( (DimUnitId) ForceUnit.Femtonewton );
            
        // The unit is fixed by the type, so only the converted number is kept.
        return new ForceFemtonewtonValue( result.Value );
    }

    /// <summary>
    /// Provides an implicit cast from <see cref="ForceFemtonewtonValue" />
    /// to <see cref="ForceValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="ForceFemtonewtonValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="ForceValue" />.</returns>
    public static implicit operator ForceValue( ForceFemtonewtonValue value )
    {
        // The femtonewton unit is kept on the ForceValue without rescaling.
        return new ForceValue( value.Value, value.Unit );
    }

    /// <summary>
    /// Provides an implicit cast from <see cref="ForceValue" />
    /// to <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="ForceValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="ForceFemtonewtonValue" />.</returns>
    public static implicit operator ForceFemtonewtonValue( ForceValue value )
    {
        // The cast is implicit but rescales. A ForceValue of 3 piconewtons becomes 3000, within
        // double precision.
        return new ForceFemtonewtonValue( value.ConvertTo( ForceUnit.Femtonewton ).Value );
    }
        
    /// <summary>
    /// Provides an implicit conversion from the <see cref="ForceFemtonewtonValue" /> 
    /// to the <see langword="double" />.
    /// </summary>
    /// <param name="value">A value in <see cref="ForceFemtonewtonUnit" /> to convert.</param>
    /// <returns>Value converted to <see langword="double" />.</returns>
    public static implicit operator double( ForceFemtonewtonValue value )
    {
        // This returns the raw femtonewton number, so the unit is lost.
        return value.Value;
    }

    /// <summary>
    /// Provides an implicit conversion from the <see langword="double" />  
    /// to the <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="value">A value to convert.</param>
    /// <returns>Value converted to <see cref="ForceFemtonewtonValue" />.</returns>
    public static implicit operator ForceFemtonewtonValue( double value )
    {
        // A bare double is taken to be in femtonewtons already.
        return new ForceFemtonewtonValue( value );
    }

    /// <summary>
    /// Determines whether two instances of <see cref="ForceFemtonewtonValue" /> are equal.
    /// </summary>
    /// <param name="left">Value on the left side of the equality expression.</param>
    /// <param name="right">Value on the right side of the equality expression.</param>
    /// <returns><strong>true</strong> if values are equal; otherwise, <strong>false</strong>.</returns>
    public static bool operator ==( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        // Equality is delegated to DimValue so it stays consistent with Equals and GetHashCode.
        return (DimValue)left == (DimValue)right;
    }
        
    /// <summary>
    /// Determines whether two instances of <see cref="ForceFemtonewtonValue" /> are not equal.
    /// </summary>
    /// <param name="left">Value on the left side of the inequality expression.</param>
    /// <param name="right">Value on the right side of the inequality expression.</param>
    /// <returns><strong>true</strong> if values are not equal; otherwise, <strong>false</strong>.</returns>
    public static bool operator !=( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        return (DimValue)left != (DimValue)right;
    }
    
    /// <summary>
    /// Determines whether the value on the left side of the expression is less than the value on the right.
    /// </summary>
    /// <param name="left">Value on the left side of the less-than expression.</param>
    /// <param name="right">Value on the right side of the less-than expression.</param>
    /// <returns><strong>true</strong> if the left value is less than the right value; otherwise, <strong>false</strong>.</returns>
    public static bool operator <( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        // Ordering uses DimValue. Since both sides share the femtonewton unit, this matches
        // comparing the raw numbers.
        return (DimValue)left < (DimValue)right;
    }
        
    /// <summary>
    /// Determines whether the value on the left side of the expression is less than or equal to the value on the right.
    /// </summary>
    /// <param name="left">Value on the left side of the less-than-or-equal-to expression.</param>
    /// <param name="right">Value on the right side of the less-than-or-equal-to expression.</param>
    /// <returns>
    /// <strong>true</strong> if the left value is less than or equal to the right value; otherwise, <strong>false</strong>.
    /// </returns>
    public static bool operator <=( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        return (DimValue)left <= (DimValue)right;
    }
        
    /// <summary>
    /// Determines whether the value on left side of the expression is greater than the value on the right.
    /// </summary>
    /// <param name="left">Value on the left side of the greater-than expression.</param>
    /// <param name="right">Value on the right side of the greater-than expression.</param>
    /// <returns><strong>true</strong> if the left value is greater than the right value; otherwise, <strong>false</strong>.</returns>
    public static bool operator >( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        return (DimValue)left > (DimValue)right;
    }
        
    /// <summary>
    /// Determines whether the value on left side of the expression is greater than or equal to the value on the right.
    /// </summary>
    /// <param name="left">Value on the left side of the greater-than-or-equal-to expression.</param>
    /// <param name="right">Value on the right side of the greater-than-or-equal-to expression.</param>
    /// <returns>
    /// <strong>true</strong> if the left value is greater than or equal to the right value; otherwise, <strong>false</strong>.
    /// </returns>
    public static bool operator >=( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        return (DimValue)left >= (DimValue)right;
    }
        
    /// <summary>
    /// Negates a <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="dv">A <see cref="ForceFemtonewtonValue" /> to negate.</param>
    /// <returns>The negated <see cref="ForceFemtonewtonValue" />.</returns>
    public static ForceFemtonewtonValue operator -( ForceFemtonewtonValue dv )
    {
        // Negation keeps the unit, so no conversion is needed.
        return new ForceFemtonewtonValue( -dv.Value );
    }
        
    /// <summary>
    /// Adds one <see cref="ForceFemtonewtonValue" /> to another.
    /// </summary>
    /// <param name="left">Value on the left side of the addition operator.</param>
    /// <param name="right">Value on the right side of the addition operator.</param>
    /// <returns>The result of adding <see cref="ForceFemtonewtonValue" /> to another.</returns>
    public static ForceFemtonewtonValue operator +( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        // The sum is formed as DimValue and cast back, which guarantees the result is expressed in
        // femtonewtons.
        return (ForceFemtonewtonValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtracts one <see cref="ForceFemtonewtonValue" /> from another.
    /// </summary>
    /// <param name="left">Value on the left side of the subtraction operator.</param>
    /// <param name="right">Value on the right side of the subtraction operator.</param>
    /// <returns>The result of subtracting <see cref="ForceFemtonewtonValue" /> from another.</returns>
    public static ForceFemtonewtonValue operator -( ForceFemtonewtonValue left, ForceFemtonewtonValue right )
    {
        // Subtraction follows the same DimValue route and dimension-checked cast as addition.
        return (ForceFemtonewtonValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiplies a <see cref="ForceFemtonewtonValue" /> by a specified value.
    /// </summary>
    /// <param name="left">Value on the left side of the multiplication operator.</param>
    /// <param name="right">Value on the right side of the multiplication operator.</param>
    /// <returns>The result of multiplying a <see cref="ForceFemtonewtonValue" /> by a specified value.</returns>
    public static ForceFemtonewtonValue operator *( ForceFemtonewtonValue left, double right )
    {
        // Scaling by a plain number keeps the unit, so Value is multiplied directly.
        return new ForceFemtonewtonValue( left.Value * right );
    }

    /// <summary>
    /// Multiplies a double by a <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the multiplication operator.</param>
    /// <param name="right">Value on the right side of the multiplication operator.</param>
    /// <returns>The result of multiplying a double by a <see cref="ForceFemtonewtonValue" />.</returns>
    public static ForceFemtonewtonValue operator *( double left, ForceFemtonewtonValue right )
    {
        return new ForceFemtonewtonValue( left * right.Value );
    }
        
    /// <summary>
    /// Multiplies a <see cref="ForceFemtonewtonValue" /> by a <see cref="DimValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the multiplication operator.</param>
    /// <param name="right">Value on the right side of the multiplication operator.</param>
    /// <returns>The result of multiplying a <see cref="ForceFemtonewtonValue" /> by a <see cref="DimValue" />.</returns>
    public static DimValue operator *( ForceFemtonewtonValue left, DimValue right )
    {
        // The product may have another dimension, so it is returned as DimValue.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Divides a <see cref="ForceFemtonewtonValue" /> by a specified value.
    /// </summary>
    /// <param name="left">Value on the left side of the division operator.</param>
    /// <param name="right">Value on the right side of the division operator.</param>
    /// <returns>The result of dividing a <see cref="ForceFemtonewtonValue" /> by a specified value.</returns>
    public static ForceFemtonewtonValue operator /( ForceFemtonewtonValue left, double right )
    {
        // The quotient passes through the explicit cast, so it stays in femtonewtons. Division by
        // zero yields an infinity or NaN under double rules.
        return (ForceFemtonewtonValue)new DimValue( left.Value / right, (DimUnitId) left.Unit );
    }
        
    /// <summary>
    /// Divides a double by a specified <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the division operator.</param>
    /// <param name="right">Value on the right side of the division operator.</param>
    /// <returns>The result of dividing a double by a specified <see cref="ForceFemtonewtonValue" />.</returns>
    public static DimValue operator /( double left, ForceFemtonewtonValue right )
    {
        // The scalar is made dimensionless so the result is an inverse force, which is why it is
        // returned as DimValue.
        return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / right;
    }
        
    /// <summary>
    /// Divides a <see cref="ForceFemtonewtonValue" /> by a specified <see cref="DimValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the division operator.</param>
    /// <param name="right">Value on the right side of the division operator.</param>
    /// <returns>The result of dividing a <see cref="ForceFemtonewtonValue" /> by a specified <see cref="DimValue" />.</returns>
    public static DimValue operator /( ForceFemtonewtonValue left, DimValue right )
    {
        // The dimension may change, so the result stays a DimValue.
        return (DimValue)left / right;
    }
        
    /// <summary>
    /// Converts string to <see cref="ForceFemtonewtonValue" />
    /// </summary>
    /// <param name="s">
    /// The string representation of the <see cref="ForceFemtonewtonValue" /> to convert.
    /// </param>
    /// <param name="dv">If conversion was successful contains result of parsing otherwise contains default value.</param>
    /// <returns><strong>true</strong> if parsing was successful; otherwise <strong>false</strong>.</returns>
    public static bool TryParse( string s, out ForceFemtonewtonValue dv )
    {
        // The femtonewton unit id is supplied to DimValue.TryParse along with the text.
        bool result = DimValue.TryParse( s, ForceFemtonewtonUnit.Instance.Id, out DimValue value );
        if (result)
        {
            // The cast checks the dimension, so successfully parsed text of another dimension
            // throws here instead of returning false.
            dv = (ForceFemtonewtonValue)value;
            return result;
        }
        
        // On failure the out value is default, with a Value of 0, so the returned flag must be
        // checked.
        dv = default;
        return result;
    }

    /// <summary>
    /// Converts string to <see cref="ForceFemtonewtonValue" /> using the specified format provider.
    /// </summary>
    /// <param name="s">
    /// The string representation of the <see cref="ForceFemtonewtonValue" /> to convert.
    /// </param>
    /// <param name="provider">
    /// An <see cref="IFormatProvider" /> that supplies extra format information.
    /// </param>
    /// <param name="preferences">
    /// A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting.
    /// </param>
    /// <param name="dv">
    /// If conversion was successful contains result of parsing otherwise contains default value.
    /// </param>
    /// <returns><strong>true</strong> if parsing was successful; otherwise <strong>false</strong>.</returns>
    /// <exception cref="ArgumentException">
    /// s is not <see cref="string.Empty" /> but does not contain a valid
    /// <see cref="ForceFemtonewtonValue" /> representation.
    /// </exception>
    public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out ForceFemtonewtonValue dv )
    {
        // The provider and preferences are forwarded, so culture governs how numbers are read.
        bool result = DimValue.TryParse( s, provider, preferences, ForceFemtonewtonUnit.Instance.Id, out DimValue dv2 );
        if (result)
        {
            dv = (ForceFemtonewtonValue)dv2;
            return result;
        }
        
        dv = default;
        // The result is always false here, with the out value reset exactly as in the simpler
        // overload.
        return false;
    }

    /// <summary>
    /// Converts the string to <see cref="ForceFemtonewtonValue" />.
    /// </summary>
    /// <param name="s">A string to parse as a <see cref="ForceFemtonewtonValue" />.</param>
    /// <returns>The result of converting s.</returns>
    public static ForceFemtonewtonValue Parse( string s )
    {
        // A parsed unit of another dimension surfaces as InvalidCastException from the cast.
        return (ForceFemtonewtonValue)DimValue.Parse( s, ForceFemtonewtonUnit.Instance.Id );
    }
    
    /// <summary>
    /// Converts string to <see cref="ForceFemtonewtonValue" /> using the specified format provider.
    /// </summary>
    /// <param name="s">A string to parse as a <see cref="ForceFemtonewtonValue" />.</param>
    /// <param name="provider">
    /// An <see cref="IFormatProvider" /> that supplies extra format information. Can be <see langword="null" />.
    /// </param>
    /// <param name="preferences">
    /// A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting. Can be <see langword="null" />.
    /// </param>
    /// <returns>The result of converting s.</returns>
    public static ForceFemtonewtonValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
    {
        // Null provider or preferences are passed through unchanged to DimValue.Parse.
        return (ForceFemtonewtonValue)DimValue.Parse( s, ForceFemtonewtonUnit.Instance.Id, provider, preferences );
    }

    /// <summary>
    /// Readonly field containing 0
    /// </summary>
    public static readonly ForceFemtonewtonValue Zero = new ForceFemtonewtonValue( 0 );
    
    /// <summary>
    /// Initializes a new instance of <see cref="ForceFemtonewtonValue" /> structure.
    /// </summary>
    /// <param name="value">Value in <see cref="ForceFemtonewtonUnit" />.</param>
    public ForceFemtonewtonValue( double value )
    {
        Value = value;
    }
        
    /// <summary>
    /// Creates an instance of <see cref="ForceFemtonewtonValue" /> using the specified string.
    /// </summary>
    /// <param name="s">A string to parse as a <see cref="ForceFemtonewtonValue" />.</param>
    /// <param name="provider">
    /// An <see cref="IFormatProvider" /> that supplies extra format information. Can be <see langword="null" />.
    /// </param>
    /// <param name="preferences">
    /// A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting. Can be <see langword="null" />.
    /// </param>
    public ForceFemtonewtonValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
    {
        var value = DimValue.Parse( s, (DimUnitId)ForceUnit.Femtonewton, provider, preferences );
        // The parsed value is rescaled; "2 pN" stores 2000.
        Value = value.ConvertTo( (DimUnitId) ForceUnit.Femtonewton ).Value;
    }

    /// <summary>
    /// A value, expressed in <see cref="ForceFemtonewtonUnit" />.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets the units in which the value is expressed - <see cref="ForceFemtonewtonUnit" />.
    /// </summary>
    public ForceUnit Unit => ForceUnit.Femtonewton;

    /// <inheritdoc />
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

    /// <inheritdoc />
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    /// <summary>
    /// Returns the absolute value <see cref="ForceFemtonewtonValue" />
    /// </summary>
    /// <returns><see cref="ForceFemtonewtonValue" /> that is equal to the absolute value of this instance.</returns>
    public ForceFemtonewtonValue Abs()
    {
        // NaN stays NaN, and negative zero becomes positive zero.
        return new ForceFemtonewtonValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts a value with <see cref="ForceFemtonewtonUnit" /> to <see cref="ForceValue" />. 
    /// </summary>
    /// <returns>Converted value.</returns>
    public ForceValue ToStandardUnit()
    {
        // The outcome depends on whether the repository marks femtonewton as standard. Otherwise 7
        // fN converts to 7e-15 N.
        if (((IDimValue) this).DimUnit.IsStandard)
        {
            return this;
        }

        return (ForceValue) DimUnitConverter.Convert( this, (DimUnitId) ForceUnit.Newton );
    }

    /// <inheritdoc cref="ConvertTo(DimUnitId)" />
    public ForceValue ConvertTo( ForceUnit unit )
    {
        // Conversion can target any ForceUnit. For example, 5000 fN converted to Piconewton gives
        // 5.
        return (ForceValue) DimUnitConverter.Convert( this, (DimUnitId) unit );
    }

    /// <inheritdoc />
    public bool CanConvertTo( DimUnitId dimUnitId )
    {
        return DimUnitConverter.CanConvert( (DimUnitId) Unit, dimUnitId );
    }

    /// <inheritdoc />
    IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId )
    {
        return DimUnitConverter.Convert( this, dimUnitId );
    }

    /// <inheritdoc />
    IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
    {
        // The value is always returned in femtonewtons; the preferred system plays no part.
        return this;
    }

    /// <summary>
    /// Compares the current instance with another object and returns an integer indicating whether the current instance
    /// precedes, follows, or occurs in the same position in the sort order as the other object.
    /// </summary>
    /// <param name="other">An object to compare with the current instance.</param>
    /// <returns>
    /// <para>A value that indicates the relative order of the objects being compared. The return value has these meanings:</para>
    /// <list type="table">
    ///     <listheader>
    ///         <term> Value</term><description> Meaning</description>
    ///     </listheader>
    ///     <item>
    ///         <term>Less than zero</term>
    ///         <description>The current instance precedes <paramref name="other" /> in the sort order.</description>
    ///     </item>
    ///     <item>
    ///         <term>Zero</term>
    ///         <description>
    ///             The current instance occurs in the same position in the sort order as <paramref name="other" />, or
    ///             <paramref name="other" /> is not a dimensional value.
    ///         </description>
    ///     </item>
    ///     <item>
    ///         <term>Greater than zero</term>
    ///         <description>
    ///             The current instance follows <paramref name="other" /> in the sort order.
    ///         </description>
    ///     </item>
    /// </list>
    /// </returns>
    public int CompareTo( object other )
    {
        // Null or non-dimensional objects compare as equal instead of throwing, matching the
        // summary.
        if (other is not IDimValue)
        {
            return 0;
        }

        // The other value keeps its own unit, and DimValue's operators reconcile the two units.
        var convertedOther = new DimValue( (IDimValue) other );
        if (this < convertedOther)
        {
            return -1;
        }

        if (this > convertedOther)
        {
            return 1;
        }

        // Equal values and unordered pairs, such as ones involving NaN, both end here.
        return 0;
    }

    /// <summary>
    /// Returns a value indicating whether an instance of <see cref="ForceFemtonewtonValue" /> is equal to another.
    /// </summary>
    /// <param name="obj">An instance of <see cref="ForceFemtonewtonValue" /> or another object.</param>
    /// <returns><strong>true</strong> if values are equal; otherwise, <strong>false</strong>.</returns>
    public override bool Equals( object obj )
    {
        // DimValue decides equality, including what happens with objects of other types.
        return ((DimValue)this).Equals( obj );
    }
    
    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>Integer hash-code.</returns>
    public override int GetHashCode()
    {
        // The hash is taken on the same path as Equals so that equal values hash alike.
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Converts the value of the current <see cref="ForceFemtonewtonValue" /> object to its equivalent string representation
    /// using the formatting conventions of the <see cref="CultureInfo.CurrentCulture" />.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public override string ToString()
    {
        // The trailing true flag is shared by all ToString overloads.
        return ((DimValue)this).ToString( true );
    }

    /// <summary>
    /// Converts the value of the current <see cref="ForceFemtonewtonValue" /> object to its equivalent string representation
    /// using the specified culture-specific format information.
    /// </summary>
    /// <param name="provider">An <see cref="IFormatProvider" /> that supplies culture-specific formatting information.</param>
    /// <param name="preferences">A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting.</param>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
    {
        return ((DimValue)this).ToString( provider, preferences, true );
    }
    
    /// <summary>
    /// Converts the numeric value of the current <see cref="ForceFemtonewtonValue" /> object to its equivalent string
    /// representation using the specified format.
    /// </summary>
    /// <param name="format">A numeric format string.</param>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToString( string format )
    {
        return ((DimValue)this).ToString(format, true);
    }
    
    /// <summary>
    /// Converts the numeric value of the current <see cref="ForceFemtonewtonValue" /> object to its equivalent string
    /// representation using the specified format and culture-specific format information.
    /// </summary>
    /// <param name="format">A numeric format string.</param>
    /// <param name="provider">An <see cref="IFormatProvider" /> that supplies culture-specific formatting information.</param>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToString( string format, IFormatProvider provider )
    {
        return ((DimValue)this).ToString(format, provider, true);
    }
    
    /// <summary>
    /// Converts the numeric value of the current <see cref="ForceFemtonewtonValue" /> object to its equivalent string
    /// representation using the specified format, culture-specific format information and preferences object.
    /// </summary>
    /// <param name="format">A numeric format string.</param>
    /// <param name="provider">An <see cref="IFormatProvider" /> that supplies culture-specific formatting information.</param>
    /// <param name="preferences">A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting.</param>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToString( string format, IFormatProvider provider, IDimPreferences preferences )
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }
    
    
    /// <summary>
    /// Converts the value of the current <see cref="ForceFemtonewtonValue"/> object to its equivalent string representation
    /// using InvariantCulture and preserving unit.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

    /// <summary>
    /// The member is named "Value" but stores invariant text with its unit, which keeps serialized
    /// data independent of machine culture.
    /// </summary>
    [DataMember( Name = "Value" )]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // The read uses invariant culture to match the getter, then rescales whatever force
            // unit was stored into femtonewtons.
            var temp = DimValue.Parse( value, Dimension.Force, CultureInfo.InvariantCulture, null );
            Value = temp.ConvertTo( (DimUnitId) ForceUnit.Femtonewton ).Value;
        }
    }

    /// <inheritdoc />
    TypeCode IConvertible.GetTypeCode()
    {
        // Reporting Object sends Convert.ChangeType to ToType.
        return TypeCode.Object;
    }

    /// <inheritdoc />
    bool IConvertible.ToBoolean( IFormatProvider provider )
    {
        // Only double and string conversions succeed; the other primitive conversions throw.
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    byte IConvertible.ToByte( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    char IConvertible.ToChar( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    DateTime IConvertible.ToDateTime( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    decimal IConvertible.ToDecimal( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    short IConvertible.ToInt16( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    int IConvertible.ToInt32( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    long IConvertible.ToInt64( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    sbyte IConvertible.ToSByte( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    float IConvertible.ToSingle( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    string IConvertible.ToString( IFormatProvider provider )
    {
        // Only the provider's culture applies; preferences are null.
        return ToString( provider, null );
    }

    /// <inheritdoc />
    ushort IConvertible.ToUInt16( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    uint IConvertible.ToUInt32( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    ulong IConvertible.ToUInt64( IFormatProvider provider )
    {
        throw new NotSupportedException();
    }
    
    /// <inheritdoc />
    double IConvertible.ToDouble( IFormatProvider provider )
    {
        // The raw femtonewton number is returned, not newtons.
        return Value;
    }

    /// <summary>
    /// Specific types are checked first, and the repository lookup comes last.
    /// </summary>
    object IConvertible.ToType( Type conversionType, IFormatProvider provider )
    {
        if (conversionType == typeof(ForceValue))
        {
            return (ForceValue) this;
        }

        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }
            

        if (conversionType == typeof(DimValue))
        {
            return (DimValue) this;
        }
            
        if (conversionType == typeof(IDimValue))
        {
            // Requests for the interface receive a boxed DimValue.
            return (DimValue) this;
        }
            
        // Other unit value types must be registered as force types and have a constructor taking a
        // single double.
        if (DimUnitRepository.UnitsByType.TryGetValue( conversionType, out IDimUnit unit ) && unit.Dimension==Dimension.Force)
        {
            // The value is rescaled first. For example, a piconewton value type receives 0.001 for
            // each femtonewton.
            return Activator.CreateInstance( conversionType, DimUnitConverter.Convert( this, unit.Id ).Value );
        }
                
        // Any unregistered or non-force target type ends here.
        throw new NotSupportedException();
    }
}
