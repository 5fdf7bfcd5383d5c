using System;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dynamic dimensional value that can be converted between units
    /// while maintaining dimensional compatibility.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1036:Override methods on comparable types", Justification = "Reviewed")]
    [TypeConverter(typeof(NoiseVoltageDensityValueTypeConverter))]
    public struct NoiseVoltageDensityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero in standard units for dynamic dimensional values.
        /// </summary>
        public static readonly NoiseVoltageDensityValue Zero = new NoiseVoltageDensityValue(0, NoiseVoltageDensityUnit.VoltPerSquareRootHertz);

        /// <summary>
        /// Widening into DimValue is the basis for comparison, equality, hashing, formatting and
        /// addition below. Each of these goes through DimValue, so all of them follow the same unit
        /// handling.
        /// </summary>
        public static implicit operator DimValue(NoiseVoltageDensityValue value) => new DimValue(value.Value, (DimUnitId) value.Unit);
        public static explicit operator NoiseVoltageDensityValue(DimValue value)
        {
            // Only the dimension is checked here. Any unit of this dimension is accepted, so the
            // cast below keeps the source unit and never rescales the number.
            if (value.DimUnit.Dimension != Dimension.NoiseVoltageDensity)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseVoltageDensity));
            }

            // The unit id is reinterpreted directly as the enum. This relies on the dimension
            // check above, so that the id names a member of NoiseVoltageDensityUnit.
            return new NoiseVoltageDensityValue(value.Value, (NoiseVoltageDensityUnit) value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality and ordering are delegated to DimValue, so two values in different units are
        /// compared the way DimValue compares them, not by raw Value.
        /// </summary>
        public static bool operator ==(NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (DimValue) left == (DimValue) right;
        public static bool operator !=(NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (DimValue) left != (DimValue) right;
        public static bool operator < (NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (DimValue) left < (DimValue) right;
        public static bool operator <=(NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (DimValue) left <= (DimValue) right;
        public static bool operator > (NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (DimValue) left > (DimValue) right;
        public static bool operator >=(NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (DimValue) left >= (DimValue) right;

        /// <summary>
        /// Negation keeps the unit and flips only the sign of the number.
        /// </summary>
        public static NoiseVoltageDensityValue operator -(NoiseVoltageDensityValue dv) => new NoiseVoltageDensityValue(-dv.Value, dv.Unit);

        /// <summary>
        /// Addition and subtraction go through DimValue and come back through the checked cast, so
        /// the result carries whatever unit DimValue chooses.
        /// </summary>
        public static NoiseVoltageDensityValue operator +(NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (NoiseVoltageDensityValue) ((DimValue) left + (DimValue) right);
        public static NoiseVoltageDensityValue operator -(NoiseVoltageDensityValue left, NoiseVoltageDensityValue right) => (NoiseVoltageDensityValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Scaling by a plain number keeps the unit and multiplies only the number. For example, 2
        /// in any unit times 3 gives 6 in that same unit.
        /// </summary>
        public static NoiseVoltageDensityValue operator *(NoiseVoltageDensityValue left, double right) => new NoiseVoltageDensityValue(left.Value * right, left.Unit);
        public static NoiseVoltageDensityValue operator *(double left, NoiseVoltageDensityValue right) => new NoiseVoltageDensityValue(left * right.Value, right.Unit);
        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result is left
        /// as a DimValue for the caller to cast.
        /// </summary>
        public static DimValue operator *(NoiseVoltageDensityValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Division is routed through DimValue and the checked explicit cast, unlike
        /// multiplication, which builds the result directly. Dividing by 0 follows double rules (an
        /// infinity or NaN), and the unit stays unchanged.
        /// </summary>
        public static NoiseVoltageDensityValue operator /(NoiseVoltageDensityValue left, double right) => (NoiseVoltageDensityValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        /// <summary>
        /// A number divided by a density has an inverse dimension. The result is therefore built
        /// from a dimensionless numerator and returned as a plain DimValue, not as this type.
        /// </summary>
        public static DimValue operator /(double left, NoiseVoltageDensityValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        public static DimValue operator /(NoiseVoltageDensityValue left, DimValue right) => (DimValue) left / right;

        /// <summary>
        /// Attempts to parse a string into a dimensional value.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4 nF".</param>
        /// <param name="dv">Outputs the resulting dimensional value.</param>
        /// <returns>True if parsing was succesful, false otherwise.</returns>
        public static bool TryParse(string s, out NoiseVoltageDensityValue dv)
        {
            DimValue _dv;
            // The parse is restricted to this dimension. Text naming a unit of another dimension
            // makes the parse fail instead of producing a value that the cast would reject.
            bool result = DimValue.TryParse(s, Dimension.NoiseVoltageDensity, out _dv);

            if (result)
            {
                dv = (NoiseVoltageDensityValue) _dv;
            }

            else
            {
                // On failure, the out value is the struct default: Value 0 with the enum's zero
                // member as the unit.
                dv = default(NoiseVoltageDensityValue);
            }

            return result;
        }

        /// <summary>
        /// Attempts to parse a string into a dimensional value of a given unit.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23", "3.4".</param>
        /// <param name="unit">Dimensional unit to use.</param>
        /// <param name="dv">Outputs the resulting dimensional value.</param>
        /// <returns>True if parsing was succesful, false otherwise.</returns>
        public static bool TryParse(string s, NoiseVoltageDensityUnit unit, out NoiseVoltageDensityValue dv)
        {
            DimValue _dv;
            // The given unit is passed on, so text without a unit is read in that unit.
            bool result = DimValue.TryParse(s, (DimUnitId) unit, out _dv);

            if (result)
            {
                dv = (NoiseVoltageDensityValue) _dv;
            }

            else
            {
                dv = default(NoiseVoltageDensityValue);
            }

            return result;
        }

        /// <summary>
        /// Attempts to parse a string into a dimensional value of a given unit using the provided format provider and preferences.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23", "3.4".</param>
        /// <param name="provider">Format provider to use.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        /// <param name="dv">Outputs the resulting dimensional value.</param>
        /// <returns>True if parsing was succesful, false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseVoltageDensityValue dv)
        {
            DimValue _dv;
            // The provider and preferences decide how the number and unit text are read. When
            // preferences is null, DimValue's defaults apply.
            bool result = DimValue.TryParse(s, provider, preferences, Dimension.NoiseVoltageDensity, out _dv);

            if (result)
            {
                dv = (NoiseVoltageDensityValue) _dv;
            }

            else
            {
                dv = default(NoiseVoltageDensityValue);
            }

            return result;
        }

        /// <summary>
        /// Attempts to parse a string into a dimensional value of a given unit using the provided format provider and preferences.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23", "3.4".</param>
        /// <param name="unit">Dimensional unit to use.</param>
        /// <param name="provider">Format provider to use.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        /// <param name="dv">Outputs the resulting dimensional value.</param>
        /// <returns>True if parsing was succesful, false otherwise.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, NoiseVoltageDensityUnit unit, out NoiseVoltageDensityValue dv)
        {
            DimValue _dv;
            // This combines a fixed unit with culture-specific parsing.
            bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out _dv);

            if (result)
            {
                dv = (NoiseVoltageDensityValue) _dv;
            }

            else
            {
                dv = default(NoiseVoltageDensityValue);
            }

            return result;
        }

        /// <summary>
        /// Parses a dimensional value from a string.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23", "3.4".</param>
        /// <returns>Parsed dimensional value.</returns>
        public static NoiseVoltageDensityValue Parse(string s) => (NoiseVoltageDensityValue) DimValue.Parse(s, Dimension.NoiseVoltageDensity);

        /// <summary>
        /// Parses a dimensional value from a string of a given unit.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23", "3.4".</param>
        /// <param name="unit">Dimensional unit to use.</param>
        /// <returns>Parsed dimensional value.</returns>
        public static NoiseVoltageDensityValue Parse(string s, NoiseVoltageDensityUnit unit) => (NoiseVoltageDensityValue) DimValue.Parse(s, (DimUnitId) unit);

        /// <summary>
        /// Parses a dimensional value from a string using a specified format provider and preferences.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4,nF".</param>
        /// <param name="provider">Format provider to use, or null to use cultural.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        /// <returns>Parsed dimensional value.</returns>
        public static NoiseVoltageDensityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
            => (NoiseVoltageDensityValue) DimValue.Parse(s, Dimension.NoiseVoltageDensity, provider, preferences);

        /// <summary>
        /// Parses a dimensional value from a string with a given unit using a specified format provider and preferences.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4,nF".</param>
        /// <param name="unit">Dimensional unit to use.</param>
        /// <param name="provider">Format provider to use, or null to use cultural.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        /// <returns>Parsed dimensional value.</returns>
        public static NoiseVoltageDensityValue Parse(string s, NoiseVoltageDensityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
            => (NoiseVoltageDensityValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);

        /// <summary>
        /// Constructs a new dynamic dimensional value with a given unit and value.
        /// </summary>
        /// <param name="unit">Unit to use.</param>
        /// <param name="value">Value to store.</param>
        public NoiseVoltageDensityValue(double value, NoiseVoltageDensityUnit unit)
        {
            Value = value;
            Unit  = unit;
        }

        /// <summary>
        /// Constructs a new dynamic dimensional value by parsing a string.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4 nF".</param>
        /// <param name="provider">Format provider to use, or null to use cultural.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        public NoiseVoltageDensityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parse runs before any field is assigned, so a parse exception leaves no
            // half-built value.
            var dv = DimValue.Parse(s, Dimension.NoiseVoltageDensity, provider, preferences);
            Value = dv.Value;
            // The parsed unit is kept as is, with no conversion to the standard unit.
            Unit  = (NoiseVoltageDensityUnit) dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// Both fields are settable, so this struct is mutable. Changing Unit alone reinterprets
        /// the number without converting it.
        /// </summary>
        public double               Value { get; set; }
        public NoiseVoltageDensityUnit Unit  { get; set; }
        DimUnitId IDimValue.        DimUnitId => (DimUnitId) Unit;
        /// <summary>
        /// The unit metadata is looked up in the repository on every access rather than stored in
        /// the struct.
        /// </summary>
        IDimUnit IDimValue.         DimUnit   => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Creates a new dimensional value from this value and the absolute value of its numeric part.
        /// </summary>
        /// <returns>Absolute dimensional value.</returns>
        public NoiseVoltageDensityValue Abs() => new NoiseVoltageDensityValue(Math.Abs(Value), Unit);

        /// <summary>
        /// Creates a new dimensional value from this value with its unit converted to its dimension's standard unit.
        /// </summary>
        /// <returns>Dimensional value converted to standard unit.</returns>
        public NoiseVoltageDensityValue ToStandardUnit()
        {
            // When the unit is already the standard one, the value is returned unchanged and the
            // converter is skipped.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return this;
            }

            // Any other unit is converted to volts per square-root hertz, the unit used for Zero.
            return (NoiseVoltageDensityValue) DimUnitConverter.Convert(this, (DimUnitId) NoiseVoltageDensityUnit.VoltPerSquareRootHertz);
        }

        /// <summary>
        /// Creates a new dimensional value by converting this value to a new unit.
        /// </summary>
        /// <param name="unit">Dimensional unit to convert to.</param>
        /// <returns>Dimensional value with unit converted accordingly.</returns>
        public NoiseVoltageDensityValue ConvertTo(NoiseVoltageDensityUnit unit) => (NoiseVoltageDensityValue) DimUnitConverter.Convert(this, (DimUnitId) unit);

        /// <summary>
        /// Checks whether conversion to a certain unit is possible.
        /// </summary>
        /// <param name="dimUnitId">Unit ID to check whether this value can be converted to.</param>
        /// <returns>True if conversion is possible, false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);

        /// <summary>
        /// The explicit interface version accepts any unit id. A target outside this dimension is
        /// left for DimUnitConverter to handle.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Unit choice for display is delegated to the converter, which picks a unit within the
        /// preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem);

        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                // Anything that is not an IDimValue compares as equal, and that includes null. The
                // method returns 0 rather than throwing, so mixed collections sort without errors,
                // but such items keep no defined order relative to each other.
                return 0;
            }

            // The other value is wrapped in a DimValue so that the typed operators below can
            // compare against any dimensional implementation, not only this struct.
            var otherDv = new DimValue((IDimValue) other);

            // The less-than test is checked first, then greater-than. When neither holds, the
            // values are treated as equal even if their units differ, as far as DimValue considers
            // them equal.
            if (this < otherDv)
            {
                return -1;
            }

            if (this > otherDv)
            {
                return 1;
            }

            return 0;
        }

        public override bool Equals(object obj)    => ((DimValue) this).Equals(obj);
        public override int  GetHashCode()         => ((DimValue) this).GetHashCode();
        public override string ToString()          => ((DimValue) this).ToString();
        /// <summary>
        /// The trailing false is the flag that the fixed-unit type passes as true. It keeps this
        /// type's formatting on DimValue's general path.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, false);
        public string ToString(string format)                                               => ((DimValue) this).ToString(format, false);
        public string ToString(string format, IFormatProvider provider)                     => ((DimValue) this).ToString(format, provider);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, false);
        /// <summary>
        /// The invariant as-is text is the format SerValue writes, so it must stay parseable by
        /// DimValue.Parse with the invariant culture.
        /// </summary>
        public string ToInvariantAsIsString()                                               => ((DimValue) this).ToInvariantAsIsString();

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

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
            // This string conversion uses the same formatting as the public ToString overload,
            // with default preferences.
            return ToString(provider, null);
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

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(NoiseVoltageDensityValue))
            {
                // When the conversion asks for this type, the value is returned as is, without any
                // conversion.
                return this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }

            if (conversionType == typeof(IDimValue))
            {
                return (DimValue) this;
            }

            // Any registered unit-specific value type of this dimension is built from the number
            // converted into that type's unit. The target type must therefore have a constructor
            // taking a single double, or Activator throws.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
                unit.Dimension == Dimension.NoiseVoltageDensity)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            // Conversion types outside the cases above are rejected rather than passed to a
            // default IConvertible conversion.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as a single string under the name "Value", holding both the
        /// number and the unit. This keeps the data contract independent of the numeric property
        /// and of the current culture.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Reading always uses the invariant culture, matching the invariant text written
                // by the getter, so a round trip keeps the same unit and number.
                var dv = DimValue.Parse(value, Dimension.NoiseVoltageDensity, System.Globalization.CultureInfo.InvariantCulture);
                // The stored unit is restored as written, with no conversion to the standard unit.
                Unit  = (NoiseVoltageDensityUnit) dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
    }
}
