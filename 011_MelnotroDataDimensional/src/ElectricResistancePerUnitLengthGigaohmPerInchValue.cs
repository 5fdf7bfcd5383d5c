/*
 * Holds an electric-resistance-per-unit-length quantity as a single double counted in gigaohms per
 * inch. The unit is fixed by the type rather than stored, so Value is the only state, and both
 * default and Zero mean zero gigaohms per inch. Most operations convert the struct implicitly to
 * DimValue and let DimValue and DimUnitConverter do the comparing, arithmetic, parsing and
 * formatting. Results come back through the explicit DimValue cast, which checks the dimension and
 * rescales to gigaohms per inch. IConvertible support covers double, string and a few dimensional
 * targets. Serialization goes through a private string member written and read in invariant
 * culture.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;



namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dimensional value as a number of gigaohms per inch.
    /// </summary>
    [Serializable]
    [DataContract(Namespace="http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricResistancePerUnitLengthGigaohmPerInchValueTypeConverter))]
    public struct ElectricResistancePerUnitLengthGigaohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Factory properties and methods

        /// <summary>
        /// Widening to DimValue pairs Value with the GigaohmPerInch unit id. Equality, ordering,
        /// hashing and every formatting method below start from this conversion.
        /// </summary>
        public static implicit operator DimValue( ElectricResistancePerUnitLengthGigaohmPerInchValue value ) { return new DimValue(value.Value, (DimUnitId)value.Unit); }
        /// <summary>
        /// Narrowing from DimValue first rejects any unit outside the
        /// ElectricResistancePerUnitLength dimension, then rescales to gigaohms per inch. The
        /// result is therefore in this type's unit whatever unit the source carried.
        /// </summary>
        public static explicit operator ElectricResistancePerUnitLengthGigaohmPerInchValue( DimValue value )
        {
            // A unit of another dimension throws InvalidCastException, with the IncompatibleUnits
            // resource text formatted with the source unit and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistancePerUnitLength));

            return new ElectricResistancePerUnitLengthGigaohmPerInchValue(value.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.GigaohmPerInch).Value);
        }

        /// <summary>
        /// Widening to the general-unit type keeps the number unchanged and tags it with
        /// GigaohmPerInch; no rescaling happens here.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthValue( ElectricResistancePerUnitLengthGigaohmPerInchValue value ) { return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit); }
        /// <summary>
        /// This implicit conversion does rescale: the general value is converted to GigaohmPerInch
        /// first, and only the resulting number is kept.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthGigaohmPerInchValue( ElectricResistancePerUnitLengthValue value ) { return new ElectricResistancePerUnitLengthGigaohmPerInchValue(value.ConvertTo(ElectricResistancePerUnitLengthUnit.GigaohmPerInch).Value); }

        /// <summary>
        /// Converting to double drops the unit and returns the stored count of gigaohms per inch.
        /// </summary>
        public static implicit operator double ( ElectricResistancePerUnitLengthGigaohmPerInchValue value ) { return value.Value; }
        /// <summary>
        /// A bare double is read as gigaohms per inch without any check, so 2.5 becomes 2.5
        /// gigaohms per inch.
        /// </summary>
        public static implicit operator ElectricResistancePerUnitLengthGigaohmPerInchValue ( double value ) { return new ElectricResistancePerUnitLengthGigaohmPerInchValue(value); }

        /// <summary>
        /// Equality and ordering convert both sides to DimValue and use its operators. Both sides
        /// carry the same unit, so the comparison rules are DimValue's.
        /// </summary>
        public static bool operator ==( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => ((DimValue)left) == ((DimValue)right);
        public static bool operator !=( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => ((DimValue)left) != ((DimValue)right);
        public static bool operator < ( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => ((DimValue)left) <  ((DimValue)right);
        public static bool operator <=( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => ((DimValue)left) <= ((DimValue)right);
        public static bool operator > ( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => ((DimValue)left) >  ((DimValue)right);
        public static bool operator >=( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => ((DimValue)left) >= ((DimValue)right);

        /// <summary>
        /// Negation and scaling by a double build the result straight from Value, without a round
        /// trip through DimValue.
        /// </summary>
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue operator -( ElectricResistancePerUnitLengthGigaohmPerInchValue dv ) => new ElectricResistancePerUnitLengthGigaohmPerInchValue(-dv.Value);
        /// <summary>
        /// Addition and subtraction go through DimValue and return via the explicit cast, which
        /// re-checks the dimension and converts to gigaohms per inch.
        /// </summary>
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue operator +( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => (ElectricResistancePerUnitLengthGigaohmPerInchValue)((DimValue)left + (DimValue)right);
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue operator -( ElectricResistancePerUnitLengthGigaohmPerInchValue left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => (ElectricResistancePerUnitLengthGigaohmPerInchValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Example: 2.5 gigaohms per inch times 4 gives a Value of 10 in the same unit.
        /// </summary>
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue operator *( ElectricResistancePerUnitLengthGigaohmPerInchValue left, double right ) => new ElectricResistancePerUnitLengthGigaohmPerInchValue(left.Value * right);
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue operator *( double left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => new ElectricResistancePerUnitLengthGigaohmPerInchValue(left * right.Value);
        /// <summary>
        /// Multiplying by an arbitrary DimValue returns DimValue, because the product's unit is
        /// decided by DimValue's multiplication rather than by this type.
        /// </summary>
        public static DimValue operator *( ElectricResistancePerUnitLengthGigaohmPerInchValue left, DimValue right ) => (DimValue)left * right;

        /// <summary>
        /// Division goes through a DimValue in this unit and back through the explicit cast, so 6
        /// divided by 2 yields 3 gigaohms per inch. Dividing by zero follows double arithmetic and
        /// gives infinity or NaN.
        /// </summary>
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue operator /( ElectricResistancePerUnitLengthGigaohmPerInchValue left, double right ) => (ElectricResistancePerUnitLengthGigaohmPerInchValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        /// <summary>
        /// The double is wrapped as a dimensionless DimValue first, so the quotient's unit comes
        /// from DimValue division and the result stays a DimValue.
        /// </summary>
        public static DimValue operator /( double left, ElectricResistancePerUnitLengthGigaohmPerInchValue right ) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /( ElectricResistancePerUnitLengthGigaohmPerInchValue left, DimValue right ) => (DimValue)left / right;

        /// <summary>
        /// Passes GigaohmPerInch as the unit id to DimValue.TryParse; on success the explicit cast
        /// converts the parsed value to this unit.
        /// </summary>
        public static bool TryParse( string s, out ElectricResistancePerUnitLengthGigaohmPerInchValue dv )
        {
            bool retVal = DimValue.TryParse(s, ElectricResistancePerUnitLengthGigaohmPerInchUnit.Instance.Id, out DimValue  valid);
            if (retVal)
            {
                // The cast checks the parsed unit's dimension and throws InvalidCastException on a
                // mismatch.
                dv = (ElectricResistancePerUnitLengthGigaohmPerInchValue)valid;
                return retVal;              
            }
            else
            {
                // On failure the out value is default, which reads as zero gigaohms per inch, so
                // callers must test the returned flag rather than the value.
                dv = default(ElectricResistancePerUnitLengthGigaohmPerInchValue);
                return retVal;
            }
        }

        /// <summary>
        /// Same flow as the overload above, with the format provider and unit preferences handed on
        /// to DimValue.TryParse.
        /// </summary>
        public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences,  out ElectricResistancePerUnitLengthGigaohmPerInchValue dv)
        {
            bool retVal = DimValue.TryParse(s, provider, preferences,  ElectricResistancePerUnitLengthGigaohmPerInchUnit.Instance.Id, out DimValue valid);
            if (retVal)
            {
                dv = (ElectricResistancePerUnitLengthGigaohmPerInchValue)valid;
                return retVal;
            }
            else
            {
                dv = default(ElectricResistancePerUnitLengthGigaohmPerInchValue);
                return retVal;
            }
        }

        /// <summary>
        /// The Parse overloads throw rather than report failure. Whatever DimValue.Parse raises
        /// propagates, and the explicit cast adds InvalidCastException for a unit of another
        /// dimension.
        /// </summary>
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue Parse( string s ) => (ElectricResistancePerUnitLengthGigaohmPerInchValue)DimValue.Parse(s, ElectricResistancePerUnitLengthGigaohmPerInchUnit.Instance.Id);
        public static ElectricResistancePerUnitLengthGigaohmPerInchValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null ) => (ElectricResistancePerUnitLengthGigaohmPerInchValue)DimValue.Parse(s, ElectricResistancePerUnitLengthGigaohmPerInchUnit.Instance.Id, provider, preferences);

        #endregion        // Factory properties and methods

        /// <summary>
        /// Constructor for ElectricResistancePerUnitLengthGigaohmPerInchValue.
        /// </summary>
        public ElectricResistancePerUnitLengthGigaohmPerInchValue( double value )
        {
            // Stores the number as given, without a range check, so negative, NaN or infinite
            // values are accepted.
            Value = value;
        }

        /// <summary>
        /// Constructor for ElectricResistancePerUnitLengthGigaohmPerInchValue value using a number and unit string
        /// </summary>
        public ElectricResistancePerUnitLengthGigaohmPerInchValue( String s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with GigaohmPerInch as the unit id argument, then converts the result so
            // Value is counted in gigaohms per inch.
            var dv = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.GigaohmPerInch, provider:provider, preferences:preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.GigaohmPerInch).Value;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public Double Value { get; set; }

        /// <summary>
        /// The unit.
        /// </summary>
        public ElectricResistancePerUnitLengthUnit Unit => ElectricResistancePerUnitLengthUnit.GigaohmPerInch;

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

          /// <summary>
          /// The unit.
          /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Computes the absolute value.
        /// </summary>
        public ElectricResistancePerUnitLengthGigaohmPerInchValue Abs() => new ElectricResistancePerUnitLengthGigaohmPerInchValue(Math.Abs(Value));

        /// <summary>
        /// Convert to standard unit.
        /// </summary>
        public ElectricResistancePerUnitLengthValue ToStandardUnit()
        {
            // if is standard unit, just return standard unit, otherwise convert
            return ((IDimValue)this).DimUnit.IsStandard
                ? (ElectricResistancePerUnitLengthValue)this
                : (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricResistancePerUnitLengthUnit.OhmPerMetre);
        }

        /// <summary>
        /// Convert to strong type ElectricResistancePerUnitLengthValue string by unit.
        /// </summary>
        public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit) => (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);


        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Compare to other object value.
        /// </summary>
        public int CompareTo( object other )
        {
            // Anything that is not an IDimValue, null included, compares as equal and returns 0
            // instead of raising an error.
            if (!(other is IDimValue))
                return 0;

            // Both sides become DimValue, so a value held in another unit of the dimension is
            // compared by DimValue's operators.
            var lhs = (DimValue)this;
            var rhs = new DimValue((IDimValue)other);

            // Only -1, 1 or 0 is returned; when neither less-than nor greater-than holds, the
            // result is 0.
            if (lhs < rhs)
                return -1;
            else if (lhs > rhs)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Checks whether the parameter is DimValue and equals to the value of this instance.
        /// </summary>
        /// <returns>True if the specified value equals to the value of this instance, otherwise False</returns>
        public override bool Equals( object obj ) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// Returns the hash code of a value.
        /// </summary>
        /// <returns>A 32-bit signed number that is the hash code of this instance.</returns>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Returns the string representation of a value.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);

        /// <summary>
        /// Converts current value to string based on the passed format provider, user defined prefences and parameters 
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider:provider, preferences, true);

        /// <summary>
        /// Converts current value to string based on the passed parameter
        /// </summary>
        public string ToString(string format) => ((DimValue)this).ToString(format:format, true);

        /// <summary>
        /// Converts current value to string based on the passed format provider and parameter
        /// </summary>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        /// <summary>
        /// Converts current value to string based on the passed format provider, user defined preferences and parameter
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
            => ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Converts the current dimension value to string in invariant culture
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Uses the given provider with no unit preferences, through the ToString overload that
        /// keeps gigaohms per inch.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// Returns Value unchanged in gigaohms per inch and ignores the provider.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// Tests the requested type in a fixed order: the general-unit type, then double, then
        /// DimValue, then IDimValue. An IDimValue request also receives a DimValue.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
              if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
                return (ElectricResistancePerUnitLengthValue)this;
            else if (conversionType == typeof(double))
                return ( ((IConvertible)this).ToDouble(provider) );
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // Any other type registered in DimUnitRepository.UnitsByType with a unit of this
            // dimension gets the value converted to that unit. Activator.CreateInstance then
            // passes the converted number to a constructor of that type, which has to accept one
            // double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && (unit.Dimension == Dimension.ElectricResistancePerUnitLength))
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Types that are unregistered, or registered with another dimension, end here.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Value has no DataMember attribute, so this string is the only member the data contract
        /// writes, under the name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue // only for serialization purpose
        {
            // The text is produced in invariant culture, and the setter parses with
            // InvariantCulture to match, so the two must change together.
            get => this.ToInvariantAsIsString();
            set
            {
                // The text is parsed against the dimension rather than a single unit, so if it
                // names another unit of this dimension, the conversion below rescales it to
                // gigaohms per inch.
                var decodedValue = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture);
                this.Value = decodedValue.ConvertTo((DimUnitId)ElectricResistancePerUnitLengthUnit.GigaohmPerInch).Value;
            }
        }

        /// <summary>
        /// Zero value property.
        /// </summary>
        public static readonly ElectricResistancePerUnitLengthGigaohmPerInchValue Zero = new ElectricResistancePerUnitLengthGigaohmPerInchValue(0);

    }
}
