//
// WARNING! This file was generated automatically and must not be edited. Please don't edit unless required for testing.
//

namespace Melnotro.Data.Dimensional
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Globalization;
    using Melnotro.Data.Dimensional.TypeConverters;
    using Melnotro.Data.Dimensional.Properties;

    /// <summary>
    /// Represents a value and a unit of this dimension.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VoltageToAccelerationRatioValueTypeConverter))]
    public struct VoltageToAccelerationRatioValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region fields

        /// <summary>
        /// Default instance in the standard unit; a default-constructed struct instead carries
        /// whatever unit the enum value zero stands for.
        /// </summary>
        public static readonly VoltageToAccelerationRatioValue Zero = new VoltageToAccelerationRatioValue(0d, VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);

        #endregion
        #region operators

        public static implicit operator DimValue(VoltageToAccelerationRatioValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Only the dimension is checked, not the unit, so any unit of this dimension passes
        /// through unconverted; a value from another dimension throws InvalidCastException.
        /// </summary>
        public static explicit operator VoltageToAccelerationRatioValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }
            return new VoltageToAccelerationRatioValue(value.Value, (VoltageToAccelerationRatioUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Equality and ordering go through DimValue, so whether values in different units compare
        /// by magnitude or by unit depends on DimValue's operators, not on this struct.
        /// </summary>
        public static bool operator ==(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right) => (DimValue)left == (DimValue)right;

        public static bool operator !=(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right) => (DimValue)left != (DimValue)right;

        public static bool operator <(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Negation keeps the unit and skips DimValue, so no conversion takes place.
        /// </summary>
        public static VoltageToAccelerationRatioValue operator -(VoltageToAccelerationRatioValue dv) => new VoltageToAccelerationRatioValue(-dv.Value, dv.Unit);

        /// <summary>
        /// The sum is cast back and will throw if DimValue addition yields a unit outside this
        /// dimension.
        /// </summary>
        public static VoltageToAccelerationRatioValue operator +(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right)
            => (VoltageToAccelerationRatioValue)((DimValue)left + (DimValue)right);

        public static VoltageToAccelerationRatioValue operator -(VoltageToAccelerationRatioValue left, VoltageToAccelerationRatioValue right)
            => (VoltageToAccelerationRatioValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling keeps the unit: 2.5 in any unit times 4 gives 10 in that same unit.
        /// </summary>
        public static VoltageToAccelerationRatioValue operator *(VoltageToAccelerationRatioValue left, double right) => new VoltageToAccelerationRatioValue(left.Value * right, left.Unit);

        public static VoltageToAccelerationRatioValue operator *(double left, VoltageToAccelerationRatioValue right) => new VoltageToAccelerationRatioValue(left * right.Value, right.Unit);

        /// <summary>
        /// Multiplying by another quantity can change the dimension, so the result stays a general
        /// DimValue.
        /// </summary>
        public static DimValue operator *(VoltageToAccelerationRatioValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Routed through the checked cast, unlike the multiplication overloads, although the unit
        /// is unchanged.
        /// </summary>
        public static VoltageToAccelerationRatioValue operator /(VoltageToAccelerationRatioValue left, double right)
            => (VoltageToAccelerationRatioValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// The scalar is wrapped as a dimensionless value so DimValue division yields the
        /// reciprocal dimension, which can't be held by this type.
        /// </summary>
        public static DimValue operator /(double left, VoltageToAccelerationRatioValue right)
            => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(VoltageToAccelerationRatioValue left, DimValue right) => (DimValue)left / right;

        #endregion
        #region parsing

        /// <summary>
        /// On failure dv is default and false is returned; any unit of this dimension found in the
        /// text is kept as parsed.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioValue dv)
        {
            bool success = DimValue.TryParse(s, Dimension.VoltageToAccelerationRatio, out DimValue dimValue);
            dv = success ? (VoltageToAccelerationRatioValue)dimValue : default;
            return success;
        }

        /// <summary>
        /// The given unit is passed to DimValue parsing; how it combines with a unit written in the
        /// text is decided there.
        /// </summary>
        public static bool TryParse(string s, VoltageToAccelerationRatioUnit unit, out VoltageToAccelerationRatioValue dv)
        {
            bool success = DimValue.TryParse(s, (DimUnitId)unit, out DimValue dimValue);
            dv = success ? (VoltageToAccelerationRatioValue)dimValue : default;
            return success;
        }

        /// <summary>
        /// Culture and preference rules decide how the text is read; the result keeps the parsed
        /// unit.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioValue dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, Dimension.VoltageToAccelerationRatio, out DimValue dimValue);
            dv = success ? (VoltageToAccelerationRatioValue)dimValue : default;
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, VoltageToAccelerationRatioUnit unit, out VoltageToAccelerationRatioValue dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue dimValue);
            dv = success ? (VoltageToAccelerationRatioValue)dimValue : default;
            return success;
        }

        /// <summary>
        /// Throws where TryParse would return false, either from parsing or from the dimension
        /// check in the cast.
        /// </summary>
        public static VoltageToAccelerationRatioValue Parse(string s)
            => (VoltageToAccelerationRatioValue)DimValue.Parse(s, Dimension.VoltageToAccelerationRatio);

        public static VoltageToAccelerationRatioValue Parse(string s, VoltageToAccelerationRatioUnit unit)
            => (VoltageToAccelerationRatioValue)DimValue.Parse(s, (DimUnitId)unit);

        public static VoltageToAccelerationRatioValue Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
            => (VoltageToAccelerationRatioValue)DimValue.Parse(s, Dimension.VoltageToAccelerationRatio, provider, preferences);

        public static VoltageToAccelerationRatioValue Parse(string s, VoltageToAccelerationRatioUnit unit, IFormatProvider provider, IDimPreferences? preferences = null)
            => (VoltageToAccelerationRatioValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

        #endregion
        #region constructors

        /// <summary>
        /// No validation: NaN, infinities and any enum value are stored as given.
        /// </summary>
        public VoltageToAccelerationRatioValue(double value, VoltageToAccelerationRatioUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Parses eagerly and keeps the unit found in the text; a parse failure throws out of the
        /// constructor.
        /// </summary>
        public VoltageToAccelerationRatioValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, Dimension.VoltageToAccelerationRatio, provider, preferences);
            Value = dimValue.Value;
            Unit = (VoltageToAccelerationRatioUnit)dimValue.DimUnitId.UnitId;
        }

        #endregion
        #region properties

        /// <summary>
        /// Both properties are settable, so a copy can be given a different unit without its number
        /// being rescaled.
        /// </summary>
        public double Value { get; set; }

        public VoltageToAccelerationRatioUnit Unit { get; set; }

        [IgnoreDataMember]
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// Throws if the unit is not registered in the repository, which also affects
        /// ToStandardUnit.
        /// </summary>
        [IgnoreDataMember]
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion
        #region methods
        
        /// <summary>
        /// Gets a value that represents the absolute value of this.
        /// </summary>
        public VoltageToAccelerationRatioValue Abs() => new VoltageToAccelerationRatioValue(System.Math.Abs(Value), Unit);

        /// <summary>
        /// Converts the current value to the standard unit of measure.
        /// </summary>
        public VoltageToAccelerationRatioValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? this
            : (VoltageToAccelerationRatioValue)DimUnitConverter.Convert(this, (DimUnitId)VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
        
        /// <summary>
        /// Converts a value to another value of a different unit.
        /// </summary>
        /// <exception cref="VoltageToAccelerationRatioConversionException">if the current unit of the entity cannot be converted to the specified unit.</exception>
        public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit)
            => (VoltageToAccelerationRatioValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// Indicates whether the underlying Value can be converted to the specified <see cref="DimUnitId"/> <paramref name="dimUnitId"/>.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);

        /// <summary>
        /// Represents the underlying Unit as the given <see cref="IDimUnit"/> <paramref name="dimUnitId"/>.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Converts a value to another value in an appropriate unit for the specified unit system.
        /// If given <see cref="UnitSystem.Unknown"/> it will automatically select the appropriate profile
        /// as the system.
        /// </summary>
        /// <param name="preferredSystem">The preferred <see cref="UnitSystem"/> to select a new unit in.</param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);

        /// <summary>
        /// Compares the dimensional value to the specified object.
        /// </summary>
        public int CompareTo(object? other)
        {
            // Any object that is not a dimensional value, including null, ranks as equal rather
            // than throwing.
            if (other is not IDimValue ddv)
            {
                return 0;
            }
            DimValue otherValue = new DimValue(ddv);
            // Values that are neither less nor greater, such as NaN or incomparable units, also
            // give 0.
            if ((DimValue)this < otherValue)
            {
                return -1;
            }
            return (DimValue)this > otherValue ? 1 : 0;
        }
        
        /// <summary>
        /// Indicates whether this instance is equal to this type.
        /// This test is for <b>equality</b>, unlike <see cref="IComparable.CompareTo(object)"/> which tests for ordering.
        /// </summary>
        public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Returns a string representation with the unit's short descriptor prefix and the value as a double data type.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString();

        /// <summary>
        /// Returns a string representation of this instance in the specified <paramref name="provider"/> and parsing <paramref name="preferences"/>.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences? preferences = null) =>
            ((DimValue)this).ToString(provider, preferences, false);

        /// <summary>
        /// Formats the value of the current <see cref="DimValue"/> instance using the specified format.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <returns>The value of the current instance in the specified format.</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, false);

        /// <summary>
        /// Formats the value of the current <see cref="DimValue"/> instance using the specified format and
        /// culture-specific format information.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <returns>The value of the current DimValue instance in the specified format.</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);

        /// <summary>
        /// Formats the value of the current <see cref="DimValue"/> instance using the specified format and
        /// culture-specific format information and parsing <paramref name="preferences"/>.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <returns>The value of the current DimValue instance in the specified format.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences? preferences) =>
            ((DimValue)this).ToString(format, provider, preferences, false);

        /// <summary>
        /// Used as the serialized form below, so its output must stay parseable under the invariant
        /// culture.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion

        #region IConvertible

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

        bool IConvertible.ToBoolean(IFormatProvider? provider) => throw new NotSupportedException();

        byte IConvertible.ToByte(IFormatProvider? provider) => throw new NotSupportedException();

        char IConvertible.ToChar(IFormatProvider? provider) => throw new NotSupportedException();

        DateTime IConvertible.ToDateTime(IFormatProvider? provider) => throw new NotSupportedException();

        decimal IConvertible.ToDecimal(IFormatProvider? provider) => throw new NotSupportedException();

        short IConvertible.ToInt16(IFormatProvider? provider) => throw new NotSupportedException();

        int IConvertible.ToInt32(IFormatProvider? provider) => throw new NotSupportedException();

        long IConvertible.ToInt64(IFormatProvider? provider) => throw new NotSupportedException();

        sbyte IConvertible.ToSByte(IFormatProvider? provider) => throw new NotSupportedException();

        float IConvertible.ToSingle(IFormatProvider? provider) => throw new NotSupportedException();

        /// <summary>
        /// A null provider is passed on with the null-forgiving operator; its handling is left to
        /// DimValue.
        /// </summary>
        string IConvertible.ToString(IFormatProvider? provider) => ToString(provider!, null);

        ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

        /// <summary>
        /// Throws here, unlike the standard-unit type, because the number alone means nothing
        /// without its unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider) => throw new NotSupportedException();

        /// <summary>
        /// Order matters: the exact type and double are matched before the lookup of unit-specific
        /// value types.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(VoltageToAccelerationRatioValue))
            {
                return this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // Unit-specific value types are built by converting to their unit and passing the
            // number to a constructor taking one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.VoltageToAccelerationRatio)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value)!;
            }
            throw new NotSupportedException();
        }

        #endregion
        
        #region Custom Serialization for DataContractSerializer
        /// <summary>
        /// DataContractSerializer writes the unit and number as one invariant string instead of two
        /// members.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Invariant culture makes the round trip independent of the machine's locale;
                // preferences are null so user settings can't change how stored data is read.
                DimValue dimValue = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture, null);
                // Both members are set from one parse, so the unit and number always come from the
                // same text.
                this.Unit = (VoltageToAccelerationRatioUnit)dimValue.DimUnitId.UnitId;
                this.Value = dimValue.Value;
            }
        }
        #endregion
    }
}
