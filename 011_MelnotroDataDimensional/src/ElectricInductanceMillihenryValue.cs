using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>Represents a value with <see cref="ElectricInductanceMillihenryUnit">Millihenry</see> unit.</summary>
    [Serializable]
    [DataContract( Namespace = "http://melnotro.example/ns/Data/Dimensional" )]
    [TypeConverter( typeof( ElectricInductanceMillihenryValueTypeConverter ) )]
    public struct ElectricInductanceMillihenryValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>Defines an implicit conversion of an <see cref="ElectricInductanceMillihenryValue"/> to a <see cref="DimValue"/>.</summary>
        public static implicit operator DimValue( ElectricInductanceMillihenryValue value )
        {
            return new DimValue( value.Value, ( DimUnitId )value.Unit );
        }

        /// <summary>Defines an explicit conversion of a <see cref="DimValue"/> to an <see cref="ElectricInductanceMillihenryValue"/>.</summary>
        public static explicit operator ElectricInductanceMillihenryValue( DimValue value )
        {
            // Only the dimension is checked, not the unit, so any electric inductance unit is
            // accepted. A value of another dimension throws instead of being reinterpreted as
            // millihenry.
            if ( value.DimUnit.Dimension != Dimension.ElectricInductance )
            {
                throw new InvalidCastException( string.Format( Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricInductance ) );
            }

            // The source value is converted into millihenry before wrapping. For example, 0.25 H
            // becomes 250.
            return new ElectricInductanceMillihenryValue( value.ConvertTo( ( DimUnitId )ElectricInductanceUnit.Millihenry ).Value );
        }

        /// <summary>Defines an implicit conversion of an <see cref="ElectricInductanceMillihenryValue"/> to a <see cref="ElectricInductanceValue"/>.</summary>
        public static implicit operator ElectricInductanceValue( ElectricInductanceMillihenryValue value )
        {
            return new ElectricInductanceValue( value.Value, value.Unit );
        }

        /// <summary>Defines an implicit conversion of a <see cref="ElectricInductanceValue"/> to an <see cref="ElectricInductanceMillihenryValue"/>.</summary>
        public static implicit operator ElectricInductanceMillihenryValue( ElectricInductanceValue value )
        {
            return new ElectricInductanceMillihenryValue( value.ConvertTo( ElectricInductanceUnit.Millihenry ).Value );
        }

        /// <summary>Defines an implicit conversion of a <see cref="ElectricInductanceMillihenryValue"/> to a <see cref="double"/>.</summary>
        /// <remarks>The result is the <see cref="Value">Value</see> member, <b>not</b> a conversion to standard unit.</remarks>
        public static implicit operator double( ElectricInductanceMillihenryValue value )
        {
            // The raw number in millihenry is returned without conversion. For example, 2.5 mH
            // gives 2.5, not the 0.0025 it would be in henry.
            return value.Value;
        }

        /// <summary>Defines an implicit conversion of a <see cref="double"/> to a <see cref="ElectricInductanceMillihenryValue"/>.</summary>
        public static implicit operator ElectricInductanceMillihenryValue( double value )
        {
            // The double is taken as millihenry as it stands. Assigning 0.5 gives 0.5 mH, not 0.5
            // H.
            return new ElectricInductanceMillihenryValue( value );
        }

        /// <summary>Defines the equality operator between two <see cref="ElectricInductanceMillihenryValue"/>, i.e. for quantitative comparison.</summary>
        public static bool operator ==( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            // Equality and the ordering operators below go through DimValue, so the comparison
            // follows whatever DimValue defines for values in the same unit.
            return ( DimValue )left == ( DimValue )right;
        }

        /// <summary>Defines the inequality operator between two <see cref="ElectricInductanceMillihenryValue"/>, i.e. for quantitative comparison.</summary>
        public static bool operator !=( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            return ( DimValue )left != ( DimValue )right;
        }

        /// <summary>Defines the less-than operator between two <see cref="ElectricInductanceMillihenryValue"/>, i.e. for quantitative comparison.</summary>
        public static bool operator <( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            return ( DimValue )left < ( DimValue )right;
        }

        /// <summary>Defines the less-than-or-equal operator between two <see cref="ElectricInductanceMillihenryValue"/>, i.e. for quantitative comparison.</summary>
        public static bool operator <=( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            return ( DimValue )left <= ( DimValue )right;
        }

        /// <summary>Defines the greater-than operator between two <see cref="ElectricInductanceMillihenryValue"/>, i.e. for quantitative comparison.</summary>
        public static bool operator >( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            return ( DimValue )left > ( DimValue )right;
        }

        /// <summary>Defines the greater-than-or-equal operator between two <see cref="ElectricInductanceMillihenryValue"/>, i.e. for quantitative comparison.</summary>
        public static bool operator >=( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            return ( DimValue )left >= ( DimValue )right;
        }

        /// <summary>Defines the unary negation operator.</summary>
        public static ElectricInductanceMillihenryValue operator -( ElectricInductanceMillihenryValue dv )
        {
            return new ElectricInductanceMillihenryValue( -dv.Value );
        }

        /// <summary>Defines the binary add operator.</summary>
        public static ElectricInductanceMillihenryValue operator +( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            // The sum is computed as a DimValue and cast back. That cast runs the dimension check
            // and returns the result in millihenry.
            return ( ElectricInductanceMillihenryValue )( ( DimValue )left + ( DimValue )right );
        }

        /// <summary>Defines the binary subtract operator.</summary>
        public static ElectricInductanceMillihenryValue operator -( ElectricInductanceMillihenryValue left, ElectricInductanceMillihenryValue right )
        {
            return ( ElectricInductanceMillihenryValue )( ( DimValue )left - ( DimValue )right );
        }

        /// <summary>Defines the binary multiply operator.</summary>
        public static ElectricInductanceMillihenryValue operator *( ElectricInductanceMillihenryValue left, double right )
        {
            // Scaling by a plain number stays in millihenry with no conversion. For example, 4 mH
            // * 2.5 gives 10 mH.
            return new ElectricInductanceMillihenryValue( left.Value * right );
        }

        /// <summary>Defines the binary multiply operator.</summary>
        public static ElectricInductanceMillihenryValue operator *( double left, ElectricInductanceMillihenryValue right )
        {
            return new ElectricInductanceMillihenryValue( left * right.Value );
        }

        /// <summary>Defines the binary multiply operator.</summary>
        public static DimValue operator *( ElectricInductanceMillihenryValue left, DimValue right )
        {
            return ( DimValue )left * right;
        }

        /// <summary>Defines the binary divide operator.</summary>
        public static ElectricInductanceMillihenryValue operator /( ElectricInductanceMillihenryValue left, double right )
        {
            // The quotient is passed through the explicit cast, which converts it back to
            // millihenry. Dividing by zero follows double rules and gives infinity or NaN rather
            // than throwing here.
            return ( ElectricInductanceMillihenryValue )( new DimValue( left.Value / right, ( DimUnitId )left.Unit ) );
        }

        /// <summary>Defines the binary divide operator.</summary>
        public static DimValue operator /( double left, ElectricInductanceMillihenryValue right )
        {
            // The number is made dimensionless before dividing, so the result carries the
            // reciprocal unit and is returned as a DimValue.
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / ( DimValue )right;
        }

        /// <summary>Defines the binary divide operator.</summary>
        public static DimValue operator /( ElectricInductanceMillihenryValue left, DimValue right )
        {
            return ( DimValue )left / right;
        }

        /// <summary>Tries to parse a dimensional value. If successful, the result may <b>not</b> be in the expected dimension.</summary>
        /// <param name="s">The value to parse in variant form (for example, "34.5mm").</param>
        /// <param name="dv">The value into which to put the result of the parsing.</param>
        /// <returns><b>true</b> if the parsing was successful.</returns>
        /// <remarks>This method is functionally the same as <see cref="DimValue.TryParse(string, out DimValue)"/>.</remarks>
        [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#" )]
        public static bool TryParse( string s, out ElectricInductanceMillihenryValue dv )
        {
            DimValue result;
            // Millihenry is passed as the fallback unit for input that has no unit text. After
            // parsing, the cast throws InvalidCastException when the text names a different
            // dimension.
            var success = DimValue.TryParse( s, ElectricInductanceMillihenryUnit.Instance.Id, out result );
            if ( success )
            {
                dv = ( ElectricInductanceMillihenryValue )result;
                return success;
            }
            // On failure the output is the default struct, whose Value is 0.
            dv = new ElectricInductanceMillihenryValue();
            return success;
        }

        /// <summary>Tries to parse a dimensional value. If successful, the result may <b>not</b> be in the expected dimension.</summary>
        /// <param name="s">The value to parse in variant form (for example, "34.5mm").</param>
        /// <param name="provider">The IFormatProvider that the caller expects from the parsing operation.</param>
        /// <param name="preferences">The IDimPreferences that the caller expects from the parsing operation, or null for default units settings.</param>
        /// <param name="dv">The value into which to put the result of the parsing.</param>
        /// <returns><b>true</b> if the parsing was successful.</returns>
        /// <remarks>This method is functionally the same as <see cref="DimValue.TryParse(string, IFormatProvider, IDimPreferences, out DimValue)"/>.</remarks>
        [SuppressMessage( "Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#" )]
        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out ElectricInductanceMillihenryValue dv )
        {
            DimValue result;
            var success = DimValue.TryParse( s, provider, preferences, ElectricInductanceMillihenryUnit.Instance.Id, out result );
            if ( success )
            {
                dv = ( ElectricInductanceMillihenryValue )result;
                return success;
            }
            dv = new ElectricInductanceMillihenryValue();
            return success;
        }

        /// <summary>Parses a dimensional value using the invariant culture. The result may <b>not</b> be in the expected dimension.</summary>
        /// <param name="s">The value to parse in variant form (for example, "34.5mm").</param>
        /// <returns>The parsing result.</returns>
        /// <remarks>This method is functionally the same as <see cref="DimValue.Parse(string)"/>.</remarks>
        public static ElectricInductanceMillihenryValue Parse( string s )
        {
            // Text without a unit is read as millihenry. Text of another dimension makes the cast
            // throw InvalidCastException.
            return ( ElectricInductanceMillihenryValue )DimValue.Parse( s, ElectricInductanceMillihenryUnit.Instance.Id );
        }

        /// <summary>Parses a dimensional value using the invariant culture. The result may <b>not</b> be in the expected dimension.</summary>
        /// <param name="s">The value to parse in variant form (for example, "34.5mm").</param>
        /// <param name="provider">The IFormatProvider that the caller expects from the parsing operation.</param>
        /// <param name="preferences">The IDimPreferences that the caller expects from the parsing operation, or null for default units settings.</param>
        /// <returns>The parsing result.</returns>
        /// <remarks>This method is functionally the same as <see cref="DimValue.Parse(string, IFormatProvider, IDimPreferences)"/>.</remarks>
        public static ElectricInductanceMillihenryValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return ( ElectricInductanceMillihenryValue )DimValue.Parse( s, ElectricInductanceMillihenryUnit.Instance.Id, provider, preferences );
        }

        /// <summary>Constructor.</summary>
        /// <param name="value">The value.</param>
        public ElectricInductanceMillihenryValue( double value ) : this()
        {
            Value = value;
        }

        /// <summary>Constructor.</summary>
        /// <param name="s">The value to parse.</param>
        /// <param name="provider">The IFormatProvider that the caller expects from the parsing operation.</param>
        /// <param name="preferences">The IDimPreferences that the caller expects from the parsing operation, or null for default units settings.</param>
        public ElectricInductanceMillihenryValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
            : this()
        {
            var dimValue = DimValue.Parse( s, (DimUnitId)ElectricInductanceUnit.Millihenry, provider, preferences );
            Value = dimValue.ConvertTo( ( DimUnitId )ElectricInductanceUnit.Millihenry ).Value;
        }

        /// <summary>The sole field of this class, with the properties <see cref="Value">Value</see> and <see cref="Unit">Unit</see>.</summary>
        public double Value
        {
            get;
            set;
        }

        /// <summary>The unit symbol.</summary>
        public ElectricInductanceUnit Unit
        {
            // The unit is fixed to millihenry for every instance, and Value is the only stored
            // state.
            get { return ElectricInductanceUnit.Millihenry; }
        }

        /// <summary>Returns the DimUnitId value.</summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return ( DimUnitId )Unit; }
        }

        /// <summary>Returns the unit value.</summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[( DimUnitId )Unit]; }
        }

        /// <summary>Returns the same instance with the Value field converted to absolute value. For example, returns 1 electric inductance if Value equals to -1.</summary>
        public ElectricInductanceMillihenryValue Abs()
        {
            return new ElectricInductanceMillihenryValue( Math.Abs( Value ) );
        }

        /// <summary>Returns an ElectricInductanceValue in standard unit.</summary>
        public ElectricInductanceValue ToStandardUnit()
        {
            // Millihenry is not the standard unit, so this takes the conversion path to henry. For
            // example, 2.5 mH gives 0.0025 H.
            if ( ( ( IDimValue )this ).DimUnit.IsStandard )
            {
                return ( ElectricInductanceValue )this;
            }

            return ( ElectricInductanceValue )DimUnitConverter.Convert( this, ( DimUnitId )ElectricInductanceUnit.Henry );
        }

        /// <summary>Converts this value to another unit of the same type (dimension).</summary>
        /// <param name="unit">Target unit.</param>
        public ElectricInductanceValue ConvertTo( ElectricInductanceUnit unit )
        {
            return ( ElectricInductanceValue )DimUnitConverter.Convert( this, ( DimUnitId )unit );
        }

        /// <summary>Indicates whether the current dimensional unit can convert to a specified unit with a the same dimension.</summary>
        /// <param name="dimUnitId">The target unit.</param>
        /// <returns>true if can convert; otherwise false.</returns>
        public bool CanConvertTo( DimUnitId dimUnitId )
        {
            // Only the conversion path from millihenry to the target unit is checked; the current
            // Value plays no part.
            return DimUnitConverter.CanConvert( ( DimUnitId )Unit, dimUnitId );
        }

        /// <summary>Converts this value to another unit of the same type (dimension), using the DimUnitId as the unit specification.</summary>
        /// <param name="dimUnitId">Target unit.</param>
        IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId )
        {
            return DimUnitConverter.Convert( this, dimUnitId );
        }

        /// <summary>Indicates the unit that this value should be using, so that it is most appropriate to whe the value is.</summary>
        /// <param name="preferredSystem">The desired system for the unit, or UnitSystem.Unknown for no preference.</param>
        /// <remarks>For instance, 500 Hz can be more appropriately represented by 500 Hz instead of 500000000 GHz (same physical value).</remarks>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
        {
            // This returns the same value unchanged, and the preferred system is not consulted.
            return this;
        }

        /// <summary>Compares this instance to a second <see cref="object"/>.</summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>
        /// <list type="table">
        ///     <listheader>
        ///         <b>Return Value</b>
        ///     </listheader>
        ///     <item>
        ///         <term>Less than zero</term>
        ///         <description>This instance is less that <i>other</i>.</description>
        ///     </item>
        ///     <item>
        ///         <term>Zero</term>
        ///         <description>This instance is equal to <i>other</i>.</description>
        ///     </item>
        ///     <item>
        ///         <term>Greater than zero</term>
        ///         <description>This instance is greater than <i>other</i>.</description>
        ///     </item>
        ///     <item>
        ///         <term>Zero</term>
        ///         <description><i>other</i> is not a <see cref="IDimValue"/>.</description>
        ///     </item>
        /// </list>
        /// </returns>
        public int CompareTo( object other )
        {
            // Any argument that is not an IDimValue, including null, compares as equal (0) instead
            // of throwing.
            if ( !( other is IDimValue ) )
            {
                return 0;
            }

            // The other value is wrapped as a DimValue, so the comparison can cross units. For
            // example, 1000 mH against 1 H returns 0.
            var dv = new DimValue( ( IDimValue )other );
            if ( ( DimValue )this < dv )
            {
                return -1;
            }

            if ( ( DimValue )this > dv )
            {
                return 1;
            }

            return 0;
        }

        /// <summary>See <see cref="op_Equality(ElectricInductanceMillihenryValue,ElectricInductanceMillihenryValue)">ElectricInductanceMillihenryValue.op_Equality</see>.</summary>
        /// <param name="obj">The object to compare to.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals( object obj )
        {
            // Equality is delegated to DimValue, so the treatment of other types or units depends
            // on DimValue.Equals.
            return ( ( DimValue )this ).Equals( obj );
        }

        /// <summary>See <see cref="DimValue.GetHashCode">GetHashCode</see>.</summary>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, which keeps the two consistent.
            return ( ( DimValue )this ).GetHashCode();
        }

        /// <summary>Brings this dimensional value in human-readable format, using the DimPreferences.ApplicationPreferences.FormatProvider and DimPreferences.ApplicationPreferences for the format string, with the units in abbreviation.</summary>
        public override string ToString()
        {
            // The true argument requests unit abbreviations in the output.
            return ( ( DimValue )this ).ToString( true );
        }

        /// <summary>Brings this dimensional value in a variant-readable format, using the specified IFormatProvider and format string, with the units in abbreviation.</summary>
        /// <param name="provider">The IFormatProvider that the caller expects from the formatting operation.</param>
        /// <param name="preferences">The IDimPreferences that the caller expects from the formatting operation, or null for using the default units.</param>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validateargumentsofpubliemethods", MessageId = "1", Justification = "false positive here, preferences can be null and the code checks for that" )]
        public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
        {
            return ( ( DimValue )this ).ToString( provider, preferences, true );
        }

        /// <summary>Brings this dimensional value in human-readable format using the specified format string, with the units in abbreviation.</summary>
        /// <param name="format">The format specifier string.</param>
        public string ToString( string format )
        {
            return ( ( DimValue )this ).ToString( format, true );
        }

        ///<summary>Brings this dimensional value in human-readable format using the specified format string and IFormatProvider, with the units in abbreviation.</summary>
        /// <param name="format">The format specifier string.</param>
        /// <param name="provider">The IFormatProvider that the caller expects from the formatting operation.</param>
        public string ToString( string format, IFormatProvider provider )
        {
            return ( ( DimValue )this ).ToString( format, provider, true );
        }

        /// <summary>Brings this dimensional value in human-readable format using the specified format string, IFormatProvider and IDimPreferences, with the units in abbreviation.</summary>
        /// <param name="format">The format specifier string.</param>
        /// <param name="provider">The IFormatProvider that the caller expects from the formatting operation.</param>
        /// <param name="preferences">The IDimPreferences that the caller expects from the formatting operation, or null for using the default units.</param>
        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences )
        {
            return ( ( DimValue )this ).ToString( format, provider, preferences, true );
        }

        /// <summary>Brings this dimensional value in human-readable format, using the InvariantCulture for the format provider and format string, with the units in abbreviation.</summary>
        public string ToInvariantAsIsString()
        {
            return ( ( DimValue )this ).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString( IFormatProvider provider )
        {
            return ToString( provider );
        }

        ushort IConvertible.ToUInt16( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble( IFormatProvider provider )
        {
            // The raw millihenry number is returned without conversion, matching the implicit
            // conversion to double.
            return Value;
        }

        object IConvertible.ToType( Type conversionType, IFormatProvider provider )
        {
            // Conversion targets are checked from the most specific to the most general. IDimValue
            // is answered with a DimValue rather than this struct.
            if ( conversionType == typeof( ElectricInductanceValue ) )
            {
                return ( ElectricInductanceValue )this;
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
                return ( DimValue )this;
            }

            IDimUnit unit;
            // The target must be a registered unit type of the same dimension. It is built through
            // a constructor that takes one double in its own unit, for example 1 mH becomes 1000
            // for a microhenry type.
            if ( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out unit ) && unit.Dimension == Dimension.ElectricInductance )
            {
                return Activator.CreateInstance( conversionType, DimUnitConverter.Convert( this, unit.Id ).Value );
            }

            // Any other target type, including string, ends here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialization stores text with the unit instead of a bare double, so the stored form
        /// keeps its unit.
        /// </summary>
        [DataMember( Name = "Value" )]
        private string SerValue
        {
            // Invariant-culture text is written so the value reads back the same regardless of the
            // machine's culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // On reading, any inductance unit in the text is accepted and converted to
                // millihenry. Text of another dimension makes the parse fail.
                var dimValue = DimValue.Parse( value, Dimension.ElectricInductance, CultureInfo.InvariantCulture );
                Value = dimValue.ConvertTo( ( DimUnitId )ElectricInductanceUnit.Millihenry ).Value;
            }
        }

        /// <summary>Represents the commonly used zero (0) value.</summary>
        public static readonly ElectricInductanceMillihenryValue Zero = new ElectricInductanceMillihenryValue( 0.0 );
    }
}
