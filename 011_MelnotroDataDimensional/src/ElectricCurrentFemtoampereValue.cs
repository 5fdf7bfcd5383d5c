using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// ElectricCurrentFemtoampereValue is a dimensional data type representing a measurement unit of physical
    /// property ElectricCurrent.
    /// </summary>
    /// <remarks>
    /// Most of these units are derived from a single standard unit defined in <see
    /// cref="ElectricCurrentFemtoampereUnit" />.
    /// </remarks>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricCurrentFemtoampereValueTypeConverter))]
    public struct ElectricCurrentFemtoampereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Gets the singleton instance of zero value of the nominal unit of this dimensional value.
        /// </summary>
        public static readonly ElectricCurrentFemtoampereValue Zero = new ElectricCurrentFemtoampereValue(0.0d);

        /// <summary>
        /// Implicitly convert an instance of <see cref="ElectricCurrentFemtoampereValue" /> into an instance of <see
        /// cref="DimValue" />.
        /// </summary>
        public static implicit operator DimValue(ElectricCurrentFemtoampereValue value) =>
            new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Converts an instance of <see cref="DimValue" /> into an instance of <see
        /// cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        /// <exception cref="System.InvalidCastException">If the provided dimensional value has
        /// incompatible dimension.</exception>
        public static explicit operator ElectricCurrentFemtoampereValue(DimValue value) {
            // The dimension is checked first, so a value that is not a current raises a cast error
            // naming both units and never reaches the unit converter.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
                throw new InvalidCastException(string.Format(
                    Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));

            // Any current unit is rescaled into femtoamperes, so 1 pA comes out with Value 1000 in
            // this type.
            return new ElectricCurrentFemtoampereValue(value.ConvertTo((DimUnitId)ElectricCurrentUnit.Femtoampere).Value);
        }

        /// <summary>
        /// Implicitly convert an instance of <see cref="ElectricCurrentFemtoampereValue" /> into an instance of <see
        /// cref="ElectricCurrentValue" />.
        /// </summary>
        public static implicit operator ElectricCurrentValue(ElectricCurrentFemtoampereValue value) =>
            new ElectricCurrentValue(value.Value, value.Unit);

        /// <summary>
        /// Implicitly convert an instance of <see cref="ElectricCurrentValue" /> into an instance of <see
        /// cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static implicit operator ElectricCurrentFemtoampereValue(ElectricCurrentValue value) =>
            new ElectricCurrentFemtoampereValue(value.ConvertTo(ElectricCurrentUnit.Femtoampere).Value);

        /// <summary>
        /// Implicitly converts an instance of <see cref="ElectricCurrentFemtoampereValue" /> into a double value of
        /// its <see cref="Value" /> property.
        /// </summary>
        public static implicit operator double(ElectricCurrentFemtoampereValue value) => value.Value;

        /// <summary>
        /// Implicitly convert a double floating-point value into an instance of <see
        /// cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static implicit operator ElectricCurrentFemtoampereValue(double value) =>
            new ElectricCurrentFemtoampereValue(value);

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentFemtoampereValue" /> is equal to the right
        /// <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static bool operator ==(ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) =>
            (DimValue)left == (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentFemtoampereValue" /> is not equal to the right
        /// <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static bool operator !=(ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) =>
            (DimValue)left != (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentFemtoampereValue" /> is less than the right
        /// <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static bool operator <(ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) =>
            (DimValue)left < (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentFemtoampereValue" /> is less than or equal to the
        /// right <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static bool operator <=(ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) =>
            (DimValue)left <= (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentFemtoampereValue" /> is greater than the right
        /// <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static bool operator >(ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) =>
            (DimValue)left > (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentFemtoampereValue" /> is greater than or equal to
        /// the right <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static bool operator >=(ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) =>
            (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Unary negation operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static ElectricCurrentFemtoampereValue operator -(ElectricCurrentFemtoampereValue dv) =>
            new ElectricCurrentFemtoampereValue(-dv.Value);

        /// <summary>
        /// Sum operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static ElectricCurrentFemtoampereValue operator +(
            ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) => 
                (ElectricCurrentFemtoampereValue)((DimValue)left + (DimValue)right);

        /// <summary>
        /// Difference operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static ElectricCurrentFemtoampereValue operator -(
            ElectricCurrentFemtoampereValue left, ElectricCurrentFemtoampereValue right) => 
                (ElectricCurrentFemtoampereValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Multiplication operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static ElectricCurrentFemtoampereValue operator *(ElectricCurrentFemtoampereValue left, double right) => 
            new ElectricCurrentFemtoampereValue(left.Value * right);
        
        /// <summary>
        /// Multiplication operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static ElectricCurrentFemtoampereValue operator *(double left, ElectricCurrentFemtoampereValue right) => 
            new ElectricCurrentFemtoampereValue(left * right.Value);

        /// <summary>
        /// Multiplication operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        /// <exception cref="System.NotSupportedException">If the correct conversion is not implemented for the
        /// left operand.</exception>
        public static DimValue operator *(ElectricCurrentFemtoampereValue left, DimValue right) => 
            (DimValue)left * right;

        /// <summary>
        /// Division operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public static ElectricCurrentFemtoampereValue operator /(ElectricCurrentFemtoampereValue left, double right) =>
            (ElectricCurrentFemtoampereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// Division operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        /// <exception cref="System.NotSupportedException">If the correct conversion is not implemented for the
        /// right operand.</exception>
        public static DimValue operator /(double left, ElectricCurrentFemtoampereValue right) =>
            new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>
        /// Division operator for <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        /// <exception cref="System.NotSupportedException">If the correct conversion is not implemented for the
        /// right operand.</exception>
        public static DimValue operator /(ElectricCurrentFemtoampereValue left, DimValue right) =>
            (DimValue)left / right;

        /// <summary>
        /// Tries to parse the input string into a dimensional value.
        /// </summary>
        /// <returns>True if the input string was successfully parsed.</returns>
        public static bool TryParse(string s, out ElectricCurrentFemtoampereValue dv)
        {
            // The general result is held separately until the cast below has checked it, and only
            // then is it assigned to the out parameter.
            DimValue dv_;

            // Femtoamperes are the unit assumed for text without a unit, so "5" parses as 5 fA.
            if (DimValue.TryParse(s, ElectricCurrentFemtoampereUnit.Instance.Id, out dv_)) {
                // This cast converts to femtoamperes and throws when the dimension does not match,
                // so parsing text in another dimension throws rather than returning false.
                dv = (ElectricCurrentFemtoampereValue)dv_;
                return true;
            }

            // On failure the out value is 0 fA, the same as Zero, so only the return value shows
            // whether parsing succeeded.
            dv = default(ElectricCurrentFemtoampereValue);

            return false;
        }

        /// <summary>
        /// Tries to parse the input string into a dimensional value.
        /// </summary>
        /// <returns>True if the input string was successfully parsed.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
                                    out ElectricCurrentFemtoampereValue dv)
        {
            // This overload follows the same rules as the plain TryParse, but with culture and
            // preferences applied.
            DimValue dv_;

            // Here the default unit comes after the provider and preferences, the reverse of the
            // order used by Parse.
            if (DimValue.TryParse(s, provider, preferences, ElectricCurrentFemtoampereUnit.Instance.Id,
                out dv_)) {
                // A parsed value with the wrong dimension throws here and does not return false.
                dv = (ElectricCurrentFemtoampereValue)dv_;
                return true;
            }

            // The out value is reset to 0 fA on failure.
            dv = default(ElectricCurrentFemtoampereValue);

            return false;
        }

        /// <summary>
        /// Parses the input string into a dimensional value.
        /// </summary>
        /// <exception cref="System.FormatException">Thrown if input string was not successfully parsed.</exception>
        public static ElectricCurrentFemtoampereValue Parse(string s) =>
            (ElectricCurrentFemtoampereValue)DimValue.Parse(s, ElectricCurrentFemtoampereUnit.Instance.Id);

        /// <summary>
        /// Parses the input string into a dimensional value.
        /// </summary>
        /// <exception cref="System.FormatException">Thrown if input string was not successfully parsed.</exception>
        public static ElectricCurrentFemtoampereValue Parse(string s, IFormatProvider provider,
                                                           IDimPreferences preferences = null) =>
            (ElectricCurrentFemtoampereValue)DimValue.Parse(s, ElectricCurrentFemtoampereUnit.Instance.Id,
                provider, preferences);

        /// <summary>
        /// Constructs an instance of <see cref="ElectricCurrentFemtoampereValue" /> with specified floating point
        /// number as its <see cref="Value" />, which is assumed to be in <see
        /// cref="ElectricCurrentUnit.Femtoampere" />.
        /// </summary>
        /// <param name="value">The initial <see cref="Value" /> for the instance of <see
        /// cref="ElectricCurrentFemtoampereValue" /> being constructed.</param>
        /// <remarks>The assumed unit is <see cref="ElectricCurrentUnit.Femtoampere" />.</remarks>
        public ElectricCurrentFemtoampereValue(double value) {
            // The number is stored as given, with no scaling, because the unit of this type is
            // fixed at femtoamperes.
            Value = value;
        }

        /// <summary>
        /// Constructs an instance of <see cref="ElectricCurrentFemtoampereValue" /> with a string of a dimensional
        /// value of ElectricCurrent dimension.
        /// </summary>
        /// <param name="s">A string specifying the dimensional value of ElectricCurrent dimension to
        /// initialize this instance of <see cref="ElectricCurrentFemtoampereValue" />.</param>
        /// <param name="provider">An optional argument which supplies culture-specific formatting information.</param>
        /// <param name="preferences">An optional dimensional preferences which is used to determine
        /// string representation unit and default coordinate system.</param>
        public ElectricCurrentFemtoampereValue(string s, IFormatProvider provider = null,
                                              IDimPreferences preferences = null) {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Femtoampere, provider, preferences);
            // The value is rescaled from whatever unit the text names, so "2 pA" is stored as
            // 2000.
            Value = dv.ConvertTo((DimUnitId)ElectricCurrentUnit.Femtoampere).Value;
        }

        /// <summary>
        /// Gets or sets a value of ElectricCurrent dimension with its own unit.
        /// </summary>
        public double Value { get; set; }
        
        /// <summary>
        /// Gets the unit in which this value is expressed.
        /// </summary>
        public ElectricCurrentUnit Unit => ElectricCurrentUnit.Femtoampere;

        /// <summary>
        /// The unit is fixed by the type and takes up no storage, so default(T) is a valid 0 fA.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The repository indexer is assumed to have an entry for this unit id, and no fallback is
        /// offered.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a copy of this <see cref="ElectricCurrentFemtoampereValue" /> with <see
        /// cref="System.Math.Abs(double)" /> applied on <see cref="Value" /> property.
        /// </summary>
        public ElectricCurrentFemtoampereValue Abs() =>
            new ElectricCurrentFemtoampereValue(System.Math.Abs(Value));

        /// <summary>
        /// Converts this instance of <see cref="ElectricCurrentFemtoampereValue" /> into <see 
        /// cref="Standard.ElectricCurrentValue" />.
        /// </summary>
        public ElectricCurrentValue ToStandardUnit() 
        {
            // The early return happens only when the repository marks femtoamperes as standard;
            // otherwise the value is converted to amperes, so 3 fA becomes 3E-15 A.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;

            return (ElectricCurrentValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCurrentUnit.Ampere);
        }

        /// <summary>
        /// Converts this instance of <see cref="ElectricCurrentFemtoampereValue" /> into specified instance of <see
        /// cref="ElectricCurrentUnit" />. If specified unit is a standard one, this method returns an instance of
        /// <see cref="Standard.ElectricCurrentValue" />.
        /// </summary>
        public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit) =>
            (ElectricCurrentValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// Checks whether this instance of <see cref="ElectricCurrentFemtoampereValue" /> can be converted into
        /// specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => 
            DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// The converter decides the result unit, so the result is returned through the general
        /// interface rather than as a current type.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => 
            DimUnitConverter.Convert(this, dimUnitId);
    
        /// <summary>
        /// Automatic unit choice does nothing here, because the unit stays fixed by the type.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Compares this instance of <see cref="ElectricCurrentFemtoampereValue" /> to specified object.
        /// Note: If the specified object is not a dimensional value, this method will return 0.
        /// </summary>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, null included, compares as 0 instead of
            // throwing.
            if (!(other is IDimValue))
                return 0;
            
            // The other operand keeps its own unit, and the DimValue comparison operators handle
            // the difference in scale.
            var dv_ = new DimValue((IDimValue)other);
            // When neither comparison holds, as with NaN, the method returns 0.
            if ((DimValue)this < dv_) return -1;
            else if ((DimValue)this > dv_) return 1;
            else return 0;
        }

        /// <summary>
        /// Checks whether a specified object is a <see cref="DimValue" /> and the current instance of <see
        /// cref="ElectricCurrentFemtoampereValue" /> represents the same physical quantity in the same units.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// Returns the hash code of the current instance of <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Returns the string representation of the current instance of <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);
        
        /// <summary>
        /// Returns the string representation of the current instance of <see cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        /// <param name="provider">Culture info.</param>
        /// <param name="preferences">Optional dimensional preferences, which determines the representation
        /// unit of this instance.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) =>
            ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Returns the numeric string representation of the current instance of <see
        /// cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        /// <summary>
        /// Returns the numeric string representation of the current instance of <see
        /// cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public string ToString(string format, IFormatProvider provider) =>
            ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        /// <summary>
        /// Returns the string representation of the current numeric instance of <see
        /// cref="ElectricCurrentFemtoampereValue" />.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) =>
            ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Returns the string representation of the current numeric instance of <see
        /// cref="ElectricCurrentFemtoampereValue" /> in invariant culture.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Only double, string and ToType produce real values; the other primitive conversions
        /// throw, because they would drop the unit.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool    IConvertible.ToBoolean(IFormatProvider provider)
            => throw new NotSupportedException();
        byte    IConvertible.ToByte(IFormatProvider provider)
            => throw new NotSupportedException();
        char    IConvertible.ToChar(IFormatProvider provider)
            => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
            => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider)
            => throw new NotSupportedException();
        short   IConvertible.ToInt16(IFormatProvider provider)
            => throw new NotSupportedException();
        int     IConvertible.ToInt32(IFormatProvider provider)
            => throw new NotSupportedException();
        long    IConvertible.ToInt64(IFormatProvider provider)
            => throw new NotSupportedException();
        sbyte   IConvertible.ToSByte(IFormatProvider provider)
            => throw new NotSupportedException();
        float   IConvertible.ToSingle(IFormatProvider provider)
            => throw new NotSupportedException();
        string  IConvertible.ToString(IFormatProvider provider) =>
            ToString(provider);
        ushort  IConvertible.ToUInt16(IFormatProvider provider)
            => throw new NotSupportedException();
        uint    IConvertible.ToUInt32(IFormatProvider provider)
            => throw new NotSupportedException();
        ulong   IConvertible.ToUInt64(IFormatProvider provider)
            => throw new NotSupportedException();
        double  IConvertible.ToDouble(IFormatProvider provider)
            => Value;

        /// <summary>
        /// The supported targets are checked in turn, and any type not matched by them throws.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCurrentValue)) return (ElectricCurrentValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue)) return (DimValue)this;

            // This covers other registered current value types; converting 1 fA to the picoampere
            // type gives a Value of 0.001.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit)
                && unit.Dimension == Dimension.ElectricCurrent)
            {
                // The target type must have a public constructor that takes a single double.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            // Types that are unknown, or that are registered for a different dimension, end up
            // here and throw.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as unit-bearing text rather than a bare double, so stored data
        /// stays correct even if it was written in another unit.
        /// </summary>
        [DataMember(Name = nameof(Value))]
        string SerValue {
            // The invariant as-is form fixes both the culture and the unit, so writing and reading
            // back returns the same value.
            get => ToInvariantAsIsString();
            set {
                // No default unit is given when reading, so the stored text has to carry its unit;
                // text written in picoamperes is rescaled into femtoamperes.
                var dv = DimValue.Parse(value, Dimension.ElectricCurrent,
                                            System.Globalization.CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ElectricCurrentUnit.Femtoampere).Value;
            }
        }
    }
}
