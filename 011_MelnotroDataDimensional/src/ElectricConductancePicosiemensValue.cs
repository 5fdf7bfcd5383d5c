using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Unit Electric Conductance using the Picosiemens SI Unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricConductancePicosiemensValueTypeConverter))]
    public struct ElectricConductancePicosiemensValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Explicit Conversions

        /// <summary>
        /// Converts this instance into a DimValue struct.
        /// </summary>
        public static implicit operator DimValue(ElectricConductancePicosiemensValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts this DimValue to a strongly-typed ElectricConductancePicosiemensValue.
        /// </summary>
        /// <exception cref="InvalidCastException">value does not have a dimension that matches ElectricConductancePicosiemensValue's.</exception>
        public static explicit operator ElectricConductancePicosiemensValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricConductance)
            {
                throw new InvalidCastException(
                    string.Format(
                        Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits,
                        value.DimUnit,
                        Dimension.ElectricConductance));
            }
            
            // The dimension check runs first, so a value from another dimension fails with
            // InvalidCastException rather than being rescaled. Any conductance unit is then
            // rescaled to picosiemens; for example, 2 nanosiemens becomes Value 2000.
            return new ElectricConductancePicosiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Picosiemens).Value);
        }

        #endregion

        #region Implicit Conversions

        /// <summary>
        /// Converts a strongly-typed ElectricConductancePicosiemensValue into an equivalent ElectricConductanceValue
        /// </summary>
        public static implicit operator ElectricConductanceValue(ElectricConductancePicosiemensValue value)
        {
            // No scaling happens here, because the general value is built with the picosiemens
            // unit attached.
            return new ElectricConductanceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a ElectricConductanceValue into an equivalent strongly-typed ElectricConductancePicosiemensValue
        /// </summary>
        public static implicit operator ElectricConductancePicosiemensValue(ElectricConductanceValue value)
        {
            // Whatever conductance unit the source holds is rescaled. For example, 1 nanosiemens
            // gives Value 1000.
            return new ElectricConductancePicosiemensValue(value.ConvertTo(ElectricConductanceUnit.Picosiemens).Value);
        }
        
        /// <summary>
        /// Converts a strongly-typed ElectricConductancePicosiemensValue into an equivalent double
        /// </summary>
        public static implicit operator double(ElectricConductancePicosiemensValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// Converts a double value into an equivalent ElectricConductancePicosiemensValue
        /// </summary>
        public static implicit operator ElectricConductancePicosiemensValue(double value)
        {
            // The double is taken as picosiemens without any scaling, so 0.5 means 0.5 pS.
            return new ElectricConductancePicosiemensValue(value);
        }
        #endregion

        #region Operators
        public static bool operator ==(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            // Equality and ordering are delegated to DimValue. Values are therefore compared as
            // DimValue pairs, and the raw doubles are never compared directly.
            return ((DimValue)left == (DimValue)right);
        }

        public static bool operator !=(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            return ((DimValue)left != (DimValue)right);
        }

        public static bool operator <(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            return ((DimValue)left < (DimValue)right);
        }

        public static bool operator <=(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            return ((DimValue)left <= (DimValue)right);
        }

        public static bool operator >(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            return ((DimValue)left > (DimValue)right);
        }

        public static bool operator >=(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            return ((DimValue)left >= (DimValue)right);
        }

        public static ElectricConductancePicosiemensValue operator -(ElectricConductancePicosiemensValue dv)
        {
            return new ElectricConductancePicosiemensValue(-dv.Value);
        }

        public static ElectricConductancePicosiemensValue operator +(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            // Adding through DimValue lets the shared arithmetic do the work, and the explicit
            // cast brings the result back to picosiemens. If the shared arithmetic ever returned
            // another conductance unit, the cast would rescale it rather than fail.
            return (ElectricConductancePicosiemensValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricConductancePicosiemensValue operator -(ElectricConductancePicosiemensValue left, ElectricConductancePicosiemensValue right)
        {
            return (ElectricConductancePicosiemensValue)((DimValue)left - (DimValue)right);
        }

        public static ElectricConductancePicosiemensValue operator *(ElectricConductancePicosiemensValue left, double right)
        {
            // Scaling by a double touches only the number, and the unit stays picosiemens.
            return new ElectricConductancePicosiemensValue(left.Value * right);
        }

        public static ElectricConductancePicosiemensValue operator *(double left, ElectricConductancePicosiemensValue right)
        {
            return new ElectricConductancePicosiemensValue(left * right.Value);
        }

        public static DimValue operator *(ElectricConductancePicosiemensValue left, DimValue right)
        {
            return ((DimValue)left) * right;
        }

        public static ElectricConductancePicosiemensValue operator /(ElectricConductancePicosiemensValue left, double right)
        {
            // The quotient keeps the picosiemens unit, so the cast back only rechecks the
            // dimension. Dividing by zero follows double rules and gives infinity or NaN, not an
            // exception.
            return (ElectricConductancePicosiemensValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricConductancePicosiemensValue right)
        {
            // The dividend is wrapped as dimensionless, so the result carries the inverse of
            // conductance. That is why this returns a general DimValue and not a conductance type.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricConductancePicosiemensValue left, DimValue right)
        {
            return ((DimValue)left) / right;
        }
        #endregion

        #region Static Parse

        public static bool TryParse(string s, out ElectricConductancePicosiemensValue dv)
        {
            DimValue value;
            // A unitless string is read as picosiemens because that is the default unit passed in.
            // On failure the out value is left as the default, which means zero picosiemens.
            var success = DimValue.TryParse(s, ElectricConductancePicosiemensUnit.Instance.Id, out value);
            
            if (success)
            {
                dv = (ElectricConductancePicosiemensValue)value;
                return success;
            }
            
            dv = default(ElectricConductancePicosiemensValue);
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductancePicosiemensValue dv)
        {
            DimValue value;
            // The preferences take part only for unitless input. A preferred unit for the
            // dimension can override the picosiemens default.
            var success = DimValue.TryParse(s, provider, preferences, ElectricConductancePicosiemensUnit.Instance.Id, out value);
            
            if (success)
            {
                dv = (ElectricConductancePicosiemensValue)value;
                return success;
            }
            
            dv = default(ElectricConductancePicosiemensValue);
            return success;
        }

        /// <summary>
        /// Parses the supplied string into an ElectricConductancePicosiemensValue
        /// </summary>
        /// <param name="s">the string to be parsed</param>
        /// <returns>An ElectricConductancePicosiemensValue instance containing the parsed value</returns>
        /// <exception cref="FormatException">if value cannot be parsed</exception>
        public static ElectricConductancePicosiemensValue Parse(string s)
        {
            // Text carrying another conductance unit is converted into picosiemens by the cast.
            // Text in a different dimension throws InvalidCastException from the cast, not
            // FormatException.
            return (ElectricConductancePicosiemensValue)DimValue.Parse(s, ElectricConductancePicosiemensUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the supplied string into an ElectricConductancePicosiemensValue using the supplied culture to resolve 
        /// culture-specific number formatting and user preferences to process the values.
        /// </summary>
        /// <remarks>
        /// Dimension-specified user preferences (<see cref="IDimPreferences.GetUnitForDimension"/>) are applicable in
        /// parsing a potentially unit-less value. If, for a given dimension, a unit-less value is encountered 
        /// the supplied user preferences are checked first to see if a custom input unit has been defined for the dimension 
        /// the ElectricConductancePicosiemensValue object belongs to. If such a mapping exists, the supplied value is interpreted in that unit.
        /// Otherwise, the value will be modelled in the current session default unit set for the value's dimension.
        /// See <see cref="DimUnitRepository.GetSessionUnit"/> for more information on session units.
        /// </remarks>
        /// <param name="s">the string to be parsed</param>
        /// <param name="provider">the culture-specific formatting Information</param>
        /// <param name="preferences">the instance of user preferences to use when parsing dimension-based values</param>
        /// <returns>An ElectricConductancePicosiemensValue instance containing the parsed value</returns>
        /// <exception cref="FormatException">if value cannot be parsed</exception>
        public static ElectricConductancePicosiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricConductancePicosiemensValue)DimValue.Parse(s, ElectricConductancePicosiemensUnit.Instance.Id, provider, preferences);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ElectricConductancePicosiemensValue structure assigning the supplied unitless value to its value.
        /// </summary>
        /// <remarks>
        /// This constructor can be used to avoid specifying the unit in e.g., constructors of strongly-typed POCOs 
        /// that are bound to specific dimensions. As such, the value is interpreted to be in picosiemens.
        /// </remarks>
        /// <param name="value">the value to be assigned to this instance</param>
        public ElectricConductancePicosiemensValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the ElectricConductancePicosiemensValue structure parsing the supplied string to extract 
        /// the value and, optionally, its unit.
        /// </summary>
        /// <param name="s">the string from which that value will be parsed</param>
        /// <exception cref="Melnotro.Data.Dimensional.FormatException">if no unit can be identified after parsing</exception>
        public ElectricConductancePicosiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Picosiemens, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Picosiemens).Value;
        }
        #endregion

        /// <summary>
        /// The value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit.
        /// </summary>
        public readonly ElectricConductanceUnit Unit => ElectricConductanceUnit.Picosiemens;

        #region IDimensionalValue Members

        /// <summary>
        /// The unit's ID.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion IDimensionalValue Members

        #region IDimensional Members

        /// <summary>
        /// Returns an ElectricConductancePicosiemensValue whose Value is the absolute value of ElectricConductancePicosiemensValue.Value.
        /// </summary>
        /// <returns>absolute value of current ElectricConductancePicosiemensValue objects</returns>
        public ElectricConductancePicosiemensValue Abs()
        {
            return new ElectricConductancePicosiemensValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the value of this ElectricConductancePicosiemensValue into its equivalent in its unit's Standard Unit
        /// </summary>
        /// <returns>An equivalent ElectricConductanceValue in its standard unit</returns>
        public ElectricConductanceValue ToStandardUnit()
        {
            // Picosiemens is not expected to be the standard unit, so this branch is normally
            // skipped and the value goes on to siemens. For example, 1e12 pS converts to 1 S.
            if ((this as IDimValue).DimUnit.IsStandard)
            {
                return this;
            }

            // The cast back to the general conductance type relies on the converter returning a
            // conductance result.
            return (ElectricConductanceValue)DimUnitConverter.Convert(
                (DimValue)this, (DimUnitId)ElectricConductanceUnit.Siemens);
        }

        /// <summary>
        /// Converts the value of this ElectricConductancePicosiemensValue into an equivalent in the specified unit
        /// </summary>
        /// <param name="unit">the unit to which the value should be converted</param>
        /// <returns>An equivalent ElectricConductanceValue in the specified units</returns>
        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks whether the value's unit can be converted into the supplied DimUnitId target unit. 
        /// </summary>
        /// <param name="dimUnitId">the target unit to be converted into</param>
        /// <returns>true if the value can be converted to the desired unit; false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <summary>
        /// Returns the IDimUnit instance corresponding to the DimUnitId supplied, converted into an equivalent 
        /// value in that unit.
        /// </summary>
        /// <param name="dimUnitId">the Id of the unit desired</param>
        /// <returns>an equivalent value in unit specified by dimUnitId</returns>
        /// <exception cref="UnexpectedUnitException">if the supplied dimension is not supported by the DimValue</exception>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Given a preferred unit system, selects the best conversion unit for the value from within its dimension. 
        /// </summary>
        /// <param name="preferredSystem">a value from the UnitSystem enumeration.</param>
        /// <returns>An IDimValue instance in a unit that corresponds to the supplied system in this value's dimension. If a match is not found, the IDimValue itself is returned.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No unit selection takes place. The same picosiemens value is always returned.
            return this;
        }

        #endregion IDimensional Members

        #region IComparable Members

        /// <summary>
        /// IComparable
        /// </summary>
        public int CompareTo(object other)
        {
            // Any argument that is not an IDimValue, including null, compares as equal.
            if (!(other is IDimValue))
                return 0;

            var dv = new DimValue((IDimValue)other);
            // The other value keeps its own unit here, and the comparison is carried out by
            // DimValue, so 1 nS ranks above 999 pS.
            if (this < dv)
                return -1;

            if (this > dv)
                return 1;

            return 0;
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality and the hash both go through DimValue, so the two stay consistent with each
            // other and with the operators.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
        #endregion IComparable Members

        #region Overrides

        /// <summary>
        /// Overridden.
        /// </summary>
        public override string ToString()
        {
            // The true flag is passed by every ToString overload to DimValue, keeping the text in
            // this value's own unit.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns a string representation of the value in the unit it was created in, using the supplied culture-specific Format Information
        /// and user preferences to process dimension-specific formatting processing.
        /// </summary>
        /// <param name="provider">The culture-specific formatting information.</param>
        /// <param name="preferences">An instance of user preferences from which dimension- or value-specific formatting overrides should be received.</param>
        /// <returns>A culture- and user preferences-sensitive string representation of this IDimValue instance</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// The value, formatted using the supplied .NET format string and the invariant culture.
        /// </summary>
        /// <param name="format">Standard .NET format string</param>
        /// <returns>The formatted value</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// The value, formatted using the supplied .NET format string and culture-specific format information.
        /// </summary>
        /// <param name="format">Standard .NET format string</param>
        /// <param name="provider">Culture-sensitive format information</param>
        /// <returns>The formatted value</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// The value, formatted using the supplied .NET format string, culture-specific format information and user preferences.
        /// </summary>
        /// <param name="format">Standard .NET format string</param>
        /// <param name="provider">Culture-sensitive format information</param>
        /// <param name="preferences">User preferences which may affect unit selection</param>
        /// <returns>The formatted value</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the value to a string using the invariant culture and the unit the value was supplied with, 
        /// ignoring the DimUnit's StandardValueTextAlternate and triggering no unit selection logic.
        /// </summary>
        /// <returns>A string value with the default INV format and the unit the value was supplied with</returns>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion Overrides

        #region IConvertible Members
        System.TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported because this type has no primitive type code. The numeric
            // conversions other than double throw.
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
            // IConvertible string conversion ignores user preferences, because it passes only the
            // provider.
            return this.ToString(provider);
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
            // The raw picosiemens number is returned, with no conversion to siemens.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricConductanceValue))
            {
                return (ElectricConductanceValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            
            if (conversionType == typeof(IDimValue))
            {
                // A request for the interface type is answered with a DimValue, so callers receive
                // the general form rather than this strong type.
                return (DimValue)this;
            }
            
            // Check if the type is a DimValue strong type in this dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit targetUnit) &&
                targetUnit.Dimension == Dimension.ElectricConductance)
            {
                // The strong target type is built through its double constructor, with the value
                // already converted to the target's unit. For example, 5000 pS becomes 5 for a
                // nanosiemens type. Creation fails if that type lacks a single-double constructor.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, targetUnit.Id).Value);
            }
            
            throw new NotSupportedException();
        }
        #endregion
        
        #region Serialization
        
        /// <summary>
        /// Serialization and deserialization property for this value.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // We use the unit it was created in as the serialization unit.
                return ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture and null preferences match the getter's invariant as-is text.
                // Round-tripping therefore does not depend on the current culture or on user unit
                // settings.
                var dv = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture, null);
                // The text may carry any conductance unit, and the result is always stored in
                // picosiemens. For example, "3 nS" deserializes to Value 3000.
                Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Picosiemens).Value;
            }
        }

        #endregion

        /// <summary>
        /// An instance of the value with 0.0 as its value.
        /// </summary>
        public static readonly ElectricConductancePicosiemensValue Zero = new ElectricConductancePicosiemensValue(0.0);

    }
}
