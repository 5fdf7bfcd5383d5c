using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

#pragma warning disable CS1591
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type fixed to the CelsiusPerWatt unit. Only Value is stored, and every unit-dependent
    /// member reads the unit from the Unit property, so a default instance is already a valid zero
    /// in CelsiusPerWatt.
    /// </summary>
    [TypeConverter(typeof(ThermalResistanceCelsiusPerWattValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional"), Serializable]
    public struct ThermalResistanceCelsiusPerWattValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly convert a ThermalResistanceCelsiusPerWatt value to a generic DimValue value.
        /// </summary>
        /// <param name="value">ThermalResistanceCelsiusPerWatt value value.</param>
        public static implicit operator DimValue(ThermalResistanceCelsiusPerWattValue value)
        {
            // The unit id comes from the fixed Unit property, so the resulting DimValue always
            // carries CelsiusPerWatt whatever Value holds.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicitly convert a generic DimValue value to a ThermalResistanceCelsiusPerWatt value.
        /// </summary>
        /// <param name="value">DimValue value.</param>
        /// <exception cref="System.InvalidCastException">Thrown when the DimValue dimension is not ThermalResistanceCelsiusPerWatt.</exception>
        public static explicit operator ThermalResistanceCelsiusPerWattValue(DimValue value)
        {
            // Only the dimension is checked, not the unit. Any thermal resistance unit is accepted
            // and then converted below.
            if (value.DimUnit.Dimension != Dimension.ThermalResistance)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ThermalResistance));

            // The conversion is required because this type cannot store a foreign unit. Keeping
            // the raw number from another unit would silently rescale it.
            return new ThermalResistanceCelsiusPerWattValue(value.ConvertTo((DimUnitId) ThermalResistanceUnit.CelsiusPerWatt).Value);
        }

        /// <summary>
        /// Implicitly convert a ThermalResistanceCelsiusPerWatt value to a generic ThermalResistanceValue value.
        /// </summary>
        /// <param name="value">ThermalResistanceCelsiusPerWatt value value.</param>
        public static implicit operator ThermalResistanceValue(ThermalResistanceCelsiusPerWattValue value)
        {
            // Widening to the generic type keeps the CelsiusPerWatt unit, so converting back
            // through the implicit operator below is lossless.
            return new ThermalResistanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly convert a generic ThermalResistanceValue value to a ThermalResistanceCelsiusPerWatt value.
        /// </summary>
        /// <param name="value">ThermalResistanceValue value.</param>
        public static implicit operator ThermalResistanceCelsiusPerWattValue(ThermalResistanceValue value)
        {
            // Implicit even though it converts units. A generic value in another unit is rescaled
            // here, and any conversion failure surfaces at an assignment with no visible cast.
            return new ThermalResistanceCelsiusPerWattValue(value.ConvertTo(ThermalResistanceUnit.CelsiusPerWatt).Value);
        }

        /// <summary>
        /// Implicitly convert a ThermalResistanceCelsiusPerWatt value to a double value, returning only the value member.
        /// </summary>
        /// <param name="value">ThermalResistanceCelsiusPerWatt value value.</param>
        public static implicit operator double(ThermalResistanceCelsiusPerWattValue value)
        {
            // Drops the unit. Callers get the number in CelsiusPerWatt only because that is the
            // single unit this type holds.
            return value.Value;
        }

        /// <summary>
        /// Implicitly convert a double value to a ThermalResistanceCelsiusPerWatt value, using the default ThermalResistanceCelsiusPerWatt unit.
        /// </summary>
        /// <param name="value">double value.</param>
        public static implicit operator ThermalResistanceCelsiusPerWattValue(double value)
        {
            // Any double is read as CelsiusPerWatt. No finiteness check is made here, whatever the
            // constructor comment says.
            return new ThermalResistanceCelsiusPerWattValue(value);
        }

        /// <summary>
        /// Equality comparer, returns true if the two ThermalResistanceCelsiusPerWattValues are equal.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        public static bool operator ==(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            // Equality is delegated to DimValue, so this operator and Equals/GetHashCode below
            // share one rule.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Inequality comparer, returns true if the two ThermalResistanceCelsiusPerWattValues are not equal.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        public static bool operator !=(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Less than comparer, returns true if the left ThermalResistanceCelsiusPerWattValue is less than the right ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        public static bool operator <(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Less than or equal to comparer, returns true if the left ThermalResistanceCelsiusPerWattValue is less than or equal to the right ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        public static bool operator <=(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Greater than comparer, returns true if the left ThermalResistanceCelsiusPerWattValue is greater than the right ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        public static bool operator >(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Greater than or equal to comparer, returns true if the left ThermalResistanceCelsiusPerWattValue is greater than or equal to the right ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        public static bool operator >=(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Unary minus operator, negates the value.
        /// </summary>
        /// <param name="dv">ThermalResistanceCelsiusPerWattValue.</param>
        public static ThermalResistanceCelsiusPerWattValue operator -(ThermalResistanceCelsiusPerWattValue dv)
        {
            // Negation needs no unit handling because the unit is fixed.
            return new ThermalResistanceCelsiusPerWattValue(-dv.Value);
        }

        /// <summary>
        /// Sum of two ThermalResistanceCelsiusPerWattValues, yields a new ThermalResistanceCelsiusPerWattValue.
        /// Automatically converts the right value to the units of the same dimension on the left.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting the right value to the units of the same dimension on the left is not supported.</exception>
        public static ThermalResistanceCelsiusPerWattValue operator +(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            // The DimValue sum can come back in any thermal resistance unit, and the explicit cast
            // converts it back to CelsiusPerWatt.
            return (ThermalResistanceCelsiusPerWattValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Difference between two ThermalResistanceCelsiusPerWattValues, yields a new ThermalResistanceCelsiusPerWattValue.
        /// Automatically converts the right value to the units of the same dimension on the left.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right ThermalResistanceCelsiusPerWattValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting the right value to the units of the same dimension on the left is not supported.</exception>
        public static ThermalResistanceCelsiusPerWattValue operator -(ThermalResistanceCelsiusPerWattValue left, ThermalResistanceCelsiusPerWattValue right)
        {
            return (ThermalResistanceCelsiusPerWattValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Product of a ThermalResistanceCelsiusPerWattValue and a number, yields a new ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Number to multiply by.</param>
        public static ThermalResistanceCelsiusPerWattValue operator *(ThermalResistanceCelsiusPerWattValue left, double right)
        {
            // Scaling by a plain number leaves the unit unchanged, so the number is multiplied
            // directly without going through DimValue.
            return new ThermalResistanceCelsiusPerWattValue(left.Value * right);
        }

        /// <summary>
        /// Product of a number and a ThermalResistanceCelsiusPerWattValue, yields a new ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">Number to multiply by.</param>
        /// <param name="right">ThermalResistanceCelsiusPerWattValue.</param>
        public static ThermalResistanceCelsiusPerWattValue operator *(double left, ThermalResistanceCelsiusPerWattValue right)
        {
            return new ThermalResistanceCelsiusPerWattValue(left * right.Value);
        }

        /// <summary>
        /// Product of a ThermalResistanceCelsiusPerWattValue and a DimValue, yields a new DimValue.
        /// </summary>
        /// <param name="left">ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">DimValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting left to right is not supported.</exception>
        public static DimValue operator *(ThermalResistanceCelsiusPerWattValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Quotient of a ThermalResistanceCelsiusPerWattValue and a number, yields a new ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="left">ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Number to divide by.</param>
        public static ThermalResistanceCelsiusPerWattValue operator /(ThermalResistanceCelsiusPerWattValue left, double right)
        {
            // Division by zero is not checked, and it follows double rules: 1 / 0 gives infinity
            // and 0 / 0 gives NaN. The round trip through DimValue then only re-checks the
            // dimension.
            return (ThermalResistanceCelsiusPerWattValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Quotient of a number and a ThermalResistanceCelsiusPerWattValue, yields a new DimValue.
        /// </summary>
        /// <param name="left">Number to be divided.</param>
        /// <param name="right">ThermalResistanceCelsiusPerWattValue to divide by.</param>
        public static DimValue operator /(double left, ThermalResistanceCelsiusPerWattValue right)
        {
            // The number is wrapped as a dimensionless value so that DimValue derives the
            // reciprocal unit. The result is therefore not a thermal resistance and stays a
            // DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Quotient of a ThermalResistanceCelsiusPerWattValue and a DimValue, yields a new DimValue.
        /// </summary>
        /// <param name="left">Left ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="right">Right DimValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting left to right is not supported.</exception>
        public static DimValue operator /(ThermalResistanceCelsiusPerWattValue left, DimValue right)
        {
            // Returns a DimValue because the quotient's dimension depends on the divisor.
            return (DimValue) left / right;
        }

        /// <summary>
        /// Converts a string to a ThermalResistanceCelsiusPerWattValue, using the culture-specific settings, if available.
        /// If successful, returns true and output parameter dv contains the ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="s">String to be converted.</param>
        /// <param name="dv">When this method returns, contains the converted ThermalResistanceCelsiusPerWattValue if the conversion succeeded.</param>
        public static bool TryParse(string s, out ThermalResistanceCelsiusPerWattValue dv)
        {
            // CelsiusPerWatt is passed as the unit hint for input with no unit symbol, for example
            // "2.5" reads as 2.5 in CelsiusPerWatt.
            var result = DimValue.TryParse(s, ThermalResistanceCelsiusPerWattUnit.Instance.Id, out DimValue ddv);
            // The cast runs only on success, and it can still throw InvalidCastException if the
            // text named a unit of another dimension. On failure dv is default, which is zero in
            // CelsiusPerWatt.
            dv = result ? (ThermalResistanceCelsiusPerWattValue) ddv : default;
            return result;
        }
        
        /// <summary>
        /// Converts the string representation of a ThermalResistanceCelsiusPerWattValue to its ThermalResistanceCelsiusPerWattValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If an expression with multiple units is provided, returns true and <paramref name="dv"/> will contain the first ThermalResistanceCelsiusPerWattValue.
        /// If unable to recognize any valid value, returns false and <paramref name="dv"/> will contain an invalid ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="s">A string containing a ThermalResistanceCelsiusPerWattValue to convert.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        /// <param name="dv">When this method returns, contains the converted ThermalResistanceCelsiusPerWattValue if the conversion succeeded.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ThermalResistanceCelsiusPerWattValue dv)
        {
            // Same as the two-argument overload, but culture comes from preferences when given,
            // otherwise from provider.
            var result = DimValue.TryParse(s, provider, preferences, ThermalResistanceCelsiusPerWattUnit.Instance.Id, out DimValue ddv);
            dv = result ? (ThermalResistanceCelsiusPerWattValue) ddv : default;
            return result;
        }
        
        /// <summary>
        /// Converts the string representation of a ThermalResistanceCelsiusPerWattValue to its ThermalResistanceCelsiusPerWattValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If the string or first value cannot be parsed, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="s">A string containing a ThermalResistanceCelsiusPerWattValue to convert.</param>
        public static ThermalResistanceCelsiusPerWattValue Parse(string s)
        {
            // The result is cast rather than assumed, so text in another thermal resistance unit
            // is converted and text in another dimension throws.
            return (ThermalResistanceCelsiusPerWattValue) DimValue.Parse(s, ThermalResistanceCelsiusPerWattUnit.Instance.Id);
        }
        
        /// <summary>
        /// Converts the string representation of a ThermalResistanceCelsiusPerWattValue to its ThermalResistanceCelsiusPerWattValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If the string or first value cannot be parsed, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="s">A string containing a ThermalResistanceCelsiusPerWattValue to convert.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public static ThermalResistanceCelsiusPerWattValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ThermalResistanceCelsiusPerWattValue) DimValue.Parse(s, ThermalResistanceCelsiusPerWattUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Equal to default(ThermalResistanceCelsiusPerWattValue) because the unit is not stored.
        /// </summary>
        public static readonly ThermalResistanceCelsiusPerWattValue Zero = new ThermalResistanceCelsiusPerWattValue(0);

        /// <summary>
        /// Instantiates a new ThermalResistanceCelsiusPerWattValue instance with the specified value.
        /// </summary>
        /// <param name="value">The value, must be a finite value.</param>
        public ThermalResistanceCelsiusPerWattValue(double value)
        {
            // The value is stored as given, with no finiteness check.
            Value = value;
        }
        
        /// <summary>
        /// Instantiates a new ThermalResistanceCelsiusPerWatt instance by parsing an expression. The actual ThermalResistanceCelsiusPerWattValue
        /// will be read from the expression and the parameter <param name="unit"/> will be used only if provides additional
        /// information (useful to using ambiguous expressions i.e "m2" that can be parsed as "m[length]*m[length]" or
        /// "m[length] * 1/m[length]"). If the parameter <param name="unit"/> is omitted then the ThermalResistanceCelsiusPerWattValue will be parsed as-is or using the
        /// default unit specified by the UnitNode attribute from the ThermalResistanceCelsiusPerWatt enumeration.
        /// </summary>
        /// <param name="s">Valid expression representing the ThermalResistanceCelsiusPerWattValue.</param>
        /// <param name="provider">An object that provides culture-specific formatting information.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public ThermalResistanceCelsiusPerWattValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses by dimension rather than by unit, so the text may be in any thermal
            // resistance unit. It is normalised to CelsiusPerWatt on the next line.
            DimValue dv = DimValue.Parse(s, Dimension.ThermalResistance, provider, preferences);
            
            Value = dv.ConvertTo((DimUnitId) ThermalResistanceUnit.CelsiusPerWatt).Value;
        }

        /// <summary>
        /// The setter makes this struct mutable. Changing Value on a copy, such as a list element
        /// or a property result, does not affect the original.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Computed rather than stored, so serialization and default instances can never carry
        /// another unit.
        /// </summary>
        public ThermalResistanceUnit Unit { get => ThermalResistanceUnit.CelsiusPerWatt; }

        DimUnitId IDimValue.DimUnitId { get => (DimUnitId) this.Unit; }

        IDimUnit IDimValue.DimUnit
        {
            // Throws if the repository has no entry for this unit id.
            get => DimUnitRepository.Units[(DimUnitId) Unit];
        }

        /// <summary>
        /// Returns a new ThermalResistanceCelsiusPerWattValue that is the absolute value of a specified ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        public ThermalResistanceCelsiusPerWattValue Abs()
        {
            return new ThermalResistanceCelsiusPerWattValue(Math.Abs(Value));
        }
        
        /// <summary>
        /// Returns a ThermalResistanceValue representing the same value converted to the StandardUnit.
        /// </summary>
        public ThermalResistanceValue ToStandardUnit()
        {
            // If the fixed unit is standard, the value is returned as is. Otherwise it is
            // converted to CelsiusPerWatt, which is the unit it already holds, so both branches
            // yield CelsiusPerWatt.
            return ((IDimValue) this).DimUnit.IsStandard ? (ThermalResistanceValue) this : (ThermalResistanceValue) DimUnitConverter.Convert(this, (DimUnitId) ThermalResistanceUnit.CelsiusPerWatt);
        }

        /// <summary>
        /// Returns a new ThermalResistanceValue representing the same value converted to the new unit.
        /// </summary>
        public ThermalResistanceValue ConvertTo(ThermalResistanceUnit unit)
        {
            return (ThermalResistanceValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        /// Checks if a dimensional unit is convertible to the current unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Compatibility is asked for the fixed unit, not for the value.
            return DimUnitConverter.CanConvert((DimUnitId) this.Unit, dimUnitId);
        }

        /// <summary>
        /// Returns a new IDimValue representing the same value converted to the new unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Returns this value unchanged, as it has a single fixed unit.
        /// </summary>
        /// <param name="preferredSystem">Target unit system.</param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit cannot change, so any unit selection would be lost again on the next cast
            // back to this type.
            return this;
        }
        
        /// <summary>
        /// Compares the current ThermalResistanceCelsiusPerWattValue against another ThermalResistanceCelsiusPerWattValue of any unit.
        /// </summary>
        /// <param name="other">Other ThermalResistanceCelsiusPerWattValue instance to compare to.</param>
        /// <returns>Returns -1 if smaller, 0 if equal and 1 if greater.</returns>
        public int CompareTo(object other)
        {
            // A non-dimensional argument, including null, compares as equal (0) instead of
            // throwing. This deviates from the usual IComparable contract, where a null sorts
            // first.
            if (!(other is IDimValue))
                return 0;
            
            // The other value keeps its own unit. Unit conversion, or any failure for a mismatched
            // dimension, is left to the DimValue comparison operators.
            var dv = new DimValue((IDimValue) other);
            if ((DimValue) this < dv)
                return -1;

            if ((DimValue) this > dv)
                return 1;

            // Also reached when neither comparison holds, for example when a NaN value is
            // compared.
            return 0;
        }
        
        /// <summary>
        /// Determines whether the specified ThermalResistanceCelsiusPerWattValue instance is equal to the current ThermalResistanceCelsiusPerWattValue instance.
        /// </summary>
        /// <param name="obj">Specified ThermalResistanceCelsiusPerWattValue instance.</param>
        public override bool Equals(object obj)
        {
            // obj is handed on unchanged to DimValue.Equals. Whether a
            // ThermalResistanceCelsiusPerWattValue argument compares equal therefore depends on
            // how DimValue treats it.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns a hash value for the current ThermalResistanceCelsiusPerWattValue instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay consistent with Equals, which also goes through DimValue.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Returns the culture-specific string representation of the current ThermalResistanceCelsiusPerWattValue using the assigned unit symbol.
        /// This method will use the separator as defined in the IDimFormatting instance passed on the constructor.
        /// </summary>
        public override string ToString()
        {
            // Unlike AmericanWireGaugeValue, these ToString overloads pass true to DimValue. Keep
            // the flag consistent across the overloads of this type.
            return ((DimValue) this).ToString(true);
        }
        
        /// <summary>
        /// Returns the string representation of the current ThermalResistanceCelsiusPerWattValue using the current information in DimPreferences to interpret
        /// the ThermalResistanceCelsiusPerWattValue, unit symbol and separator. Returns the ThermalResistanceCelsiusPerWattValue using the assigned unit symbol.
        /// This method will use the separator as defined in the IDimFormatting instance passed on the constructor.
        /// </summary>
        /// <param name="provider">An object that provides culture-specific formatting information.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Also the target of IConvertible.ToString, so culture conversions format through this
            // path.
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        
        /// <summary>
        /// Format-specified culture-invariant conversion of the ThermalResistanceCelsiusPerWattValue to its equivalent string representation, using the unit symbol and
        /// the invariant culture.
        /// This method will use the separator as defined in the IDimFormatting instance passed on the constructor.
        /// </summary>
        /// <param name="format">String consisting of * for the value and a unit symbol.</param>
        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        /// <summary>
        /// Format-specified conversion using the separator and unit symbol as defined in the IDimFormatting instance
        /// passed on the constructor of ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="format">String consisting of * for the value and a unit symbol.</param>
        /// <param name="provider">An object that provides culture-specific formatting information.</param>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        /// <summary>
        /// Format-specified conversion using the separator and unit symbol as defined in the IDimFormatting instance
        /// passed on the constructor of ThermalResistanceCelsiusPerWattValue.
        /// </summary>
        /// <param name="format">String consisting of * for the value and a unit symbol.</param>
        /// <param name="provider">Provides culture-specific formatting information.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Backs the serialized "Value" member. Changing its output changes the persisted format.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #region IConvertible

        /// <summary>
        /// Object rather than Double, so Convert does not treat this type as a plain number and
        /// routes through ToType.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the raw number, which is in CelsiusPerWatt. Every other numeric target throws.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// To represent the same value as the specified conversionType.
        /// The supported types are: ThermalResistanceValue, double, DimValue and IDimValue.
        /// </summary>
        /// <param name="conversionType">Type to return.</param>
        /// <param name="provider">Provides culture-specific formatting information.</param>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checked before the repository lookup, so these common targets never go through
            // Activator.
            if (conversionType == typeof(ThermalResistanceValue))
                return (ThermalResistanceValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            // Fallback for other unit-specific value types of the same dimension. It assumes such
            // a type has a public constructor taking a single double in its own unit, and
            // Activator throws if it does not.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.ThermalResistance)
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert(this, unit.Id).Value});
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Serialized as invariant text carrying the unit, not as a raw double, so data contracts
        /// stay readable and are independent of culture.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // The invariant culture must match the getter's format, or a round trip would
                // misread decimal separators. Text in another thermal resistance unit is accepted
                // and normalised.
                DimValue dv = DimValue.Parse(value, Dimension.ThermalResistance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId) ThermalResistanceUnit.CelsiusPerWatt).Value;
            }
        }
    }
}
