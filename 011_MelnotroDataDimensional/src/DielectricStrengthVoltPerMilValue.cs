using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Fixed-unit value type: only the number is stored and the unit is always VoltPerMil, so every
    /// conversion into this type first rescales the incoming value to volts per mil.
    /// </summary>
    [Serializable, TypeConverter( typeof( DielectricStrengthVoltPerMilValueTypeConverter ) ), DataContract( Namespace = DimValue.DataContractNamespace )]
    public struct DielectricStrengthVoltPerMilValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion
        /// <summary>
        /// Widening to DimValue never fails, because the unit id is derived from the constant Unit.
        /// </summary>
        public static implicit operator DimValue( DielectricStrengthVoltPerMilValue value )
        {
            return new DimValue( value.Value, ( DimUnitId ) value.Unit );
        }

        public static explicit operator DielectricStrengthVoltPerMilValue( DimValue value )
        {
            // Only the dimension is checked, so a DimValue in any dielectric strength unit is
            // accepted and then rescaled; any other dimension throws InvalidCastException.
            if ( value.DimUnit.Dimension != Dimension.DielectricStrength )
                throw new InvalidCastException( string.Format( Resources.IncompatibleUnits, value.DimUnit, Dimension.DielectricStrength ) );
            // The unit is dropped after conversion, so the number has to be in volts per mil
            // before it is stored.
            return new DielectricStrengthVoltPerMilValue( value.ConvertTo( ( DimUnitId ) DielectricStrengthUnit.VoltPerMil ).Value );
        }

        public static implicit operator DielectricStrengthValue( DielectricStrengthVoltPerMilValue value )
        {
            return new DielectricStrengthValue( value.Value, value.Unit );
        }

        /// <summary>
        /// This is implicit even though it can change the number, because a general
        /// DielectricStrengthValue in another unit is rescaled to volts per mil on assignment.
        /// </summary>
        public static implicit operator DielectricStrengthVoltPerMilValue( DielectricStrengthValue value )
        {
            return new DielectricStrengthVoltPerMilValue( value.ConvertTo( DielectricStrengthUnit.VoltPerMil ).Value );
        }

        public static implicit operator double( DielectricStrengthVoltPerMilValue value )
        {
            return value.Value;
        }

        /// <summary>
        /// Any bare double is taken as a count of volts per mil, with no unit check.
        /// </summary>
        public static implicit operator DielectricStrengthVoltPerMilValue( double value )
        {
            return new DielectricStrengthVoltPerMilValue( value );
        }
        #endregion //conversion

        #region Comparison
        /// <summary>Checks equality between two DimValues. If the units differ values will be cast to one unit type then compared. If the units are incompatible, first cast to a value unit then compared</summary>
        public static bool operator ==( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            // The right operand is widened as well, so the comparison and any unit handling are
            // carried out by DimValue.
            return (DimValue) left == right;
        }

        /// <summary>Checks equality between two DimValues. If the units differ values will be cast to one unit type then compared. If the units are incompatible, first cast to a value unit then compared</summary>
        public static bool operator !=( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            return (DimValue) left != right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator <( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            return (DimValue) left < right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator <=( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            return (DimValue) left <= right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator >( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            return (DimValue) left > right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator >=( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            return (DimValue) left >= right;
        }
        #endregion //comparison

        /// <summary>
        /// Zero is just the default value; default(DielectricStrengthVoltPerMilValue) gives the
        /// same result because the unit is implicit.
        /// </summary>
        public static readonly DielectricStrengthVoltPerMilValue Zero = new DielectricStrengthVoltPerMilValue( 0 );

        #region Unary operators
        public static DielectricStrengthVoltPerMilValue operator -( DielectricStrengthVoltPerMilValue dv )
        {
            return new DielectricStrengthVoltPerMilValue( -dv.Value );
        }
        #endregion //unary operators

        #region Arithmetic operators
        /// <summary>Adds two values together. If the two units are different, the left value will be converted to be in terms of the right unit. If the units are incompatible, both will be converted to general units.</summary>
        public static DielectricStrengthVoltPerMilValue operator +( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            // DimValue may return its sum in another dielectric strength unit; the explicit cast
            // rescales that sum back to volts per mil.
            return (DielectricStrengthVoltPerMilValue) ( (DimValue) left + right );
        }

        /// <summary>Subtracts right from left. If the two units are different, the left value will be converted to be in terms of the right unit. If the units are incompatible, both will be converted to general units.</summary>
        public static DielectricStrengthVoltPerMilValue operator -( DielectricStrengthVoltPerMilValue left, DielectricStrengthVoltPerMilValue right )
        {
            return (DielectricStrengthVoltPerMilValue) ( (DimValue) left - right );
        }

        /// <summary>Multiplies the value by the right value without touching its unit</summary>
        public static DielectricStrengthVoltPerMilValue operator *( DielectricStrengthVoltPerMilValue left, double right )
        {
            // The unit is constant, so scaling the stored number is enough.
            return new DielectricStrengthVoltPerMilValue( left.Value * right );
        }

        /// <summary>Multiplies the value by the left value without touching its unit</summary>
        public static DielectricStrengthVoltPerMilValue operator *( double left, DielectricStrengthVoltPerMilValue right )
        {
            return new DielectricStrengthVoltPerMilValue( left * right.Value );
        }

        /// <summary>Multiplies two DimValues</summary>
        public static DimValue operator *( DielectricStrengthVoltPerMilValue left, DimValue right )
        {
            return (DimValue) left * right;
        }

        /// <summary>Divides the value by right, without changing the result's unit</summary>
        public static DielectricStrengthVoltPerMilValue operator /( DielectricStrengthVoltPerMilValue left, double right )
        {
            // The division goes through DimValue and back only to reuse the cast; dividing by zero
            // follows double rules and gives infinity or NaN.
            return (DielectricStrengthVoltPerMilValue) new DimValue( left.Value / right, ( DimUnitId ) left.Unit );
        }

        /// <summary>Divides <paramref name="left"/> by the right ( converted to a non-prefixed unit of the same type as <paramref name="left"/> DimValue )</summary>
        public static DimValue operator /( double left, DielectricStrengthVoltPerMilValue right )
        {
            // The double is wrapped as a dimensionless value, so the result has an inverse
            // dielectric strength unit and cannot be cast back to this type.
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / right;
        }

        /// <summary>Divides <paramref name="left"/> by right</summary>
        public static DimValue operator /( DielectricStrengthVoltPerMilValue left, DimValue right )
        {
            return (DimValue) left / right;
        }
        #endregion //arithmetic

        #region DimValue Parsing and Types

        /// <summary>Attempts to convert a string containg value and unit to a known unit type and its' value ( ex. 5m to 5,Meter )</summary>
        /// <param name="s">A string that represents a valid dimensional value with a valid unit</param>
        /// <param name="dv">The result Value - it will be in unit you appended to value or in one of default units for the dimension type</param>
        /// <returns><code>True</code> if successful, False if a valid dimensional value could not be created from the string</returns>
        public static bool TryParse( string s, out DielectricStrengthVoltPerMilValue dv )
        {
            // A bare number with no unit is read as volts per mil; a number with another
            // dielectric strength unit is converted by the cast.
            bool result = DimValue.TryParse( s, DielectricStrengthVoltPerMilUnit.Instance.Id, out DimValue temp );
            if ( result )
                dv = (DielectricStrengthVoltPerMilValue) temp;
            else
                dv = default;
            return result;
        }


        /// <summary>
        /// Unlike the shorter overload, this passes no default unit, so preferences decide the unit
        /// of a bare number before it is converted to volts per mil.
        /// </summary>
        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out DielectricStrengthVoltPerMilValue dv )
        {
            bool result = DimValue.TryParse( s, provider, preferences, DielectricStrengthVoltPerMilUnit.Instance.Id, out DimValue temp );
            if ( result )
                dv = (DielectricStrengthVoltPerMilValue) temp;
            else
                dv = default;
            return result;
        }

        /// <summary>Parses a string and returns 
        /// a value with corresponding unit ( ex. 5m to 5,Meter ). The defualt unit will be used if a unit is not found in the string.</summary>
        public static DielectricStrengthVoltPerMilValue Parse( string s )
        {
            // Throws on unparsable text and on a unit from another dimension, through the explicit
            // cast.
            return (DielectricStrengthVoltPerMilValue) DimValue.Parse( s, DielectricStrengthVoltPerMilUnit.Instance.Id );
        }

        public static DielectricStrengthVoltPerMilValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (DielectricStrengthVoltPerMilValue) DimValue.Parse( s, DielectricStrengthVoltPerMilUnit.Instance.Id, provider, preferences );
        }

        /// <summary>Creates a new instance of DielectricStrengthVoltPerMilValue</summary>
        public DielectricStrengthVoltPerMilValue( double value )
        : this()
        {
            Value = value;
        }

        /// <summary>Creates a new instance of DielectricStrengthVoltPerMilValue</summary>
        public DielectricStrengthVoltPerMilValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
        : this()
        {
            var dimValue = DimValue.Parse( s, (DimUnitId)DielectricStrengthUnit.VoltPerMil, provider, preferences );
            Value = dimValue.ConvertTo( ( DimUnitId ) DielectricStrengthUnit.VoltPerMil ).Value;
        }

        /// <summary>
        /// The setter lets a copy be changed in place; because this is a struct, changing a copy
        /// leaves the original untouched.
        /// </summary>
        public double Value            { get; set; }
        /// <summary>
        /// The unit is computed rather than stored, so it survives default initialization and
        /// serialization without a backing field.
        /// </summary>
        public DielectricStrengthUnit Unit { get { return DielectricStrengthUnit.VoltPerMil; } }

        DimUnitId IDimValue.DimUnitId => ( DimUnitId ) Unit;
        IDimUnit IDimValue.DimUnit    => DimUnitRepository.Units[ ( DimUnitId ) Unit ];
        #endregion

        #region Additional dimensional methods

        /// <summary>Returns absolute value</summary>
        public DielectricStrengthVoltPerMilValue Abs()
        {
            return new DielectricStrengthVoltPerMilValue( Math.Abs( Value ) );
        }

        /// <summary>Converts to standard representation</summary>
        public DielectricStrengthValue ToStandardUnit()
        {
            // If volts per mil is the standard unit, the value passes through unchanged; otherwise
            // it is converted to kilovolts per millimetre.
            if ( ( (IDimValue) this ).DimUnit.IsStandard ) return (DielectricStrengthValue) this;
            return (DielectricStrengthValue) DimUnitConverter.Convert( this, ( DimUnitId ) DielectricStrengthUnit.KilovoltPerMillimetre );
        }

        /// <summary>Converts between units. Use this method for casting unless there is a strong reason not to. Throws if unit types are not compatible.</summary>
        /// <param name="unit">target unit</param>
        /// <returns>converted value = current value * scale factor - scale term</returns>
        public DielectricStrengthValue ConvertTo( DielectricStrengthUnit unit )
        {
            return (DielectricStrengthValue) DimUnitConverter.Convert( this, ( DimUnitId ) unit );
        }

        /// <summary>
        /// Reports whether this value converts to the given unit, without throwing.
        /// </summary>
        public bool CanConvertTo( DimUnitId dimUnitId ) => DimUnitConverter.CanConvert( ( DimUnitId ) Unit, dimUnitId );

        IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId ) => DimUnitConverter.Convert( this, dimUnitId );

        /// <summary>
        /// The unit is fixed, so no automatic display unit is chosen and the value is returned as
        /// it is.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem ) => this;
        #endregion //Additional dimensional methods

        #region Object and IComparable
        /// <summary>
        /// A non-dimensional argument, including null, compares as equal (0) instead of throwing,
        /// and an incomparable unit can still throw from the operators.
        /// </summary>
        public int CompareTo( object other ) // other is a non-typed version
        {
            if ( !( other is IDimValue dv ) ) return 0;
            // The interface value is copied into a DimValue so that the DimValue comparison
            // operators apply.
            DimValue dim_value = new DimValue( dv );
            if ( this < dim_value ) return -1;
            if ( this > dim_value ) return 1;
            return 0;
        }

        public override bool Equals( object obj )
        {
            // Equality and hashing both go through DimValue so that they stay consistent with each
            // other and with ==.
            return ( (DimValue) this ).Equals( obj );
        }

        public override int GetHashCode()
        {
            return ( (DimValue) this ).GetHashCode();
        }

        public override string ToString()
        {
            // The trailing true is passed on every formatting path in this type, so all output
            // uses the same DimValue variant.
            return ( (DimValue) this ).ToString( true );
        }
        #endregion

        #region IFormattable
        public string ToString( IFormatProvider provider, IDimPreferences preferences = null ) => ( (DimValue) this ).ToString( provider, preferences, true );

        public string ToString( string format ) => ( (DimValue) this ).ToString( format, true );

        public string ToString( string format, IFormatProvider provider ) => ( (DimValue) this ).ToString( format, provider, true );

        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences ) => ( (DimValue) this ).ToString( format, provider, preferences, true );
        #endregion

        #region IFormattable based invariant ToString methods

        public string ToInvariantAsIsString()
        {
            return ( ( DimValue) this ).ToInvariantAsIsString();
        }
        #endregion

        #region IConvertible

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        bool IConvertible.ToBoolean( IFormatProvider provider ) => throw new NotSupportedException();
        byte IConvertible.ToByte( IFormatProvider provider ) => throw new NotSupportedException();
        char IConvertible.ToChar( IFormatProvider provider ) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime( IFormatProvider provider ) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal( IFormatProvider provider ) => throw new NotSupportedException();
        short IConvertible.ToInt16( IFormatProvider provider ) => throw new NotSupportedException();
        int IConvertible.ToInt32( IFormatProvider provider ) => throw new NotSupportedException();
        long IConvertible.ToInt64( IFormatProvider provider ) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte( IFormatProvider provider ) => throw new NotSupportedException();
        float IConvertible.ToSingle( IFormatProvider provider ) => throw new NotSupportedException();
        /// <summary>
        /// Formats with the given provider and no preferences.
        /// </summary>
        string IConvertible.ToString( IFormatProvider provider ) => ToString( provider, null );
        ushort IConvertible.ToUInt16( IFormatProvider provider ) => throw new NotSupportedException();
        uint IConvertible.ToUInt32( IFormatProvider provider ) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64( IFormatProvider provider ) => throw new NotSupportedException();

        double IConvertible.ToDouble( IFormatProvider provider )
        {
            // This is the only numeric IConvertible conversion, and it returns the raw number in
            // volts per mil.
            return Value;
        }

        object IConvertible.ToType( Type conversionType, IFormatProvider provider )
        {
            if( conversionType == typeof( DielectricStrengthValue ) )
                return ( DielectricStrengthValue ) this;
            if( conversionType == typeof( double ) )
                return ( (IConvertible) this ).ToDouble( provider );
            if( conversionType == typeof( DimValue ) )
                return (DimValue) this;
            // IDimValue requests get a boxed DimValue rather than this struct.
            if( conversionType == typeof( IDimValue ) )
                return (DimValue) this;
            // Builds another typed value registered for a dielectric strength unit, whose
            // constructor must take a single double in that unit.
            if ( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out IDimUnit unit ) && unit.Dimension == Dimension.DielectricStrength )
                return Activator.CreateInstance( conversionType, new object[] { DimUnitConverter.Convert( this, unit.Id ).Value } );
            throw new NotSupportedException();
        }
        #endregion //IConvertible

        /// <summary>
        /// Serialized as one invariant string holding both number and unit, under the member name
        /// "Value".
        /// </summary>
        [DataMember( Name = "Value" )]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The invariant culture keeps the decimal separator stable across machines; a
                // stored value in any dielectric strength unit is rescaled to volts per mil.
                var dimValue = DimValue.Parse( value, Dimension.DielectricStrength, CultureInfo.InvariantCulture );
                Value = dimValue.ConvertTo( ( DimUnitId ) DielectricStrengthUnit.VoltPerMil ).Value;
            }
        }
    }
}
