using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Struct holding a double value with a unit converter. Use this class to store values of dimension resistivity
    /// together with units it is measured in. Use DimValue underlying class to convert between SI units and to/from
    /// String representations of this value. Use this struct only for "blittable" values in collections, otherwise everything
    /// will be boxed.
    /// </summary>
    [Serializable, TypeConverter( typeof( ElectricalResistivityValueTypeConverter ) ), DataContract( Namespace = DimValue.DataContractNamespace )]
    public struct ElectricalResistivityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion
        /// <summary>
        /// A value and unit pair; unlike the fixed-unit types, the number is kept in whatever
        /// resistivity unit it was created in.
        /// </summary>
        public static implicit operator DimValue( ElectricalResistivityValue value )
        {
            return new DimValue( value.Value, ( DimUnitId ) value.Unit );
        }

        public static explicit operator ElectricalResistivityValue( DimValue value )
        {
            // Only the dimension is checked; the unit is kept as it is, without converting, so the
            // cast changes neither the number nor the unit.
            if ( value.DimUnit.Dimension != Dimension.ElectricalResistivity )
                throw new InvalidCastException( string.Format( Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricalResistivity ) );
            return new ElectricalResistivityValue( value.Value, (ElectricalResistivityUnit) value.DimUnitId.UnitId );
        }
        #endregion //conversion

        /// <summary>
        /// Zero is set explicitly to ohm metre; default(ElectricalResistivityValue) holds whatever
        /// unit the enum's zero value is, which may not be the same.
        /// </summary>
        public static readonly ElectricalResistivityValue Zero = new ElectricalResistivityValue( 0, ElectricalResistivityUnit.OhmMetre);

        #region Comparison
        /// <summary>Checks equality between two DimValues. If the units differ values will be cast to one unit type then compared. If the units are incompatible, first cast to a value unit then compared</summary>
        public static bool operator ==( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (DimValue) left == right;
        }

        /// <summary>Checks equality between two DimValues. If the units differ values will be cast to one unit type then compared. If the units are incompatible, first cast to a value unit then compared</summary>
        public static bool operator !=( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (DimValue) left != right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator <( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (DimValue) left < right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator <=( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (DimValue) left <= right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator >( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (DimValue) left > right;
        }

        /// <summary>Compares two dimensional values</summary>
        /// <exception cref="DimCompareException">Thrown if two values are not comparable, or if comparison yields no result</exception>
        public static bool operator >=( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (DimValue) left >= right;
        }
        #endregion //comparison

        #region Unary operators
        public static ElectricalResistivityValue operator -( ElectricalResistivityValue dv )
        {
            // Negation and scalar multiplication keep the operand's unit, so no conversion
            // rounding is introduced.
            return new ElectricalResistivityValue( -dv.Value, dv.Unit );
        }
        #endregion //unary operators

        #region Arithmetic operators
        /// <summary>Adds two values together. If the two units are different, the left value will be converted to be in terms of the right unit. If the units are incompatible, both will be converted to general units.</summary>
        public static ElectricalResistivityValue operator +( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            // The DimValue result may be in a different resistivity unit from either operand; the
            // cast keeps that unit.
            return (ElectricalResistivityValue) ( (DimValue) left + right );
        }

        /// <summary>Subtracts right from left. If the two units are different, the left value will be converted to be in terms of the right unit. If the units are incompatible, both will be converted to general units.</summary>
        public static ElectricalResistivityValue operator -( ElectricalResistivityValue left, ElectricalResistivityValue right )
        {
            return (ElectricalResistivityValue) ( (DimValue) left - right );
        }

        /// <summary>Multiplies the value by the right value without touching its unit</summary>
        public static ElectricalResistivityValue operator *( ElectricalResistivityValue left, double right )
        {
            return new ElectricalResistivityValue( left.Value * right, left.Unit );
        }

        /// <summary>Multiplies the value by the left value without touching its unit</summary>
        public static ElectricalResistivityValue operator *( double left, ElectricalResistivityValue right )
        {
            return new ElectricalResistivityValue( left * right.Value, right.Unit );
        }

        /// <summary>Multiplies two DimValues</summary>
        public static DimValue operator *( ElectricalResistivityValue left, DimValue right )
        {
            return (DimValue) left * right;
        }

        /// <summary>Divides the value by right, without changing the result's unit</summary>
        public static ElectricalResistivityValue operator /( ElectricalResistivityValue left, double right )
        {
            // Dividing by zero follows double rules and gives infinity or NaN.
            return (ElectricalResistivityValue) new DimValue( left.Value / right, ( DimUnitId ) left.Unit );
        }

        /// <summary>Divides <paramref name="left"/> by the right ( converted to a non-prefixed unit of the same type as <paramref name="left"/> DimValue )</summary>
        public static DimValue operator /( double left, ElectricalResistivityValue right )
        {
            // The double is wrapped as a dimensionless value, so the result has an inverse
            // resistivity unit, not a resistivity.
            return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / right;
        }

        /// <summary>Divides <paramref name="left"/> by right</summary>
        public static DimValue operator /( ElectricalResistivityValue left, DimValue right )
        {
            return (DimValue) left / right;
        }
        #endregion //arithmetic

        #region DimValue Parsing and Types

         /// <summary>Attempts to convert a string containg value and unit to a resistivity value ( ex. 5m to 5,Meter ). System convention would be used, and value will
        /// be returned in a preferred unit.</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="dv">The result Value - it will be in unit specified in the string or in one of default units for the dimension type</param>
        /// <returns><code>True</code> if successful, False if a valid dimensional value could not be created from the string</returns>
        public static bool TryParse( string s, out ElectricalResistivityValue dv )
        {
            // The dimension is given instead of a unit, so a bare number gets the dimension's
            // default unit and a unit in the text is kept.
            bool result = DimValue.TryParse( s, Dimension.ElectricalResistivity, out DimValue temp );
            if ( result )
                dv = (ElectricalResistivityValue) temp;
            else
                dv = default;
            return result;
        }

         /// <summary>Attempts to convert a string containg value and unit to a resistivity value ( ex. 5m to 5,Meter ). System convention would be used.</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="unit">Unit that will be used if no unit is specified in the string or is different from the one specified in string</param>
        /// <param name="dv">The result Value - it will be in unit specified in the string or in one of default units for the dimension type</param>
        /// <returns><code>True</code> if successful, False if a valid dimensional value could not be created from the string</returns>
        public static bool TryParse( string s, ElectricalResistivityUnit unit, out ElectricalResistivityValue dv )
        {
            // The given unit only supplies the default; the explicit cast does not convert, so a
            // unit written in the text wins.
            bool result = DimValue.TryParse( s, ( DimUnitId ) unit, out DimValue temp );
            if ( result )
                dv = ( ElectricalResistivityValue ) temp;
            else
                dv = default;
            return result;
        }

        /// <summary>Attempts to convert a string containg value and unit to a resistivity value ( ex. 5m to 5,Meter ). Value will
        /// be returned in a preferred unit if <paramref name="preferences"/> are passed in and parsed value has no unit.</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="provider">A <see cref="IFormatProvider"/> that represents formatting that should be used. Can be null.
        /// If a value is a plain number with no unit specified, <paramref name="preferences"/> will be used to determine the
        /// effective unit of the resulting <see cref="DimValue"/></param>
        /// <param name="preferences">Dimensional preferences. Can be null</param>
        /// <param name="dv">The result Value - it will be in unit specified in the string or in one of units from <paramref name="preferences"/> for the dimension type</param>
        /// <returns><code>True</code> if successful, False if a valid dimensional value could not be created from the string</returns>
        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out ElectricalResistivityValue dv )
        {
            // Preferences may choose the unit of a bare number; a null provider or null
            // preferences fall back to the DimValue defaults.
            bool result = DimValue.TryParse( s, provider, preferences, Dimension.ElectricalResistivity, out DimValue temp );
            if ( result )
                dv = (ElectricalResistivityValue) temp;
            else
                dv = default;
            return result;
        }

        /// <summary>Attempts to convert a string containg value and unit to a resistivity value ( ex. 5m to 5,Meter )</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="provider">A <see cref="IFormatProvider"/> that represents formatting that should be used. Can be null.
        /// If a value is a plain number with no unit specified, <paramref name="preferences"/> will be used to determine the
        /// effective unit of the resulting <see cref="DimValue"/></param>
        /// <param name="preferences">Dimensional preferences. Can be null</param>
        /// <param name="unit">Unit that will be used if no unit is specified in the string or is different from the one specified in string</param>
        /// <param name="dv">The result Value - it will be in unit specified in the string or in one of default units for the dimension type</param>
        /// <returns><code>True</code> if successful, False if a valid dimensional value could not be created from the string</returns>
        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, ElectricalResistivityUnit unit, out ElectricalResistivityValue dv )
        {
            // This is the most specific overload: text unit first, then the given unit for a bare
            // number.
            bool result = DimValue.TryParse( s, provider, preferences, ( DimUnitId ) unit, out DimValue temp );
            if ( result )
                dv = (ElectricalResistivityValue) temp;
            else
                dv = default;
            return result;
        }

        /// <summary>Parses a string and returns resistivity value 
        /// with corresponding unit ( ex. 5m to 5,Meter ). System convention will be used. <see cref="InvalidParseFormatException"/> would be thrown if the value can not be parsed</summary>
        /// <param name="s">A string that represents a valid dimensional value</param>
        /// <returns>Returns parsed value</returns>
        public static ElectricalResistivityValue Parse( string s )
        {
            // Throws on unparsable text and on a unit of another dimension, through the explicit
            // cast.
            return (ElectricalResistivityValue) DimValue.Parse( s, Dimension.ElectricalResistivity );
        }

        /// <summary>Parses a string and returns resistivity value 
        /// with specified default unit ( ex. 5m to 5,Meter ). System convention will be used. <see cref="InvalidParseFormatException"/> would be thrown if the value can not be parsed</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="unit">Unit that will be used if no unit is specified in the string or is different from the one specified in string</param>
        /// <returns>Returns parsed value</returns>
        public static ElectricalResistivityValue Parse( string s, ElectricalResistivityUnit unit )
        {
            // The given unit applies only when the text has none; the result is not converted to
            // it.
            return (ElectricalResistivityValue) DimValue.Parse( s, ( DimUnitId ) unit );
        }

        /// <summary>Parses a string and returns 
        /// with corresponding unit ( ex. 5m to 5,Meter ). <see cref="InvalidParseFormatException"/> would be thrown if the value can not be parsed</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="provider">A <see cref="IFormatProvider"/> that represents formatting that should be used. Can be null.
        /// If a value is a plain number with no unit specified, <paramref name="preferences"/> will be used to determine the
        /// effective unit of the resulting <see cref="DimValue"/></param>
        /// <param name="preferences">Dimensional preferences. Can be null</param>
        /// <returns>Returns parsed value</returns>
        public static ElectricalResistivityValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (ElectricalResistivityValue) DimValue.Parse( s, Dimension.ElectricalResistivity, provider, preferences );
        }

        /// <summary>Parses a string and returns resistivity value 
        /// with specified unit ( ex. 5m to 5,Meter ). <see cref="InvalidParseFormatException"/> would be thrown if the value can not be parsed</summary>
        /// <param name="s">A string that represents a valid dimensional value can be a number only or a number followed by unit</param>
        /// <param name="unit">Unit that will be used if no unit is specified in the string or is different from the one specified in string</param>
        /// <param name="provider">A <see cref="IFormatProvider"/> that represents formatting that should be used. Can be null</param>
        /// <param name="preferences">Dimensional preferences. Can be null</param>
        /// <returns>Returns parsed value</returns>
        public static ElectricalResistivityValue Parse( string s, ElectricalResistivityUnit unit, IFormatProvider provider, IDimPreferences preferences = null )
        {
            return (ElectricalResistivityValue) DimValue.Parse( s, ( DimUnitId ) unit, provider, preferences );
        }

        /// <summary>Creates a new instance of ElectricalResistivityValue</summary>
        public ElectricalResistivityValue( double value, ElectricalResistivityUnit unit ) : this()
        {
            Value = value;
            Unit  = unit;
        }

        /// <summary>Creates a new instance of ElectricalResistivityValue</summary>
        public ElectricalResistivityValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
        : this()
        {
            // The unit that was parsed is kept rather than normalized, so equal inputs written in
            // different units round-trip as written.
            var dimValue = DimValue.Parse( s, Dimension.ElectricalResistivity, provider, preferences );
            Value = dimValue.Value;
            Unit  = ( ElectricalResistivityUnit ) dimValue.DimUnitId.UnitId;
        }

		public double Value { get; set; }
		/// <summary>
		/// Both properties are mutable; a struct held in a collection or a readonly field must be
		/// replaced, not changed in place.
		/// </summary>
		public ElectricalResistivityUnit Unit { get; set; }


		DimUnitId IDimValue.DimUnitId => ( DimUnitId ) Unit;
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[ ( DimUnitId ) Unit ];
        #endregion

        #region Additional dimensional methods

        /// <summary>Returns absolute value</summary>
        public ElectricalResistivityValue Abs()
        {
            return new ElectricalResistivityValue( Math.Abs( Value ), Unit );
        }

        /// <summary>Converts to standard representation</summary>
        public ElectricalResistivityValue ToStandardUnit()
        {
            // Returns itself unchanged when the current unit is standard, otherwise converts to
            // ohm metre.
            if ( ( (IDimValue) this ).DimUnit.IsStandard ) return this;
            return (ElectricalResistivityValue) DimUnitConverter.Convert( this, ( DimUnitId ) ElectricalResistivityUnit.OhmMetre );
        }


        /// <summary>Converts between units. Use this method for casting unless there is a strong reason not to. Throws if unit types are not compatible.</summary>
        /// <param name="unit">target unit</param>
        /// <returns>converted value = current value * scale factor - scale term</returns>
        public ElectricalResistivityValue ConvertTo( ElectricalResistivityUnit unit )
        {
            // Unlike the explicit cast from DimValue, this really rescales the number.
            return (ElectricalResistivityValue) DimUnitConverter.Convert( this, ( DimUnitId ) unit );
        }

        public bool CanConvertTo( DimUnitId dimUnitId ) => DimUnitConverter.CanConvert( ( DimUnitId ) Unit, dimUnitId );

        IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId ) => DimUnitConverter.Convert( this, dimUnitId );

        /// <summary>Picks the display unit, which can be base unit or a prefixed unit based on the preference.</summary>
        IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem ) => DimUnitConverter.AutoSelectUnit( this, preferredSystem );
        #endregion //Additional dimensional methods

        #region Object and IComparable
        public int CompareTo( object other ) // other is a non-typed version
        {
            // A non-dimensional argument, including null, compares as equal (0); incomparable
            // units can still throw from the operators.
            if ( !( other is IDimValue dv ) ) return 0;
            DimValue dim_value = new DimValue( dv );
            if ( this < dim_value ) return -1;
            if ( this > dim_value ) return 1;
            return 0;
        }

        public override bool Equals( object obj )
        {
            // Equality and hashing go through DimValue; values written in different units compare
            // by converted quantity, as == does.
            return ( (DimValue) this ).Equals( obj );
        }

        public override int GetHashCode()
        {
            return ( (DimValue) this ).GetHashCode();
        }

        public override string ToString()
        {
            // Unlike the fixed-unit type, no extra flag is passed here, so DimValue's default
            // formatting applies.
            return ( (DimValue) this ).ToString();
        }
        #endregion

        #region IFormattable
        public string ToString( IFormatProvider provider, IDimPreferences preferences = null ) => ( (DimValue) this ).ToString( provider, preferences );

        public string ToString( string format ) => ( (DimValue) this ).ToString( format );

        public string ToString( string format, IFormatProvider provider ) => ( (DimValue) this ).ToString( format, provider );

        public string ToString( string format, IFormatProvider provider, IDimPreferences preferences ) => ( (DimValue) this ).ToString( format, provider, preferences );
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
        string IConvertible.ToString( IFormatProvider provider ) => ToString( provider );
        ushort IConvertible.ToUInt16( IFormatProvider provider ) => throw new NotSupportedException();
        uint IConvertible.ToUInt32( IFormatProvider provider ) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64( IFormatProvider provider ) => throw new NotSupportedException();
        double IConvertible.ToDouble( IFormatProvider provider ) => throw new NotSupportedException();

        object IConvertible.ToType( Type conversionType, IFormatProvider provider )
        {
            if( conversionType == typeof( ElectricalResistivityValue ) )
                return this;
            if( conversionType == typeof( double ) )
                return ( (IConvertible) this ).ToDouble( provider );
            if( conversionType == typeof( DimValue ) )
                return (DimValue) this;
            if( conversionType == typeof( IDimValue ) )
                return (DimValue) this;
            // Builds another typed value registered for a resistivity unit, whose constructor must
            // take a single double in that unit.
            if ( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out IDimUnit unit ) && unit.Dimension == Dimension.ElectricalResistivity )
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
            set { var dimValue = DimValue.Parse( value, Dimension.ElectricalResistivity, CultureInfo.InvariantCulture );
                // The unit is restored from the text, so the value comes back in the unit it was
                // saved with, not rescaled.
                Unit = (ElectricalResistivityUnit) dimValue.DimUnitId.UnitId; Value = dimValue.Value; }
        }
    }
}
