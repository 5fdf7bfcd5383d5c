/*
 * Holds a temperature coefficient whose unit is always one per degree Celsius, so the struct
 * stores only the number. Strings, DimValue and TemperatureCoefficientValue coming in are rescaled
 * to that unit first. Arithmetic, comparison, equality, hashing and formatting all convert to
 * DimValue and let it do the work; results that must stay in this type are cast back through the
 * checked explicit operator. Serialization skips the double and writes the private SerValue string
 * in invariant form.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dimensional value of  Temperature Coefficient in One / Celsius with an underlying <see cref="double"/> type.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract( Namespace = DimValue.DataContractNamespace )]
    [global::System.ComponentModel.TypeConverter( typeof( TypeConverters.TemperatureCoefficientOnePerCelsiusValueTypeConverter ) )]
    [global::System.Serializable]
    public struct TemperatureCoefficientOnePerCelsiusValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Stores the number as given; it is taken to be in 1/°C with no conversion.
        /// </summary>
        public TemperatureCoefficientOnePerCelsiusValue( double value )
        {
            Value = value;
        }

        /// <summary>
        /// The parsed result is converted to OnePerCelsius before it is stored, so a string in
        /// another unit of this dimension is rescaled rather than kept in its own unit.
        /// </summary>
        public TemperatureCoefficientOnePerCelsiusValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
        {
            var res = DimValue.Parse( s, (DimUnitId)TemperatureCoefficientUnit.OnePerCelsius, provider, preferences );
            Value = res.ConvertTo((DimUnitId)TemperatureCoefficientUnit.OnePerCelsius).Value;
        }

        public static implicit operator DimValue( TemperatureCoefficientOnePerCelsiusValue value )
        {
            return new DimValue( value.Value, (DimUnitId)value.Unit );
        }

        /// <summary>
        /// Throws InvalidCastException when the DimValue belongs to another dimension; otherwise
        /// the number is rescaled to 1/°C, so a value in another coefficient unit does not keep its
        /// raw number.
        /// </summary>
        public static explicit operator TemperatureCoefficientOnePerCelsiusValue( DimValue value )
        {
            if ( value.DimUnit.Dimension != Dimension.TemperatureCoefficient )
            {
                throw new InvalidCastException( string.Format( Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.TemperatureCoefficient ) );
            }
            return new TemperatureCoefficientOnePerCelsiusValue( value.ConvertTo( (DimUnitId)TemperatureCoefficientUnit.OnePerCelsius ).Value );
        }
        /// <summary>
        /// No rescaling is needed here: the general struct gets the same number with Unit, which is
        /// always OnePerCelsius.
        /// </summary>
        public static implicit operator TemperatureCoefficientValue( TemperatureCoefficientOnePerCelsiusValue value )
        {
            return new TemperatureCoefficientValue( value.Value, value.Unit );
        }

        /// <summary>
        /// The general value is converted to OnePerCelsius first, so its number changes whenever
        /// its unit differs.
        /// </summary>
        public static implicit operator TemperatureCoefficientOnePerCelsiusValue( TemperatureCoefficientValue value )
        {
            return new TemperatureCoefficientOnePerCelsiusValue( value.ConvertTo( TemperatureCoefficientUnit.OnePerCelsius ).Value );
        }

        /// <summary>
        /// Drops the unit, so the double is the coefficient in 1/°C.
        /// </summary>
        public static implicit operator double( TemperatureCoefficientOnePerCelsiusValue value )
        {
            return value.Value;
        }

        /// <summary>
        /// Any double converts silently and is read as 1/°C; for example 0.004 becomes 0.004 1/°C.
        /// </summary>
        public static implicit operator TemperatureCoefficientOnePerCelsiusValue( double value )
        {
            return new TemperatureCoefficientOnePerCelsiusValue( value );
        }

        public double Value { get; set; }

        /// <summary>
        /// Computed, with no backing field, so the unit cannot be changed;
        /// default(TemperatureCoefficientOnePerCelsiusValue) is 0 in 1/°C.
        /// </summary>
        public TemperatureCoefficientUnit Unit { get => TemperatureCoefficientUnit.OnePerCelsius; }

        #region IDimValue Members
        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)Unit;
            }
        }

        /// <summary>
        /// Looks the unit up in DimUnitRepository by its id each time it is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get
            {
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public TemperatureCoefficientOnePerCelsiusValue Abs()
        {
            return new TemperatureCoefficientOnePerCelsiusValue( Math.Abs( Value ) );
        }

        /// <summary>
        /// Unit is fixed, so both branches yield a value in OnePerCelsius: the first returns this
        /// through the implicit conversion, the second converts to OnePerCelsius.
        /// </summary>
        public TemperatureCoefficientValue ToStandardUnit()
        {
            if ( ( this as IDimValue ).DimUnit.IsStandard )
            {
                return this;
            }
            return (TemperatureCoefficientValue)DimUnitConverter.Convert( this, (DimUnitId)TemperatureCoefficientUnit.OnePerCelsius );
        }

        /// <summary>
        /// Returns the general struct because the target unit can differ from 1/°C.
        /// </summary>
        public TemperatureCoefficientValue ConvertTo( TemperatureCoefficientUnit unit )
        {
            return (TemperatureCoefficientValue)DimUnitConverter.Convert( this, (DimUnitId)unit );
        }

        public bool CanConvertTo( DimUnitId dimUnitId )
        {
            return DimUnitConverter.CanConvert( (DimUnitId)Unit, dimUnitId );
        }

        IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId )
        {
            return DimUnitConverter.Convert( this, dimUnitId );
        }

        /// <summary>
        /// Ignores preferredSystem and returns the value unchanged, so its unit never changes.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
        {
            return this;
        }
        #endregion

        public static readonly TemperatureCoefficientOnePerCelsiusValue Zero = new TemperatureCoefficientOnePerCelsiusValue( 0 );

        /// <summary>
        /// Negation works on Value directly, since the unit cannot change.
        /// </summary>
        public static TemperatureCoefficientOnePerCelsiusValue operator -( TemperatureCoefficientOnePerCelsiusValue dv )
        {
            return new TemperatureCoefficientOnePerCelsiusValue( -dv.Value );
        }

        /// <summary>
        /// Adds as DimValue, then casts back through the explicit operator, which rescales the sum
        /// to 1/°C and throws if DimValue yields another dimension.
        /// </summary>
        public static TemperatureCoefficientOnePerCelsiusValue operator +( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (TemperatureCoefficientOnePerCelsiusValue)( (DimValue)left + (DimValue)right );
        }

        public static TemperatureCoefficientOnePerCelsiusValue operator -( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (TemperatureCoefficientOnePerCelsiusValue)( (DimValue)left - (DimValue)right );
        }

        /// <summary>
        /// Scales Value directly; for example 0.004 * 2 gives 0.008 1/°C.
        /// </summary>
        public static TemperatureCoefficientOnePerCelsiusValue operator *( TemperatureCoefficientOnePerCelsiusValue left, double right )
        {
            return new TemperatureCoefficientOnePerCelsiusValue( left.Value * right );
        }

        public static TemperatureCoefficientOnePerCelsiusValue operator *( double left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return right * left;
        }

        /// <summary>
        /// The product is returned as DimValue because multiplying by another quantity generally
        /// changes the dimension.
        /// </summary>
        public static DimValue operator *( TemperatureCoefficientOnePerCelsiusValue left, DimValue right )
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by zero follows double arithmetic and gives infinity or NaN rather than
        /// throwing here; for example 0.004 / 2 gives 0.002 1/°C.
        /// </summary>
        public static TemperatureCoefficientOnePerCelsiusValue operator /( TemperatureCoefficientOnePerCelsiusValue left, double right )
        {
            return (TemperatureCoefficientOnePerCelsiusValue)new DimValue( left.Value / right, (DimUnitId)left.Unit );
        }

        /// <summary>
        /// The double becomes a dimensionless DimValue first so that DimValue division works out
        /// the resulting unit; the result no longer has this dimension.
        /// </summary>
        public static DimValue operator /( double left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / (DimValue)right;
        }

        public static DimValue operator /( TemperatureCoefficientOnePerCelsiusValue left, DimValue right )
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Any other that is not an IDimValue, null included, returns 0 rather than throwing.
        /// Otherwise both sides become DimValue and DimValue's &lt; and &gt; decide, so values in
        /// different units compare by DimValue's rules.
        /// </summary>
        public int CompareTo( object other )
        {
            if ( !( other is IDimValue ) )
            {
                return 0;
            }

            var right = new DimValue( (IDimValue)other );
            if ( (DimValue)this < right )
            {
                return -1;
            }

            if ( (DimValue)this > right )
            {
                return +1;
            }

            return 0;
        }

        /// <summary>
        /// Equality is decided by DimValue, as is every comparison operator below.
        /// </summary>
        public static bool operator ==( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=( TemperatureCoefficientOnePerCelsiusValue left, TemperatureCoefficientOnePerCelsiusValue right )
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Equals and GetHashCode both go through DimValue, so change them together to keep equal
        /// values hashing alike.
        /// </summary>
        public override bool Equals( object obj )
        {
            return ( (DimValue)this ).Equals( obj );
        }

        public override int GetHashCode()
        {
            return ( (DimValue)this ).GetHashCode();
        }

        /// <summary>
        /// On failure dv is the default value, 0 in 1/°C; on success the explicit cast rescales the
        /// parsed value to 1/°C.
        /// </summary>
        public static bool TryParse( string s, out TemperatureCoefficientOnePerCelsiusValue dv )
        {
            DimValue newResult;
            bool result = DimValue.TryParse( s, TemperatureCoefficientOnePerCelsiusUnit.Instance.Id, out newResult );
            if ( result )
            {
                dv = (TemperatureCoefficientOnePerCelsiusValue)newResult;
            }
            else
            {
                dv = new TemperatureCoefficientOnePerCelsiusValue();
            }

            return result;
        }

        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out TemperatureCoefficientOnePerCelsiusValue dv )
        {
            DimValue newResult;
            bool result = DimValue.TryParse( s, provider, preferences, TemperatureCoefficientOnePerCelsiusUnit.Instance.Id, out newResult );
            if ( result )
            {
                dv = (TemperatureCoefficientOnePerCelsiusValue)newResult;
            }
            else
            {
                dv = new TemperatureCoefficientOnePerCelsiusValue();
            }

            return result;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the parsed value is not a temperature
        /// coefficient.
        /// </summary>
        public static TemperatureCoefficientOnePerCelsiusValue Parse( string s )
        {
            return (TemperatureCoefficientOnePerCelsiusValue)DimValue.Parse( s, TemperatureCoefficientOnePerCelsiusUnit.Instance.Id );
        }

        public static TemperatureCoefficientOnePerCelsiusValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (TemperatureCoefficientOnePerCelsiusValue)DimValue.Parse( s, TemperatureCoefficientOnePerCelsiusUnit.Instance.Id, provider, preferences );
        }

        /// <summary>
        /// Every ToString overload here passes true as the last DimValue argument, whereas
        /// TemperatureCoefficientValue passes false or nothing.
        /// </summary>
        public override string ToString()
        {
            return ( (DimValue)this ).ToString( true );
        }

        public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
        {
            return ( (DimValue)this ).ToString( provider, preferences, true );
        }

        public string ToString( string format )
        {
            return ( (DimValue)this ).ToString( format, true );
        }

        public string ToString( string format, IFormatProvider provider )
        {
            return ( (DimValue)this ).ToString( format, provider, true );
        }

        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences )
        {
            return ( (DimValue)this ).ToString( format, provider, preferences, true );
        }

        /// <summary>
        /// The serialization getter uses this invariant string, so it must stay parseable by the
        /// SerValue setter.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ( (DimValue)this ).ToInvariantAsIsString();
        }

        #region IConvertible Interface Members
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
            return ToString( provider, null );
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

        /// <summary>
        /// Returns the raw number in 1/°C with no unit attached.
        /// </summary>
        double IConvertible.ToDouble( IFormatProvider provider )
        {
            return Value;
        }

        /// <summary>
        /// Checked in order: the general struct, double, DimValue, IDimValue, then any type
        /// registered in DimUnitRepository.UnitsByType for this dimension. A registered type is
        /// created by Activator with the converted double as its only constructor argument.
        /// Unregistered types and other dimensions throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType( System.Type conversionType, IFormatProvider provider )
        {
            if ( conversionType == typeof( TemperatureCoefficientValue ) )
            {
                return (TemperatureCoefficientValue)this;
            }

            if ( conversionType == typeof( double ) )
            {
                return ( this as IConvertible ).ToDouble( provider );
            }

            if ( conversionType == typeof( DimValue ) )
            {
                return (DimValue)this;
            }

            if ( conversionType == typeof( IDimValue ) )
            {
                return (DimValue)this;
            }

            IDimUnit unit;
            if ( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out unit ) )
            {
                if ( unit.Dimension == Dimension.TemperatureCoefficient )
                {
                    return Activator.CreateInstance( conversionType, DimUnitConverter.Convert( this, unit.Id ).Value );
                }
            }
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// DataContract serializes this private string under the name "Value" instead of the double
        /// property, so the unit travels with the number.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember( Name = "Value" )]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Any unit of this dimension is accepted in invariant culture; the next line
                // rescales it to 1/°C, so data written in another unit is read back converted.
                var temp = DimValue.Parse( value, Dimension.TemperatureCoefficient, CultureInfo.InvariantCulture );
                Value = temp.ConvertTo((DimUnitId)TemperatureCoefficientUnit.OnePerCelsius).Value;
            }
        }
    }
}
