/*
 * Holds a temperature coefficient together with a settable unit, so a value parsed or cast in any
 * unit of this dimension keeps that unit rather than being rescaled. Arithmetic, comparison,
 * equality, hashing and formatting convert to DimValue and delegate to it, and results are cast
 * back through the dimension-checked explicit operator. Moving to another unit goes through
 * DimUnitConverter, and serialization stores the number and unit together as one invariant string
 * in SerValue.
 */
using System;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dimensional value of  Temperature Coefficient with an underlying <see cref="double"/> type.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract( Namespace = DimValue.DataContractNamespace )]
    [global::System.ComponentModel.TypeConverter( typeof( TypeConverters.TemperatureCoefficientValueTypeConverter ) )]
    [global::System.Serializable]
    public struct TemperatureCoefficientValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// The unit is stored as given, with no check or conversion of the number.
        /// </summary>
        public TemperatureCoefficientValue( double value, TemperatureCoefficientUnit unit )
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Parsing is limited to this dimension but not to one unit, and the parsed unit is kept:
        /// the DimValue's UnitId is cast straight to TemperatureCoefficientUnit.
        /// </summary>
        public TemperatureCoefficientValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
        {
            var res = DimValue.Parse( s, Dimension.TemperatureCoefficient, provider, preferences );
            Value = res.Value;
            Unit = (TemperatureCoefficientUnit)res.DimUnitId.UnitId;
        }

        public static implicit operator DimValue( TemperatureCoefficientValue value )
        {
            return new DimValue( value.Value, (DimUnitId)value.Unit );
        }

        /// <summary>
        /// Throws InvalidCastException for other dimensions; otherwise keeps both the number and
        /// the unit, with no rescaling.
        /// </summary>
        public static explicit operator TemperatureCoefficientValue( DimValue value )
        {
            if ( value.DimUnit.Dimension != Dimension.TemperatureCoefficient )
            {
                throw new InvalidCastException( string.Format( Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.TemperatureCoefficient ) );
            }
            return new TemperatureCoefficientValue( value.Value, (TemperatureCoefficientUnit)value.DimUnitId.UnitId );
        }

        public double Value { get; set; }

        /// <summary>
        /// Settable, so assigning a new unit changes what Value means without converting it;
        /// default(TemperatureCoefficientValue) has the enum's zero value here.
        /// </summary>
        public TemperatureCoefficientUnit Unit { get; set; }

        #region IDimValue Members
        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // Looks the unit up in DimUnitRepository on every read, so an unregistered Unit
                // fails here and in everything that uses it.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public TemperatureCoefficientValue Abs()
        {
            return new TemperatureCoefficientValue( Math.Abs( Value ), Unit );
        }

        /// <summary>
        /// A value already in a standard unit is returned unchanged; any other is converted to
        /// OnePerCelsius.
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
        /// Unlike setting Unit, this rescales the number, going through DimUnitConverter.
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
        /// Unlike the fixed-unit struct, the unit choice is delegated to DimUnitConverter for the
        /// preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
        {
            return DimUnitConverter.AutoSelectUnit( this, preferredSystem );
        }
        #endregion

        /// <summary>
        /// Zero is expressed in OnePerCelsius.
        /// </summary>
        public static readonly TemperatureCoefficientValue Zero = new TemperatureCoefficientValue( 0, TemperatureCoefficientUnit.OnePerCelsius );

        /// <summary>
        /// Negation keeps the unit and flips only the number.
        /// </summary>
        public static TemperatureCoefficientValue operator -( TemperatureCoefficientValue dv )
        {
            return new TemperatureCoefficientValue( -dv.Value, dv.Unit );
        }

        /// <summary>
        /// Adds as DimValue; the cast back keeps whatever unit DimValue's result carries, with no
        /// rescaling, and throws if the result is another dimension.
        /// </summary>
        public static TemperatureCoefficientValue operator +( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (TemperatureCoefficientValue)( (DimValue)left + (DimValue)right );
        }

        public static TemperatureCoefficientValue operator -( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (TemperatureCoefficientValue)( (DimValue)left - (DimValue)right );
        }

        /// <summary>
        /// Scales the number and keeps the unit; for example 0.004 * 2 gives 0.008 in the same
        /// unit.
        /// </summary>
        public static TemperatureCoefficientValue operator *( TemperatureCoefficientValue left, double right )
        {
            return new TemperatureCoefficientValue( left.Value * right, left.Unit );
        }

        public static TemperatureCoefficientValue operator *( double left, TemperatureCoefficientValue right )
        {
            return right * left;
        }

        /// <summary>
        /// Returns DimValue because multiplying by another quantity generally changes the
        /// dimension.
        /// </summary>
        public static DimValue operator *( TemperatureCoefficientValue left, DimValue right )
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Built as a DimValue in the same unit and cast back; dividing by zero follows double
        /// rules and yields infinity or NaN.
        /// </summary>
        public static TemperatureCoefficientValue operator /( TemperatureCoefficientValue left, double right )
        {
            return (TemperatureCoefficientValue)new DimValue( left.Value / right, (DimUnitId)left.Unit );
        }

        /// <summary>
        /// The double becomes a dimensionless DimValue so that DimValue division works out the unit
        /// of the inverse quantity.
        /// </summary>
        public static DimValue operator /( double left, TemperatureCoefficientValue right )
        {
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / (DimValue)right;
        }

        public static DimValue operator /( TemperatureCoefficientValue left, DimValue right )
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// A non-IDimValue argument, null included, yields 0 rather than an exception. Otherwise
        /// other is wrapped in a DimValue and DimValue's &lt; and &gt; decide, so cross-unit
        /// ordering follows DimValue's rules.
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
        /// Equality and ordering are all left to DimValue; whether equal amounts in different units
        /// match depends on it.
        /// </summary>
        public static bool operator ==( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=( TemperatureCoefficientValue left, TemperatureCoefficientValue right )
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Equals and GetHashCode share the DimValue path; change them together so equal values
        /// keep equal hashes.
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
        /// On failure dv is default: Value 0 and Unit at the enum's zero value. This overload
        /// accepts any unit of the dimension.
        /// </summary>
        public static bool TryParse( string s, out TemperatureCoefficientValue dv )
        {
            DimValue newResult;
            bool result = DimValue.TryParse( s, Dimension.TemperatureCoefficient, out newResult );
            if ( result )
            {
                dv = (TemperatureCoefficientValue)newResult;
            }
            else
            {
                dv = new TemperatureCoefficientValue();
            }

            return result;
        }

        /// <summary>
        /// This overload passes the given unit to DimValue.TryParse instead of the whole dimension.
        /// </summary>
        public static bool TryParse( string s, TemperatureCoefficientUnit unit, out TemperatureCoefficientValue dv )
        {
            DimValue newResult;
            bool result = DimValue.TryParse( s, (DimUnitId)unit, out newResult );
            if ( result )
            {
                dv = (TemperatureCoefficientValue)newResult;
            }
            else
            {
                dv = new TemperatureCoefficientValue();
            }

            return result;
        }

        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out TemperatureCoefficientValue dv )
        {
            DimValue newResult;
            bool result = DimValue.TryParse( s, provider, preferences, Dimension.TemperatureCoefficient, out newResult );
            if ( result )
            {
                dv = (TemperatureCoefficientValue)newResult;
            }
            else
            {
                dv = new TemperatureCoefficientValue();
            }

            return result;
        }

        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, TemperatureCoefficientUnit unit, out TemperatureCoefficientValue dv )
        {
            DimValue newResult;
            bool result = DimValue.TryParse( s, provider, preferences, (DimUnitId)unit, out newResult );
            if ( result )
            {
                dv = (TemperatureCoefficientValue)newResult;
            }
            else
            {
                dv = new TemperatureCoefficientValue();
            }

            return result;
        }

        /// <summary>
        /// Parse overloads mirror TryParse but throw; the explicit cast adds InvalidCastException
        /// for a result of the wrong dimension.
        /// </summary>
        public static TemperatureCoefficientValue Parse( string s )
        {
            return (TemperatureCoefficientValue)DimValue.Parse( s, Dimension.TemperatureCoefficient );
        }

        public static TemperatureCoefficientValue Parse( string s, TemperatureCoefficientUnit unit )
        {
            return (TemperatureCoefficientValue)DimValue.Parse( s, (DimUnitId)unit );
        }

        public static TemperatureCoefficientValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (TemperatureCoefficientValue)DimValue.Parse( s, Dimension.TemperatureCoefficient, provider, preferences );
        }

        public static TemperatureCoefficientValue Parse( string s, TemperatureCoefficientUnit unit, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (TemperatureCoefficientValue)DimValue.Parse( s, (DimUnitId)unit, provider, preferences );
        }

        /// <summary>
        /// This overload and ToString(format, provider) call DimValue without the flag argument,
        /// while the others pass false, unlike the fixed-unit struct, which passes true.
        /// </summary>
        public override string ToString()
        {
            return ( (DimValue)this ).ToString();
        }

        public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
        {
            return ( (DimValue)this ).ToString( provider, preferences, false );
        }

        public string ToString( string format )
        {
            return ( (DimValue)this ).ToString( format, false );
        }

        public string ToString( string format, IFormatProvider provider )
        {
            return ( (DimValue)this ).ToString( format, provider );
        }

        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences )
        {
            return ( (DimValue)this ).ToString( format, provider, preferences, false );
        }

        /// <summary>
        /// The serialization getter writes this string, and the SerValue setter must be able to
        /// parse it back.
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
        /// Throws, so ToType with double below also ends in NotSupportedException.
        /// </summary>
        double IConvertible.ToDouble( IFormatProvider provider )
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checked in order: this same type, double, DimValue, IDimValue, then any type registered
        /// in DimUnitRepository.UnitsByType for this dimension, which Activator builds from the
        /// value converted to that unit. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType( System.Type conversionType, IFormatProvider provider )
        {
            if ( conversionType == typeof( TemperatureCoefficientValue ) )
            {
                return this;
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
        /// DataContract serializes this private string under the name "Value", so the unit travels
        /// with the number.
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
                // Parsed in invariant culture, matching the getter's invariant output.
                var temp = DimValue.Parse( value, Dimension.TemperatureCoefficient, CultureInfo.InvariantCulture );
                // The parsed unit is kept as-is and the number is not rescaled, so a round trip
                // restores both the unit and the number.
                Unit = (TemperatureCoefficientUnit)temp.DimUnitId.UnitId;
                Value = temp.Value;
            }
        }
    }
}
