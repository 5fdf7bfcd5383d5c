using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;


namespace Melnotro.Data.Dimensional;

/// <summary>
///     Represents a dimensional value based on <see cref="ForcePiconewtonUnit" />.
/// </summary>
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof( ForcePiconewtonValueTypeConverter ))]
[Serializable]
public struct ForcePiconewtonValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Provides an implicit cast from <see cref="ForcePiconewtonValue" />
    /// to <see cref="DimValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="ForcePiconewtonValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="DimValue" />.</returns>
    public static implicit operator DimValue( ForcePiconewtonValue value )
    {
        // The unit id travels with the number, so later comparisons and arithmetic on the DimValue
        // know the scale is piconewtons rather than the standard unit.
        return new DimValue( value.Value, (DimUnitId) value.Unit );
    }

    /// <summary>
    /// Provides an explicit cast from <see cref="DimValue" />
    /// to <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="DimValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="ForcePiconewtonValue" />.</returns>
    /// <exception cref="InvalidCastException">Thrown when the <paramref name="value"/> cannot be converted.</exception>
    public static explicit operator ForcePiconewtonValue( DimValue value )
    {
        // The dimension is checked before converting so that a non-force value fails here with a
        // readable InvalidCastException naming both units, instead of failing inside the unit
        // conversion.
        if (value.DimUnit.Dimension != Dimension.Force)
        {
            throw new InvalidCastException(string.Format(
                Resources.IncompatibleUnits,
                value.DimUnit,
                Dimension.Force));
        }
            
        // Any force unit is accepted and rescaled to piconewtons. For example, 1 nanonewton
        // becomes 1000, and 1 newton becomes 1e12.
        DimValue result = value.ConvertTo( (DimUnitId) ForceUnit.Piconewton );
            
        // Only the number is kept; the unit is fixed by the type, so the converted unit id can be
        // dropped.
        return new ForcePiconewtonValue( result.Value );
    }

    /// <summary>
    /// Provides an implicit cast from <see cref="ForcePiconewtonValue" />
    /// to <see cref="ForceValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="ForcePiconewtonValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="ForceValue" />.</returns>
    public static implicit operator ForceValue( ForcePiconewtonValue value )
    {
        // This keeps the piconewton unit on the generic ForceValue; nothing is rescaled, so 3 pN
        // stays 3 in unit Piconewton.
        return new ForceValue( value.Value, value.Unit );
    }

    /// <summary>
    /// Provides an implicit cast from <see cref="ForceValue" />
    /// to <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="value">An instance of <see cref="ForceValue" /> to convert.</param>
    /// <returns>Value converted to <see cref="ForcePiconewtonValue" />.</returns>
    public static implicit operator ForcePiconewtonValue( ForceValue value )
    {
        // The cast is implicit but still rescales. A ForceValue of 2 femtonewtons arrives here as
        // 0.002, so precision follows double arithmetic.
        return new ForcePiconewtonValue( value.ConvertTo( ForceUnit.Piconewton ).Value );
    }
        
    /// <summary>
    /// Provides an implicit conversion from the <see cref="ForcePiconewtonValue" /> 
    /// to the <see langword="double" />.
    /// </summary>
    /// <param name="value">A value in <see cref="ForcePiconewtonUnit" /> to convert.</param>
    /// <returns>Value converted to <see langword="double" />.</returns>
    public static implicit operator double( ForcePiconewtonValue value )
    {
        // This returns the raw piconewton number, not newtons. Callers mixing types through double
        // lose the unit entirely.
        return value.Value;
    }

    /// <summary>
    /// Provides an implicit conversion from the <see langword="double" />  
    /// to the <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="value">A value to convert.</param>
    /// <returns>Value converted to <see cref="ForcePiconewtonValue" />.</returns>
    public static implicit operator ForcePiconewtonValue( double value )
    {
        // A bare double is taken to already be in piconewtons; no scale is applied.
        return new ForcePiconewtonValue( value );
    }

    /// <summary>
    /// Determines whether two instances of <see cref="ForcePiconewtonValue" /> are equal.
    /// </summary>
    /// <param name="left">Value on the left side of the equality expression.</param>
    /// <param name="right">Value on the right side of the equality expression.</param>
    /// <returns><strong>true</strong> if values are equal; otherwise, <strong>false</strong>.</returns>
    public static bool operator ==( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        // Equality goes through DimValue so both sides are compared by its unit-aware rules.
        // Equals and GetHashCode use the same path, which keeps the three consistent.
        return (DimValue)left == (DimValue)right;
    }
        
    /// <summary>
    /// Determines whether two instances of <see cref="ForcePiconewtonValue" /> are not equal.
    /// </summary>
    /// <param name="left">Value on the left side of the inequality expression.</param>
    /// <param name="right">Value on the right side of the inequality expression.</param>
    /// <returns><strong>true</strong> if values are not equal; otherwise, <strong>false</strong>.</returns>
    public static bool operator !=( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        return (DimValue)left != (DimValue)right;
    }
    
    /// <summary>
    /// Determines whether the value on the left side of the expression is less than the value on the right.
    /// </summary>
    /// <param name="left">Value on the left side of the less-than expression.</param>
    /// <param name="right">Value on the right side of the less-than expression.</param>
    /// <returns><strong>true</strong> if the left value is less than the right value; otherwise, <strong>false</strong>.</returns>
    public static bool operator <( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        // Ordering is delegated to DimValue for the same reason as equality. Because both operands
        // share one unit here, the result matches comparing the raw numbers.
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
    public static bool operator <=( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        return (DimValue)left <= (DimValue)right;
    }
        
    /// <summary>
    /// Determines whether the value on left side of the expression is greater than the value on the right.
    /// </summary>
    /// <param name="left">Value on the left side of the greater-than expression.</param>
    /// <param name="right">Value on the right side of the greater-than expression.</param>
    /// <returns><strong>true</strong> if the left value is greater than the right value; otherwise, <strong>false</strong>.</returns>
    public static bool operator >( ForcePiconewtonValue left, ForcePiconewtonValue right )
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
    public static bool operator >=( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        return (DimValue)left >= (DimValue)right;
    }
        
    /// <summary>
    /// Negates a <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="dv">A <see cref="ForcePiconewtonValue" /> to negate.</param>
    /// <returns>The negated <see cref="ForcePiconewtonValue" />.</returns>
    public static ForcePiconewtonValue operator -( ForcePiconewtonValue dv )
    {
        // Negation needs no conversion because the unit does not change. Zero becomes negative
        // zero as a double.
        return new ForcePiconewtonValue( -dv.Value );
    }
        
    /// <summary>
    /// Adds one <see cref="ForcePiconewtonValue" /> to another.
    /// </summary>
    /// <param name="left">Value on the left side of the addition operator.</param>
    /// <param name="right">Value on the right side of the addition operator.</param>
    /// <returns>The result of adding <see cref="ForcePiconewtonValue" /> to another.</returns>
    public static ForcePiconewtonValue operator +( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        // The sum is computed as DimValue and cast back, so the result is rescaled to piconewtons
        // even if DimValue produced another force unit.
        return (ForcePiconewtonValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtracts one <see cref="ForcePiconewtonValue" /> from another.
    /// </summary>
    /// <param name="left">Value on the left side of the subtraction operator.</param>
    /// <param name="right">Value on the right side of the subtraction operator.</param>
    /// <returns>The result of subtracting <see cref="ForcePiconewtonValue" /> from another.</returns>
    public static ForcePiconewtonValue operator -( ForcePiconewtonValue left, ForcePiconewtonValue right )
    {
        // Like addition, the difference is routed through DimValue and the dimension-checked cast.
        return (ForcePiconewtonValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Multiplies a <see cref="ForcePiconewtonValue" /> by a specified value.
    /// </summary>
    /// <param name="left">Value on the left side of the multiplication operator.</param>
    /// <param name="right">Value on the right side of the multiplication operator.</param>
    /// <returns>The result of multiplying a <see cref="ForcePiconewtonValue" /> by a specified value.</returns>
    public static ForcePiconewtonValue operator *( ForcePiconewtonValue left, double right )
    {
        // Scaling by a plain number keeps the unit, so the multiplication is done directly on
        // Value.
        return new ForcePiconewtonValue( left.Value * right );
    }

    /// <summary>
    /// Multiplies a double by a <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the multiplication operator.</param>
    /// <param name="right">Value on the right side of the multiplication operator.</param>
    /// <returns>The result of multiplying a double by a <see cref="ForcePiconewtonValue" />.</returns>
    public static ForcePiconewtonValue operator *( double left, ForcePiconewtonValue right )
    {
        return new ForcePiconewtonValue( left * right.Value );
    }
        
    /// <summary>
    /// Multiplies a <see cref="ForcePiconewtonValue" /> by a <see cref="DimValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the multiplication operator.</param>
    /// <param name="right">Value on the right side of the multiplication operator.</param>
    /// <returns>The result of multiplying a <see cref="ForcePiconewtonValue" /> by a <see cref="DimValue" />.</returns>
    public static DimValue operator *( ForcePiconewtonValue left, DimValue right )
    {
        // The product can have a different dimension, for example force times length, so it stays
        // a DimValue rather than this type.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Divides a <see cref="ForcePiconewtonValue" /> by a specified value.
    /// </summary>
    /// <param name="left">Value on the left side of the division operator.</param>
    /// <param name="right">Value on the right side of the division operator.</param>
    /// <returns>The result of dividing a <see cref="ForcePiconewtonValue" /> by a specified value.</returns>
    public static ForcePiconewtonValue operator /( ForcePiconewtonValue left, double right )
    {
        // The quotient is wrapped in a DimValue and passed through the explicit cast, which keeps
        // it in piconewtons. Dividing by zero follows double rules and gives an infinity or NaN.
        return (ForcePiconewtonValue)new DimValue( left.Value / right, (DimUnitId) left.Unit );
    }
        
    /// <summary>
    /// Divides a double by a specified <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the division operator.</param>
    /// <param name="right">Value on the right side of the division operator.</param>
    /// <returns>The result of dividing a double by a specified <see cref="ForcePiconewtonValue" />.</returns>
    public static DimValue operator /( double left, ForcePiconewtonValue right )
    {
        // The scalar is wrapped as dimensionless so DimValue can form an inverse-force result.
        // That result is not a force, so it is returned as DimValue.
        return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / right;
    }
        
    /// <summary>
    /// Divides a <see cref="ForcePiconewtonValue" /> by a specified <see cref="DimValue" />.
    /// </summary>
    /// <param name="left">Value on the left side of the division operator.</param>
    /// <param name="right">Value on the right side of the division operator.</param>
    /// <returns>The result of dividing a <see cref="ForcePiconewtonValue" /> by a specified <see cref="DimValue" />.</returns>
    public static DimValue operator /( ForcePiconewtonValue left, DimValue right )
    {
        // Dividing by another dimensional value can change the dimension, so the result is left as
        // DimValue.
        return (DimValue)left / right;
    }
        
    /// <summary>
    /// Converts string to <see cref="ForcePiconewtonValue" />
    /// </summary>
    /// <param name="s">
    /// The string representation of the <see cref="ForcePiconewtonValue" /> to convert.
    /// </param>
    /// <param name="dv">If conversion was successful contains result of parsing otherwise contains default value.</param>
    /// <returns><strong>true</strong> if parsing was successful; otherwise <strong>false</strong>.</returns>
    public static bool TryParse( string s, out ForcePiconewtonValue dv )
    {
        // The piconewton unit id is supplied to DimValue.TryParse together with the text.
        bool result = DimValue.TryParse( s, ForcePiconewtonUnit.Instance.Id, out DimValue value );
        if (result)
        {
            // A successful parse still goes through the dimension-checked cast. Text in another
            // dimension therefore throws here instead of returning false.
            dv = (ForcePiconewtonValue)value;
            return result;
        }
        
        // On failure the out value is default, which is a Value of 0 and not NaN, so callers must
        // check the returned flag.
        dv = default;
        return result;
    }

    /// <summary>
    /// Converts string to <see cref="ForcePiconewtonValue" /> using the specified format provider.
    /// </summary>
    /// <param name="s">
    /// The string representation of the <see cref="ForcePiconewtonValue" /> to convert.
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
    /// <see cref="ForcePiconewtonValue" /> representation.
    /// </exception>
    public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out ForcePiconewtonValue dv )
    {
        // This overload passes the caller's provider and preferences through to DimValue, so
        // culture decides the decimal separator.
        bool result = DimValue.TryParse( s, provider, preferences, ForcePiconewtonUnit.Instance.Id, out DimValue dv2 );
        if (result)
        {
            dv = (ForcePiconewtonValue)dv2;
            return result;
        }
        
        dv = default;
        // The result is always false here; the out value is reset to 0 exactly as in the overload
        // above.
        return false;
    }

    /// <summary>
    /// Converts the string to <see cref="ForcePiconewtonValue" />.
    /// </summary>
    /// <param name="s">A string to parse as a <see cref="ForcePiconewtonValue" />.</param>
    /// <returns>The result of converting s.</returns>
    public static ForcePiconewtonValue Parse( string s )
    {
        // The result goes through the explicit cast, so a parsed unit of another dimension raises
        // InvalidCastException.
        return (ForcePiconewtonValue)DimValue.Parse( s, ForcePiconewtonUnit.Instance.Id );
    }
    
    /// <summary>
    /// Converts string to <see cref="ForcePiconewtonValue" /> using the specified format provider.
    /// </summary>
    /// <param name="s">A string to parse as a <see cref="ForcePiconewtonValue" />.</param>
    /// <param name="provider">
    /// An <see cref="IFormatProvider" /> that supplies extra format information. Can be <see langword="null" />.
    /// </param>
    /// <param name="preferences">
    /// A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting. Can be <see langword="null" />.
    /// </param>
    /// <returns>The result of converting s.</returns>
    public static ForcePiconewtonValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
    {
        // A null provider or null preferences are forwarded as they are to DimValue.Parse.
        return (ForcePiconewtonValue)DimValue.Parse( s, ForcePiconewtonUnit.Instance.Id, provider, preferences );
    }

    /// <summary>
    /// Readonly field containing 0
    /// </summary>
    public static readonly ForcePiconewtonValue Zero = new ForcePiconewtonValue( 0 );
    
    /// <summary>
    /// Initializes a new instance of <see cref="ForcePiconewtonValue" /> structure.
    /// </summary>
    /// <param name="value">Value in <see cref="ForcePiconewtonUnit" />.</param>
    public ForcePiconewtonValue( double value )
    {
        Value = value;
    }
        
    /// <summary>
    /// Creates an instance of <see cref="ForcePiconewtonValue" /> using the specified string.
    /// </summary>
    /// <param name="s">A string to parse as a <see cref="ForcePiconewtonValue" />.</param>
    /// <param name="provider">
    /// An <see cref="IFormatProvider" /> that supplies extra format information. Can be <see langword="null" />.
    /// </param>
    /// <param name="preferences">
    /// A <see cref="IDimPreferences" /> object's wrapper that provides global settings for dimensions formatting. Can be <see langword="null" />.
    /// </param>
    public ForcePiconewtonValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
    {
        var value = DimValue.Parse( s, (DimUnitId)ForceUnit.Piconewton, provider, preferences );
        // The parsed value is rescaled; "1 nN" stores 1000.
        Value = value.ConvertTo( (DimUnitId) ForceUnit.Piconewton ).Value;
    }

    /// <summary>
    /// A value, expressed in <see cref="ForcePiconewtonUnit" />.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets the units in which the value is expressed - <see cref="ForcePiconewtonUnit" />.
    /// </summary>
    public ForceUnit Unit => ForceUnit.Piconewton;

    /// <inheritdoc />
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

    /// <inheritdoc />
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

    /// <summary>
    /// Returns the absolute value <see cref="ForcePiconewtonValue" />
    /// </summary>
    /// <returns><see cref="ForcePiconewtonValue" /> that is equal to the absolute value of this instance.</returns>
    public ForcePiconewtonValue Abs()
    {
        // NaN stays NaN, and negative zero becomes positive zero.
        return new ForcePiconewtonValue(Math.Abs(Value));
    }

    /// <summary>
    /// Converts a value with <see cref="ForcePiconewtonUnit" /> to <see cref="ForceValue" />. 
    /// </summary>
    /// <returns>Converted value.</returns>
    public ForceValue ToStandardUnit()
    {
        // The branch depends on the repository entry for piconewton. If that entry is not
        // standard, the value is converted to newtons, so 5 pN gives 5e-12 N.
        if (((IDimValue) this).DimUnit.IsStandard)
        {
            return this;
        }

        // The conversion result comes back as an IDimValue and is cast to ForceValue.
        return (ForceValue) DimUnitConverter.Convert( this, (DimUnitId) ForceUnit.Newton );
    }

    /// <inheritdoc cref="ConvertTo(DimUnitId)" />
    public ForceValue ConvertTo( ForceUnit unit )
    {
        // The target is any ForceUnit. For example, 2000 pN converted to Nanonewton gives 2.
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
        // The preferred system is ignored, and the value is returned unchanged in piconewtons.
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
        // Anything that is not a dimensional value, including null, sorts as equal rather than
        // throwing, as the summary states.
        if (other is not IDimValue)
        {
            return 0;
        }

        // The other value keeps its own unit. The comparison then goes through the DimValue
        // operators, which is where differing units are handled.
        var convertedOther = new DimValue( (IDimValue) other );
        if (this < convertedOther)
        {
            return -1;
        }

        if (this > convertedOther)
        {
            return 1;
        }

        // This is reached both for equal values and for comparisons where neither operator holds,
        // for example when one value is NaN.
        return 0;
    }

    /// <summary>
    /// Returns a value indicating whether an instance of <see cref="ForcePiconewtonValue" /> is equal to another.
    /// </summary>
    /// <param name="obj">An instance of <see cref="ForcePiconewtonValue" /> or another object.</param>
    /// <returns><strong>true</strong> if values are equal; otherwise, <strong>false</strong>.</returns>
    public override bool Equals( object obj )
    {
        // Equality is defined by DimValue. Whether obj of another type matches is decided there,
        // not here.
        return ((DimValue)this).Equals( obj );
    }
    
    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>Integer hash-code.</returns>
    public override int GetHashCode()
    {
        // Hashing must stay on the same DimValue path as Equals, or equal values could land in
        // different hash buckets.
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Converts the value of the current <see cref="ForcePiconewtonValue" /> object to its equivalent string representation
    /// using the formatting conventions of the <see cref="CultureInfo.CurrentCulture" />.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public override string ToString()
    {
        // Every ToString overload passes the same trailing true flag to DimValue; keep them
        // uniform.
        return ((DimValue)this).ToString( true );
    }

    /// <summary>
    /// Converts the value of the current <see cref="ForcePiconewtonValue" /> object to its equivalent string representation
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
    /// Converts the numeric value of the current <see cref="ForcePiconewtonValue" /> object to its equivalent string
    /// representation using the specified format.
    /// </summary>
    /// <param name="format">A numeric format string.</param>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToString( string format )
    {
        return ((DimValue)this).ToString(format, true);
    }
    
    /// <summary>
    /// Converts the numeric value of the current <see cref="ForcePiconewtonValue" /> object to its equivalent string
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
    /// Converts the numeric value of the current <see cref="ForcePiconewtonValue" /> object to its equivalent string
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
    /// Converts the value of the current <see cref="ForcePiconewtonValue"/> object to its equivalent string representation
    /// using InvariantCulture and preserving unit.
    /// </summary>
    /// <returns>The string representation of the value of this instance.</returns>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }

    /// <summary>
    /// The contract member is named "Value" but holds text with its unit in invariant culture, so
    /// data written on one machine reads back on another regardless of culture.
    /// </summary>
    [DataMember( Name = "Value" )]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // Invariant culture is used on read to match the getter. Any force unit in the stored
            // text is accepted and then rescaled to piconewtons.
            var temp = DimValue.Parse( value, Dimension.Force, CultureInfo.InvariantCulture, null );
            Value = temp.ConvertTo( (DimUnitId) ForceUnit.Piconewton ).Value;
        }
    }

    /// <inheritdoc />
    TypeCode IConvertible.GetTypeCode()
    {
        // Reporting Object makes Convert.ChangeType route through ToType instead of the primitive
        // methods.
        return TypeCode.Object;
    }

    /// <inheritdoc />
    bool IConvertible.ToBoolean( IFormatProvider provider )
    {
        // Only double and string conversions are supported; every other primitive conversion
        // throws.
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
        // No preferences are applied here, only the provider's culture.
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
        // This gives the raw piconewton number, not a value in newtons.
        return Value;
    }

    /// <summary>
    /// The checks run from cheapest to most general, and the repository lookup comes last.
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
            // Asking for the interface yields a boxed DimValue, not this struct.
            return (DimValue) this;
        }
            
        // Other unit-specific value types are found through the repository. They must be force
        // types, and their constructor must take a single double.
        if (DimUnitRepository.UnitsByType.TryGetValue( conversionType, out IDimUnit unit ) && unit.Dimension==Dimension.Force)
        {
            // The number is rescaled into the target unit before construction. For example, a
            // femtonewton value type receives 1000 for each piconewton.
            return Activator.CreateInstance( conversionType, DimUnitConverter.Convert( this, unit.Id ).Value );
        }
                
        // This is reached for any other type, including types from other dimensions.
        throw new NotSupportedException();
    }
}
