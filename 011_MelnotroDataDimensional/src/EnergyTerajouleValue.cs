namespace Melnotro.Data.Dimensional;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

/// <summary>
/// Represents dimensional value of type <see cref="EnergyUnit.Terajoule"/>
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(EnergyTerajouleValueTypeConverter))]
public partial struct EnergyTerajouleValue : IDimValue, IComparable, IFormattable, IConvertible
{
	#region Conversion operators

	/// <summary>
	/// Implicit convertion of <see cref="EnergyTerajouleValue"/> to <see cref="DimValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static implicit operator DimValue(EnergyTerajouleValue value)
	{
		// The unit is always Terajoule, so the resulting DimValue always carries the terajoule
		// unit id and the raw value is passed through unchanged.
		return new DimValue(value.Value, (DimUnitId)value.Unit);
	}

	/// <summary>
	/// Explicit convertion of <see cref="DimValue"/> to <see cref="EnergyTerajouleValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static explicit operator EnergyTerajouleValue(DimValue value)
	{
		// Only the dimension is checked here, not the unit, so any energy unit is accepted and
		// converted below; a value of another dimension throws InvalidCastException instead of
		// being reinterpreted.
		if(value.DimUnit.Dimension != Dimension.Energy)
			throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));

		// The incoming value is converted to terajoules before storing, because this struct has no
		// unit field and Value is always read as terajoules. For example, 2500 gigajoules would be
		// stored as 2.5.
		return new EnergyTerajouleValue(value.ConvertTo((DimUnitId)EnergyUnit.Terajoule).Value);
	}

	/// <summary>
	/// Implicit convertion of <see cref="EnergyTerajouleValue"/> to <see cref="EnergyValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static implicit operator EnergyValue(EnergyTerajouleValue value)
	{
		return new EnergyValue(value.Value, value.Unit);
	}

	/// <summary>
	/// Implicit convertion of <see cref="EnergyValue"/> to <see cref="EnergyTerajouleValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static implicit operator EnergyTerajouleValue(EnergyValue value)
	{
		// The value is converted first because the struct can hold only terajoules; copying Value
		// without conversion would mislabel the unit of the source.
		return new EnergyTerajouleValue(value.ConvertTo(EnergyUnit.Terajoule).Value);
	}

	/// <summary>
	/// Implicit convertion of <see cref="EnergyTerajouleValue"/> to <see cref="double"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static implicit operator double(EnergyTerajouleValue value)
	{
		return value.Value;
	}

	/// <summary>
	/// Implicit convertion of <see cref="double"/> to <see cref="EnergyTerajouleValue"/>.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	public static implicit operator EnergyTerajouleValue(double value)
	{
		// A bare double is taken to be in terajoules already; no conversion or validation happens,
		// so NaN and infinities pass through.
		return new EnergyTerajouleValue(value);
	}

	#endregion

	#region Comparion operators

	/// <summary>
	/// Checks two <see cref="EnergyTerajouleValue"/> values for equality.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second operand to compare.</param>
	/// <returns>true if the two values are equal</returns>
	public static bool operator ==(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		// Equality and ordering are delegated to DimValue so that these operators agree with
		// comparisons against DimValue values of other energy units.
		return (DimValue)left == (DimValue)right;
	}

	/// <summary>
	/// Checks two <see cref="EnergyTerajouleValue"/> values for inequality.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if the two values are not equal.</returns>
	public static bool operator !=(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		return (DimValue)left != (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is less than the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is less than right. False otherwise.</returns>
	public static bool operator <(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		return (DimValue)left < (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is less than or equal the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is less than or equal right. False otherwise.</returns>
	public static bool operator <=(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		return (DimValue)left <= (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is greater than the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is greater than right. False otherwise.</returns>
	public static bool operator >(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		return (DimValue)left > (DimValue)right;
	}

	/// <summary>
	/// Checks if left value is greater than or equal the right value.
	/// </summary>
	/// <param name="left">The first value to compare.</param>
	/// <param name="right">The second value to compare.</param>
	/// <returns>true if left is greater than or equal right. False otherwise.</returns>
	public static bool operator >=(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		return (DimValue)left >= (DimValue)right;
	}

	#endregion

	#region Unary operators

	/// <summary>
	/// Returns the <see cref="EnergyTerajouleValue"/> with its value negated and it's unit unchanged.
	/// </summary>
	/// <param name="dv">Dimensional value.</param>
	/// <returns><see cref="EnergyTerajouleValue"/> with it's value negated.</returns>
	public static EnergyTerajouleValue operator -(EnergyTerajouleValue dv)
	{
		return new EnergyTerajouleValue(-dv.Value);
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
	public static EnergyTerajouleValue operator +(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		// The DimValue sum may come back in any energy unit; the explicit cast converts it back to
		// terajoules, so the result here is always in terajoules whatever unit the sum used.
		return (EnergyTerajouleValue)((DimValue)left + (DimValue)right);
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
	public static EnergyTerajouleValue operator -(EnergyTerajouleValue left, EnergyTerajouleValue right)
	{
		return (EnergyTerajouleValue)((DimValue)left - (DimValue)right);
	}

	/// <summary>
	/// Multiply two dimensional values. The result value unit is unchanged.
	/// </summary>
	/// <param name="left">The dimensional value to multiply.</param>
	/// <param name="right">The simple value to multiply.</param>
	/// <returns>Returns a new <see cref="EnergyTerajouleValue"/>.</returns>
	public static EnergyTerajouleValue operator *(EnergyTerajouleValue left, double right)
	{
		return new EnergyTerajouleValue(left.Value * right);
	}

	/// <summary>
	/// Multiply two dimensional values. The result value unit is unchanged.
	/// </summary>
	/// <param name="left">The value to multiply.</param>
	/// <param name="right">The dimensional value to multiply.</param>
	/// <returns>Returns a new <see cref="EnergyTerajouleValue"/>.</returns>
	public static EnergyTerajouleValue operator *(double left, EnergyTerajouleValue right)
	{
		return new EnergyTerajouleValue(left * right.Value);
	}

	/// <summary>
	/// Multiply two dimensional values. Multiplying two dimensional values is allowed only if the resulting value is dimensionless.
	/// If the resulting value is not dimensionless then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <param name="left">The first dimensional value to multiply.</param>
	/// <param name="right">The second dimensional value to multiply.</param>
	/// <returns>Returns a new dimensional value.</returns>
	public static DimValue operator *(EnergyTerajouleValue left, DimValue right)
	{
		return (DimValue)left * right;
	}

	/// <summary>
	/// Divides <see cref="EnergyTerajouleValue"/> with a value and returns the result as an <see cref="EnergyTerajouleValue"/>.
	/// The unit of the result is unchanged.
	/// </summary>
	/// <param name="left">The dimensional value.</param>
	/// <param name="right">The value.</param>
	/// <returns>Returns a new <see cref="EnergyTerajouleValue"/>.</returns>
	public static EnergyTerajouleValue operator /(EnergyTerajouleValue left, double right)
	{
		// Going through the explicit cast keeps the result on the same conversion path as the
		// other operators. Division by zero follows double rules and yields an infinity or NaN
		// rather than throwing.
		return (EnergyTerajouleValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
	}

	/// <summary>
	/// Divides two dimensional values and returns the result as a dimensionless <see cref="DimValue"/>.
	/// Dividing two dimensional values is allowed only if the resulting value is dimensionless.
	/// If the resulting value is not dimensionless then an <see cref="System.InvalidOperationException"/> exception is thrown.
	/// </summary>
	/// <param name="left">The value to divide.</param>
	/// <param name="right">The dimensional value to divide with.</param>
	/// <returns>Returns a dimensionless <see cref="DimValue"/>.</returns>
	public static DimValue operator /(double left, EnergyTerajouleValue right)
	{
		// The double is wrapped as a dimensionless value so that DimValue division applies its
		// dimension rules to the result.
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
	public static DimValue operator /(EnergyTerajouleValue left, DimValue right)
	{
		return (DimValue)left / right;
	}

	#endregion

	#region Parse / TryParse static overrides

	/// <summary>
	/// Attempts to parse input string as dimensional value.
	/// </summary>
	/// <param name="s">The input string to parse.</param>
	/// <param name="dv">The resulting parsed <see cref="EnergyTerajouleValue"/> dimensional value.</param>
	/// <returns>True if the string was parsed successfully as a dimensional value, else false.</returns>
	public static bool TryParse(string s, out EnergyTerajouleValue dv)
	{
		// Parsing is given the terajoule unit id, so the text is read with terajoules as the unit
		// to use.
		bool isResult = DimValue.TryParse(s, EnergyTerajouleUnit.Instance.Id, out var temp);
		if(isResult)
		{
			// The cast normalises whatever energy unit was parsed into terajoules.
			dv = (EnergyTerajouleValue)temp;
			return isResult;
		}

		// On failure the out value is set to default, which is a zero value in terajoules.
		dv = default;
		return isResult;
	}

	/// <summary>
	/// Attempts to parse input string as dimensional value.
	/// </summary>
	/// <param name="s">The input string to parse.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	/// <param name="dv">The resulting parsed <see cref="EnergyTerajouleValue"/> dimensional value.</param>
	/// <returns>True if the string was parsed successfully as a dimensional value, else false.</returns>
	public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out EnergyTerajouleValue dv)
	{
		// This is the same as the simpler overload, but with culture and preference settings
		// passed through to DimValue.
		bool isResult = DimValue.TryParse(s, provider, preferences, EnergyTerajouleUnit.Instance.Id, out var temp);
		if(isResult)
		{
			dv = (EnergyTerajouleValue)temp;
			return isResult;
		}

		dv = default;
		return isResult;
	}

	/// <summary>
	/// Parses input string as <see cref="EnergyTerajouleValue"/> dimensional value. Normal parsing is used.
	/// </summary>
	/// <remarks>
	/// The parsing is using normal parsing rules. No extra rules are applied, such as prefix expansion, dimensional expressions, abbreviations, etc.
	/// </remarks>
	/// <param name="s">The input string to parse.</param>
	/// <returns>Returns the parsed <see cref="EnergyTerajouleValue"/> dimensional value.</returns>
	/// <exception cref="FormatException">Input string is not in a recognized format.</exception>
	public static EnergyTerajouleValue Parse(string s)
	{
		return (EnergyTerajouleValue)DimValue.Parse(s, EnergyTerajouleUnit.Instance.Id);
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
	/// <returns>Returns the parsed <see cref="EnergyTerajouleValue"/> dimensional value.</returns>
	/// <exception cref="FormatException">Input string is not in a recognized format.</exception>
	public static EnergyTerajouleValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
	{
		return (EnergyTerajouleValue)DimValue.Parse(s, EnergyTerajouleUnit.Instance.Id, provider, preferences);
	}

	#endregion

	#region Constructors

	/// <summary>
	/// Constructor of <see cref="EnergyTerajouleValue"/>.
	/// </summary>
	/// <param name="value">Numeric value.</param>
	public EnergyTerajouleValue(double value)
	{
		this.Value = value;
	}

	/// <summary>
	/// Constructor of <see cref="EnergyTerajouleValue"/>.
	/// </summary>
	/// <param name="s">Parse input string to obtain numeric value and unit type.</param>
	/// <param name="provider">The format provider related to preferences (e.g. en-US).</param>
	/// <param name="preferences">The dimensional preferences to parse with. If this parameter is not specified then the current dimension preferences are used.</param>
	public EnergyTerajouleValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
	{
		// Here, as in Parse, any energy unit in the text is accepted, and the result is converted
		// to terajoules before being stored.
		var dv = DimValue.Parse(s, (DimUnitId)EnergyUnit.Terajoule, provider, preferences);
		this.Value = dv.ConvertTo((DimUnitId)EnergyUnit.Terajoule).Value;
	}

	#endregion

	/// <summary>
	/// Gets or sets the numeric value.
	/// </summary>
	public double Value { get; set; }

	/// <summary>
	/// Gets the unit of the dimensional value.
	/// </summary>
	public EnergyUnit Unit => EnergyUnit.Terajoule;

	/// <summary>
	/// The unit id is fixed, so IDimValue consumers always see terajoules.
	/// </summary>
	DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;
	IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

	/// <summary>
	/// Returns a value that contains the absolute value of this instance.
	/// </summary>
	/// <returns></returns>
	public EnergyTerajouleValue Abs()
	{
		return new EnergyTerajouleValue(Math.Abs(this.Value));
	}

	/// <summary>
	/// Returns a new <see cref="EnergyValue"/> that has the standard unit, with the value in terms of the standard unit.
	/// </summary>
	/// <remarks>
	/// The standard unit is described by the dimensional system which this unit belongs to. For example metric systems have standard unit as "m" (meter).
	/// </remarks>
	/// <returns>Returns dimensional value as <see cref="EnergyValue"/>.</returns>
	public EnergyValue ToStandardUnit()
	{
		// If terajoule is itself the standard unit, the value is returned without conversion;
		// otherwise it is converted to joules.
		if(((IDimValue)this).DimUnit.IsStandard)
			return (EnergyValue)this;

		return (EnergyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)EnergyUnit.Joule);
	}

	/// <summary>
	/// Returns a new <see cref="EnergyValue"/> that has the specified unit, with the value in terms of the specified unit.
	/// </summary>
	/// <param name="unit">The unit to convert value to.</param>
	/// <returns>Returns dimensional value as <see cref="EnergyValue"/>.</returns>
	public EnergyValue ConvertTo(EnergyUnit unit)
	{
		return (EnergyValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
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

	/// <summary>
	/// This returns itself unchanged, because the struct cannot hold any unit other than
	/// terajoules, so there is no unit to select.
	/// </summary>
	IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
	{
		return this;
	}

	#region IComparable Members

	public int CompareTo(object? other)
	{
		// A non-dimensional argument, including null, compares as equal (0) rather than throwing.
		if(!(other is IDimValue))
			return 0;

		// The other value is wrapped as a DimValue so that comparison works across units of the
		// same dimension.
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
		// The boolean passed to DimValue is true for this type in every ToString overload;
		// DecibelValue passes false or uses the default.
		return ((DimValue)this).ToString(true);
	}

	public string ToString(IFormatProvider provider, IDimPreferences? preferences = null)
	{
		return ((DimValue)this).ToString(provider, preferences, true);
	}

	public string ToString(string format)
	{
		return ((DimValue)this).ToString(format, true);
	}

	public string ToString(string format, IFormatProvider provider)
	{
		return ((DimValue)this).ToString(format, provider, true);
	}

	public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
	{
		return ((DimValue)this).ToString(format, provider, preferences, true);
	}

	/// <summary>
	/// Converts the value of this <see cref="EnergyTerajouleValue"/> dimensional value to a string expression using invariant culture and AsIs rule.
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
		// This resolves to ToString(IFormatProvider, IDimPreferences) with null preferences.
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
		// Value is returned as terajoules with no conversion.
		return this.Value;
	}

	object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
	{
		if(conversionType == typeof(EnergyValue))
			return (EnergyValue)this;
		if(conversionType == typeof(double))
			return ((IConvertible)this).ToDouble(provider);
		if(conversionType == typeof(DimValue))
			return (DimValue)this;
		if(conversionType == typeof(IDimValue))
			return (DimValue)this;

		// This handles other unit-specific value types of the energy dimension: the value is
		// converted to that type's unit and the type is constructed from the converted double.
		if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Energy)
		{
			var val = DimUnitConverter.Convert(this, unit.Id).Value;
			// This assumes the target type has a constructor that takes a single double.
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
			// The serialized form is invariant-culture text that includes the unit, so it is
			// unaffected by the reader's culture.
			return ToInvariantAsIsString();
		}
		set
		{
			// On deserialisation, any energy unit in the text is accepted and converted to
			// terajoules, so data written in other units still loads.
			var dv = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture);
			this.Value = dv.ConvertTo((DimUnitId)EnergyUnit.Terajoule).Value;
		}
	}

	#endregion

#pragma warning disable CA1000
	/// <summary>
	/// Represents a value of zero.
	/// </summary>
	public static readonly EnergyTerajouleValue Zero = new(0.0);
#pragma warning restore CA1000
}
