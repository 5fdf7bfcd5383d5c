using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;


namespace Melnotro.Data.Dimensional;



#region LuminousIntensityFemtocandelaValue


/// <summary>
/// Represents a LuminousIntensity value in Femtocandela.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[System.ComponentModel.TypeConverter(typeof(LuminousIntensityFemtocandelaValueTypeConverter))]
public struct LuminousIntensityFemtocandelaValue :
    IDimValue, IComparable, IFormattable
#pragma warning disable 612
    , IConvertible
#pragma warning restore 612
{

    /// <summary>
    /// Implicitly casts a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value to a <see cref="DimValue">DimValue</see> value.
    /// </summary>
    public static implicit operator DimValue(LuminousIntensityFemtocandelaValue value)
    {
        // The unit enum is cast straight to DimUnitId, so LuminousIntensityUnit members must carry
        // the same numeric ids as the matching DimUnitId entries.
        return new DimValue(value.Value, (DimUnitId)value.Unit);
    }

    /// <summary>
    /// Explicitly casts a <see cref="DimValue">DimValue</see> value to a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value.
    /// </summary>
    public static explicit operator LuminousIntensityFemtocandelaValue(DimValue value)
    {
        // Only the dimension is checked; any LuminousIntensity unit is accepted and rescaled to
        // femtocandela, while any other dimension throws InvalidCastException.
        if (value.DimUnit.Dimension != Dimension.LuminousIntensity)
            throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousIntensity));

        // The stored number is always in femtocandela after this cast, whatever unit the source
        // DimValue used.
        return new LuminousIntensityFemtocandelaValue(value.ConvertTo((DimUnitId)LuminousIntensityUnit.Femtocandela).Value);
    }

    /// <summary>
    /// Implicitly casts a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value to a <see cref="LuminousIntensityValue">LuminousIntensityValue</see> value.
    /// </summary>
    public static implicit operator LuminousIntensityValue(LuminousIntensityFemtocandelaValue value)
    {
        return new LuminousIntensityValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicitly casts a <see cref="LuminousIntensityValue">LuminousIntensityValue</see> value to a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value.
    /// </summary>
    public static implicit operator LuminousIntensityFemtocandelaValue(LuminousIntensityValue value)
    {
        // Converts first, so a LuminousIntensityValue in any intensity unit becomes a femtocandela
        // number before it is stored.
        return new LuminousIntensityFemtocandelaValue(value.ConvertTo(LuminousIntensityUnit.Femtocandela).Value);
    }

    /// <summary>
    /// Implicitly casts a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value to a numeric value in <see cref="LuminousIntensityUnit.Femtocandela">LuminousIntensityUnit.Femtocandela</see> unit.
    /// </summary>
    public static implicit operator double(LuminousIntensityFemtocandelaValue value)
    {
        return value.Value;
    }

    /// <summary>
    /// Implicitly casts a numeric value in <see cref="LuminousIntensityUnit.Femtocandela">LuminousIntensityUnit.Femtocandela</see> unit to a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value.
    /// </summary>
    public static implicit operator LuminousIntensityFemtocandelaValue(double value)
    {
        // A bare double is taken as femtocandela with no check; 5.0 becomes 5 femtocandela.
        return new LuminousIntensityFemtocandelaValue(value);
    }

    #region Operators


    /// <summary>
    /// Checks whether left value is equal to right value.
    /// </summary>
    public static bool operator ==(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        // Equality is decided by DimValue, so this operator and Equals follow the same rule as the
        // general type.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// Checks whether left value is not equal to right value.
    /// </summary>
    public static bool operator !=(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// Checks whether left value is less than right value.
    /// </summary>
    public static bool operator <(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// Checks whether left value is less than or equal to right value.
    /// </summary>
    public static bool operator <=(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// Checks whether left value is greater than right value.
    /// </summary>
    public static bool operator >(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// Checks whether left value is greater than or equal to right value.
    /// </summary>
    public static bool operator >=(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Returns the negation of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue operator -(LuminousIntensityFemtocandelaValue dv)
    {
        return new LuminousIntensityFemtocandelaValue(-dv.Value);
    }
    /// <summary>
    /// Returns the result of addition of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> values.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue operator +(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        // The sum goes through DimValue and back through the explicit cast, so the result is in
        // femtocandela even if DimValue returns another intensity unit.
        return (LuminousIntensityFemtocandelaValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Returns the result of subtraction of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value from another.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue operator -(LuminousIntensityFemtocandelaValue left, LuminousIntensityFemtocandelaValue right)
    {
        return (LuminousIntensityFemtocandelaValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Returns the result of multiplication of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> values.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue operator *(LuminousIntensityFemtocandelaValue left, double right)
    {
        // Scaling keeps the unit and does no conversion: 3 femtocandela * 2 gives 6 femtocandela.
        return new LuminousIntensityFemtocandelaValue(left.Value * right);
    }

    /// <summary>
    /// Returns the result of multiplication of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> values.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue operator *(double left, LuminousIntensityFemtocandelaValue right)
    {
        return new LuminousIntensityFemtocandelaValue(left * right.Value);
    }

    /// <summary>
    /// Returns the result of multiplication of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> values.
    /// </summary>
    public static DimValue operator *(LuminousIntensityFemtocandelaValue left, DimValue right)
    {
        return (DimValue)left * right;
    }

    /// <summary>
    /// Returns the result of division of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value with a scalar value.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue operator /(LuminousIntensityFemtocandelaValue left, double right)
    {
        // Division is done on the raw number first; dividing by 0 follows double rules and gives
        // infinity or NaN before the cast back.
        return (LuminousIntensityFemtocandelaValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
    }

    /// <summary>
    /// Returns the result of division of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value with another <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value.
    /// </summary>
    public static DimValue operator /(double left, LuminousIntensityFemtocandelaValue right)
    {
        // The result is a general DimValue because a number divided by an intensity is no longer
        // an intensity; the left side is wrapped as dimensionless first.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Returns the result of division of a <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value with another <see cref="LuminousIntensityFemtocandelaValue">LuminousIntensityFemtocandelaValue</see> value.
    /// </summary>
    public static DimValue operator /(LuminousIntensityFemtocandelaValue left, DimValue right)
    {
        return (DimValue)left / right;
    }

    #endregion Operators

    /// <summary>
    /// Attempts to parse a <see cref="string" /> and return a <see cref="LuminousIntensityFemtocandelaValue" /> value equivalent of the string.
    /// </summary>
    public static bool TryParse(string s, out LuminousIntensityFemtocandelaValue dv)
    {
        // The target unit id is given to DimValue.TryParse; the explicit cast below still converts
        // any intensity result to femtocandela.
        bool result = DimValue.TryParse(s, LuminousIntensityFemtocandelaUnit.Instance.Id, out DimValue ddv);
        if (result)
            dv = (LuminousIntensityFemtocandelaValue)ddv;
        else
            dv = default(LuminousIntensityFemtocandelaValue);
        return result;
    }

    /// <summary>
    /// Attempts to parse a <see cref="string" /> and return a <see cref="LuminousIntensityFemtocandelaValue" /> value equivalent of the string.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousIntensityFemtocandelaValue dv)
    {
        // Same as the plain overload, but the caller's culture and preferences steer how the text
        // is read.
        bool result = DimValue.TryParse(s, provider, preferences, LuminousIntensityFemtocandelaUnit.Instance.Id, out DimValue ddv);
        if (result)
            dv = (LuminousIntensityFemtocandelaValue)ddv;
        else
            dv = default(LuminousIntensityFemtocandelaValue);
        return result;
    }
    /// <summary>
    /// Parses a <see cref="string" /> and returns a <see cref="LuminousIntensityFemtocandelaValue" /> value equivalent of the string.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue Parse(string s)
    {
        // Unlike TryParse this throws on bad text; the cast also throws InvalidCastException if
        // the parsed unit is not an intensity.
        return (LuminousIntensityFemtocandelaValue)DimValue.Parse(s, LuminousIntensityFemtocandelaUnit.Instance.Id);
    }

    /// <summary>
    /// Parses a <see cref="string" /> and returns a <see cref="LuminousIntensityFemtocandelaValue" /> value equivalent of the string.
    /// </summary>
    public static LuminousIntensityFemtocandelaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        return (LuminousIntensityFemtocandelaValue)DimValue.Parse(s, LuminousIntensityFemtocandelaUnit.Instance.Id, provider, preferences);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LuminousIntensityFemtocandelaValue" /> struct.
    /// </summary>
    public LuminousIntensityFemtocandelaValue(double value)
    {
        // Stores the number as femtocandela without any range check; negative, NaN and infinite
        // values are kept.
        this.Value = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LuminousIntensityFemtocandelaValue" /> struct.
    /// The value is parsed from string in LuminousIntensity range and than converted to Femtocandela.
    /// </summary>
    public LuminousIntensityFemtocandelaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var ddv = DimValue.Parse(s, (DimUnitId)LuminousIntensityUnit.Femtocandela, provider, preferences);
        Value = ddv.ConvertTo((DimUnitId)LuminousIntensityUnit.Femtocandela).Value;
    }

    /// <summary>
    /// Gets the numeric value in <see cref="LuminousIntensityUnit.Femtocandela">LuminousIntensityUnit.Femtocandela</see> unit.
    /// </summary>
    public double Value { get; set; }

    /// <summary>
    /// Gets the <see cref="LuminousIntensityUnit">LuminousIntensityUnit</see> unit of the value.
    /// </summary>
    public LuminousIntensityUnit Unit => LuminousIntensityUnit.Femtocandela;

    /// <summary>
    /// Unit is fixed to femtocandela, so the id here never changes between instances.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

    /// <summary>
    /// Gets the absolute value of the value.
    /// </summary>
    public LuminousIntensityFemtocandelaValue Abs()
    {
        // Uses Math.Abs on the raw number, so the unit stays femtocandela.
        return new LuminousIntensityFemtocandelaValue(Math.Abs(Value));
    }

    /// <summary>
    /// Returns new <see cref="LuminousIntensityValue">LuminousIntensityValue</see> value with value converted in <see cref="Dimensional.Standard.Units.LuminousIntensity.StandardUnit">Dimensional.Standard.Units.LuminousIntensity.StandardUnit</see> units.
    /// </summary>
    public LuminousIntensityValue ToStandardUnit()
    {
        // The explicit DimUnit is used so the repository decides whether femtocandela is the
        // standard unit; if it is, no conversion is done.
        if (((IDimValue)this).DimUnit.IsStandard)
            return this;

        // Candela is taken as the standard intensity unit here.
        return (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminousIntensityUnit.Candela);
    }


    /// <summary>
    /// Converts the value to <see cref="LuminousIntensityValue" /> in <see cref="LuminousIntensityUnit">LuminousIntensityUnit</see> unit.
    /// </summary>
    public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit)
    {
        return (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
    }

    /// <summary>
    /// Returns <see cref="bool" /> value which indicates whether value can be converted to another point range and unit.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId)
    {
        // Only the unit ids are checked, so the answer is the same for every value of this type.
        return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
    }

    /// <summary>
    /// Converts the value to <see cref="IDimValue" /> value with the same dimension but another point range and unit.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
    {
        return DimUnitConverter.Convert((DimValue)this, dimUnitId);
    }

    /// <summary>
    /// Selects the most appropriate unit out of Imperial and SI and converts the value to the point range and unit with the same magnitude.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
    {
        //already the best unit
        return this;
    }

    /// <summary>
    /// Compares the value to an object.
    /// </summary>
    public int CompareTo(object other)
    {
        // Anything that is not an IDimValue, null included, compares as equal (0), so sorting
        // mixed objects leaves those items where they fall.
        if (!(other is IDimValue))
            return 0;
        // Other dimensional values are compared through DimValue, so a value in another intensity
        // unit is compared by quantity, not by its raw number.
        var ddv = new DimValue((IDimValue)other);
        if ((DimValue)this < ddv) return -1;
        if ((DimValue)this > ddv) return 1;
        return 0;
    }

    /// <summary>
    /// Returns a <see cref="bool" /> value indicating whether the value equals to another object.
    /// </summary>
    public override bool Equals(object obj)
    {
        return ((DimValue)this).Equals(obj);
    }

    /// <summary>
    /// Returns a hash code for the value.
    /// </summary>
    public override int GetHashCode()
    {
        return ((DimValue)this).GetHashCode();
    }

    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    public override string ToString()
    {
        // The true flag is passed to every DimValue.ToString overload in this type, so all text
        // forms share that setting.
        return ((DimValue)this).ToString(true);
    }

    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
    {
        return ((DimValue)this).ToString(provider, preferences, true);
    }


    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    public string ToString(string format)
    {
        return ((DimValue)this).ToString(format, true);
    }

    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    public string ToString(string format, IFormatProvider provider)
    {
        return ((DimValue)this).ToString(format, provider, true);
    }

    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
    {
        return ((DimValue)this).ToString(format, provider, preferences, true);
    }

    /// <summary>
    /// Returns string with value in InvariantCulture without unit string.
    /// </summary>
    public string ToInvariantAsIsString()
    {
        return ((DimValue)this).ToInvariantAsIsString();
    }



    /// <summary>
    /// Returns the <see cref="TypeCode" /> for this instance.
    /// </summary>
    TypeCode IConvertible.GetTypeCode()
    {
        // TypeCode.Object makes Convert.ChangeType go through ToType instead of a built-in numeric
        // conversion.
        return TypeCode.Object;
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    bool IConvertible.ToBoolean(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    byte IConvertible.ToByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    char IConvertible.ToChar(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    DateTime IConvertible.ToDateTime(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    decimal IConvertible.ToDecimal(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    short IConvertible.ToInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    int IConvertible.ToInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    long IConvertible.ToInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    sbyte IConvertible.ToSByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    float IConvertible.ToSingle(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns a <see cref="string" /> that represents this instance.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider)
    {
        // Calls ToString(provider, null), so no dimensional preferences are applied.
        return ToString(provider);
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    ushort IConvertible.ToUInt16(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    uint IConvertible.ToUInt32(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported.
    /// </summary>
    ulong IConvertible.ToUInt64(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns the numeric <see cref="double" /> value of this instance in its current <see cref="LuminousIntensityUnit">LuminousIntensityUnit</see> unit.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider)
    {
        // Returns the raw femtocandela number with no conversion; the provider is not used.
        return Value;
    }

    /// <summary>
    /// Converts the value of this instance to an <see cref="object" /> of the specified type.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // The checks run in a fixed order and the first match wins; exact types come before the
        // repository lookup, so these four never go through unit conversion.
        if (conversionType == typeof(LuminousIntensityValue))
            return (LuminousIntensityValue)this;

        if (conversionType == typeof(double))
            return ((IConvertible)this).ToDouble(provider);

        if (conversionType == typeof(DimValue))
            return (DimValue)this;
        // A request for the interface returns a boxed DimValue, not this struct, so callers get
        // the general type and not LuminousIntensityFemtocandelaValue.
        if (conversionType == typeof(IDimValue))
            return (DimValue)this;

        // Any other target type must be a registered unit type of the LuminousIntensity dimension;
        // the dimension check stops a registered type of another dimension from receiving a value
        // it cannot represent.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.LuminousIntensity)
        {
            var ddv = DimUnitConverter.Convert((DimValue)this, unit.Id);
            // The target type is built through a constructor that takes a single double, so every
            // registered type reached here needs one; the value passed is already in that type's
            // unit.
            return Activator.CreateInstance(conversionType, ddv.Value);
        }
        throw new NotSupportedException();

    }

    /// <summary>
    /// Serialized as a string under the name "Value", not as a double, so the stored form is the
    /// invariant text from ToInvariantAsIsString.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        // The getter writes the number in invariant culture without unit text, so stored data does
        // not change with the current culture.
        get { return ToInvariantAsIsString(); }
        set
        {
            // Parsing uses the whole LuminousIntensity dimension and the invariant culture, then
            // converts to femtocandela, so stored text in another intensity unit is still read
            // into this unit.
            var ddv = DimValue.Parse(value, Dimension.LuminousIntensity, CultureInfo.InvariantCulture, null);
            Value = ddv.ConvertTo((DimUnitId)LuminousIntensityUnit.Femtocandela).Value;
        }
    }

    /// <summary>
    /// Zero LuminousIntensity value.
    /// </summary>
    public static readonly LuminousIntensityFemtocandelaValue Zero = new LuminousIntensityFemtocandelaValue(0);
}

#endregion LuminousIntensityFemtocandelaValue
