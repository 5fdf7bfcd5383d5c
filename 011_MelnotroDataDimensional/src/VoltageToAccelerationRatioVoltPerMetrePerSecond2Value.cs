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
    /// Represents a value of this dimension in the standard unit of measure.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(VoltageToAccelerationRatioVoltPerMetrePerSecond2ValueTypeConverter))]
    public struct VoltageToAccelerationRatioVoltPerMetrePerSecond2Value : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region fields

        /// <summary>
        /// The unit is fixed, so zero here is always zero volt per metre per second squared.
        /// </summary>
        public static readonly VoltageToAccelerationRatioVoltPerMetrePerSecond2Value Zero = new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(0d);

        #endregion
        #region operators

        public static implicit operator DimValue(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Unlike the general type this cast converts: a DimValue in any unit of this dimension is
        /// rescaled to the standard unit, not relabelled.
        /// </summary>
        public static explicit operator VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }
            return new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(value.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2).Value);
        }

        /// <summary>
        /// Widening never loses information since the unit is fixed.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value value)
            => new VoltageToAccelerationRatioValue(value.Value, value.Unit);

        /// <summary>
        /// Implicit but not free: it converts, and throws if the unit can't be converted to the
        /// standard unit.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(VoltageToAccelerationRatioValue value)
            => new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(value.ConvertTo(VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2).Value);

        /// <summary>
        /// Implicit to and from double is sound only because the number is always in the standard
        /// unit.
        /// </summary>
        public static implicit operator double(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value value) => value.Value;

        public static implicit operator VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(double value) => new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(value);

        public static bool operator ==(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right) => (DimValue)left == (DimValue)right;

        public static bool operator !=(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right) => (DimValue)left != (DimValue)right;

        public static bool operator <(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right) => (DimValue)left < (DimValue)right;

        public static bool operator <=(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right) => (DimValue)left <= (DimValue)right;

        public static bool operator >(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right) => (DimValue)left > (DimValue)right;

        public static bool operator >=(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right) => (DimValue)left >= (DimValue)right;

        /// <summary>
        /// Skips DimValue since the unit can't change.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value dv)
            => new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(-dv.Value);

        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value operator +(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right)
            => (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)((DimValue)left + (DimValue)right);

        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value operator -(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right)
            => (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)((DimValue)left - (DimValue)right);

        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value operator *(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, double right)
            => new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(left.Value * right);

        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value operator *(double left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right)
            => new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(left * right.Value);

        public static DimValue operator *(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Division by zero yields an infinity or NaN that goes through the checked cast unchanged.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value operator /(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, double right)
            => (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)new DimValue(left.Value / right, (DimUnitId)left.Unit);

        public static DimValue operator /(double left, VoltageToAccelerationRatioVoltPerMetrePerSecond2Value right)
            => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(VoltageToAccelerationRatioVoltPerMetrePerSecond2Value left, DimValue right) => (DimValue)left / right;

        #endregion
        #region parsing

        /// <summary>
        /// Parses against the standard unit's id; text in another unit of the dimension is left to
        /// DimValue to accept or reject.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioVoltPerMetrePerSecond2Value dv)
        {
            bool success = DimValue.TryParse(s, VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance.Id, out DimValue dimValue);
            dv = success ? (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)dimValue : default;
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioVoltPerMetrePerSecond2Value dv)
        {
            bool success = DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance.Id, out DimValue dimValue);
            dv = success ? (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)dimValue : default;
            return success;
        }

        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value Parse(string s)
            => (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)DimValue.Parse(s, VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance.Id);

        public static VoltageToAccelerationRatioVoltPerMetrePerSecond2Value Parse(string s, IFormatProvider provider, IDimPreferences? preferences = null)
            => (VoltageToAccelerationRatioVoltPerMetrePerSecond2Value)DimValue.Parse(s, VoltageToAccelerationRatioVoltPerMetrePerSecond2Unit.Instance.Id, provider, preferences);

        #endregion
        #region constructors

        /// <summary>
        /// No unit parameter: the number is taken to be in the standard unit already.
        /// </summary>
        public VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Accepts any unit of this dimension in the text and converts to the standard unit, so the
        /// original unit isn't kept.
        /// </summary>
        public VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            DimValue dimValue = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2).Value;
        }

        #endregion
        #region properties

        /// <summary>
        /// The only stored state; Unit is computed, so serializers and copies carry just this
        /// number.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Ignored for serialization because it is constant and has no setter.
        /// </summary>
        [IgnoreDataMember]
        public VoltageToAccelerationRatioUnit Unit => VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2;

        [IgnoreDataMember]
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        [IgnoreDataMember]
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion
        #region methods
        
        /// <summary>
        /// Gets a value that represents the absolute value of this.
        /// </summary>
        public VoltageToAccelerationRatioVoltPerMetrePerSecond2Value Abs() => new VoltageToAccelerationRatioVoltPerMetrePerSecond2Value(System.Math.Abs(Value));

        /// <summary>
        /// Converts the current value to the standard unit of measure.
        /// </summary>
        public VoltageToAccelerationRatioValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (VoltageToAccelerationRatioValue)this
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
        /// Returns this value unchanged, as it is always held in the standard unit.
        /// </summary>
        /// <param name="preferredSystem">The preferred <see cref="UnitSystem"/> to select a new unit in.</param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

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
        public override string ToString() => ((DimValue)this).ToString(true);

        /// <summary>
        /// Returns a string representation of this instance in the specified <paramref name="provider"/> and parsing <paramref name="preferences"/>.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences? preferences = null) =>
            ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>
        /// Formats the value of the current <see cref="DimValue"/> instance using the specified format.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <returns>The value of the current instance in the specified format.</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// Formats the value of the current <see cref="DimValue"/> instance using the specified format and
        /// culture-specific format information.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <returns>The value of the current DimValue instance in the specified format.</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// Formats the value of the current <see cref="DimValue"/> instance using the specified format and
        /// culture-specific format information and parsing <paramref name="preferences"/>.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The provider to use to format the value.</param>
        /// <returns>The value of the current DimValue instance in the specified format.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences? preferences) =>
            ((DimValue)this).ToString(format, provider, preferences, true);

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

        string IConvertible.ToString(IFormatProvider? provider) => ToString(provider!, null);

        ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

        /// <summary>
        /// Unlike the general type, the bare number is returned, since its unit is known.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(VoltageToAccelerationRatioValue))
            {
                return (VoltageToAccelerationRatioValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // Target unit types are found by CLR type and must have a constructor taking one
            // double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) && dimUnit.Dimension == Dimension.VoltageToAccelerationRatio)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value)!;
            }
            throw new NotSupportedException();
        }

        #endregion
        
        #region Custom Serialization for DataContractSerializer
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set
            {
                DimValue dimValue = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture, null);
                // Stored text in any unit of this dimension is accepted and converted, so data
                // written by the general type can be read here.
                this.Value = dimValue.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2).Value;
            }
        }
        #endregion
    }
}
