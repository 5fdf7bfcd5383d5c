namespace Melnotro.Data.Dimensional;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Represents dimensional value of type <see cref="DecibelUnit"/>
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(DecibelValueTypeConverter))]
public partial struct DecibelValue : IDimValue, IComparable, IFormattable, IConvertible
{
	#region Conversion operators

	/// <summary>
	/// Implicit convertion of <see cref="DecibelValue"/> to <see cref="DimValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static implicit operator DimValue(DecibelValue value)
	{
		// Unlike the terajoule type, the unit is carried per instance and copied into the
		// DimValue.
		return new DimValue(value.Value, (DimUnitId)value.Unit);
	}

	/// <summary>
	/// Explicit convertion of <see cref="DimValue"/> to <see cref="DecibelValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static explicit operator DecibelValue(DimValue value)
	{
		// Only the dimension is checked; any decibel-family unit is kept as is rather than
		// converted.
		if(value.DimUnit.Dimension != Dimension.Decibel)
			throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Decibel));

		// The stored unit comes from the numeric unit id, so it relies on DecibelUnit values
		// matching the repository's unit ids.
		return new DecibelValue(value.Value, (DecibelUnit)value.DimUnitId.UnitId);
	}

	#endregion

	#region Comparion operators

	/// <summary>
	/// Checks two <see cref="DecibelValue"/> values for equality.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second operand to compare.</param>
	/// <returns>true if the two values are equal</returns>
	public static bool operator ==(DecibelValue left, DecibelValue right)
	{
		return (DimValue)left == (DimValue)right;
	}

	/// <summary>
	/// Checks two <see cref="DecibelValue"/> values for inequality.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if the two values are not equal.</returns>
	public static bool operator !=(DecibelValue left, DecibelValue right)
	{
		return (DimValue)left != (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is less than the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is less than right. False otherwise.</returns>
	public static bool operator <(DecibelValue left, DecibelValue right)
	{
		return (DimValue)left < (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is less than or equal the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is less than or equal right. False otherwise.</returns>
	public static bool operator <=(DecibelValue left, DecibelValue right)
	{
		return (DimValue)left <= (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is greater than the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is greater than right. False otherwise.</returns>
	public static bool operator >(DecibelValue left, DecibelValue right)
	{
		return (DimValue)left > (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is greater than or equal the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is greater than or equal right. False otherwise.</returns>
	public static bool operator >=(DecibelValue left, DecibelValue right)
	{
		return (DimValue)left >= (DimValue)right;
	}

	#endregion

	#region Unary operators

	/// <summary>
	/// Returns the <see cref="DecibelValue"/> with its value negated and it's unit unchanged.
	/// </summary>
	/// <param name="dv">Dimensional value.</param>
	/// <returns><see cref="DecibelValue"/> with it's value negated.</returns>
	public static DecibelValue operator -(DecibelValue dv)
	{
		// Negation keeps the original unit and changes only the number.
		return new DecibelValue(-dv.Value, dv.Unit);
	}

	#endregion

	#region Binary operators

	/// <summary>
	/// Adds two dimensional values.
	/// If the two dimensional values are not of the same dimension, then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <remarks>
	/// The result value unit is the unit of the value that is farthest unit from base value 1. This represents the coarsest resolution of both values.
	/// If both values have the same unit, then the result value unit is unchanged.
	/// </remarks>
	/// <param name="left">The first dimensional value.</param>
	/// <param name="right">The second dimensional value.</param>
	/// <returns>Returns a new dimensional value.</returns>
	public static DecibelValue operator +(DecibelValue left, DecibelValue right)
	{
		// The result unit is whatever unit the DimValue addition picks; the cast keeps that unit
		// instead of normalising it.
		return (DecibelValue)((DimValue)left + (DimValue)right);
	}

	/// <summary>
	/// Subtracts two dimensional values.
	/// If the two dimensional values are not of the same dimension, then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <remarks>
	/// The result value unit is the unit of the value that is farthest unit from base value 1. This represents the coarsest resolution of both values.
	/// If both values have the same unit, then the result value unit is unchanged.
	/// </remarks>
	/// <param name="left">The first dimensional value.</param>
	/// <param name="right">The second dimensional value.</param>
	/// <returns>Returns a new dimensional value.</returns>
	public static DecibelValue operator -(DecibelValue left, DecibelValue right)
	{
		return (DecibelValue)((DimValue)left - (DimValue)right);
	}

	/// <summary>
	/// Multiply two dimensional values. The result value unit is unchanged.
	/// </summary>
	/// <param name="left">The dimensional value to multiply.</param>
	/// <param name="right">The simple value to multiply.</param>
	/// <returns>Returns a new <see cref="DecibelValue"/>.</returns>
	public static DecibelValue operator *(DecibelValue left, double right)
	{
		// Scaling changes only the number and never touches the unit.
		return new DecibelValue(left.Value * right, left.Unit);
	}

	/// <summary>
	/// Multiply two dimensional values. The result value unit is unchanged.
	/// </summary>
	/// <param name="left">The value to multiply.</param>
	/// <param name="right">The dimensional value to multiply.</param>
	/// <returns>Returns a new <see cref="DecibelValue"/>.</returns>
	public static DecibelValue operator *(double left, DecibelValue right)
	{
		return new DecibelValue(left * right.Value, right.Unit);
	}

	/// <summary>
	/// Multiply two dimensional values. Multiplying two dimensional values is allowed only if the resulting value is dimensionless.
	/// If the resulting value is not dimensionless then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <param name="left">The first dimensional value to multiply.</param>
	/// <param name="right">The second dimensional value to multiply.</param>
	/// <returns>Returns a new dimensional value.</returns>
	public static DimValue operator *(DecibelValue left, DimValue right)
	{
		return (DimValue)left * right;
	}

	/// <summary>
	/// Divides <see cref="DecibelValue"/> with a value and returns the result as an <see cref="DecibelValue"/>.
	/// The unit of the result is unchanged.
	/// </summary>
	/// <param name="left">The dimensional value.</param>
	/// <param name="right">The value.</param>
	/// <returns>Returns a new <see cref="DecibelValue"/>.</returns>
	public static DecibelValue operator /(DecibelValue left, double right)
	{
		// The unit is preserved through the cast, because the decibel cast copies the unit instead
		// of converting.
		return (DecibelValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
	}

	/// <summary>
	/// Divides two dimensional values and returns the result as a dimensionless <see cref="DimValue"/>.
	/// Dividing two dimensional values is allowed only if the resulting value is dimensionless.
	/// If the resulting value is not dimensionless then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <param name="left">The value to divide.</param>
	/// <param name="right">The dimensional value to divide with.</param>
	/// <returns>Returns a dimensionless <see cref="DimValue"/>.</returns>
	public static DimValue operator /(double left, DecibelValue right)
	{
		return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
	}

	/// <summary>
	/// Divides two dimensional values and returns the result as a dimensionless <see cref="DimValue"/>.
	/// Dividing two dimensional values is allowed only if the resulting value is dimensionless.
	/// If the resulting value is not dimensionless then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <param name="left">The first dimensional value to divide.</param>
	/// <param name="right">The second dimensional value to divide with.</param>
	/// <returns>Returns a dimensionless <see cref="DimValue"/>.</returns>
	public static DimValue operator /(DecibelValue left, DimValue right)
	{
		return (DimValue)left / right;
	}

	#endregion

	#region Parse / TryParse static overrides

	/// <summary>
	/// Attempts to parse input string as dimensional value.
	/// </summary>
	/// <param name="s">The input string to parse.</param>
	/// <param name="dv">The resulting parsed <see cref="DecibelValue"/> dimensional value.</param>
	/// <returns>True if the string was parsed successfully as a dimensional value, else false.</returns>
	public static bool TryParse(string s, out DecibelValue dv)
	{
		// Parsing by dimension lets the text choose any decibel unit; the overload below fixes the
		// unit instead.
		bool isResult = DimValue.TryParse(s, Dimension.Decibel, out var temp);
		if(isResult)
		{
			dv = (DecibelValue)temp;
			return isResult;
		}

		// The default value on failure has the unit whose enum value is zero, not necessarily
		// DecibelUnit.Decibel.
		dv = default;
		return isResult;
	}

	/// <summary>
	/// Attempts to parse input string as dimensional value.
	/// </summary>
	/// <param name="s">The input string to parse.</param>
	/// <param name="unit">The unit to be used while parsing.</param>
	/// <param name="dv">The resulting parsed <see cref="DecibelValue"/> dimensional value.</param>
	/// <returns>True if the string was parsed successfully as a dimensional value, else false.</returns>
	public static bool TryParse(string s, DecibelUnit unit, out DecibelValue dv)
	{
		bool isResult = DimValue.TryParse(s, (DimUnitId)unit, out var temp);
		if(isResult)
		{
			dv = (DecibelValue)temp;
			return isResult;
		}

		dv = default;
		return isResult;
	}

	/// <summary>
	/// Attempts to parse input string as dimensional value.
	/// </summary>
	/// <param name="s">The input string to parse.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	/// <param name="dv">The resulting parsed <see cref="DecibelValue"/> dimensional value.</param>
	/// <returns>True if the string was parsed successfully as a dimensional value, else false.</returns>
	public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out DecibelValue dv)
	{
		bool isResult = DimValue.TryParse(s, provider, preferences, Dimension.Decibel, out var temp);
		if(isResult)
		{
			dv = (DecibelValue)temp;
			return isResult;
		}

		dv = default;
		return isResult;
	}

	/// <summary>
	/// Attempts to parse input string as dimensional value.
	/// </summary>
	/// <param name="s">The input string to parse.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	/// <param name="unit">The unit to be used while parsing.</param>
	/// <param name="dv">The resulting parsed <see cref="DecibelValue"/> dimensional value.</param>
	/// <returns>True if the string was parsed successfully as a dimensional value, else false.</returns>
	public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, DecibelUnit unit, out DecibelValue dv)
	{
		bool isResult = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var temp);
		if(isResult)
		{
			dv = (DecibelValue)temp;
			return isResult;
		}

		dv = default;
		return isResult;
	}

	/// <summary>
	/// Parses input string as <see cref="DecibelValue"/> dimensional value. Normal parsing is used.
	/// </summary>
	/// <remarks>
	/// The parsing is using normal parsing rules. No extra rules are applied, such as prefix expansion, dimensional expressions, abbreviations, etc.
	/// </remarks>
	/// <param name="s">The input string to parse.</param>
	/// <returns>Returns the parsed <see cref="DecibelValue"/> dimensional value.</returns>
	/// <exception cref="FormatException">Input string is not in a recognized format.</exception>
	public static DecibelValue Parse(string s)
	{
		return (DecibelValue)DimValue.Parse(s, Dimension.Decibel);
	}

	/// <summary>
	/// Parses input string as <see cref="DecibelValue"/> dimensional value with unit specified.
	/// </summary>
	/// <remarks>
	/// This parse method ignores decimal separator, inner spaces, default unit scaling, and allow only normal parsing.
	/// It is the fastest parsing method.
	/// </remarks>
	/// <param name="s">The input string to parse.</param>
	/// <param name="unit">Unit of the parsed value.</param>
	/// <returns>Returns the parsed <see cref="DecibelValue"/> dimensional value.</returns>
	/// <exception cref="FormatException">Input string is not in a recognized format.</exception>
	public static DecibelValue Parse(string s, DecibelUnit unit)
	{
		return (DecibelValue)DimValue.Parse(s, (DimUnitId)unit);
	}

	/// <summary>
	/// Parses input string as dimensional value. Normal parsing is used with culture support and dimensional preferences.
	/// </summary>
	/// <remarks>
	/// The parsing is using normal parsing rules. No extra rules are applied, such as prefix expansion, dimensional expressions, abbreviations, etc.
	/// </remarks>
	/// <param name="s">The input string to parse.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	/// <returns>Returns the parsed <see cref="DecibelValue"/> dimensional value.</returns>
	/// <exception cref="FormatException">Input string is not in a recognized format.</exception>
	public static DecibelValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
	{
		return (DecibelValue)DimValue.Parse(s, Dimension.Decibel, provider, preferences);
	}

	/// <summary>
	/// Parses input string as dimensional value with unit specified. Normal parsing is used with culture support and dimensional preferences.
	/// </summary>
	/// <remarks>
	/// The parsing is using normal parsing rules. No extra rules are applied, such as prefix expansion, dimensional expressions, abbreviations, etc.
	/// </remarks>
	/// <param name="s">The input string to parse.</param>
	/// <param name="unit">The expected unit of the parsed dimensional value.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	/// <returns>Returns the parsed <see cref="DecibelValue"/> dimensional value.</returns>
	/// <exception cref="FormatException">Input string is not in a recognized format.</exception>
	public static DecibelValue Parse(string s, DecibelUnit unit, IFormatProvider? provider, IDimPreferences? preferences = null)
	{
		return (DecibelValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
	}

	#endregion

	#region Constructors

	/// <summary>
	/// Constructor of <see cref="DecibelValue"/>.
	/// </summary>
	/// <param name="value">Numeric value.</param>
	/// <param name="unit">Unit type.</param>
	public DecibelValue(double value, DecibelUnit unit)
	{
		this.Value = value;
		this.Unit = unit;
	}

	/// <summary>
	/// Constructor of <see cref="DecibelValue"/>.
	/// </summary>
	/// <param name="s">Parse input string to obtain numeric value and unit type.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	public DecibelValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
	{
		var dv = DimValue.Parse(s, Dimension.Decibel, provider, preferences);
		// Value and unit are both taken from the parse result with no conversion, so the parsed
		// unit is kept.
		this.Value = dv.Value;
		this.Unit = (DecibelUnit)dv.DimUnitId.UnitId;
	}

	#endregion

	/// <summary>
	/// Gets or sets the numeric value.
	/// </summary>
	public double Value { get; set; }

	/// <summary>
	/// Gets the unit of the dimensional value.
	/// </summary>
	public DecibelUnit Unit { get; set; }

	DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;
	IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

	/// <summary>
	/// Returns a value that contains the absolute value of this instance.
	/// </summary>
	/// <returns></returns>
	public DecibelValue Abs()
	{
		return new DecibelValue(Math.Abs(this.Value), this.Unit);
	}

	/// <summary>
	/// Returns a new <see cref="DecibelValue"/> that has the standard unit, with the value in terms of the standard unit.
	/// </summary>
	/// <remarks>
	/// The standard unit is described by the dimensional system which this unit belongs to. For example metric systems have standard unit as "m" (meter).
	/// </remarks>
	/// <returns>Returns dimensional value as <see cref="DecibelValue"/>.</returns>
	public DecibelValue ToStandardUnit()
	{
		// IsStandard is looked up per instance because the unit varies; for non-standard units the
		// value is converted to DecibelUnit.Decibel.
		if(((IDimValue)this).DimUnit.IsStandard)
			return this;

		return (DecibelValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)DecibelUnit.Decibel);
	}

	/// <summary>
	/// Returns a new <see cref="DecibelValue"/> that has the specified unit, with the value in terms of the specified unit.
	/// </summary>
	/// <param name="unit">The unit to convert value to.</param>
	/// <returns>Returns dimensional value as <see cref="DecibelValue"/>.</returns>
	public DecibelValue ConvertTo(DecibelUnit unit)
	{
		return (DecibelValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
	}

	/// <summary>
	/// Checks if conversion from current unit to the specified dimensional unit is possible.
	/// </summary>
	/// <param name="dimUnitId"></param>
	/// <returns></returns>
	public bool CanConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
	}

	IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.Convert(this, dimUnitId);
	}

	IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
	{
		// Unit selection is delegated because, unlike the terajoule type, this struct can change
		// its unit.
		return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
	}

	#region IComparable Members

	public int CompareTo(object? other)
	{
		// Null and non-dimensional objects compare as equal (0).
		if(!(other is IDimValue))
			return 0;

		var otherDv = new DimValue((IDimValue)other);
		if((DimValue)this < otherDv)
			return -1;

		if((DimValue)this > otherDv)
			return 1;

		return 0;
	}

	#endregion

	public override bool Equals(object? obj)
	{
		return ((DimValue)this).Equals(obj);
	}

	public override int GetHashCode()
	{
		return ((DimValue)this).GetHashCode();
	}

	public override string ToString()
	{
		return ((DimValue)this).ToString();
	}

	public string ToString(IFormatProvider provider, IDimPreferences? preferences = null)
	{
		return ((DimValue)this).ToString(provider, preferences, false);
	}

	public string ToString(string format)
	{
		return ((DimValue)this).ToString(format, false);
	}

	public string ToString(string format, IFormatProvider provider)
	{
		return ((DimValue)this).ToString(format, provider);
	}

	public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
	{
		return ((DimValue)this).ToString(format, provider, preferences, false);
	}

	/// <summary>
	/// Converts the value of this <see cref="DecibelValue"/> dimensional value to a string expression using invariant culture and AsIs rule.
	/// </summary>
	/// <returns></returns>
	public string ToInvariantAsIsString()
	{
		return ((DimValue)this).ToInvariantAsIsString();
	}

	#region IConvertible implementation

	TypeCode IConvertible.GetTypeCode()
	{
		return TypeCode.Object;
	}

	bool IConvertible.ToBoolean(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	byte IConvertible.ToByte(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	char IConvertible.ToChar(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	DateTime IConvertible.ToDateTime(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	decimal IConvertible.ToDecimal(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	short IConvertible.ToInt16(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	int IConvertible.ToInt32(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	long IConvertible.ToInt64(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	sbyte IConvertible.ToSByte(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	float IConvertible.ToSingle(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	string IConvertible.ToString(IFormatProvider? provider)
	{
		return ToString(provider);
	}

	ushort IConvertible.ToUInt16(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	uint IConvertible.ToUInt32(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	ulong IConvertible.ToUInt64(IFormatProvider? provider)
	{
		throw new NotSupportedException();
	}

	double IConvertible.ToDouble(IFormatProvider? provider)
	{
		// Unlike the terajoule type, this always throws, so the double branch in ToType below also
		// throws.
		throw new NotSupportedException();
	}

	object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
	{
		// Asking for the same type returns a boxed copy of this value.
		if(conversionType == typeof(DecibelValue))
			return this;
		if(conversionType == typeof(double))
			return ((IConvertible)this).ToDouble(provider);
		if(conversionType == typeof(DimValue))
			return (DimValue)this;
		if(conversionType == typeof(IDimValue))
			return (DimValue)this;

		if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Decibel)
		{
			// The value is converted into the target type's unit and passed to its single-double
			// constructor.
			var val = DimUnitConverter.Convert(this, unit.Id).Value;
			return Activator.CreateInstance(conversionType, new object[] { val })!;
		}

		throw new NotSupportedException();
	}

	#endregion

	#region Serialization

	/// <summary>
	/// Gets or sets the dimensional value as serialized string.
	/// </summary>
	[DataMember(Name = "Value")]
	private string SerValue
	{
		get
		{
			return ToInvariantAsIsString();
		}
		set
		{
			// Deserialisation keeps the unit written in the text instead of normalising it, so the
			// unit round-trips with the value.
			var dv = DimValue.Parse(value, Dimension.Decibel, CultureInfo.InvariantCulture);
			this.Unit = (DecibelUnit)dv.DimUnitId.UnitId;
			this.Value = dv.Value;
		}
	}

	#endregion

#pragma warning disable CA1000
	/// <summary>
	/// Represents a value of zero.
	/// </summary>
	public static readonly DecibelValue Zero = new(0.0, DecibelUnit.Decibel);
#pragma warning restore CA1000
}
