using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A Density value in gram/cu m.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(DensityGramPerCubicMetreValueTypeConverter))]
public struct DensityGramPerCubicMetreValue : IDimValue, IComparable, IFormattable, IConvertible
{
    #region Static methods and operators

    /// <summary>The implicit cast method from a Density value in gram/cu m to a <see cref="DimValue"/><see langword="" />
    /// instance.</summary>
    /// <param name="value">
    /// The <see cref="DensityGramPerCubicMetreValue"/>'s value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DimValue"/>. <see langword="" />
    /// </returns>
    public static implicit operator DimValue(DensityGramPerCubicMetreValue value)
    {
        return new DimValue(value.Value, value.Unit);
    }

    /// <summary>The explicit cast method from a <see cref="DimValue"/>' instance to a value in gram/cu m.
    /// </summary>
    /// <param name="value">
    /// The <see cref="DimValue"/>'s value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DensityGramPerCubicMetreValue"/>.
    /// </returns>
    /// <exception cref="InvalidCastException"></exception>
    /// <exception cref="OverflowException"></exception>
    public static explicit operator DensityGramPerCubicMetreValue(DimValue value)
    {
        // Only the dimension is checked here, so any density unit is accepted and rescaled to
        // grams per cubic metre on the next line. A value of another dimension throws before any
        // conversion is tried.
        if (value.DimUnit.Dimension != Dimension.Density)
        {
            // The message is built from the resource format string, with the offending unit and
            // the expected dimension as its two arguments.
            throw new InvalidCastException(string.Format(
                Resources.IncompatibleUnits, value.DimUnit, Dimension.Density));
        }
        // The source may be in any density unit. For example, 2.5 kg/cu m becomes 2500 here
        // because 1 kg is 1000 g, and only the converted number is kept.
        var convertedValue = value.ConvertTo(DensityUnit.GramPerCubicMetre);
        return new DensityGramPerCubicMetreValue(convertedValue.Value);
    }

    /// <summary>The implicit cast method from a Density value in gram/cu m to a <see cref="DensityValue"/><see langword="" />
    /// instance.</summary>
    /// <param name="value">
    /// The <see cref="DensityGramPerCubicMetreValue"/>'s value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DensityValue"/>. <see langword="" />
    /// </returns>
    public static implicit operator DensityValue(DensityGramPerCubicMetreValue value)
    {
        return new DensityValue(value.Value, value.Unit);
    }

    /// <summary>The implicit cast method from a <see cref="DensityValue"/>' instance to a name value in gram/cu m.</summary>
    /// <param name="value">
    /// The <see cref="DensityValue"/>'s instance value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent <see cref="DensityGramPerCubicMetreValue"/>.
    /// </returns>
    public static implicit operator DensityGramPerCubicMetreValue(DensityValue value)
    {
        var convertedValue = value.ConvertTo(DensityUnit.GramPerCubicMetre);
        return new DensityGramPerCubicMetreValue(convertedValue.Value);
    }

    /// <summary>The implicit cast method from a name value in gram/cu m to its <see cref="double"/>' value in
    /// gram/cu m.</summary>
    /// <param name="value">
    /// The Density value used for conversion.
    /// </param>
    /// <returns>
    /// The <see cref="double"/>' value equivalent in gram/cu m.
    /// </returns>
    public static implicit operator double(DensityGramPerCubicMetreValue value)
    {
        return value.Value;
    }

    /// <summary>The implicit cast method from a <see cref="double"/>' value to a name value in gram/cu m when we already know the value
    /// is expressed in gram/cu m.</summary>
    /// <param name="value">
    /// The <see cref="double"/>'s instance value used for conversion.
    /// </param>
    /// <returns>
    /// The equivalent Density <see cref="DensityGramPerCubicMetreValue"/>.
    /// </returns>
    public static implicit operator DensityGramPerCubicMetreValue(double value)
    {
        return new DensityGramPerCubicMetreValue(value);
    }

    /// <summary>
    /// The equality operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the equality operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the equality operator.
    /// </param>
    /// <returns>
    /// The result of the equality operator.
    /// </returns>
    public static bool operator ==(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        // Equality is decided by DimValue, which carries the unit along with the number. Changing
        // this to compare Value directly would lose the unit and bypass DimValue's own equality
        // rule.
        return (DimValue)left == (DimValue)right;
    }

