/*
 * Holds a memory capacity as a bare double whose unit is always the gigabyte, and bridges it to
 * the general DimValue and MemoryCapacityValue types. Comparisons, equality, hashing, formatting,
 * addition and subtraction first turn the struct into a DimValue that carries the gigabyte unit id
 * and let DimValue do the work. Results that come back as a DimValue pass through the explicit
 * cast, which checks the dimension and converts to gigabytes. Scaling by a plain number and
 * negation act on Value directly. Parsing, the string constructor and the serialized "Value"
 * member all read text through DimValue.Parse and then convert to gigabytes, so the text may name
 * another memory capacity unit while the stored number stays in gigabytes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The only instance state is Value. Unit is computed rather than stored, so
    /// default(MemoryCapacityGigabyteValue) is a valid value of 0 gigabytes.
    /// </summary>
    [Serializable]
    [DataContract( Namespace = "http://melnotro.example/ns/Data/Dimensional" )]
    [TypeConverter( typeof( MemoryCapacityGigabyteValueTypeConverter ) )]
    public struct MemoryCapacityGigabyteValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operator Overloads

        /// <summary>
        /// Pairs the raw number with the gigabyte unit id. Every DimValue-based operator and
        /// override below relies on this conversion.
        /// </summary>
        public static implicit operator DimValue( MemoryCapacityGigabyteValue value )
        {
            return new DimValue( value.Value, (DimUnitId)value.Unit );
        }

        /// <summary>
        /// Rejects values of any other dimension with InvalidCastException. Any memory capacity
        /// unit is converted to gigabytes before the number is kept.
        /// </summary>
        public static explicit operator MemoryCapacityGigabyteValue( DimValue value )
        {
            if ( value.DimUnit.Dimension != Dimension.MemoryCapacity )
            {
                throw new InvalidCastException( string.Format( Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity ) );
            }

            return new MemoryCapacityGigabyteValue( value.ConvertTo( (DimUnitId)MemoryCapacityUnit.Gigabyte ).Value );
        }


        public static implicit operator MemoryCapacityValue( MemoryCapacityGigabyteValue value )
        {
            return new MemoryCapacityValue( value.Value, value.Unit );
        }

        /// <summary>
        /// Implicit even though it converts units: a MemoryCapacityValue in another unit is
        /// rescaled to its gigabyte number when assigned.
        /// </summary>
        public static implicit operator MemoryCapacityGigabyteValue( MemoryCapacityValue value )
        {
            return new MemoryCapacityGigabyteValue( value.ConvertTo( MemoryCapacityUnit.Gigabyte ).Value );
        }

        /// <summary>
        /// Drops the unit: the double is the number of gigabytes.
        /// </summary>
        public static implicit operator double( MemoryCapacityGigabyteValue value )
        {
            return value.Value;
        }

        /// <summary>
        /// Reads the number as gigabytes, so assigning 2.5 gives a value of 2.5 gigabytes.
        /// </summary>
        public static implicit operator MemoryCapacityGigabyteValue (double value )
        {
            return new MemoryCapacityGigabyteValue( value );
        }

        /// <summary>
        /// Equality and ordering are decided by DimValue's operators on the gigabyte-tagged values,
        /// not by comparing Value fields here.
        /// </summary>
        public static bool operator ==( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return ( (DimValue) left == (DimValue) right );
        }

        public static bool operator !=( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (DimValue) left >= (DimValue) right;
        }


        public static MemoryCapacityGigabyteValue operator -( MemoryCapacityGigabyteValue dv )
        {
            return new MemoryCapacityGigabyteValue( -dv.Value );
        }

        /// <summary>
        /// Whatever unit the DimValue sum carries, the explicit cast converts it back to gigabytes.
        /// For example, 1.5 + 0.5 gigabytes returns a 2-gigabyte value.
        /// </summary>
        public static MemoryCapacityGigabyteValue operator +( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (MemoryCapacityGigabyteValue)( (DimValue) left + (DimValue) right );   
        }

        public static MemoryCapacityGigabyteValue operator -( MemoryCapacityGigabyteValue left, MemoryCapacityGigabyteValue right )
        {
            return (MemoryCapacityGigabyteValue)( (DimValue) left - (DimValue) right );
        }

        /// <summary>
        /// Scales Value directly without going through DimValue: 2 gigabytes * 3 gives 6 gigabytes.
        /// </summary>
        public static MemoryCapacityGigabyteValue operator *( MemoryCapacityGigabyteValue left, double right )
        {
            return new MemoryCapacityGigabyteValue( left.Value * right );
        }

        public static MemoryCapacityGigabyteValue operator *( double left, MemoryCapacityGigabyteValue right )
        {
            return new MemoryCapacityGigabyteValue( left * right.Value );
        }

        /// <summary>
        /// Mixing with an arbitrary DimValue returns a DimValue, because the product's dimension is
        /// decided by DimValue rather than fixed to memory capacity.
        /// </summary>
        public static DimValue operator *( MemoryCapacityGigabyteValue left, DimValue right )
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Builds a gigabyte DimValue and casts it back, so the result passes the dimension check
        /// and a gigabyte-to-gigabyte conversion. 6 / 4 gives 1.5 gigabytes, and dividing by zero
        /// follows double rules (infinity or NaN).
        /// </summary>
        public static MemoryCapacityGigabyteValue operator /( MemoryCapacityGigabyteValue left, double right )
        {
            return (MemoryCapacityGigabyteValue)new DimValue( left.Value / right, (DimUnitId)left.Unit );
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue before dividing, so the result is a DimValue
        /// whose dimension DimValue works out, not a memory capacity.
        /// </summary>
        public static DimValue operator /( double left, MemoryCapacityGigabyteValue right )
        {
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / (DimValue) right;
        }

        public static DimValue operator /( MemoryCapacityGigabyteValue left, DimValue right )
        {
            return (DimValue) left / right;
        }

        #endregion


        #region Parsing

        /// <summary>
        /// The gigabyte unit id is passed as the default unit for text that names none.
        /// </summary>
        public static bool TryParse( string s, out MemoryCapacityGigabyteValue dv )
        {
            DimValue tmpDv;
            bool result = DimValue.TryParse( s, MemoryCapacityGigabyteUnit.Instance.Id, out tmpDv );
            if ( !result )
            {
                // On failure the out value is 0 gigabytes, the struct's default.
                dv = default(MemoryCapacityGigabyteValue);
                return false;
            }

            // A successful parse still goes through the explicit cast, so a value in another
            // memory capacity unit ends up in gigabytes.
            dv = (MemoryCapacityGigabyteValue)tmpDv;
            return result;
        }

        /// <summary>
        /// Same as the short overload, but culture and unit preferences are passed through to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityGigabyteValue dv )
        {
            DimValue tmpDv;
            bool result = DimValue.TryParse( s, provider, preferences, MemoryCapacityGigabyteUnit.Instance.Id, out tmpDv );
            if ( !result )
            {
                dv = default(MemoryCapacityGigabyteValue);
                return false;
            }

            dv = (MemoryCapacityGigabyteValue)tmpDv;
            return result;
        }

        /// <summary>
        /// Unlike TryParse, errors surface as exceptions from DimValue.Parse or from the dimension
        /// check in the explicit cast.
        /// </summary>
        public static MemoryCapacityGigabyteValue Parse( string s )
        {
            return (MemoryCapacityGigabyteValue) DimValue.Parse( s, MemoryCapacityGigabyteUnit.Instance.Id );
        }

        public static MemoryCapacityGigabyteValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (MemoryCapacityGigabyteValue) DimValue.Parse( s, MemoryCapacityGigabyteUnit.Instance.Id, provider, preferences );
        }

        #endregion


        #region Constructors

        /// <summary>
        /// The : this() call initialises the struct before the auto-property setter runs.
        /// </summary>
        public MemoryCapacityGigabyteValue( double value )
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// As in Parse, text without a unit is read in gigabytes; any memory capacity unit in
        /// the text is converted.
        /// </summary>
        public MemoryCapacityGigabyteValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
        {
            // Parses with the gigabyte unit as the default, then converts the result, so "1
            // TB"-style input of another memory capacity unit is stored as its gigabyte number.
            DimValue tmpDv = DimValue.Parse( s, (DimUnitId)MemoryCapacityUnit.Gigabyte, provider, preferences );
            Value = tmpDv.ConvertTo( (DimUnitId)MemoryCapacityUnit.Gigabyte ).Value;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Always a count of gigabytes. The setter lets callers change the number in place on a
        /// local copy of the struct.
        /// </summary>
        public double Value { get; set; }

        public MemoryCapacityUnit Unit
        {
            get { return MemoryCapacityUnit.Gigabyte; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion


        #region Methods

        public MemoryCapacityGigabyteValue Abs()
        {
            return new MemoryCapacityGigabyteValue( Math.Abs( Value ) );      
        }

        public MemoryCapacityValue ToStandardUnit()
        {
            // Returns the value unchanged when the repository marks the gigabyte unit as standard.
            // Otherwise it converts to bits.
            if ( ( (IDimValue) this ).DimUnit.IsStandard )
            {
                return (MemoryCapacityValue)this;
            }

            return (MemoryCapacityValue)DimUnitConverter.Convert( this, (DimUnitId)MemoryCapacityUnit.Bit );
        }

        public MemoryCapacityValue ConvertTo( MemoryCapacityUnit unit )
        {
            // Returns the general MemoryCapacityValue type, so the result may carry any memory
            // capacity unit, not just gigabytes.
            return (MemoryCapacityValue)DimUnitConverter.Convert( this, (DimUnitId) unit );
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
        /// A fixed-unit struct cannot switch units, so the preferred unit system is ignored and the
        /// value is returned as is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
        {
            return this;
        }

        #endregion


        #region IComparable

        /// <summary>
        /// Compares by quantity through DimValue, so it can order this value against an IDimValue
        /// in another unit.
        /// </summary>
        public int CompareTo( object other )
        {
            // Anything that is not an IDimValue, including null, is reported as equal (0) rather
            // than raising an error.
            if ( !( other is IDimValue ) )
            {
                return 0;
            }

            DimValue otherDv = new DimValue( (IDimValue)other );

            // this is implicitly converted to DimValue here, so DimValue's own < and > operators
            // decide the order.
            if ( this < otherDv )
            {
                return -1;
            }

            if ( this > otherDv )
            {
                return 1;
            }

            return 0;
        }

        #endregion


        #region Object Overrides and Formatting

        /// <summary>
        /// Equality and hashing both go through the same DimValue, which keeps the two consistent
        /// for use as dictionary keys.
        /// </summary>
        public override bool Equals( object obj )
        {
            return ( (DimValue) this ).Equals( obj );
        }

        public override int GetHashCode()
        {
            return ( (DimValue) this ).GetHashCode();
        }

        /// <summary>
        /// Every ToString overload converts to DimValue and passes the same true flag, so all of
        /// them format in the same way apart from format, culture and preferences.
        /// </summary>
        public override string ToString()
        {
            return ( (DimValue) this ).ToString( true );
        }

        public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
        {
            return ( (DimValue) this ).ToString( provider, preferences, true );
        }

        public string ToString( string format )
        {
            return ( (DimValue) this ).ToString( format, true );
        }

        public string ToString( string format, IFormatProvider provider )
        {
            return ( (DimValue) this ).ToString( format, provider, true );
        }

        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences )
        {
            return ( (DimValue) this ).ToString( format, provider, preferences, true );
        }

        public string ToInvariantAsIsString()
        {
            return ( (DimValue) this ).ToInvariantAsIsString();
        }

        #endregion


        #region IConvertible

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
        
        /// <summary>
        /// Routes to the overload that takes a provider and optional preferences, with preferences
        /// left null.
        /// </summary>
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
        
        /// <summary>
        /// Returns the gigabyte number, with no unit conversion.
        /// </summary>
        double IConvertible.ToDouble( IFormatProvider provider )
        {
            return Value;
        }

        /// <summary>
        /// Checks a fixed list of target types first. Any other type must be registered in
        /// DimUnitRepository.UnitsByType under a memory capacity unit.
        /// </summary>
        object IConvertible.ToType( Type conversionType, IFormatProvider provider )
        {
            if ( conversionType == typeof(MemoryCapacityValue) )
            {
                return (MemoryCapacityValue)this;
            }

            if ( conversionType == typeof(double) )
            {
                return ( (IConvertible)this ).ToDouble( provider );
            }

            if ( conversionType == typeof(DimValue) )
            {
                return (DimValue)this;
            }

            // A request for the interface gets a boxed DimValue.
            if ( conversionType == typeof(IDimValue) )
            {
                return (DimValue)this;
            }

            IDimUnit dimUnit;
            if ( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out dimUnit ) && dimUnit.Dimension == Dimension.MemoryCapacity )
            {
                // Converts to the registered unit and passes the number as the only constructor
                // argument, so the target type needs a public constructor that takes a double.
                return Activator.CreateInstance( conversionType, new object[] { DimUnitConverter.Convert( this, dimUnit.Id ).Value } );
            }

            // Reached for any type that is neither in the list above nor a registered memory
            // capacity unit type.
            throw new NotSupportedException();
        }

        #endregion


        #region Serialization

        /// <summary>
        /// The data contract stores a string rather than the double, so the unit is written
        /// alongside the number.
        /// </summary>
        [DataMember( Name = "Value" )]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Accepts any memory capacity unit written in invariant culture and converts it to
                // gigabytes. Data written by a sibling type in another unit therefore still loads
                // here.
                DimValue tmpDv = DimValue.Parse( value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture, null );
                Value = tmpDv.ConvertTo( (DimUnitId)MemoryCapacityUnit.Gigabyte ).Value;
            }
        }

        #endregion

        /// <summary>
        /// Same value as default(MemoryCapacityGigabyteValue), provided as a named constant.
        /// </summary>
        public static readonly MemoryCapacityGigabyteValue Zero = new MemoryCapacityGigabyteValue( 0.0 );

    }
}
