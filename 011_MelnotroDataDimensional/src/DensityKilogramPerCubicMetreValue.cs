using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A Density value in kg/cu m.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(DensityKilogramPerCubicMetreValueTypeConverter))]
public struct DensityKilogramPerCubicMetreValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Static methods and operators

    /// <summary>The implicit cast method from a Density value in kg/cu m to a <see cref="DimValue"/><see langword="" />
    /// instance.</summary>
    /// <param name="value">
    /// The <see cref="DensityKilogramPerCubicMetreValue"/>'s value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DimValue"/>. <see langword="" />
    /// </returns>
    public static implicit operator DimValue(DensityKilogramPerCubicMetreValue value)
    {
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>The explicit cast method from a <see cref="DimValue"/>' instance to a kg/cu m value.
    /// </summary>
    /// <param name="value">
    /// The <see cref="DimValue"/>'s value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DensityKilogramPerCubicMetreValue"/>.
    /// </returns>
    /// <exception cref="InvalidCastException"></exception>
    /// <exception cref="OverflowException"></exception>
    public static explicit operator DensityKilogramPerCubicMetreValue(DimValue value)
    {
        // Only the dimension is checked here, so any density unit is accepted and rescaled to
        // kilograms per cubic metre on the next line. A value of another dimension throws first.
        if (value.DimUnit.Dimension != Dimension.Density)
        {
            // The message is built from the resource format string, with the offending unit and
            // the expected dimension as its two arguments.
            throw new InvalidCastException(string.Format(
                Resources.IncompatibleUnits, value.DimUnit, Dimension.Density));
        }
        // For example, 2500 g/cu m becomes 2.5 here, since 1000 g is 1 kg. Only the converted
        // number is kept.
        var convertedValue = value.ConvertTo(DensityUnit.KilogramPerCubicMetre);
        return new DensityKilogramPerCubicMetreValue(convertedValue.Value);
    }

    /// <summary>The implicit cast method from a Density value in kg/cu m to a <see cref="DensityValue"/><see langword="" />
    /// instance.</summary>
    /// <param name="value">
    /// The <see cref="DensityKilogramPerCubicMetreValue"/>'s value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DensityValue"/>. <see langword="" />
    /// </returns>
    public static implicit operator DensityValue(DensityKilogramPerCubicMetreValue value)
    {
        return new DensityValue(value.Value, value.Unit);
    }

    /// <summary>The implicit cast method from a <see cref="DensityValue"/>' instance to a kg/cu m value.</summary>
    /// <param name="value">
    /// The <see cref="DensityValue"/>'s instance value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DensityKilogramPerCubicMetreValue"/>.
    /// </returns>
    public static implicit operator DensityKilogramPerCubicMetreValue(DensityValue value)
    {
        var convertedValue = value.ConvertTo(DensityUnit.KilogramPerCubicMetre);
        return new DensityKilogramPerCubicMetreValue(convertedValue.Value);
    }

    /// <summary>The implicit cast method from a kg/cu m value to its <see cref="double"/>' value in
    /// standard SI unit.</summary>
    /// <param name="value">
    /// The Density value used for conversion.
    /// </param>
    /// <returns>
    /// The <see cref="double"/>' value equivalent in standard SI unit.
    /// </returns>
    public static implicit operator double(DensityKilogramPerCubicMetreValue value)
    {
        return value.Value;
    }

    /// <summary>The implicit cast method from a <see cref="double"/>' value to a kg/cu m value when we already know the value
    /// is expressed in standard SI unit.</summary>
    /// <param name="value">
    /// The <see cref="double"/>'s instance value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent Density <see cref="DensityKilogramPerCubicMetreValue"/>.
    /// </returns>
    public static implicit operator DensityKilogramPerCubicMetreValue(double value)
    {
        return new DensityKilogramPerCubicMetreValue(value);
    }

    /// <summary>
    /// The equality operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the equality operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the equality operator.
    /// </param>
    /// <returns>
    /// The result of the equality operator.
    /// </returns>
    public static bool operator ==(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        // Equality is decided by DimValue, which carries the unit with the number. Comparing Value
        // directly would bypass DimValue's rule.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// The not equals operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the not equals operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the not equals operator.
    /// </param>
    /// <returns>
    /// The result of the not equality operator.
    /// </returns>
    public static bool operator !=(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        // This is kept as the DimValue operator, so == and != share one definition.
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// The less than operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the less than operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the less than operator.
    /// </param>
    /// <returns>
    /// The result of the less than operator.
    /// </returns>
    public static bool operator <(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        // All ordering operators go through DimValue so that they agree with ==, Equals and
        // GetHashCode.
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// The less than or equal to operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the less than or equal to operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the less than or equal to operator.
    /// </param>
    /// <returns>
    /// The result of the less than or equal to operator.
    /// </returns>
    public static bool operator <=(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// The greater than operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the greater than operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the greater than operator.
    /// </param>
    /// <returns>
    /// The result of the greater than operator.
    /// </returns>
    public static bool operator >(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// The greater than or equal to operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the greater than or equal to operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the greater than or equal to operator.
    /// </param>
    /// <returns>
    /// The result of the greater than or equal to operator.
    /// </returns>
    public static bool operator >=(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        return (DimValue)left >= (DimValue)right;
    }

    /// <summary>
    /// Unary negation operator.
    /// </summary>
    /// <param name="dv">
    /// The dimensional value to be negated.
    /// </param>
    /// <returns>
    /// The negated value.
    /// </returns>
    public static DensityKilogramPerCubicMetreValue operator -(DensityKilogramPerCubicMetreValue dv)
    {
        return new DensityKilogramPerCubicMetreValue(-dv.Value);
    }

    /// <summary>
    /// Summation operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the summation operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the summation operator.
    /// </param>
    /// <returns>
    /// The result of the summation.
    /// </returns>
    public static DensityKilogramPerCubicMetreValue operator +(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        // The sum is computed in DimValue and cast back. The explicit cast re-checks the dimension
        // and rescales into kilograms per cubic metre.
        return (DensityKilogramPerCubicMetreValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtraction operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the subtraction operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the subtraction operator.
    /// </param>
    /// <returns>
    /// The result of the subtraction.
    /// </returns>
    public static DensityKilogramPerCubicMetreValue operator -(DensityKilogramPerCubicMetreValue left, DensityKilogramPerCubicMetreValue right)
    {
        // This mirrors the addition path: it is computed in DimValue and cast back into kilograms
        // per cubic metre.
        return (DensityKilogramPerCubicMetreValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Product operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the product operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="double"/> value of the product operator.
    /// </param>
    /// <returns>
    /// The result of the product.
    /// </returns>
    public static DensityKilogramPerCubicMetreValue operator *(DensityKilogramPerCubicMetreValue left, double right)
    {
        // Scaling by a plain number keeps the unit, so the raw Value is multiplied directly. For
        // example, 1.2 kg/cu m times 3 gives 3.6 kg/cu m.
        return new DensityKilogramPerCubicMetreValue(left.Value * right);
    }

    /// <summary>
    /// Product operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="double"/> value of the product operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the product operator.
    /// </param>
    /// <returns>
    /// The result of the product.
    /// </returns>
    public static DensityKilogramPerCubicMetreValue operator *(double left, DensityKilogramPerCubicMetreValue right)
    {
        return new DensityKilogramPerCubicMetreValue(left * right.Value);
    }

    /// <summary>
    /// Product operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the product operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DimValue"/> value of the product operator.
    /// </param>
    /// <returns>
    /// The result of the product.
    /// </returns>
    public static DimValue operator *(DensityKilogramPerCubicMetreValue left, DimValue right)
    {
        // The result is a general DimValue because the product's unit is derived and this struct
        // cannot hold it.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Division operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the division operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="double"/> value of the division operator.
    /// </param>
    /// <returns>
    /// The result of the division.
    /// </returns>
    public static DensityKilogramPerCubicMetreValue operator /(DensityKilogramPerCubicMetreValue left, double right)
    {
        // This goes through DimValue and the explicit cast, and the result stays in kilograms per
        // cubic metre. Dividing by zero follows double rules and gives infinity or NaN.
        return (DensityKilogramPerCubicMetreValue)new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// Division operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="double"/> value of the division operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the division operator.
    /// </param>
    /// <returns>
    /// The result of the division.
    /// </returns>
    public static DimValue operator /(double left, DensityKilogramPerCubicMetreValue right)
    {
        // The number is wrapped as a dimensionless value so the quotient gets a reciprocal unit.
        // For example, 2 / (4 kg/cu m) is 0.5 cubic metres per kilogram, which is why a DimValue
        // is returned.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Division operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityKilogramPerCubicMetreValue"/> value of the division operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DimValue"/> value of the division operator.
    /// </param>
    /// <returns>
    /// The result of the division.
    /// </returns>
    public static DimValue operator /(DensityKilogramPerCubicMetreValue left, DimValue right)
    {
        // The combined unit from DimValue division is kept, so the result is not cast back to this
        // struct.
        return (DimValue)left / right;
    }

    /// <summary>
    /// Tries to parse a string into a density value in kg/cu m.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <param name="dv">
    /// The parsed density value in kg/cu m.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the string could be parsed, otherwise <see langword="false"/>.
    /// </returns>
    public static bool TryParse(string s, out DensityKilogramPerCubicMetreValue dv)
    {
        // The unit id is passed as the unit for the parse step. How a bare number is read is
        // settled inside DimValue.TryParse.
        var success = DimValue.TryParse(s, DensityKilogramPerCubicMetreUnit.Instance.Id, out var v);
        // On failure, dv is default, which has a Value of 0, the same as a parsed zero, so always
        // check the flag. On success, the cast can still throw if the text named a unit of another
        // dimension.
        dv = success ? (DensityKilogramPerCubicMetreValue) v : default(DensityKilogramPerCubicMetreValue);
        return success;
    }

    /// <summary>
    /// Tries to parse a string into a density value in kg/cu m.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <param name="provider">
    /// A culture-specific format provider. May be null.
    /// </param>
    /// <param name="preferences">
    /// (optional) The <see cref="IDimPreferences"/> to be used if the <paramref name="provider"/> 
    /// does not implement <see cref="IDimPreferences"/> or is <see langword="null"/>.
    /// </param>
    /// <param name="dv">
    /// The parsed density value in kg/cu m.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the string could be parsed, otherwise <see langword="false"/>.
    /// </returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DensityKilogramPerCubicMetreValue dv)
    {
        // This is the same flow as the overload above, but numbers follow the provider, with
        // preferences used when the provider lacks them.
        var success = DimValue.TryParse(s, provider, preferences, DensityKilogramPerCubicMetreUnit.Instance.Id, out var v);
        // The out value is zero on failure, and the cast may throw for a non-density unit.
        dv = success ? (DensityKilogramPerCubicMetreValue) v : default(DensityKilogramPerCubicMetreValue);
        return success;
    }

    /// <summary>
    /// Parses the string to a density value in kg/cu m.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <returns>
    /// The density value in kg/cu m
    /// </returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="FormatException"></exception>
    public static DensityKilogramPerCubicMetreValue Parse(String s)
    {
        // The cast converts any density unit in the text into kilograms per cubic metre. A unit of
        // another dimension throws InvalidCastException here.
        return (DensityKilogramPerCubicMetreValue) DimValue.Parse(s, DensityKilogramPerCubicMetreUnit.Instance.Id);
    }

    /// <summary>
    /// Parses the string to a density value in kg/cu m.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <param name="provider">
    /// A culture-specific format provider. May be null.
    /// </param>
    /// <param name="preferences">
    /// (optional) The <see cref="IDimPreferences"/> to be used if the <paramref name="provider"/> 
    /// does not implement <see cref="IDimPreferences"/> or is <see langword="null"/>.
    /// </param>
    /// <returns>
    /// The density value in kg/cu m
    /// </returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="FormatException"></exception>
    public static DensityKilogramPerCubicMetreValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // Provider and preferences are passed in a different order than in TryParse. Keep this
        // order if the call is edited.
        return (DensityKilogramPerCubicMetreValue) DimValue.Parse(s, DensityKilogramPerCubicMetreUnit.Instance.Id, provider,  preferences);
    }

    /// <summary>
    /// Zero value.
    /// </summary>
    public static readonly DensityKilogramPerCubicMetreValue Zero = new (0);

    #endregion
    
    #region Constructors


    /// <summary>Constructor based on the given value that it is expected to be contained
    /// in the standard SI unit of the dimension.</summary>
    /// <param name="value">The value in the standard SI unit of the dimension.</param>
    public DensityKilogramPerCubicMetreValue(double value)
    {
        // The number is stored as given, with no range check. Negative, infinite and NaN values
        // are kept.
        Value = value;
    }

    /// <summary>
    /// Constructor based on the given string.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <param name="provider">
    /// A culture-specific format provider. May be null.
    /// </param>
    /// <param name="preferences">
    /// (optional) The <see cref="IDimPreferences"/> to be used if the <paramref name="provider"/> 
    /// does not implement <see cref="IDimPreferences"/> or is <see langword="null"/>.
    /// </param>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="FormatException"></exception>
    public DensityKilogramPerCubicMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)DensityUnit.KilogramPerCubicMetre, provider, preferences);
        // For example, the text "500 g/cu m" stores a Value of 0.5.
        Value = dv.ConvertTo(DensityUnit.KilogramPerCubicMetre).Value;
    }


    /// <summary>
    /// The Density value expressed in kg/cu m unit.
    /// </summary>
    public double Value { get; set; }

    #endregion

    #region Inherited

    /// <summary>
    /// The unit of the value.
    /// </summary>
    public DensityUnit Unit => DensityUnit.KilogramPerCubicMetre;

    /// <summary>
    /// The DensityUnit is converted implicitly to a DimUnitId for the interface.
    /// </summary>
    DimUnitId IDimValue.DimUnitId => Unit;

    /// <summary>
    /// The repository lookup assumes the unit is registered there. The indexer throws if it is not.
    /// </summary>
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

    /// <summary>
    /// Returns the absolute value of this instance.
    /// </summary>
    /// <returns></returns>
    public DensityKilogramPerCubicMetreValue Abs()
    {
        // Taking the absolute value keeps the unit. A NaN Value stays NaN.
        return new DensityKilogramPerCubicMetreValue(System.Math.Abs(Value));
    }

    /// <summary>
    /// Converts the value to its standard unit.
    /// </summary>
    /// <returns></returns>
    public DensityValue ToStandardUnit()
    {
        // Both branches end in kilograms per cubic metre, because the conversion target is this
        // type's own unit.
        return ((IDimValue)this).DimUnit.IsStandard ? (DensityValue)this : (DensityValue)DimUnitConverter.Convert(this, DensityUnit.KilogramPerCubicMetre);
    }

    /// <summary>
    /// Converts the value to the new dimensional unit.
    /// </summary>
    /// <param name="unit">The unit.</param>
    /// <returns></returns>
    public DensityValue ConvertTo(DensityUnit unit) => (DensityValue)DimUnitConverter.Convert(this, unit);

    /// <summary>
    /// Checks if can convert to given <see cref="DimUnitId"/>.
    /// </summary>
    /// <param name="dimUnitId">The dimension unit's identifier.</param>
    /// <returns></returns>
    public bool CanConvertTo(DimUnitId dimUnitId) 
        => DimUnitConverter.CanConvert(Unit, dimUnitId);

    /// <summary>
    /// The interface version accepts any unit id. How a unit of another dimension is handled is
    /// left to DimUnitConverter.Convert.
    /// </summary>
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) =>  DimUnitConverter.Convert(this, dimUnitId);

    /// <summary>
    /// Selects an appropriate unit from a related unit system.
    /// </summary>
    /// <param name="preferredSystem">
    /// The preimary unit system.
    /// </param>
    /// <returns>
    /// The value converted in the selected unit.
    /// </returns>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) { return this; }

    #endregion
    
    #region Overridden From object

    /// <summary>
    /// Compares values to another value.
    /// </summary>
    /// <param name="other">
    /// The other.
    /// </param>
    /// <returns>
    /// The <see cref="int"/>.
    /// </returns>
    public int CompareTo(object other)
    {
        // Any object that is not an IDimValue, null included, compares as equal (0) rather than
        // throwing. Such items then have no defined place in a sort.
        if (!(other is IDimValue))
        {
            return 0;
        }

        // The other value is wrapped in a DimValue so the mixed-type operators can compare across
        // density units. For example, 1 kg/cu m compares equal in size to 1000 g/cu m only if
        // DimValue converts before comparing.
        var dv = new DimValue((IDimValue)other);

        // This uses the operator with a DimValue on the right, so this instance goes through its
        // implicit DimValue cast first.
        if (this < dv)
        {
            return -1;
        }

        // A separate "greater" test is needed because values that are neither less nor greater
        // fall through to 0. This includes NaN.
        if (this > dv)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
    /// </returns>
    public override int GetHashCode() => ((DimValue)this).GetHashCode();

    /// <summary>
    /// Returns a value that indicates whether this instance is equal to a specified object.
    /// </summary>
    /// <param name="obj">
    /// An <see cref="T:System.Object"/> to compare with this instance.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if obj has the same value as this instance; otherwise, <see langword="false"/>.
    /// </returns>
    public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

    /// <summary>
    /// Converts the value of the current <see cref="DensityKilogramPerCubicMetreValue"/> object to its equivalent <see cref="T:System.String"/> representation.
    /// </summary>
    /// <returns>
    /// A string that represents the current value.
    /// </returns>
    public override string ToString() => ((DimValue)this).ToString(true);

    /// <summary>
    /// Converts the value of the current <see cref="DensityKilogramPerCubicMetreValue"/> object to its equivalent <see cref="T:System.String"/> representation using the provided object.
    /// </summary>
    /// <param name="provider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <param name="preferences">
    /// (optional) The <see cref="IDimPreferences"/> to be used if the <paramref name="provider"/> 
    /// does not implement <see cref="IDimPreferences"/> or is <see langword="null"/>.
    /// </param>
    /// <returns>
    /// A string that represents the current value.
    /// </returns>
    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) 
        => ((DimValue)this).ToString(provider, preferences, true);

    /// <summary>
    /// Formats the value of the current instance using the specified format.
    /// </summary>
    /// <param name="format">
    /// The format to use.- or -A null reference (Nothing in Visual Basic) to use the default format ("G").
    /// </param>
    /// <returns>
    /// The value of the current instance in the specified format.
    /// </returns>
    public string ToString(string format) => ((DimValue)this).ToString(format, true);

    /// <summary>
    /// Formats the value of the current instance using the specified format and provider.
    /// </summary>
    /// <param name="format">
    /// The format to use.- or -A null reference (Nothing in Visual Basic) to use the default format ("G").
    /// </param>
    /// <param name="provider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <returns>
    /// The value of the current instance in the specified format.
    /// </returns>
    public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

    /// <summary>
    /// Formats the current value expressed in the default unit
    /// using the provided format, provider object, and preferences
    /// If null, the primary default settings are used.
    /// </summary>
    /// <param name="format">
    /// The format to use.- or -A null reference (Nothing in Visual Basic) to use the default format ("G").
    /// </param>
    /// <param name="provider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <param name="preferences">
    /// The preferences object.
    /// </param>
    /// <returns>
    /// The value of the current instance in the specified format.
    /// </returns>
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

    /// <summary>
    /// Returns string suitable for <see cref="DensityKilogramPerCubicMetreValue.Parse(string)"/> and <see cref="DensityKilogramPerCubicMetreValue.TryParse(string,out DensityKilogramPerCubicMetreValue)"/> methods. 
    /// Uses <see cref="CultureInfo.InvariantCulture"/> format for floating/fixed/exponential point numbers.
    /// </summary>
    /// <returns>String suitable for parsing and serialization.</returns>
    public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

    #endregion

    #region Explicit IConvertible implementation

    /// <summary>Returns the <see cref="TypeCode" /> for this instance.</summary>
    /// <returns>The enumerated constant that is the <see cref="TypeCode" /> of the class or value type that implements this interface.</returns>
    TypeCode IConvertible.GetTypeCode()
    {
        // Object is returned because density has no primitive TypeCode. Convert.ChangeType then
        // goes through ToType.
        return TypeCode.Object;
    }

    /// <summary>Converts the value of this instance to an equivalent Boolean value using the specified culture-specific formatting information.</summary>
    /// <returns>A Boolean value equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    bool IConvertible.ToBoolean(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>Converts the value of this instance to an equivalent 8-bit unsigned integer using the specified culture-specific formatting information.</summary>
    /// <returns>An 8-bit unsigned integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    byte IConvertible.ToByte(IFormatProvider provider)
    {
        throw new NotSupportedException();
    }

    /// <summary>Converts the value of this instance to an equivalent Unicode character using the specified culture-specific formatting information.</summary>
    /// <returns>A Unicode character equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent <see cref="T:System.DateTime" /> using the specified culture-specific formatting information.</summary>
    /// <returns>A <see cref="T:System.DateTime" /> instance equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent <see cref="T:System.Decimal" /> number using the specified culture-specific formatting information.</summary>
    /// <returns>A <see cref="T:System.Decimal" /> number equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent 16-bit signed integer using the specified culture-specific formatting information.</summary>
    /// <returns>A 16-bit signed integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent 32-bit signed integer using the specified culture-specific formatting information.</summary>
    /// <returns>A 32-bit signed integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent 64-bit signed integer using the specified culture-specific formatting information.</summary>
    /// <returns>A 64-bit signed integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent 8-bit signed integer using the specified culture-specific formatting information.</summary>
    /// <returns>An 8-bit signed integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent single-precision floating-point number using the specified culture-specific formatting information.</summary>
    /// <returns>A single-precision floating-point number equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent <see cref="T:System.String" /> using the specified culture-specific formatting information.</summary>
    /// <returns>A <see cref="T:System.String" /> instance equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    string IConvertible.ToString(IFormatProvider provider) { return ToString(provider, null); }

    /// <summary>Converts the value of this instance to an equivalent 16-bit unsigned integer using the specified culture-specific formatting information.</summary>
    /// <returns>A 16-bit unsigned integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent 32-bit unsigned integer using the specified culture-specific formatting information.</summary>
    /// <returns>A 32-bit unsigned integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent 64-bit unsigned integer using the specified culture-specific formatting information.</summary>
    /// <returns>A 64-bit unsigned integer equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

    /// <summary>Converts the value of this instance to an equivalent <see cref="T:System.Double" /> number using the specified culture-specific formatting information.</summary>
    /// <returns>A <see cref="T:System.Double" /> number equivalent to the value of this instance.</returns>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    double IConvertible.ToDouble(IFormatProvider provider) { return Value; }

    /// <summary>Converts the value of this instance to an <see cref="T:System.Object" /> of the specified <see cref="T:System.Type" /> that has an equivalent value, using the specified culture-specific formatting information.</summary>
    /// <returns>An <see cref="T:System.Object" /> instance of type conversionType whose value is equivalent to the value of this instance.</returns>
    /// <param name="conversionType">The <see cref="T:System.Type" /> to which the value of this instance is converted.</param>
    /// <param name="provider">An <see cref="T:System.IFormatProvider" /> interface implementation that supplies culture-specific formatting information.</param>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        // Exact type matches are checked before the repository lookup, so these targets skip
        // reflection.
        if (conversionType == typeof(DensityValue)) return (DensityValue)this;
        if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue)) return (DimValue)this;
        // A request for the interface type gets a boxed DimValue, not this struct.
        if (conversionType == typeof(IDimValue)) return (DimValue)this;

        // Other registered types are accepted only if their unit is a density unit.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var du) && du.Dimension == Dimension.Density)
        {
            // This assumes the target type has a constructor taking one double in its own unit.
            // For example, 2.5 kg/cu m becomes 2500 for a gram type.
            return Activator.CreateInstance(conversionType, [DimUnitConverter.Convert(this, du.Id).Value]);
        }

        // Unregistered types, and registered ones of another dimension, end here.
        throw new NotSupportedException();
    }

    #endregion

    /// <summary>
    /// The serialized string representation of the instance's value.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        get
        {
            // This writes a string with its unit rather than a bare double, so the unit is kept in
            // stored data.
            return ToInvariantAsIsString();
        }
        set
        {
            // The invariant culture keeps stored data independent of the reader's culture. Parsing
            // by dimension accepts strings saved by any density type.
            var v = DimValue.Parse(value, Dimension.Density, CultureInfo.InvariantCulture);
            // For example, a stored "2500 g/cu m" is read back as 2.5.
            Value = v.ConvertTo(DensityUnit.KilogramPerCubicMetre).Value;
        }
    }
}