    /// <summary>
    /// The not equals operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the not equals operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the not equals operator.
    /// </param>
    /// <returns>
    /// The result of the not equality operator.
    /// </returns>
    public static bool operator !=(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        // This is kept as the DimValue operator rather than the negation of ==, so both operators
        // follow one shared definition.
        return (DimValue)left != (DimValue)right;
    }

    /// <summary>
    /// The less than operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the less than operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the less than operator.
    /// </param>
    /// <returns>
    /// The result of the less than operator.
    /// </returns>
    public static bool operator <(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        // All four ordering operators go through DimValue so that they agree with ==, Equals and
        // GetHashCode.
        return (DimValue)left < (DimValue)right;
    }

    /// <summary>
    /// The less than or equal to operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the less than or equal to operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the less than or equal to operator.
    /// </param>
    /// <returns>
    /// The result of the less than or equal to operator.
    /// </returns>
    public static bool operator <=(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        return (DimValue)left <= (DimValue)right;
    }

    /// <summary>
    /// The greater than operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the greater than operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the greater than operator.
    /// </param>
    /// <returns>
    /// The result of the greater than operator.
    /// </returns>
    public static bool operator >(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        return (DimValue)left > (DimValue)right;
    }

    /// <summary>
    /// The greater than or equal to operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the greater than or equal to operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the greater than or equal to operator.
    /// </param>
    /// <returns>
    /// The result of the greater than or equal to operator.
    /// </returns>
    public static bool operator >=(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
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
    public static DensityGramPerCubicMetreValue operator -(DensityGramPerCubicMetreValue dv)
    {
        return new DensityGramPerCubicMetreValue(-dv.Value);
    }

    /// <summary>
    /// Summation operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the summation operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the summation operator.
    /// </param>
    /// <returns>
    /// The result of the summation.
    /// </returns>
    public static DensityGramPerCubicMetreValue operator +(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        // The sum is computed as DimValue and cast back. The explicit cast re-checks the dimension
        // and rescales into grams per cubic metre, so the result is always in this unit.
        return (DensityGramPerCubicMetreValue)((DimValue)left + (DimValue)right);
    }

    /// <summary>
    /// Subtraction operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the subtraction operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the subtraction operator.
    /// </param>
    /// <returns>
    /// The result of the subtraction.
    /// </returns>
    public static DensityGramPerCubicMetreValue operator -(DensityGramPerCubicMetreValue left, DensityGramPerCubicMetreValue right)
    {
        // This mirrors the addition path: it is computed in DimValue and cast back into grams per
        // cubic metre through the explicit operator.
        return (DensityGramPerCubicMetreValue)((DimValue)left - (DimValue)right);
    }

    /// <summary>
    /// Product operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the product operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="double"/> value of the product operator.
    /// </param>
    /// <returns>
    /// The result of the product.
    /// </returns>
    public static DensityGramPerCubicMetreValue operator *(DensityGramPerCubicMetreValue left, double right)
    {
        // Scaling by a plain number keeps the unit, so the raw Value is multiplied directly
        // without a DimValue round trip. For example, 300 g/cu m times 2 gives 600 g/cu m.
        return new DensityGramPerCubicMetreValue(left.Value * right);
    }

    /// <summary>
    /// Product operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="double"/> value of the product operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the product operator.
    /// </param>
    /// <returns>
    /// The result of the product.
    /// </returns>
    public static DensityGramPerCubicMetreValue operator *(double left, DensityGramPerCubicMetreValue right)
    {
        return new DensityGramPerCubicMetreValue(left * right.Value);
    }

    /// <summary>
    /// Product operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the product operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DimValue"/> value of the product operator.
    /// </param>
    /// <returns>
    /// The result of the product.
    /// </returns>
    public static DimValue operator *(DensityGramPerCubicMetreValue left, DimValue right)
    {
        // The result is a general DimValue because multiplying by another dimension yields a
        // derived unit that this struct cannot hold.
        return (DimValue)left * right;
    }

    /// <summary>
    /// Division operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the division operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="double"/> value of the division operator.
    /// </param>
    /// <returns>
    /// The result of the division.
    /// </returns>
    public static DensityGramPerCubicMetreValue operator /(DensityGramPerCubicMetreValue left, double right)
    {
        // Unlike multiplication, this goes through DimValue and the explicit cast. The result is
        // still grams per cubic metre. Dividing by zero follows double rules and gives infinity or
        // NaN instead of throwing here.
        return (DensityGramPerCubicMetreValue)new DimValue(left.Value / right, left.Unit);
    }

    /// <summary>
    /// Division operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="double"/> value of the division operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the division operator.
    /// </param>
    /// <returns>
    /// The result of the division.
    /// </returns>
    public static DimValue operator /(double left, DensityGramPerCubicMetreValue right)
    {
        // The number is wrapped as a dimensionless value so that DimValue division can produce the
        // reciprocal unit. For example, 1 / (500 g/cu m) has a unit of cubic metres per gram,
        // which is why a DimValue is returned.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
    }

    /// <summary>
    /// Division operator.
    /// </summary>
    /// <param name="left">
    /// The left-hand side <see cref="DensityGramPerCubicMetreValue"/> value of the division operator.
    /// </param>
    /// <param name="right">
    /// The right-hand side <see cref="DimValue"/> value of the division operator.
    /// </param>
    /// <returns>
    /// The result of the division.
    /// </returns>
    public static DimValue operator /(DensityGramPerCubicMetreValue left, DimValue right)
    {
        // The result keeps the combined unit that DimValue division produces, so it is not cast
        // back to this struct.
        return (DimValue)left / right;
    }

    /// <summary>
    /// Tries to parse a string into a density value in gram/cu m.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <param name="dv">
    /// The parsed density value in gram/cu m.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the string could be parsed, otherwise <see langword="false"/>.
    /// </returns>
    public static bool TryParse(string s, out DensityGramPerCubicMetreValue dv)
    {
        // The unit id is passed as the unit for the parse step. Whether a bare number is read in
        // grams per cubic metre is settled inside DimValue.TryParse, not here.
        var success = DimValue.TryParse(s, DensityGramPerCubicMetreUnit.Instance.Id, out var v);
        // On failure, dv is default, which has a Value of 0. Callers must check the return flag,
        // because 0 is also a valid parsed result. On success, the cast still runs the dimension
        // check and can throw if the text named a unit of another dimension.
        dv = success ? (DensityGramPerCubicMetreValue) v : default(DensityGramPerCubicMetreValue);
        return success;
    }

    /// <summary>
    /// Tries to parse a string into a density value in gram/cu m.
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
    /// The parsed density value in gram/cu m.
    /// </param>
    /// <returns>
    /// <see langword="true"/> if the string could be parsed, otherwise <see langword="false"/>.
    /// </returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DensityGramPerCubicMetreValue dv)
    {
        // This is the same flow as the overload above, but number formatting follows the provider,
        // with preferences used when the provider does not supply them.
        var success = DimValue.TryParse(s, provider, preferences, DensityGramPerCubicMetreUnit.Instance.Id, out var v);
        // As above, the out value is zero on failure and the cast may throw for a non-density
        // unit.
        dv = success ? (DensityGramPerCubicMetreValue) v : default(DensityGramPerCubicMetreValue);
        return success;
    }

    /// <summary>
    /// Parses the string to a density value in gram/cu m.
    /// </summary>
    /// <param name="s">
    /// The string to be parsed.
    /// </param>
    /// <returns>
    /// The density value in gram/cu m
    /// </returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="FormatException"></exception>
    public static DensityGramPerCubicMetreValue Parse(String s)
    {
        // The explicit cast converts whatever density unit the text carried into grams per cubic
        // metre. Text with a unit of another dimension throws InvalidCastException here, not
        // FormatException.
        return (DensityGramPerCubicMetreValue) DimValue.Parse(s, DensityGramPerCubicMetreUnit.Instance.Id);
    }

    /// <summary>
    /// Parses the string to a density value in gram/cu m.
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
    /// The density value in gram/cu m
    /// </returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="FormatException"></exception>
    public static DensityGramPerCubicMetreValue Parse(String s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // Provider and preferences are passed in a different order than in TryParse. Keep this
        // order if the call is edited.
        return (DensityGramPerCubicMetreValue) DimValue.Parse(s, DensityGramPerCubicMetreUnit.Instance.Id, provider,  preferences);
    }

    /// <summary>
    /// Zero value.
    /// </summary>
    public static readonly DensityGramPerCubicMetreValue Zero = new (0);

    #endregion
    
    #region Constructors


    /// <summary>Constructor based on the given value that it is expected to be contained
    /// in gram/cu m.</summary>
    /// <param name="value">The value in gram/cu m.</param>
    public DensityGramPerCubicMetreValue(double value)
    {
        // The number is stored as given, with no range check. Negative, infinite and NaN values
        // are all kept.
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
    public DensityGramPerCubicMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dv = DimValue.Parse(s, (DimUnitId)DensityUnit.GramPerCubicMetre, provider, preferences);
        // For example, the text "1 kg/cu m" stores a Value of 1000.
        Value = dv.ConvertTo(DensityUnit.GramPerCubicMetre).Value;
    }


    /// <summary>
    /// The Density value expressed in gram/cu m unit.
    /// </summary>
    public double Value { get; set; }

    #endregion

    #region Inherited

    /// <summary>
    /// The unit of the value.
    /// </summary>
    public DensityUnit Unit => DensityUnit.GramPerCubicMetre;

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
    public DensityGramPerCubicMetreValue Abs()
    {
        // Taking the absolute value keeps the unit. A NaN Value stays NaN.
        return new DensityGramPerCubicMetreValue(System.Math.Abs(Value));
    }

    /// <summary>
    /// Converts the value to its standard unit.
    /// </summary>
    /// <returns></returns>
    public DensityValue ToStandardUnit()
    {
        // If the repository marks this unit as standard, the value is returned as-is. Otherwise it
        // is converted to kilograms per cubic metre, for example 2500 g/cu m to 2.5.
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
    /// The interface version accepts any unit id. Whether a unit of another dimension is rejected
    /// depends on DimUnitConverter.Convert.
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
        // throwing. Sorting a mixed list therefore leaves such items wherever the sort algorithm
        // puts them.
        if (!(other is IDimValue))
        {
            return 0;
        }

        // The other value is wrapped in a DimValue so the mixed-type operators below can compare
        // it. This lets a gram value be ordered against a value held in another density unit.
        var dv = new DimValue((IDimValue)other);

        // This uses the operator with a DimValue on the right, so this instance is first converted
        // through its implicit DimValue cast. The comparison therefore follows DimValue's rules,
        // not a raw compare of Value.
        if (this < dv)
        {
            return -1;
        }

        // A second, separate test is needed because neither "less" nor "greater" also covers
        // incomparable results. For example, a NaN Value fails both tests and falls through to 0.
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
    /// Converts the value of the current <see cref="DensityGramPerCubicMetreValue"/> object to its equivalent <see cref="T:System.String"/> representation.
    /// </summary>
    /// <returns>
    /// A string that represents the current value.
    /// </returns>
    public override string ToString() => ((DimValue)this).ToString(true);

    /// <summary>
    /// Converts the value of the current <see cref="DensityGramPerCubicMetreValue"/> object to its equivalent <see cref="T:System.String"/> representation using the provided object.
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
    /// Returns string suitable for <see cref="DensityGramPerCubicMetreValue.Parse(string)"/> and <see cref="DensityGramPerCubicMetreValue.TryParse(string,out DensityGramPerCubicMetreValue)"/> methods. 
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
        // relies on ToType below.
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
        // Exact type matches are checked before the repository lookup, so these common targets
        // skip reflection.
        if (conversionType == typeof(DensityValue)) return (DensityValue)this;
        if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
        if (conversionType == typeof(DimValue)) return (DimValue)this;
        // A request for the interface type gets a boxed DimValue, not this struct.
        if (conversionType == typeof(IDimValue)) return (DimValue)this;

        // Any other registered type is accepted only if its unit is a density unit. Types of other
        // dimensions fall through to the throw.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var du) && du.Dimension == Dimension.Density)
        {
            // This assumes the target type has a constructor taking one double in its own unit.
            // The value is converted first, for example 2500 g/cu m becomes 2.5 for a kg type.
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
            // Serialization writes a text string with its unit, not a bare double, so the unit
            // survives the round trip.
            return ToInvariantAsIsString();
        }
        set
        {
            // The invariant culture is fixed so that stored data does not depend on the reading
            // machine's culture. Parsing by dimension accepts a string saved by any density type.
            var v = DimValue.Parse(value, Dimension.Density, CultureInfo.InvariantCulture);
            // For example, a stored "2.5 kg/cu m" is read back as 2500.
            Value = v.ConvertTo(DensityUnit.GramPerCubicMetre).Value;
        }
    }
}
