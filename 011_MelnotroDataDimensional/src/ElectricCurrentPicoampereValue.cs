using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// ElectricCurrentPicoampereValue is a dimensional data type representing a measurement unit of physical
    /// property ElectricCurrent.
    /// </summary>
    /// <remarks>
    /// Most of these units are derived from a single standard unit defined in <see
    /// cref="ElectricCurrentPicoampereUnit" />.
    /// </remarks>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.ElectricCurrentPicoampereValueTypeConverter))]
    public struct ElectricCurrentPicoampereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Gets the singleton instance of zero value of the nominal unit of this dimensional value.
        /// </summary>
        public static readonly ElectricCurrentPicoampereValue Zero = new ElectricCurrentPicoampereValue(0.0d);

        /// <summary>
        /// Implicitly convert an instance of <see cref="ElectricCurrentPicoampereValue" /> into an instance of <see
        /// cref="DimValue" />.
        /// </summary>
        public static implicit operator DimValue(ElectricCurrentPicoampereValue value) =>
            new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Converts an instance of <see cref="DimValue" /> into an instance of <see
        /// cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        /// <exception cref="System.InvalidCastException">If the provided dimensional value has
        /// incompatible dimension.</exception>
        public static explicit operator ElectricCurrentPicoampereValue(DimValue value) {
            // The dimension is checked before converting so that a value of another dimension
            // fails with a cast error naming both units, rather than reaching the unit converter.
            if (value.DimUnit.Dimension != Dimension.ElectricCurrent)
                throw new InvalidCastException(string.Format(
                    Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCurrent));

            // Any current unit is accepted and rescaled into picoamperes, so a value given as 2 nA
            // comes out with Value 2000 in this type.
            return new ElectricCurrentPicoampereValue(value.ConvertTo((DimUnitId)ElectricCurrentUnit.Picoampere).Value);
        }

        /// <summary>
        /// Implicitly convert an instance of <see cref="ElectricCurrentPicoampereValue" /> into an instance of <see
        /// cref="ElectricCurrentValue" />.
        /// </summary>
        public static implicit operator ElectricCurrentValue(ElectricCurrentPicoampereValue value) =>
            new ElectricCurrentValue(value.Value, value.Unit);

        /// <summary>
        /// Implicitly convert an instance of <see cref="ElectricCurrentValue" /> into an instance of <see
        /// cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static implicit operator ElectricCurrentPicoampereValue(ElectricCurrentValue value) =>
            new ElectricCurrentPicoampereValue(value.ConvertTo(ElectricCurrentUnit.Picoampere).Value);

        /// <summary>
        /// Implicitly converts an instance of <see cref="ElectricCurrentPicoampereValue" /> into a double value of
        /// its <see cref="Value" /> property.
        /// </summary>
        public static implicit operator double(ElectricCurrentPicoampereValue value) => value.Value;

        /// <summary>
        /// Implicitly convert a double floating-point value into an instance of <see
        /// cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static implicit operator ElectricCurrentPicoampereValue(double value) =>
            new ElectricCurrentPicoampereValue(value);

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentPicoampereValue" /> is equal to the right
        /// <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static bool operator ==(ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) =>
            (DimValue)left == (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentPicoampereValue" /> is not equal to the right
        /// <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static bool operator !=(ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) =>
            (DimValue)left != (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentPicoampereValue" /> is less than the right
        /// <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static bool operator <(ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) =>
            (DimValue)left < (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentPicoampereValue" /> is less than or equal to the
        /// right <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static bool operator <=(ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) =>
            (DimValue)left <= (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentPicoampereValue" /> is greater than the right
        /// <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static bool operator >(ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) =>
            (DimValue)left > (DimValue)right;

        /// <summary>
        /// Operator checks whether the left <see cref="ElectricCurrentPicoampereValue" /> is greater than or equal to
        /// the right <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static bool operator >=(ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) =>
            (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Unary negation operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static ElectricCurrentPicoampereValue operator -(ElectricCurrentPicoampereValue dv) =>
            new ElectricCurrentPicoampereValue(-dv.Value);

        /// <summary>
        /// Sum operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static ElectricCurrentPicoampereValue operator +(
            ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) => 
                (ElectricCurrentPicoampereValue)((DimValue)left + (DimValue)right);

        /// <summary>
        /// Difference operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static ElectricCurrentPicoampereValue operator -(
            ElectricCurrentPicoampereValue left, ElectricCurrentPicoampereValue right) => 
                (ElectricCurrentPicoampereValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Multiplication operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static ElectricCurrentPicoampereValue operator *(ElectricCurrentPicoampereValue left, double right) => 
            new ElectricCurrentPicoampereValue(left.Value * right);
        
        /// <summary>
        /// Multiplication operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static ElectricCurrentPicoampereValue operator *(double left, ElectricCurrentPicoampereValue right) => 
            new ElectricCurrentPicoampereValue(left * right.Value);

        /// <summary>
        /// Multiplication operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        /// <exception cref="System.NotSupportedException">If the correct conversion is not implemented for the
        /// left operand.</exception>
        public static DimValue operator *(ElectricCurrentPicoampereValue left, DimValue right) => 
            (DimValue)left * right;

        /// <summary>
        /// Division operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public static ElectricCurrentPicoampereValue operator /(ElectricCurrentPicoampereValue left, double right) =>
            (ElectricCurrentPicoampereValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// Division operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        /// <exception cref="System.NotSupportedException">If the correct conversion is not implemented for the
        /// right operand.</exception>
        public static DimValue operator /(double left, ElectricCurrentPicoampereValue right) =>
            new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        /// <summary>
        /// Division operator for <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        /// <exception cref="System.NotSupportedException">If the correct conversion is not implemented for the
        /// right operand.</exception>
        public static DimValue operator /(ElectricCurrentPicoampereValue left, DimValue right) =>
            (DimValue)left / right;

        /// <summary>
        /// Tries to parse the input string into a dimensional value.
        /// </summary>
        /// <returns>True if the input string was successfully parsed.</returns>
        public static bool TryParse(string s, out ElectricCurrentPicoampereValue dv)
        {
            // The general result is kept apart from the out parameter, which is only assigned
            // after the cast below has checked its dimension.
            DimValue dv_;

            // The picoampere unit id is passed as the unit assumed for input that has no unit of
            // its own, so the plain text "5" parses as 5 pA.
            if (DimValue.TryParse(s, ElectricCurrentPicoampereUnit.Instance.Id, out dv_)) {
                // This cast converts any other current unit into picoamperes and throws if the
                // parsed value is not a current, so a string in another dimension escapes as an
                // exception rather than a false return.
                dv = (ElectricCurrentPicoampereValue)dv_;
                return true;
            }

            // On failure the out value is the default struct, which has Value 0 and so equals
            // Zero; callers must check the return value to tell this apart from a parsed zero.
            dv = default(ElectricCurrentPicoampereValue);

            return false;
        }

        /// <summary>
        /// Tries to parse the input string into a dimensional value.
        /// </summary>
        /// <returns>True if the input string was successfully parsed.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
                                    out ElectricCurrentPicoampereValue dv)
        {
            // This is the culture- and preference-aware form of the plain TryParse above, and it
            // follows the same rules for assumed unit, casting and failure.
            DimValue dv_;

            // Here the assumed unit follows the provider and preferences, which is the reverse
            // argument order of the Parse overload below.
            if (DimValue.TryParse(s, provider, preferences, ElectricCurrentPicoampereUnit.Instance.Id,
                out dv_)) {
                // As in the plain overload, a parsed value of another dimension throws here
                // instead of returning false.
                dv = (ElectricCurrentPicoampereValue)dv_;
                return true;
            }

            // The out value is zeroed on failure, so it reads as 0 pA and not as an uninitialised
            // value.
            dv = default(ElectricCurrentPicoampereValue);

            return false;
        }

        /// <summary>
        /// Parses the input string into a dimensional value.
        /// </summary>
        /// <exception cref="System.FormatException">Thrown if input string was not successfully parsed.</exception>
        public static ElectricCurrentPicoampereValue Parse(string s) =>
            (ElectricCurrentPicoampereValue)DimValue.Parse(s, ElectricCurrentPicoampereUnit.Instance.Id);

        /// <summary>
        /// Parses the input string into a dimensional value.
        /// </summary>
        /// <exception cref="System.FormatException">Thrown if input string was not successfully parsed.</exception>
        public static ElectricCurrentPicoampereValue Parse(string s, IFormatProvider provider,
                                                           IDimPreferences preferences = null) =>
            (ElectricCurrentPicoampereValue)DimValue.Parse(s, ElectricCurrentPicoampereUnit.Instance.Id,
                provider, preferences);

        /// <summary>
        /// Constructs an instance of <see cref="ElectricCurrentPicoampereValue" /> with specified floating point
        /// number as its <see cref="Value" />, which is assumed to be in <see
        /// cref="ElectricCurrentUnit.Picoampere" />.
        /// </summary>
        /// <param name="value">The initial <see cref="Value" /> for the instance of <see
        /// cref="ElectricCurrentPicoampereValue" /> being constructed.</param>
        /// <remarks>The assumed unit is <see cref="ElectricCurrentUnit.Picoampere" />.</remarks>
        public ElectricCurrentPicoampereValue(double value) {
            // The number is stored as given, with no scaling, because picoamperes are the fixed
            // unit of this type.
            Value = value;
        }

        /// <summary>
        /// Constructs an instance of <see cref="ElectricCurrentPicoampereValue" /> with a string of a dimensional
        /// value of ElectricCurrent dimension.
        /// </summary>
        /// <param name="s">A string specifying the dimensional value of ElectricCurrent dimension to
        /// initialize this instance of <see cref="ElectricCurrentPicoampereValue" />.</param>
        /// <param name="provider">An optional argument which supplies culture-specific formatting information.</param>
        /// <param name="preferences">An optional dimensional preferences which is used to determine
        /// string representation unit and default coordinate system.</param>
        public ElectricCurrentPicoampereValue(string s, IFormatProvider provider = null,
                                              IDimPreferences preferences = null) {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricCurrentUnit.Picoampere, provider, preferences);
            // Whatever unit the text names is rescaled, so "1 nA" is stored as Value 1000.
            Value = dv.ConvertTo((DimUnitId)ElectricCurrentUnit.Picoampere).Value;
        }

        /// <summary>
        /// Gets or sets a value of ElectricCurrent dimension with its own unit.
        /// </summary>
        public double Value { get; set; }
        
        /// <summary>
        /// Gets the unit in which this value is expressed.
        /// </summary>
        public ElectricCurrentUnit Unit => ElectricCurrentUnit.Picoampere;

        /// <summary>
        /// The unit is fixed by the type and not stored, so instances hold nothing but Value, and
        /// default(T) is still a valid 0 pA.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The lookup assumes the repository has an entry for this unit id; the indexer gives no
        /// fallback.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        /// <summary>
        /// Returns a copy of this <see cref="ElectricCurrentPicoampereValue" /> with <see
        /// cref="System.Math.Abs(double)" /> applied on <see cref="Value" /> property.
        /// </summary>
        public ElectricCurrentPicoampereValue Abs() =>
            new ElectricCurrentPicoampereValue(System.Math.Abs(Value));

        /// <summary>
        /// Converts this instance of <see cref="ElectricCurrentPicoampereValue" /> into <see 
        /// cref="Standard.ElectricCurrentValue" />.
        /// </summary>
        public ElectricCurrentValue ToStandardUnit() 
        {
            // This branch only returns early if the repository marks picoamperes as the standard
            // unit; in the other case the value is converted to amperes, so 5 pA becomes 5E-12 A.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;

            return (ElectricCurrentValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricCurrentUnit.Ampere);
        }

        /// <summary>
        /// Converts this instance of <see cref="ElectricCurrentPicoampereValue" /> into specified instance of <see
        /// cref="ElectricCurrentUnit" />. If specified unit is a standard one, this method returns an instance of
        /// <see cref="Standard.ElectricCurrentValue" />.
        /// </summary>
        public ElectricCurrentValue ConvertTo(ElectricCurrentUnit unit) =>
            (ElectricCurrentValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// Checks whether this instance of <see cref="ElectricCurrentPicoampereValue" /> can be converted into
        /// specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => 
            DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// The converter chooses the target unit, which need not be a current unit, so the result
        /// is returned as the general interface.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => 
            DimUnitConverter.Convert(this, dimUnitId);
    
        /// <summary>
        /// Automatic unit selection is turned off here, so this value keeps its fixed unit whatever
        /// system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Compares this instance of <see cref="ElectricCurrentPicoampereValue" /> to specified object.
        /// Note: If the specified object is not a dimensional value, this method will return 0.
        /// </summary>
        public int CompareTo(object other)
        {
            // Non-dimensional objects, null among them, compare as equal to this value instead of
            // throwing, so sorting a mixed list puts them in an unspecified order.
            if (!(other is IDimValue))
                return 0;
            
            // The other value is wrapped in its own unit, and the DimValue operators handle the
            // comparison across units.
            var dv_ = new DimValue((IDimValue)other);
            // If neither less nor greater holds, for example with NaN or with values that cannot
            // be compared, the result is 0.
            if ((DimValue)this < dv_) return -1;
            else if ((DimValue)this > dv_) return 1;
            else return 0;
        }

        /// <summary>
        /// Checks whether a specified object is a <see cref="DimValue" /> and the current instance of <see
        /// cref="ElectricCurrentPicoampereValue" /> represents the same physical quantity in the same units.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// Returns the hash code of the current instance of <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Returns the string representation of the current instance of <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(preventUnitConversion: true);
        
        /// <summary>
        /// Returns the string representation of the current instance of <see cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        /// <param name="provider">Culture info.</param>
        /// <param name="preferences">Optional dimensional preferences, which determines the representation
        /// unit of this instance.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) =>
            ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Returns the numeric string representation of the current instance of <see
        /// cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public string ToString(string format) => ((DimValue)this).ToString(format, preventUnitConversion: true);

        /// <summary>
        /// Returns the numeric string representation of the current instance of <see
        /// cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public string ToString(string format, IFormatProvider provider) =>
            ((DimValue)this).ToString(format, provider, preventUnitConversion: true);

        /// <summary>
        /// Returns the string representation of the current numeric instance of <see
        /// cref="ElectricCurrentPicoampereValue" />.
        /// </summary>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) =>
            ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);

        /// <summary>
        /// Returns the string representation of the current numeric instance of <see
        /// cref="ElectricCurrentPicoampereValue" /> in invariant culture.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        /// <summary>
        /// Only double, string and ToType give real results; every other primitive conversion
        /// throws, because a bare number without its unit would be ambiguous.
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
        /// Checks run from the most specific target to the most general, and anything that matches
        /// none of them throws.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricCurrentValue)) return (ElectricCurrentValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue)) return (DimValue)this;

            // This handles any other registered value type of the current dimension, such as the
            // femtoampere type, converting 1 pA into Value 1000 on a femtoampere target.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit)
                && unit.Dimension == Dimension.ElectricCurrent)
            {
                // The target type has to expose a public constructor taking one double, which is
                // the shape this struct's own constructor has.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialization goes through this string rather than the raw double, so the unit travels
        /// with the number.
        /// </summary>
        [DataMember(Name = nameof(Value))]
        string SerValue {
            // The invariant as-is form keeps the unit fixed and the culture neutral, so the text
            // reads back the same on any machine.
            get => ToInvariantAsIsString();
            set {
                // On reading, no default unit is supplied, so the stored text has to carry a
                // current unit; one written in another current unit is rescaled into picoamperes.
                var dv = DimValue.Parse(value, Dimension.ElectricCurrent,
                                            System.Globalization.CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ElectricCurrentUnit.Picoampere).Value;
            }
        }
    }
}
