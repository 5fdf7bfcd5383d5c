using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

#pragma warning disable CS1591
namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Value type that stores both a number and an AmericanWireGaugeUnit. Unlike the fixed-unit
    /// types, operations keep the caller's unit, and default(AmericanWireGaugeValue) uses whichever
    /// unit the enum's zero value names.
    /// </summary>
    [TypeConverter(typeof(AmericanWireGaugeValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional"), Serializable]
    public struct AmericanWireGaugeValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly convert a AmericanWireGauge value to a generic DimValue value.
        /// </summary>
        /// <param name="value">AmericanWireGauge value value.</param>
        public static implicit operator DimValue(AmericanWireGaugeValue value)
        {
            // The stored unit goes into the DimValue, so comparisons and arithmetic convert
            // between gauge units there.
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Explicitly convert a generic DimValue value to a AmericanWireGauge value.
        /// </summary>
        /// <param name="value">DimValue value.</param>
        /// <exception cref="System.InvalidCastException">Thrown when the DimValue dimension is not AmericanWireGauge.</exception>
        public static explicit operator AmericanWireGaugeValue(DimValue value)
        {
            // Only the dimension is checked. Any gauge unit is accepted as is.
            if (value.DimUnit.Dimension != Dimension.AmericanWireGauge)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.AmericanWireGauge));

            // Keeps the incoming unit with no conversion. The unit is recovered by casting the raw
            // unit id to the enum, which relies on the enum values matching the repository ids.
            return new AmericanWireGaugeValue(value.Value, (AmericanWireGaugeUnit) value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality comparer, returns true if the two AmericanWireGaugeValues are equal.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        public static bool operator ==(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            // Goes through DimValue so that values in different gauge units can compare equal
            // after conversion.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Inequality comparer, returns true if the two AmericanWireGaugeValues are not equal.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        public static bool operator !=(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Less than comparer, returns true if the left AmericanWireGaugeValue is less than the right AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        public static bool operator <(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Less than or equal to comparer, returns true if the left AmericanWireGaugeValue is less than or equal to the right AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        public static bool operator <=(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Greater than comparer, returns true if the left AmericanWireGaugeValue is greater than the right AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        public static bool operator >(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Greater than or equal to comparer, returns true if the left AmericanWireGaugeValue is greater than or equal to the right AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        public static bool operator >=(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Unary minus operator, negates the value.
        /// </summary>
        /// <param name="dv">AmericanWireGaugeValue.</param>
        public static AmericanWireGaugeValue operator -(AmericanWireGaugeValue dv)
        {
            // Negation keeps the unit. Any meaning of a negative gauge number is left to the
            // converter.
            return new AmericanWireGaugeValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Sum of two AmericanWireGaugeValues, yields a new AmericanWireGaugeValue.
        /// Automatically converts the right value to the units of the same dimension on the left.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting the right value to the units of the same dimension on the left is not supported.</exception>
        public static AmericanWireGaugeValue operator +(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            // The sum is computed in DimValue, which converts the right operand to the left unit,
            // and the result keeps that unit because the cast below does not convert.
            return (AmericanWireGaugeValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Difference between two AmericanWireGaugeValues, yields a new AmericanWireGaugeValue.
        /// Automatically converts the right value to the units of the same dimension on the left.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right AmericanWireGaugeValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting the right value to the units of the same dimension on the left is not supported.</exception>
        public static AmericanWireGaugeValue operator -(AmericanWireGaugeValue left, AmericanWireGaugeValue right)
        {
            return (AmericanWireGaugeValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Product of a AmericanWireGaugeValue and a number, yields a new AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">AmericanWireGaugeValue.</param>
        /// <param name="right">Number to multiply by.</param>
        public static AmericanWireGaugeValue operator *(AmericanWireGaugeValue left, double right)
        {
            // Plain scaling of the stored number in its own unit, without the converter. For
            // example, 10 in AWG times 2 gives 20 in AWG.
            return new AmericanWireGaugeValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Product of a number and a AmericanWireGaugeValue, yields a new AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">Number to multiply by.</param>
        /// <param name="right">AmericanWireGaugeValue.</param>
        public static AmericanWireGaugeValue operator *(double left, AmericanWireGaugeValue right)
        {
            return new AmericanWireGaugeValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Product of a AmericanWireGaugeValue and a DimValue, yields a new DimValue.
        /// </summary>
        /// <param name="left">AmericanWireGaugeValue.</param>
        /// <param name="right">DimValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting left to right is not supported.</exception>
        public static DimValue operator *(AmericanWireGaugeValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Quotient of a AmericanWireGaugeValue and a number, yields a new AmericanWireGaugeValue.
        /// </summary>
        /// <param name="left">AmericanWireGaugeValue.</param>
        /// <param name="right">Number to divide by.</param>
        public static AmericanWireGaugeValue operator /(AmericanWireGaugeValue left, double right)
        {
            // Division by zero follows double rules, giving infinity or NaN. The cast keeps left's
            // unit.
            return (AmericanWireGaugeValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Quotient of a number and a AmericanWireGaugeValue, yields a new DimValue.
        /// </summary>
        /// <param name="left">Number to be divided.</param>
        /// <param name="right">AmericanWireGaugeValue to divide by.</param>
        public static DimValue operator /(double left, AmericanWireGaugeValue right)
        {
            // The number is wrapped as dimensionless so that DimValue builds the reciprocal unit.
            // The result is not a gauge.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Quotient of a AmericanWireGaugeValue and a DimValue, yields a new DimValue.
        /// </summary>
        /// <param name="left">Left AmericanWireGaugeValue.</param>
        /// <param name="right">Right DimValue.</param>
        /// <exception cref="ConversionNotSupportedException">Thrown when converting left to right is not supported.</exception>
        public static DimValue operator /(AmericanWireGaugeValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Converts a string to a AmericanWireGaugeValue, using the culture-specific settings, if available.
        /// If successful, returns true and output parameter dv contains the AmericanWireGaugeValue.
        /// </summary>
        /// <param name="s">String to be converted.</param>
        /// <param name="dv">When this method returns, contains the converted AmericanWireGaugeValue if the conversion succeeded.</param>
        public static bool TryParse(string s, out AmericanWireGaugeValue dv)
        {
            // With no unit hint, parsing is by dimension, so text without a unit symbol falls to
            // whatever default DimValue applies for that dimension.
            var result = DimValue.TryParse(s, Dimension.AmericanWireGauge, out DimValue ddv);
            // On success dv may be in any gauge unit named in the text. On failure it is default,
            // whose unit is the enum's zero value, not necessarily AWG.
            dv = result ? (AmericanWireGaugeValue) ddv : default;
            return result;
        }
        
        /// <summary>
        /// Converts a string to a AmericanWireGaugeValue in a specified unit, using the culture-specific settings, if available.
        /// If successful, returns true and output parameter dv contains the AmericanWireGaugeValue.
        /// </summary>
        /// <param name="s">String to be converted.</param>
        /// <param name="unit">Preferred target unit.</param>
        /// <param name="dv">When this method returns, contains the converted AmericanWireGaugeValue if the conversion succeeded.</param>
        public static bool TryParse(string s, AmericanWireGaugeUnit unit, out AmericanWireGaugeValue dv)
        {
            // The unit is only a hint for text without a symbol. The cast does not convert, so the
            // result may carry the unit written in the text instead.
            var result = DimValue.TryParse(s, (DimUnitId) unit, out DimValue ddv);
            dv = result ? (AmericanWireGaugeValue) ddv : default;
            return result;
        }
        
        /// <summary>
        /// Converts the string representation of a AmericanWireGaugeValue to its AmericanWireGaugeValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If an expression with multiple units is provided, returns true and <paramref name="dv"/> will contain the first AmericanWireGaugeValue.
        /// If unable to recognize any valid value, returns false and <paramref name="dv"/> will contain an invalid AmericanWireGaugeValue.
        /// </summary>
        /// <param name="s">A string containing a AmericanWireGaugeValue to convert.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        /// <param name="dv">When this method returns, contains the converted AmericanWireGaugeValue if the conversion succeeded.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmericanWireGaugeValue dv)
        {
            // Culture comes from preferences when given, otherwise from provider.
            var result = DimValue.TryParse(s, provider, preferences, Dimension.AmericanWireGauge, out DimValue ddv);
            dv = result ? (AmericanWireGaugeValue) ddv : default;
            return result;
        }
        
        /// <summary>
        /// Converts the string representation of a AmericanWireGaugeValue to its AmericanWireGaugeValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If an expression with multiple units is provided, returns true and <paramref name="dv"/> will contain the first AmericanWireGaugeValue.
        /// If unable to recognize any valid value, returns false and <paramref name="dv"/> will contain an invalid AmericanWireGaugeValue.
        /// </summary>
        /// <param name="s">A string containing a AmericanWireGaugeValue to convert.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        /// <param name="unit">Preferred target unit.</param>
        /// <param name="dv">When this method returns, contains the converted AmericanWireGaugeValue if the conversion succeeded.</param>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, AmericanWireGaugeUnit unit, out AmericanWireGaugeValue dv)
        {
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out DimValue ddv);
            dv = result ? (AmericanWireGaugeValue) ddv : default;
            return result;
        }
        
        /// <summary>
        /// Converts the string representation of a AmericanWireGaugeValue to its AmericanWireGaugeValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If the string or first value cannot be parsed, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="s">A string containing a AmericanWireGaugeValue to convert.</param>
        public static AmericanWireGaugeValue Parse(string s)
        {
            // The result keeps the parsed unit. Call ConvertTo afterwards if a specific unit is
            // needed.
            return (AmericanWireGaugeValue) DimValue.Parse(s, Dimension.AmericanWireGauge);
        }
        
        /// <summary>
        /// Converts the string representation of a AmericanWireGaugeValue to its AmericanWireGaugeValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If the string or first value cannot be parsed, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="s">A string containing a AmericanWireGaugeValue to convert.</param>
        /// <param name="unit">Preferred target unit.</param>
        public static AmericanWireGaugeValue Parse(string s, AmericanWireGaugeUnit unit)
        {
            // Text naming another dimension parses, then fails at the cast with
            // InvalidCastException rather than ArgumentOutOfRangeException.
            return (AmericanWireGaugeValue) DimValue.Parse(s, (DimUnitId) unit);
        }
        
        /// <summary>
        /// Converts the string representation of a AmericanWireGaugeValue to its AmericanWireGaugeValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If the string or first value cannot be parsed, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="s">A string containing a AmericanWireGaugeValue to convert.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public static AmericanWireGaugeValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmericanWireGaugeValue) DimValue.Parse(s, Dimension.AmericanWireGauge, provider, preferences);
        }
        
        /// <summary>
        /// Converts the string representation of a AmericanWireGaugeValue to its AmericanWireGaugeValue equivalent.
        /// If unit is not specified, it attempts to recognize the expression's preferred unit.
        /// If the string or first value cannot be parsed, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="s">A string containing a AmericanWireGaugeValue to convert.</param>
        /// <param name="provider">An object that provides culture-specific formatting information about <paramref name="s"/>.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        /// <param name="unit">Preferred target unit.</param>
        public static AmericanWireGaugeValue Parse(string s, AmericanWireGaugeUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmericanWireGaugeValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }

        /// <summary>
        /// AWG is named explicitly because a default instance would take the enum's zero value as
        /// its unit.
        /// </summary>
        public static readonly AmericanWireGaugeValue Zero = new AmericanWireGaugeValue(0, AmericanWireGaugeUnit.AWG);

        /// <summary>
        /// Instantiates a new AmericanWireGaugeValue instance with the specified value and unit.
        /// </summary>
        /// <param name="value">The value, must be a finite value.</param>
        /// <param name="unit">The unit.</param>
        public AmericanWireGaugeValue(double value, AmericanWireGaugeUnit unit)
        {
            // No finiteness check is made, whatever the parameter comment says.
            Value = value;
            Unit = unit;
        }
        
        /// <summary>
        /// Instantiates a new AmericanWireGauge instance by parsing an expression. The actual AmericanWireGaugeValue
        /// will be read from the expression and the parameter <param name="unit"/> will be used only if provides additional
        /// information (useful to using ambiguous expressions i.e "m2" that can be parsed as "m[length]*m[length]" or
        /// "m[length] * 1/m[length]"). If the parameter <param name="unit"/> is omitted then the AmericanWireGaugeValue will be parsed as-is or using the
        /// default unit specified by the UnitNode attribute from the AmericanWireGauge enumeration.
        /// </summary>
        /// <param name="s">Valid expression representing the AmericanWireGaugeValue.</param>
        /// <param name="provider">An object that provides culture-specific formatting information.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public AmericanWireGaugeValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parsing by dimension means the unit written in the text wins, and it is stored as is
            // without conversion.
            DimValue dv = DimValue.Parse(s, Dimension.AmericanWireGauge, provider, preferences);
            
            Value = dv.Value;
            // Relies on enum values matching the repository unit ids. A mismatch would produce a
            // wrong unit or one missing from the repository.
            Unit = (AmericanWireGaugeUnit) dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Value and Unit are settable independently. Changing Unit alone reinterprets the number
        /// without converting it.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Any integer can be assigned. An undefined unit surfaces later as a lookup failure in the
        /// repository.
        /// </summary>
        public AmericanWireGaugeUnit Unit { get; set; }

        DimUnitId IDimValue.DimUnitId { get => (DimUnitId) this.Unit; }

        IDimUnit IDimValue.DimUnit
        {
            // Throws if Unit holds an id the repository does not know, including a default
            // instance whose zero enum value is not registered.
            get => DimUnitRepository.Units[(DimUnitId) Unit];
        }

        /// <summary>
        /// Returns a new AmericanWireGaugeValue that is the absolute value of a specified AmericanWireGaugeValue.
        /// </summary>
        public AmericanWireGaugeValue Abs()
        {
            return new AmericanWireGaugeValue(Math.Abs(Value), Unit);
        }
        
        /// <summary>
        /// Returns a AmericanWireGaugeValue representing the same value converted to the StandardUnit.
        /// </summary>
        public AmericanWireGaugeValue ToStandardUnit()
        {
            // Returns this unchanged when the unit is standard. Otherwise it converts to AWG,
            // which is assumed to be the standard unit here.
            return ((IDimValue) this).DimUnit.IsStandard ? this : (AmericanWireGaugeValue) DimUnitConverter.Convert(this, (DimUnitId) AmericanWireGaugeUnit.AWG);
        }

        /// <summary>
        /// Returns a new AmericanWireGaugeValue representing the same value converted to the new unit.
        /// </summary>
        public AmericanWireGaugeValue ConvertTo(AmericanWireGaugeUnit unit)
        {
            // The cast keeps the converter's output unit. ConversionNotSupportedException or
            // InvalidCastException propagate unchanged.
            return (AmericanWireGaugeValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }

        /// <summary>
        /// Checks if a dimensional unit is convertible to the current unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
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
        /// Automatically selects and converts to the most appropriate unit to represent this value.
        /// It will keep the value between 1 and 1000 but will not switch between the metric, imperial or other systems.
        /// </summary>
        /// <param name="preferredSystem">Target unit system. None will choose the first unit system in the unit list i.e. for Length it will be Metric.</param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the fixed-unit type, this may return a value in a different gauge unit. The
            // result is a boxed IDimValue, not an AmericanWireGaugeValue.
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

        /// <summary>
        /// Compares the current AmericanWireGaugeValue against another AmericanWireGaugeValue of any unit.
        /// </summary>
        /// <param name="other">Other AmericanWireGaugeValue instance to compare to.</param>
        /// <returns>Returns -1 if smaller, 0 if equal and 1 if greater.</returns>
        public int CompareTo(object other)
        {
            // A non-dimensional argument, including null, compares as 0 (equal) instead of
            // throwing.
            if (!(other is IDimValue))
                return 0;
            
            // The other value's unit is kept. DimValue comparisons handle conversion and
            // mismatched dimensions.
            var dv = new DimValue((IDimValue) other);
            if ((DimValue) this < dv)
                return -1;

            if ((DimValue) this > dv)
                return 1;

            // Also returned when neither ordering holds, such as with NaN.
            return 0;
        }
        
        /// <summary>
        /// Determines whether the specified AmericanWireGaugeValue instance is equal to the current AmericanWireGaugeValue instance.
        /// </summary>
        /// <param name="obj">Specified AmericanWireGaugeValue instance.</param>
        public override bool Equals(object obj)
        {
            // obj goes to DimValue.Equals unchanged, so equality with a boxed
            // AmericanWireGaugeValue depends on that implementation.
            return ((DimValue) this).Equals(obj);
        }

        /// <summary>
        /// Returns a hash value for the current AmericanWireGaugeValue instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay consistent with Equals, since both go through DimValue.
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Returns the culture-specific string representation of the current AmericanWireGaugeValue using the assigned unit symbol.
        /// This method will use the separator as defined in the IDimFormatting instance passed on the constructor.
        /// </summary>
        public override string ToString()
        {
            // These overloads use DimValue's overloads without the true flag used by the
            // fixed-unit type, or pass false. Keep them consistent with each other.
            return ((DimValue) this).ToString();
        }
        
        /// <summary>
        /// Returns the string representation of the current AmericanWireGaugeValue using the current information in DimPreferences to interpret
        /// the AmericanWireGaugeValue, unit symbol and separator. Returns the AmericanWireGaugeValue using the assigned unit symbol.
        /// This method will use the separator as defined in the IDimFormatting instance passed on the constructor.
        /// </summary>
        /// <param name="provider">An object that provides culture-specific formatting information.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }
        
        /// <summary>
        /// Format-specified culture-invariant conversion of the AmericanWireGaugeValue to its equivalent string representation, using the unit symbol and
        /// the invariant culture.
        /// This method will use the separator as defined in the IDimFormatting instance passed on the constructor.
        /// </summary>
        /// <param name="format">String consisting of * for the value and a unit symbol.</param>
        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, false);
        }

        /// <summary>
        /// Format-specified conversion using the separator and unit symbol as defined in the IDimFormatting instance
        /// passed on the constructor of AmericanWireGaugeValue.
        /// </summary>
        /// <param name="format">String consisting of * for the value and a unit symbol.</param>
        /// <param name="provider">An object that provides culture-specific formatting information.</param>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider);
        }

        /// <summary>
        /// Format-specified conversion using the separator and unit symbol as defined in the IDimFormatting instance
        /// passed on the constructor of AmericanWireGaugeValue.
        /// </summary>
        /// <param name="format">String consisting of * for the value and a unit symbol.</param>
        /// <param name="provider">Provides culture-specific formatting information.</param>
        /// <param name="preferences">Instance with preferences that provide the culture info. Specifying preferences overrides <paramref name="provider"/>.</param>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Backs the serialized member, so changing its output changes the persisted format.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #region IConvertible

        /// <summary>
        /// Object, so Convert routes through ToType rather than treating this as a number.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// To represent the same value as the specified conversionType.
        /// The supported types are: AmericanWireGaugeValue, double, DimValue and IDimValue.
        /// </summary>
        /// <param name="conversionType">Type to return.</param>
        /// <param name="provider">Provides culture-specific formatting information.</param>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Returns the boxed value itself. A same-type conversion never changes the unit.
            if (conversionType == typeof(AmericanWireGaugeValue))
                return this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            // Fallback for unit-specific types of this dimension. It requires a public constructor
            // taking a single double, and Activator throws otherwise.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.AmericanWireGauge)
                return Activator.CreateInstance(conversionType, new object[] {DimUnitConverter.Convert(this, unit.Id).Value});
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Serialized as invariant text carrying the unit symbol, so both number and unit survive a
        /// round trip.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // The invariant culture must match the getter. The parsed unit is kept rather than
                // normalised, so a round trip preserves it.
                DimValue dv = DimValue.Parse(value, Dimension.AmericanWireGauge, CultureInfo.InvariantCulture, null);
                // Unit is set before Value, but both come from the same parse, so the order does
                // not matter. If the parse throws, neither is changed.
                Unit = (AmericanWireGaugeUnit) dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
    }
}
