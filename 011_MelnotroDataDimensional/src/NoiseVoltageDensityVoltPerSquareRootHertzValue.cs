using System;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a floating point number with a dimensional unit.
    /// </summary>
    /// <remarks>
    /// This struct is immutable, i.e. all of its arithmetic operators return a new instance rather than changing itself.
    /// </remarks>
    [Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1036:Override methods on comparable types", Justification = "Reviewed")]
    [TypeConverter(typeof(NoiseVoltageDensityVoltPerSquareRootHertzValueTypeConverter))]
    public struct NoiseVoltageDensityVoltPerSquareRootHertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Zero in standard units for NoiseVoltageDensity.
        /// </summary>
        public static readonly NoiseVoltageDensityVoltPerSquareRootHertzValue Zero = new NoiseVoltageDensityVoltPerSquareRootHertzValue(0);

        public static implicit operator NoiseVoltageDensityValue(NoiseVoltageDensityVoltPerSquareRootHertzValue value) => new NoiseVoltageDensityValue(value.Value, value.Unit);
        /// <summary>
        /// Assigning a general value to this type converts it to volts per square-root hertz. The
        /// number therefore changes whenever the source unit is different, and only a value already
        /// in that unit keeps its number.
        /// </summary>
        public static implicit operator NoiseVoltageDensityVoltPerSquareRootHertzValue(NoiseVoltageDensityValue value) => new NoiseVoltageDensityVoltPerSquareRootHertzValue(value.ConvertTo(NoiseVoltageDensityUnit.VoltPerSquareRootHertz).Value);

        /// <summary>
        /// Only the number is returned. The unit is dropped, which is exact because the unit here
        /// is always volts per square-root hertz.
        /// </summary>
        public static implicit operator double(NoiseVoltageDensityVoltPerSquareRootHertzValue value) => value.Value;
        /// <summary>
        /// Any double converts silently and is taken as volts per square-root hertz, with no unit
        /// check.
        /// </summary>
        public static implicit operator NoiseVoltageDensityVoltPerSquareRootHertzValue(double value) => new NoiseVoltageDensityVoltPerSquareRootHertzValue(value);

        public static implicit operator DimValue(NoiseVoltageDensityVoltPerSquareRootHertzValue value) => new DimValue(value.Value, (DimUnitId) value.Unit);
        public static explicit operator NoiseVoltageDensityVoltPerSquareRootHertzValue(DimValue value)
        {
            // Values of any unit in this dimension are accepted and converted below. Other
            // dimensions throw InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.NoiseVoltageDensity)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseVoltageDensity));
            }

            // The number is rescaled into this type's fixed unit, unlike the general type's cast,
            // which keeps the source unit.
            return new NoiseVoltageDensityVoltPerSquareRootHertzValue(value.ConvertTo((DimUnitId) NoiseVoltageDensityUnit.VoltPerSquareRootHertz).Value);
        }

        public static bool operator ==(NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (DimValue) left == (DimValue) right;
        public static bool operator !=(NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (DimValue) left != (DimValue) right;
        public static bool operator < (NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (DimValue) left < (DimValue) right;
        public static bool operator <=(NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (DimValue) left <= (DimValue) right;
        public static bool operator > (NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (DimValue) left > (DimValue) right;
        public static bool operator >=(NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (DimValue) left >= (DimValue) right;

        public static NoiseVoltageDensityVoltPerSquareRootHertzValue operator -(NoiseVoltageDensityVoltPerSquareRootHertzValue dv) => new NoiseVoltageDensityVoltPerSquareRootHertzValue(-dv.Value);

        /// <summary>
        /// The sum is computed by DimValue and then forced back into the fixed unit by the explicit
        /// cast.
        /// </summary>
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue operator +(NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (NoiseVoltageDensityVoltPerSquareRootHertzValue) ((DimValue) left + (DimValue) right);
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue operator -(NoiseVoltageDensityVoltPerSquareRootHertzValue left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => (NoiseVoltageDensityVoltPerSquareRootHertzValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Scaling works directly on the number because the unit cannot change. For example, 4
        /// times 0.5 gives 2.
        /// </summary>
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue operator *(NoiseVoltageDensityVoltPerSquareRootHertzValue left, double right) => new NoiseVoltageDensityVoltPerSquareRootHertzValue(left.Value * right);
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue operator *(double left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => new NoiseVoltageDensityVoltPerSquareRootHertzValue(left * right.Value);
        public static DimValue operator *(NoiseVoltageDensityVoltPerSquareRootHertzValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// The quotient passes through the checked cast so it stays in the fixed unit. Dividing by
        /// 0 gives an infinity or NaN under double rules.
        /// </summary>
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue operator /(NoiseVoltageDensityVoltPerSquareRootHertzValue left, double right) => (NoiseVoltageDensityVoltPerSquareRootHertzValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        /// <summary>
        /// A number divided by a density has an inverse dimension, so the result is a plain
        /// DimValue.
        /// </summary>
        public static DimValue operator /(double left, NoiseVoltageDensityVoltPerSquareRootHertzValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        public static DimValue operator /(NoiseVoltageDensityVoltPerSquareRootHertzValue left, DimValue right) => (DimValue) left / right;

        /// <summary>
        /// Attempts to parse a string into a dimensional value.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4 nF".</param>
        /// <param name="dv">Outputs the resulting dimensional value.</param>
        /// <returns>True if parsing was succesful, false otherwise.</returns>
        public static bool TryParse(string s, out NoiseVoltageDensityVoltPerSquareRootHertzValue dv)
        {
            DimValue _dv;
            // Parsing is bound to this type's single unit, so the result always lands in volts per
            // square-root hertz.
            bool result = DimValue.TryParse(s, NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance.Id, out _dv);

            if (result)
            {
                dv = (NoiseVoltageDensityVoltPerSquareRootHertzValue) _dv;
            }

            else
            {
                // On failure, the out value is 0 volts per square-root hertz.
                dv = default(NoiseVoltageDensityVoltPerSquareRootHertzValue);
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
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseVoltageDensityVoltPerSquareRootHertzValue dv)
        {
            DimValue _dv;
            // The provider and preferences affect only how the text is read. The target unit stays
            // fixed.
            bool result = DimValue.TryParse(s, provider, preferences, NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance.Id, out _dv);

            if (result)
            {
                dv = (NoiseVoltageDensityVoltPerSquareRootHertzValue) _dv;
            }

            else
            {
                dv = default(NoiseVoltageDensityVoltPerSquareRootHertzValue);
            }

            return result;
        }

        /// <summary>
        /// Parses a dimensional value from a string.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23", "3.4".</param>
        /// <returns>Parsed dimensional value.</returns>
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue Parse(string s) => (NoiseVoltageDensityVoltPerSquareRootHertzValue) DimValue.Parse(s, NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance.Id);

        /// <summary>
        /// Parses a dimensional value from a string using a specified format provider and preferences.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4,nF".</param>
        /// <param name="provider">Format provider to use, or null to use cultural.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        /// <returns>Parsed dimensional value.</returns>
        public static NoiseVoltageDensityVoltPerSquareRootHertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
          => (NoiseVoltageDensityVoltPerSquareRootHertzValue) DimValue.Parse(s, NoiseVoltageDensityVoltPerSquareRootHertzUnit.Instance.Id, provider, preferences);

        /// <summary>
        /// Constructs a new NoiseVoltageDensity dimensional value with a given value.
        /// </summary>
        /// <param name="value">Value to store.</param>
        public NoiseVoltageDensityVoltPerSquareRootHertzValue(double value)
        {
            // Only the number is stored. The unit is implied by the type, so no unit field can
            // disagree with it.
            Value = value;
        }

        /// <summary>
        /// Constructs a new NoiseVoltageDensity dimensional value by parsing a string.
        /// </summary>
        /// <param name="s">String representation of the dimensional value in the format "value[ ]unit" e.g. "1.23,km", "3.4 nF".</param>
        /// <param name="provider">Format provider to use, or null to use cultural.</param>
        /// <param name="preferences">Formatting preferences to use, or null to use default.</param>
        public NoiseVoltageDensityVoltPerSquareRootHertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)NoiseVoltageDensityUnit.VoltPerSquareRootHertz, provider, preferences);
            Value = dv.ConvertTo((DimUnitId) NoiseVoltageDensityUnit.VoltPerSquareRootHertz).Value;
        }

        public double                         Value { get; set; }
        /// <summary>
        /// The unit is computed, not stored, so it can never change.
        /// </summary>
        public NoiseVoltageDensityUnit        Unit  => NoiseVoltageDensityUnit.VoltPerSquareRootHertz;
        DimUnitId IDimValue.                  DimUnitId => (DimUnitId) Unit;
        IDimUnit IDimValue.                   DimUnit   => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Creates a new dimensional value from this value and the absolute value of its numeric part.
        /// </summary>
        /// <returns>Absolute dimensional value.</returns>
        public NoiseVoltageDensityVoltPerSquareRootHertzValue Abs() => new NoiseVoltageDensityVoltPerSquareRootHertzValue(Math.Abs(Value));

        /// <summary>
        /// Creates a new dimensional value from this value with its unit converted to its dimension's standard unit.
        /// </summary>
        /// <returns>Dimensional value converted to standard unit.</returns>
        public NoiseVoltageDensityValue ToStandardUnit()
        {
            // The standard test is expected to succeed because the unit is fixed to volts per
            // square-root hertz. In that case the value is returned through the implicit widening
            // to the general type.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return this;
            }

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

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// The unit is fixed, so automatic unit selection returns this value unchanged whatever
        /// system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal rather than
            // throwing.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // The other value is wrapped as a DimValue so that the comparison is made against any
            // dimensional implementation.
            var otherDv = new DimValue((IDimValue) other);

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
        /// <summary>
        /// The trailing true is the flag the general type passes as false, and it is set for every
        /// formatting overload of this type.
        /// </summary>
        public override string ToString()          => ((DimValue) this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, true);
        public string ToString(string format)                                               => ((DimValue) this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider)                     => ((DimValue) this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, true);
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

        /// <summary>
        /// The number is already in this type's only unit, so it is returned without conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(NoiseVoltageDensityValue))
            {
                // The general type is produced by the implicit widening, so it keeps volts per
                // square-root hertz as its unit.
                return (NoiseVoltageDensityValue) this;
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

            // The value is converted into the target type's unit before that type is constructed
            // from the number. The target needs a constructor that takes a single double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
                unit.Dimension == Dimension.NoiseVoltageDensity)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as a unit-bearing invariant string, so the data contract matches
        /// the general type's.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Stored text in any unit of this dimension is accepted on read, and then
                // converted into the fixed unit.
                var dv = DimValue.Parse(value, Dimension.NoiseVoltageDensity, System.Globalization.CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId) NoiseVoltageDensityUnit.VoltPerSquareRootHertz).Value;
            }
        }
    }
}
