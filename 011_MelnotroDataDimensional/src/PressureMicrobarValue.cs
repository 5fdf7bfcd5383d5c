using System;
#nullable enable

#region Using Directives

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

#endregion

namespace Melnotro.Data.Dimensional;

/// <summary>
///     Represents a value based on pressure in microbar.
/// </summary>
/// <seealso cref="IDimValue" />
[Serializable]
[DataContract( Namespace = "http://melnotro.com/ns/Data/Dimensional" )]
[TypeConverter( typeof( PressureMicrobarValueTypeConverter ) )]
public struct PressureMicrobarValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Public Class Methods

    /// <summary>
    ///     Performs an implicit conversion from <see cref="PressureMicrobarValue" /> to <see cref="DimValue" />.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator DimValue( PressureMicrobarValue value )
    {
        // The DimValue keeps the microbar unit alongside the number, so later conversions know the
        // scale. For example, 5 becomes 5 µbar, not 5 Pa.
        return new DimValue( value.Value, value.Unit );
    }

    /// <summary>
    ///     Performs an explicit conversion from <see cref="DimValue" /> to <see cref="PressureMicrobarValue" />.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The result of the conversion.</returns>
    /// <exception cref="InvalidCastException"></exception>
    [SuppressMessage( "Design", "CA1065:Do not raise exceptions in unexpected locations", Justification = "Cast pattern" )]
    public static explicit operator PressureMicrobarValue( DimValue value )
    {
        // Only the dimension is checked, so any pressure unit is accepted and rescaled. Other
        // dimensions throw InvalidCastException instead of producing a silently wrong number.
        if ( value.DimUnit.Dimension != Dimension.Pressure )
        {
            throw new InvalidCastException( string.Format( System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.IncompatibleUnits, value.DimUnit,
                Dimension.Pressure ) );
        }

        // Rescales to microbar before the number is stored. For example, 1 Pa is stored as 10,
        // because 1 µbar is 0.1 Pa.
        return new PressureMicrobarValue( value.ConvertTo( PressureUnit.Microbar ).Value );
    }

    /// <summary>
    ///     Performs an implicit conversion from <see cref="PressureMicrobarValue" /> to <see cref="PressureValue" />.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator PressureValue( PressureMicrobarValue value )
    {
        return new PressureValue( value.Value, value.Unit );
    }

    /// <summary>
    ///     Performs an implicit conversion from <see cref="PressureValue" /> to <see cref="PressureMicrobarValue" />.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator PressureMicrobarValue( PressureValue value )
    {
        // This implicit cast rescales rather than copying the number. A PressureValue of 1 bar
        // arrives as 1,000,000 µbar.
        return new PressureMicrobarValue( value.ConvertTo( PressureUnit.Microbar ).Value );
    }

    /// <summary>
    ///     Performs an implicit conversion from <see cref="PressureMicrobarValue" /> to <see cref="double" />.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator double( PressureMicrobarValue value )
    {
        // Drops the unit, so the double is only meaningful as microbar. Mixing it with doubles
        // from other unit types gives wrong results with no error.
        return value.Value;
    }

    /// <summary>
    ///     Performs an implicit conversion from <see cref="double" /> to <see cref="PressureMicrobarValue" />.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The result of the conversion.</returns>
    public static implicit operator PressureMicrobarValue( double value )
    {
        // The double is taken as microbar with no scaling. 3.0 becomes 3 µbar.
        return new PressureMicrobarValue( value );
    }

    /// <summary>
    ///     Checks for equality of the left value to the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns><c>true</c> if the objects are equal; otherwise, <c>false</c>.</returns>
    public static bool operator ==( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        // Equality is delegated to DimValue so that all pressure types share one comparison rule.
        // Changing it here alone would make == disagree with Equals and GetHashCode.
        return ( DimValue )left == ( DimValue )right;
    }

    /// <summary>
    ///     Checks for inequality of the left value to the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns><c>true</c> if the objects are not equal; otherwise, <c>false</c>.</returns>
    public static bool operator !=( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        return ( DimValue )left != ( DimValue )right;
    }

    /// <summary>
    ///     Checks if the left value is less than the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns><c>true</c> if the left value is less than the right value; otherwise, <c>false</c>.</returns>
    public static bool operator <( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        // Ordering goes through DimValue like equality, so CompareTo, which uses these operators,
        // stays consistent with them.
        return ( DimValue )left < ( DimValue )right;
    }

    /// <summary>
    ///     Checks if the left value is less than or equal to the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>
    ///     <c>true</c> if the left value is less than or equal to the right value; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator <=( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        return ( DimValue )left <= ( DimValue )right;
    }

    /// <summary>
    ///     Checks if the left value is greater than the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns><c>true</c> if the left value is greater than the right value; otherwise, <c>false</c>.</returns>
    public static bool operator >( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        return ( DimValue )left > ( DimValue )right;
    }

    /// <summary>
    ///     Checks if the left value is greater than or equal to the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>
    ///     <c>true</c> if the left value is greater than or equal to the right value; otherwise, <c>false</c>.
    /// </returns>
    public static bool operator >=( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        return ( DimValue )left >= ( DimValue )right;
    }

    /// <summary>
    ///     Performs a unary negation operation of the specified dimensional value.
    /// </summary>
    /// <param name="dv">The dimensional value to negate.</param>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" /> representing the negation of the specified value.</returns>
    public static PressureMicrobarValue operator -( PressureMicrobarValue dv )
    {
        // Negation works on the stored number directly; the unit cannot change, so no DimValue
        // round trip is needed.
        return new PressureMicrobarValue( -dv.Value );
    }

    /// <summary>
    ///     Performs an addition operation between the left value and the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" />.</returns>
    public static PressureMicrobarValue operator +( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        // The sum is built as a DimValue and cast back. The explicit cast rescales to microbar
        // whatever unit the DimValue arithmetic returns.
        return ( PressureMicrobarValue )( ( DimValue )left + ( DimValue )right );
    }

    /// <summary>
    ///     Performs a subtraction operation between the left value and the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" />.</returns>
    public static PressureMicrobarValue operator -( PressureMicrobarValue left, PressureMicrobarValue right )
    {
        // Same round trip as addition; the result is always expressed in microbar.
        return ( PressureMicrobarValue )( ( DimValue )left - ( DimValue )right );
    }

    /// <summary>
    ///     Multiplies the left value with the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" />.</returns>
    public static PressureMicrobarValue operator *( PressureMicrobarValue left, double right )
    {
        // Scaling by a plain double keeps the unit. 4 µbar times 2.5 gives 10 µbar. IEEE rules
        // apply, so infinity or NaN passes through.
        return new PressureMicrobarValue( left.Value * right );
    }

    /// <summary>
    ///     Multiplies the left value with the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" />.</returns>
    public static PressureMicrobarValue operator *( double left, PressureMicrobarValue right )
    {
        return new PressureMicrobarValue( left * right.Value );
    }

    /// <summary>
    ///     Multiplies the left value with the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="DimValue" />.</returns>
    public static DimValue operator *( PressureMicrobarValue left, DimValue right )
    {
        // The result may have a different dimension, so it stays a DimValue rather than being
        // forced back into pressure.
        return ( DimValue )left * right;
    }

    /// <summary>
    ///     Performs a division operation between the left value and the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" />.</returns>
    public static PressureMicrobarValue operator /( PressureMicrobarValue left, double right )
    {
        // The quotient is wrapped with the microbar unit and then cast back. Division by zero
        // yields infinity or NaN by IEEE rules and does not throw here.
        return ( PressureMicrobarValue )new DimValue( left.Value / right, ( DimUnitId )left.Unit );
    }

    /// <summary>
    ///     Performs a division operation between the left value and the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="DimValue" />.</returns>
    public static DimValue operator /( double left, PressureMicrobarValue right )
    {
        // The double is treated as dimensionless, so the result has inverse-pressure units and
        // cannot be a pressure type.
        return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / ( DimValue )right;
    }

    /// <summary>
    ///     Performs a division operation between the left value and the right value.
    /// </summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>A new instance of <see cref="DimValue" />.</returns>
    public static DimValue operator /( PressureMicrobarValue left, DimValue right )
    {
        // The result dimension depends on the divisor, so a DimValue is returned.
        return ( DimValue )left / right;
    }

    /// <summary>
    ///     Converts the string representation of a dimensional value to its <see cref="PressureMicrobarValue" />
    ///     representation.
    ///     The return value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="dv">
    ///     If the conversion succeeds, this will contain an instance of <see cref="PressureMicrobarValue" />
    ///     representing the number value that was converted. If the conversion fails, this will contain the default value.
    /// </param>
    /// <returns>true if the conversion succeeds; otherwise, false.</returns>
    public static bool TryParse( string s, out PressureMicrobarValue dv )
    {
        // Microbar is passed as the unit to assume when the text carries none. A bare "7"
        // therefore reads as 7 µbar.
        bool success = DimValue.TryParse( s, PressureMicrobarUnit.Instance.Id, out DimValue result );

        if ( success )
        {
            // The parsed value may be in any unit the text named, so the cast rescales it to
            // microbar. A non-pressure unit makes this cast throw rather than return false.
            dv = ( PressureMicrobarValue )result;
            return success;
        }

        // On failure the out value is set explicitly to the default, which is zero microbar.
        dv = default;
        return success;
    }

    /// <summary>
    ///     Converts the string representation of a dimensional value to its <see cref="PressureMicrobarValue" />
    ///     equivalent.
    ///     The return value indicates whether the conversion succeeded or failed.
    ///     A format provider and a user preferences are provided for the parsing operation.
    /// </summary>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="provider">
    ///     An object that supplies culture-specific formatting information about the format of
    ///     <paramref name="s" />.
    /// </param>
    /// <param name="preferences">A preferences object to consult for unit and number formatting information.</param>
    /// <param name="dv">
    ///     If the conversion succeeds, this will contain an instance of <see cref="PressureMicrobarValue" />
    ///     representing the number value that was converted. If the conversion fails, this will contain the default value.
    /// </param>
    /// <returns>true if the conversion succeeds; otherwise, false.</returns>
    public static bool TryParse( string? s, IFormatProvider? provider, IDimPreferences? preferences,
        out PressureMicrobarValue dv )
    {
        // Same as the simpler overload, but culture and preferences steer number and unit parsing.
        // Microbar remains the default unit.
        bool success = DimValue.TryParse( s, provider, preferences, PressureMicrobarUnit.Instance.Id, out DimValue result );

        if ( success )
        {
            dv = ( PressureMicrobarValue )result;
            return success;
        }

        dv = default;
        return success;
    }

    /// <summary>
    ///     Converts the string representation of a dimensional value to its <see cref="PressureMicrobarValue" />
    ///     representation.
    /// </summary>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <returns>
    ///     An instance of <see cref="PressureMicrobarValue" /> representing the number value that was
    ///     converted.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">
    ///     The <paramref name="s" /> parameter is <see langword="null" />.
    /// </exception>
    /// <exception cref="System.FormatException">
    ///     The <paramref name="s" /> parameter does not represent a valid dimensional value.
    /// </exception>
    /// <exception cref="System.OverflowException">
    ///     The <paramref name="s" /> parameter represents a number that is
    ///     less than <see cref="double.MinValue" /> or greater than <see cref="double.MaxValue" />.
    /// </exception>
    public static PressureMicrobarValue Parse( string s )
    {
        // The explicit cast rescales the parsed value and throws InvalidCastException when the
        // text names a non-pressure unit.
        return ( PressureMicrobarValue )DimValue.Parse( s, PressureMicrobarUnit.Instance.Id );
    }

    /// <summary>
    ///     Converts the string representation of a dimensional value to its <see cref="PressureMicrobarValue" />
    ///     representation.
    ///     A format provider and a user preferences are provided for the parsing operation.
    /// </summary>
    /// <param name="s">A string containing a dimensional value to convert.</param>
    /// <param name="provider">
    ///     An object that supplies culture-specific formatting information about the format of
    ///     <paramref name="s" />. Optional.
    /// </param>
    /// <param name="preferences">
    ///     A preferences object to consult for unit and number formatting information.
    ///     Optional.
    /// </param>
    /// <returns>
    ///     An instance of <see cref="PressureMicrobarValue" /> representing the number value that was
    ///     converted.
    /// </returns>
    /// <exception cref="System.ArgumentNullException">
    ///     The <paramref name="s" /> parameter is <see langword="null" />.
    /// </exception>
    /// <exception cref="System.FormatException">
    ///     The <paramref name="s" /> parameter does not represent a valid dimensional value.
    /// </exception>
    /// <exception cref="System.OverflowException">
    ///     The <paramref name="s" /> parameter represents a number that is
    ///     less than <see cref="double.MinValue" /> or greater than <see cref="double.MaxValue" />.
    /// </exception>
    public static PressureMicrobarValue Parse( string? s, IFormatProvider? provider, IDimPreferences? preferences = null )
    {
        return ( PressureMicrobarValue )DimValue.Parse( s, PressureMicrobarUnit.Instance.Id, provider,
            preferences );
    }

    /// <summary>
    ///     Represents zero.
    /// </summary>
    public static readonly PressureMicrobarValue Zero = new( 0.0 );

    #endregion

    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="PressureMicrobarValue" /> struct.
    /// </summary>
    /// <param name="value">The value.</param>
    public PressureMicrobarValue( double value )
    {
        Value = value;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="PressureMicrobarValue" /> struct.
    /// </summary>
    /// <param name="s">The string representation of the dimensional value.</param>
    /// <param name="provider">
    ///     An object that supplies culture-specific formatting information about the format of
    ///     <paramref name="s" />. Optional.
    /// </param>
    /// <param name="preferences">
    ///     A preferences object to consult for unit and number formatting information.
    ///     Optional.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    ///     The <paramref name="s" /> parameter is <see langword="null" />.
    /// </exception>
    /// <exception cref="System.FormatException">
    ///     The <paramref name="s" /> parameter does not represent a valid dimensional value.
    /// </exception>
    /// <exception cref="System.OverflowException">
    ///     The <paramref name="s" /> parameter represents a number that is less than <see cref="double.MinValue" />
    ///     or greater than <see cref="double.MaxValue" />.
    /// </exception>
    public PressureMicrobarValue( string s, IFormatProvider? provider = null, IDimPreferences? preferences = null )
    {
        DimValue dimValue = DimValue.Parse( s, (DimUnitId)PressureUnit.Microbar, provider, preferences );
        Value = dimValue.ConvertTo( PressureUnit.Microbar ).Value;
    }

    #endregion

    /// <summary>
    /// Only this string member is serialized under the name "Value". The numeric property is not a
    /// data member, so the wire form always carries the unit text.
    /// </summary>
    [DataMember( Name = "Value" )]
    private string SerValue
    {
        // Invariant culture is used so that the stored text reads back the same on machines with
        // different number formats.
        get => ToInvariantAsIsString();
        set
        {
            // Reading accepts any pressure unit and converts to microbar, so data written by other
            // pressure types can be loaded too. The parse uses invariant culture to match the
            // writer.
            DimValue dv = DimValue.Parse( value, Dimension.Pressure, CultureInfo.InvariantCulture );
            Value = dv.ConvertTo( PressureUnit.Microbar ).Value;
        }
    }

    #region Properties

    /// <summary>
    ///     Gets or sets the value.
    /// </summary>
    /// <value>The value.</value>
    public double Value { get; set; }

    /// <summary>
    ///     Gets the unit.
    /// </summary>
    /// <value>The unit.</value>
    public PressureUnit Unit => PressureUnit.Microbar;

    /// <summary>
    /// The unit is fixed, so the interface members report microbar regardless of the stored number.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => Unit;

    /// <summary>
    /// The unit is looked up in the shared repository on each access. Microbar must be registered
    /// there, or this lookup fails.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    #endregion

    #region Public Instance Methods

    /// <summary>
    ///     Calculates the absolute value of this instance and returns a new instance of <see cref="PressureMicrobarValue" />.
    /// </summary>
    /// <returns>A new instance of <see cref="PressureMicrobarValue" />.</returns>
    public PressureMicrobarValue Abs()
    {
        return new PressureMicrobarValue( Math.Abs( Value ) );
    }

    /// <summary>
    ///     Converts this instance to a value in the base unit.
    /// </summary>
    /// <returns>A new instance of <see cref="PressureValue" />.</returns>
    public PressureValue ToStandardUnit()
    {
        // When microbar is itself the standard unit, the value is returned as is, without
        // conversion.
        if ( ( ( IDimValue )this ).DimUnit.IsStandard )
        {
            return this;
        }

        // Otherwise the value is converted to pascal. 2 µbar becomes 0.2 Pa.
        return ( PressureValue )DimUnitConverter.Convert( this, PressureUnit.Pascal );
    }

    /// <summary>
    ///     Converts this instance to a value in the provided unit.
    /// </summary>
    /// <param name="unit">The dim unit identifier to which the value is converted.</param>
    /// <returns>The result of the conversion.</returns>
    public PressureValue ConvertTo( PressureUnit unit )
    {
        // The result is a general PressureValue in the requested unit, no longer tied to microbar.
        return ( PressureValue )DimUnitConverter.Convert( this, unit );
    }

    /// <summary>
    ///     Checks if this instance can be converted to an instance in the provided unit.
    /// </summary>
    /// <param name="dimUnitId">The dim unit identifier to which the value may be converted.</param>
    /// <returns><c>true</c> if this instance can be converted; <c>false</c> otherwise.</returns>
    public bool CanConvertTo( DimUnitId dimUnitId )
    {
        return DimUnitConverter.CanConvert( Unit, dimUnitId );
    }

    /// <summary>
    ///     Converts this instance to a value in the provided unit.
    /// </summary>
    /// <param name="dimUnitId">The dim unit identifier to which the value is converted.</param>
    /// <returns>
    ///     A new dimensional value that is equal to this instance; but between specified units.
    /// </returns>
    /// <exception cref="System.NotSupportedException">
    ///     The conversion from the dim unit of this value to the provided dim unit
    ///     is not supported.
    /// </exception>
    /// <exception cref="System.OverflowException">The value is out of range of <see cref="double" />.</exception>
    IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId )
    {
        // Conversion to any unit id is delegated. Unsupported targets surface the converter's
        // exception.
        return DimUnitConverter.Convert( this, dimUnitId );
    }

    /// <summary>
    /// The unit is fixed by the type, so the preferred unit system is ignored and the same value is
    /// returned.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem ) => this;

    #endregion

    #region Implementation of IComparable

    /// <summary>
    /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes,
    /// follows, or occurs in the same position in the sort order
    /// as the other object.
    /// </summary>
    /// <param name="other">An object to compare with this instance.</param>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. The return value has these meanings:
    /// Value   Meaning
    /// Less than zero This instance precedes <paramref name="other"/> in the sort order.
    /// Zero This instance occurs in the same position in the sort order as <paramref name="other"/>.
    /// Greater than zero This instance follows <paramref name="other"/> in the sort order.
    /// </returns>
    public int CompareTo( object? other )
    {
        // Anything that is not a dimensional value, including null, sorts as equal to this value
        // instead of throwing.
        if ( other is not IDimValue )
        {
            return 0;
        }

        // The other value is wrapped as a DimValue. The comparison operators then convert through
        // DimValue, so 1 µbar compared with 1000 nbar returns 0.
        DimValue val = new( ( IDimValue )other );

        if ( this < val )
        {
            return -1;
        }

        if ( this > val )
        {
            return 1;
        }

        return 0;
    }

    #endregion

    #region Overrides Methods

    /// <summary>
    ///     Determines whether the specified <see cref="System.Object" /> is equal to this instance.
    /// </summary>
    /// <param name="obj">The object to compare with this instance.</param>
    /// <returns><c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.</returns>
    public override bool Equals( object? obj )
    {
        // Equality is decided by DimValue, so an object of another unit type can compare equal if
        // DimValue says so.
        return ( ( DimValue )this ).Equals( obj );
    }

    /// <summary>
    ///     Returns a hash code for this instance.
    /// </summary>
    /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
    public override int GetHashCode()
    {
        // The hash comes from the same DimValue as Equals, which keeps equal values hashing alike.
        return ( ( DimValue )this ).GetHashCode();
    }

    /// <summary>
    ///     Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override string ToString()
    {
        // The true flag is passed through to every DimValue formatting call in this type. All
        // string forms keep it consistent.
        return ( ( DimValue )this ).ToString( true );
    }

    #endregion

    #region Implementation of IFormattable

    /// <summary>
    ///     Converts the numeric value of the current object to its equivalent string representation formatted according to the
    ///     provided parameters.
    /// </summary>
    /// <param name="provider">An optional format provider to use when formatting.</param>
    /// <param name="preferences">An optional preferences object to use when formatting.</param>
    /// <returns>The result of the conversion.</returns>
    public string ToString( IFormatProvider? provider, IDimPreferences? preferences = null )
    {
        return ( ( DimValue )this ).ToString( provider, preferences, true );
    }

    /// <summary>
    ///     Converts the numeric value of the current object to its equivalent string representation formatted according to the
    ///     provided format.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <returns>The result of the conversion.</returns>
    public string ToString( string? format )
    {
        return ( ( DimValue )this ).ToString( format, true );
    }

    /// <summary>
    ///     Converts the numeric value of the current object to its equivalent string representation formatted according to the
    ///     provided parameters.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="provider">The format provider to use when formatting.</param>
    /// <returns>The result of the conversion.</returns>
    public string ToString( string? format, IFormatProvider? provider )
    {
        return ( ( DimValue )this ).ToString( format, provider, true );
    }

    /// <summary>
    ///     Converts the numeric value of the current object to its equivalent string representation formatted according to the
    ///     provided parameters.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="provider">The format provider to use when formatting.</param>
    /// <param name="preferences">The preferences object to use when formatting.</param>
    /// <returns>The result of the conversion.</returns>
    public string ToString( string? format, IFormatProvider? provider, IDimPreferences? preferences )
    {
        return ( ( DimValue )this ).ToString( format, provider, preferences, true );
    }

    /// <summary>
    ///     Converts the numeric value of the current object to its equivalent string representation using
    ///     the invariant culture and the original given unit abbreviation.
    /// </summary>
    /// <returns>The result of the conversion.</returns>
    public string ToInvariantAsIsString()
    {
        // This is the form SerValue writes, so changing it changes the serialized data.
        return ( ( DimValue )this ).ToInvariantAsIsString();
    }

    #endregion

    #region Implementation of IConvertible

    TypeCode IConvertible.GetTypeCode()
    {
        // Object is reported because no primitive type code fits a value that carries a unit.
        return TypeCode.Object;
    }

    bool IConvertible.ToBoolean( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    byte IConvertible.ToByte( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    char IConvertible.ToChar( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    DateTime IConvertible.ToDateTime( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    decimal IConvertible.ToDecimal( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    short IConvertible.ToInt16( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    int IConvertible.ToInt32( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    long IConvertible.ToInt64( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    sbyte IConvertible.ToSByte( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    float IConvertible.ToSingle( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    string IConvertible.ToString( IFormatProvider? provider )
    {
        // Formats with the provider and no preferences, the same as the public overload.
        return ToString( provider, null );
    }

    ushort IConvertible.ToUInt16( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    uint IConvertible.ToUInt32( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    ulong IConvertible.ToUInt64( IFormatProvider? provider )
    {
        throw new NotSupportedException();
    }

    double IConvertible.ToDouble( IFormatProvider? provider )
    {
        // Returns the bare microbar number, matching the implicit double cast.
        return Value;
    }

    object IConvertible.ToType( Type conversionType, IFormatProvider? provider )
    {
        if ( conversionType == typeof( PressureValue ) )
        {
            // Casting to PressureValue keeps the number and the microbar unit.
            return ( PressureValue )this;
        }

        if ( conversionType == typeof( double ) )
        {
            return ( ( IConvertible )this ).ToDouble( provider );
        }

        if ( conversionType == typeof( DimValue ) )
        {
            return ( DimValue )this;
        }

        if ( conversionType == typeof( IDimValue ) )
        {
            // For IDimValue a DimValue is returned rather than the struct itself, so callers get
            // the general type.
            return ( DimValue )this;
        }

        // Any registered unit type of the pressure dimension is built from the converted number.
        // The target type needs a constructor that takes a double, or Activator throws.
        if ( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out IDimUnit? unit ) )
        {
            if ( unit.Dimension == Dimension.Pressure )
            {
                return Activator.CreateInstance( conversionType,
                    DimUnitConverter.Convert( ( DimValue )this, unit.Id ).Value )!;
            }
        }

        // Unregistered types and other dimensions end here.
        throw new NotSupportedException();
    }

    #endregion

}
