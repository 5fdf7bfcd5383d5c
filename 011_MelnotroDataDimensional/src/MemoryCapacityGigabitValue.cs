using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

#region MemoryCapacityGigabitValue

/// <summary>
/// Dimensional value of memory capacity dimension with specific unit.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(MemoryCapacityGigabitValueTypeConverter))]
public struct MemoryCapacityGigabitValue : IDimValue, IComparable, IFormattable, IConvertible
{
    /// <summary>
    /// Shared zero in gigabits. This is a mutable struct, so reading the field yields a copy;
    /// setting Value on that copy leaves Zero unchanged.
    /// </summary>
    public static readonly MemoryCapacityGigabitValue
        Zero = new MemoryCapacityGigabitValue(0);

    #region Operators

    public static implicit operator DimValue(MemoryCapacityGigabitValue value)
    {
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    public static explicit operator MemoryCapacityGigabitValue(DimValue value)
    {
        // The dimension is checked before any conversion, so ConvertTo only ever sees a memory
        // capacity unit. A value of any other dimension fails here with InvalidCastException and
        // the IncompatibleUnits message.
        if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
        {
            throw new InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
        }

        // The source may be in any memory capacity unit. It is rescaled so that Value always holds
        // gigabits, because this type has no field for the unit.
        return new MemoryCapacityGigabitValue(value.ConvertTo((DimUnitId)MemoryCapacityUnit.Gigabit).Value);
    }

    /// <summary>
    /// Widening keeps the magnitude and tags it with Gigabit, so no rescaling happens.
    /// </summary>
    public static implicit operator MemoryCapacityValue(MemoryCapacityGigabitValue value)
    {
        return new MemoryCapacityValue(value.Value, value.Unit);
    }

    public static implicit operator MemoryCapacityGigabitValue(MemoryCapacityValue value)
    {
        // The general value may carry any memory capacity unit, so it is rescaled to gigabits
        // before wrapping.
        return new MemoryCapacityGigabitValue(value.ConvertTo(MemoryCapacityUnit.Gigabit).Value);
    }

    public static implicit operator double(MemoryCapacityGigabitValue value) => value.Value;

    /// <summary>
    /// A bare double is taken as a count of gigabits, with no unit check.
    /// </summary>
    public static implicit operator MemoryCapacityGigabitValue(double value) => new MemoryCapacityGigabitValue(value);

    /// <summary>
    /// All comparisons go through DimValue, so they follow DimValue's equality and ordering rules
    /// rather than raw double comparison of Value.
    /// </summary>
    public static bool operator ==(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (DimValue)left == (DimValue)right;

    public static bool operator !=(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (DimValue)left != (DimValue)right;

    public static bool operator <(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (DimValue)left < (DimValue)right;

    public static bool operator <=(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (DimValue)left <= (DimValue)right;

    public static bool operator >(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (DimValue)left > (DimValue)right;

    public static bool operator >=(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (DimValue)left >= (DimValue)right;

    public static MemoryCapacityGigabitValue operator -(MemoryCapacityGigabitValue dv) =>
        new MemoryCapacityGigabitValue(-dv.Value);

    /// <summary>
    /// The sum is computed as DimValue and then cast back. The cast repeats the dimension check and
    /// the gigabit rescaling, which here is an identity because both operands are gigabits.
    /// </summary>
    public static MemoryCapacityGigabitValue operator +(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (MemoryCapacityGigabitValue)((DimValue)left + (DimValue)right);

    public static MemoryCapacityGigabitValue operator -(MemoryCapacityGigabitValue left, MemoryCapacityGigabitValue right) =>
        (MemoryCapacityGigabitValue)((DimValue)left - (DimValue)right);

    /// <summary>
    /// Scaling by a plain number keeps the unit, so only the magnitude is multiplied.
    /// </summary>
    public static MemoryCapacityGigabitValue operator *(MemoryCapacityGigabitValue left, double right) =>
        new MemoryCapacityGigabitValue(left.Value * right);

    public static MemoryCapacityGigabitValue operator *(double left, MemoryCapacityGigabitValue right) =>
        new MemoryCapacityGigabitValue(left * right.Value);

    /// <summary>
    /// Multiplying by another dimensional value can change the dimension, so the result stays a
    /// general DimValue.
    /// </summary>
    public static DimValue operator *(MemoryCapacityGigabitValue left, DimValue right) =>
        (DimValue)left * right;

    /// <summary>
    /// The quotient is routed through the explicit cast, so it passes the same dimension check as
    /// every other conversion. Division by zero follows double rules and gives infinity or NaN.
    /// </summary>
    public static MemoryCapacityGigabitValue operator /(MemoryCapacityGigabitValue left, double right) =>
        (MemoryCapacityGigabitValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);

    /// <summary>
    /// The number is wrapped as dimensionless so the quotient carries the reciprocal of gigabit.
    /// That is no longer a memory capacity, so a DimValue is returned.
    /// </summary>
    public static DimValue operator /(double left, MemoryCapacityGigabitValue right) =>
        new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

    public static DimValue operator /(MemoryCapacityGigabitValue left, DimValue right) =>
        (DimValue)left / right;

    #endregion

    #region Parsing

    /// <summary>
    /// Text without a unit is read as gigabits. The cast after a successful parse applies the
    /// explicit operator's dimension check and gigabit rescaling. On failure dv is zero gigabits.
    /// </summary>
    public static bool TryParse(string s, out MemoryCapacityGigabitValue dv)
    {
        if (DimValue.TryParse(s, MemoryCapacityGigabitUnit.Instance.Id, out DimValue parsed))
        {
            dv = (MemoryCapacityGigabitValue)parsed;
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// This is the same as the simpler overload, with the culture and preferences passed through
    /// for number and unit recognition.
    /// </summary>
    public static bool TryParse(
        string s,
        IFormatProvider? provider,
        IDimPreferences? preferences,
        out MemoryCapacityGigabitValue dv)
    {
        if (DimValue.TryParse(s, provider, preferences, MemoryCapacityGigabitUnit.Instance.Id, out DimValue parsed))
        {
            dv = (MemoryCapacityGigabitValue)parsed;
            return true;
        }

        dv = default;
        return false;
    }

    /// <summary>
    /// Unitless text defaults to gigabits. A result of another dimension is rejected by the cast
    /// with InvalidCastException.
    /// </summary>
    public static MemoryCapacityGigabitValue Parse(string s) =>
        (MemoryCapacityGigabitValue)DimValue.Parse(s, MemoryCapacityGigabitUnit.Instance.Id);

    public static MemoryCapacityGigabitValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null) =>
        (MemoryCapacityGigabitValue)DimValue.Parse(s, MemoryCapacityGigabitUnit.Instance.Id, provider, preferences);

    #endregion

    #region Constructors

    public MemoryCapacityGigabitValue(double value)
    {
        Value = value;
    }

    /// <summary>
    /// Like Parse, this overload passes gigabits as the default unit and then rescales any memory
    /// capacity unit to gigabits.
    /// </summary>
    public MemoryCapacityGigabitValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
    {
        DimValue parsed = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Gigabit, provider, preferences);
        Value = parsed.ConvertTo((DimUnitId)MemoryCapacityUnit.Gigabit).Value;
    }

    #endregion

    #region Properties

    /// <summary>
    /// This always holds gigabits. Setting it changes only the magnitude and never the unit.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// The unit is fixed by the type. Every conversion into this type rescales instead of storing
    /// another unit.
    /// </summary>
    public MemoryCapacityUnit Unit => MemoryCapacityUnit.Gigabit;

    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    /// <summary>
    /// The unit description is looked up in the repository on each access by the gigabit unit id.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    #endregion

    #region Methods

    public MemoryCapacityGigabitValue Abs() => new MemoryCapacityGigabitValue(Math.Abs(Value));

    /// <summary>
    /// If the repository marks gigabit as standard, the value is returned unchanged. Otherwise it
    /// is converted to bits.
    /// </summary>
    public MemoryCapacityValue ToStandardUnit()
    {
        if (((IDimValue)this).DimUnit.IsStandard)
        {
            return this;
        }

        return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)MemoryCapacityUnit.Bit);
    }

    /// <summary>
    /// The result is the general type, because the target unit may be anything but gigabit.
    /// </summary>
    public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit) =>
        (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

    /// <summary>
    /// The explicit interface version returns whatever value type the converter produces for the
    /// requested unit.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

    /// <summary>
    /// The unit cannot change in this type, so automatic unit selection returns the value as is.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

    /// <summary>
    /// An argument that is not an IDimValue, null included, compares as equal (0). Others are
    /// compared as DimValue, so values in different units compare by quantity.
    /// </summary>
    public int CompareTo(object? other)
    {
        if (other is not IDimValue otherValue)
        {
            return 0;
        }

        DimValue self = this;
        // The other value is wrapped as a general DimValue so that the DimValue ordering operators
        // apply.
        DimValue otherDim = new DimValue(otherValue);

        if (self < otherDim)
        {
            return -1;
        }

        if (self > otherDim)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Equality and hashing both delegate to the same DimValue, so values that are equal give the
    /// same hash code.
    /// </summary>
    public override bool Equals(object? obj) => ((DimValue)this).Equals(obj);

    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Every formatting overload passes true to DimValue, so the text produced matches what the
    /// Parse overloads read back.
    /// </summary>
    public override string ToString() => ((DimValue)this).ToString(true);

    public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null) =>
        ((DimValue)this).ToString(provider, preferences, true);

    public string ToString(string? format) => ((DimValue)this).ToString(format, true);

    public string ToString(string? format, IFormatProvider? provider) =>
        ((DimValue)this).ToString(format, provider, true);

    public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences) =>
        ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// This is the invariant form with the unit kept as it is. The serializer uses it, so changing
    /// its output changes stored data.
    /// </summary>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #endregion

    #region IConvertable Members

    /// <summary>Returns the <see cref="T:System.TypeCode" /> for this value type.</summary>
    /// <returns>The enumerated constant, <see cref="F:System.TypeCode.Object" />.</returns>
    TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.Boolean" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    bool IConvertible.ToBoolean(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.Byte" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    byte IConvertible.ToByte(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.Char" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    char IConvertible.ToChar(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.DateTime" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    DateTime IConvertible.ToDateTime(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.Decimal" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    decimal IConvertible.ToDecimal(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to an <see cref="T:System.Int16" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    short IConvertible.ToInt16(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to an <see cref="T:System.Int32" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    int IConvertible.ToInt32(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to an <see cref="T:System.Int64" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    long IConvertible.ToInt64(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to an <see cref="T:System.SByte" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    sbyte IConvertible.ToSByte(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.Single" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    float IConvertible.ToSingle(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// Converts a memory capacity dimensional value to a <see cref="T:System.String" /> representation using
    /// <paramref name="provider"/> and no dimensional preferences. Use the version of this method with
    /// <see cref="T:Melnotro.Data.Dimensional.IDimPreferences" /> in order to make use of a preferred memory capacity unit.
    /// </summary>
    /// <param name="provider">Format provider used for the conversion.</param>
    /// <returns>The formatted value.</returns>
    string IConvertible.ToString(IFormatProvider? provider) => ToString(provider, (IDimPreferences?)null);

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.UInt16" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    ushort IConvertible.ToUInt16(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.UInt32" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    uint IConvertible.ToUInt32(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This conversion is not supported. Converting a memory capacity dimensional value to a <see cref="T:System.UInt64" />
    /// value always <see langword="throw" />s a <see cref="T:System.NotSupportedException" />.
    /// </summary>
    /// <param name="provider">Ignored.</param>
    /// <returns>(No return value.)</returns>
    /// <exception cref="T:System.NotSupportedException">Conversion is not supported.</exception>
    ulong IConvertible.ToUInt64(IFormatProvider? provider) => throw new NotSupportedException();

    /// <summary>
    /// This returns the gigabit magnitude and ignores the provider.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider? provider) => Value;

    /// <summary>
    /// Converts the memory capacity dimensional value to <see cref="T:Melnotro.Data.Dimensional.MemoryCapacityValue" />,
    /// <see cref="T:System.Double" />, <see cref="T:Melnotro.Data.Dimensional.DimValue" /> (also when
    /// <see cref="T:Melnotro.Data.Dimensional.IDimValue" /> is requested) or to any registered memory capacity value type.
    /// </summary>
    /// <param name="conversionType">Type of return value to use while value conversion.</param>
    /// <param name="provider">Used only when converting to <see cref="T:System.Double" />.</param>
    /// <returns>Yields converted value to specific conversionType object.</returns>
    /// <exception cref="T:System.NotSupportedException">When target conversion type is unknown or unavailable to convert
    /// to this memory capacity value.</exception>
    object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
    {
        // Requests are matched in a fixed order. Known target types are handled first, and the
        // repository lookup comes last.
        if (conversionType == typeof(MemoryCapacityValue))
        {
            return (MemoryCapacityValue)this;
        }

        if (conversionType == typeof(double))
        {
            return ((IConvertible)this).ToDouble(provider);
        }

        if (conversionType == typeof(DimValue))
        {
            return (DimValue)this;
        }

        // A request for the interface gets a boxed DimValue, not this struct.
        if (conversionType == typeof(IDimValue))
        {
            return (DimValue)this;
        }

        // A registered memory capacity value type is built through a constructor taking one double
        // in its own unit. A type without such a constructor makes Activator throw.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
            unit.Dimension == Dimension.MemoryCapacity)
        {
            return Activator.CreateInstance(
                conversionType,
                DimUnitConverter.Convert(this, unit.Id).Value)!;
        }

        // Any type that is neither listed above nor a registered memory capacity type is rejected.
        throw new NotSupportedException();
    }

    #endregion

    #region Serialization members

    /// <summary>
    /// The value is stored as text that includes its unit. A reader therefore accepts data written
    /// in any memory capacity unit.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        get => ToInvariantAsIsString();
        set
        {
            // Invariant culture is used on both the write and read sides, so the decimal separator
            // does not depend on the machine.
            DimValue v = DimValue.Parse(
                value,
                Dimension.MemoryCapacity,
                System.Globalization.CultureInfo.InvariantCulture,
                null);

            // The stored unit may differ from gigabit, so the parsed value is rescaled before it
            // is assigned.
            Value = v.ConvertTo((DimUnitId)MemoryCapacityUnit.Gigabit).Value;
        }
    }

    #endregion
}

#endregion
