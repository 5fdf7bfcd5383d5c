using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;


namespace Melnotro.Data.Dimensional
{
/// <summary>
/// Contains a luminous intensity value in microcandela.
/// </summary>
/// <remarks>
/// The <see cref="LuminousIntensityMicrocandelaValue"/> structure is a representation of a luminous intensity value value. 
/// A significant feature of this class is that the value is strongly typed, which means that 
/// it can only be assigned to members to which this luminous intensity value dimension is appropriate.
/// <para>
/// There are several ways to create a <see cref="LuminousIntensityMicrocandelaValue"/>: by using the constructor directly,
/// by using the <see cref="Parse(string)"/> and <see cref="TryParse(string, out LuminousIntensityMicrocandelaValue)"/> methods,
/// and through the assignment or explicit cast from the <see cref="DimValue"/> structure.
/// </para>
/// <para>
/// Explicit casting to and from the <see cref="DimValue"/> structure could result in a
/// <see cref="InvalidCastException"/>. Direct assignment and implicit cast to and from the <see cref="LuminousIntensityValue"/> structure
/// (which is not bound to any particular dimension) does not raise an exception. Implicit cast from <see cref="double"/>
/// value always returns a value in <see cref="LuminousIntensityUnit.Microcandela"/> unit. Similarly, implicit cast to <see cref="double"/>
/// always returns the value in <see cref="LuminousIntensityUnit.Microcandela"/> unit.
/// </para>
/// </remarks>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof(LuminousIntensityMicrocandelaValueTypeConverter))]
public struct LuminousIntensityMicrocandelaValue 
	: IDimValue, IComparable, IFormattable, IConvertible
{
	#region Implicit and explicit cast operators

	/// <summary>
	/// An implicit cast operator to <see cref="DimValue"/>.
	/// </summary>
  public static implicit operator DimValue(LuminousIntensityMicrocandelaValue value)
  {
      return new DimValue(value.Value, value.Unit);
  }

	/// <summary>
	/// An explicit cast operator from <see cref="DimValue"/>.
	/// </summary>
	/// <exception cref="InvalidCastException">When the <paramref name="value"/> is not in a luminous intensity dimension.</exception>
	public static explicit operator LuminousIntensityMicrocandelaValue(DimValue value)
	{
		// Only the dimension is checked here; any luminous intensity unit passes, and the
		// ConvertTo below rescales it, so 2 millicandela becomes 2000 microcandela.
		if (value.DimUnit.Dimension != Dimension.LuminousIntensity)
		{
			throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
				value.DimUnit, Dimension.LuminousIntensity));
		}

		// The stored number is always in microcandela, because Unit is fixed, so every incoming
		// value is rescaled to that unit before it is kept.
		return new LuminousIntensityMicrocandelaValue(value.ConvertTo(LuminousIntensityUnit.Microcandela).Value);
	}

	/// <summary>
	/// An implicit cast operator to <see cref="LuminousIntensityValue"/>.
	/// </summary>
	public static implicit operator LuminousIntensityValue(LuminousIntensityMicrocandelaValue value)
    {
		return new LuminousIntensityValue(value.Value, value.Unit);
    }

	/// <summary>
	/// An implicit cast operator from <see cref="LuminousIntensityValue"/>.
	/// </summary>
	public static implicit operator LuminousIntensityMicrocandelaValue(LuminousIntensityValue value)
    {
		// This conversion never throws on dimension; only the number is rescaled, for example 0.5
		// millicandela becomes 500 microcandela.
		return new LuminousIntensityMicrocandelaValue(value.ConvertTo(LuminousIntensityUnit.Microcandela).Value);
    }

	/// <summary>
	/// An implicit cast operator to <see cref="double"/>.
	/// </summary>
  public static implicit operator double(LuminousIntensityMicrocandelaValue value)
  {
      return value.Value;
  }

	/// <summary>
	/// An implicit cast operator from <see cref="double"/>.
	/// </summary>
  public static implicit operator LuminousIntensityMicrocandelaValue(double value)
  {
      return new LuminousIntensityMicrocandelaValue(value);
  }
	#endregion


	#region Operators

	/// <summary>
	/// An equality operator.
	/// </summary>
	/// <remarks><see cref="LuminousIntensityMicrocandelaValue"/> instances are equal if the conversion of <paramref name="right"/>
	/// to units of <paramref name="left"/> is equal.</remarks>
  public static bool operator ==(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      // Equality is decided by DimValue, not by comparing the two raw doubles, so the rules for
      // unit conversion and tolerance are the same as for general values.
      return (DimValue)left == (DimValue)right;
  }

	/// <summary>
	/// An un-equality operator.
	/// </summary>
	/// /// <remarks><see cref="LuminousIntensityMicrocandelaValue"/> instances are not equal if the conversion of <paramref name="right"/>
	/// to units of <paramref name="left"/> is not equal.</remarks>
  public static bool operator !=(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      return (DimValue)left != (DimValue)right;
  }

	/// <summary>
	/// A less-than operator.
	/// </summary>
	/// <remarks><paramref name="right"/> is converted to <see cref="LuminousIntensityUnit.Microcandela"/> before the comparison is performed.</remarks>
  public static bool operator <(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      // Ordering is left to DimValue so that this type orders in the same way as every other
      // dimensioned value.
      return (DimValue)left < (DimValue)right;
  }

	/// <summary>
	/// A less-than-or-equal operator.
	/// </summary>
	/// <remarks><paramref name="right"/> is converted to <see cref="LuminousIntensityUnit.Microcandela"/> before the comparison is performed.</remarks>
  public static bool operator <=(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      return (DimValue)left <= (DimValue)right;
  }


	/// <summary>
	/// A greater-than operator.
	/// </summary>
	/// <remarks><paramref name="right"/> is converted to <see cref="LuminousIntensityUnit.Microcandela"/> before the comparison is performed.</remarks>
  public static bool operator >(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      return (DimValue)left > (DimValue)right;
  }

	/// <summary>
	/// A greater-than-or-equal operator.
	/// </summary>
	/// <remarks><paramref name="right"/> is converted to <see cref="LuminousIntensityUnit.Microcandela"/> before the comparison is performed.</remarks>
  public static bool operator >=(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      return (DimValue)left >= (DimValue)right;
  }

	/// <summary>
	/// A unary negation operator.
	/// </summary>
  public static LuminousIntensityMicrocandelaValue operator -(LuminousIntensityMicrocandelaValue dv)
  {
      // Negation keeps the unit, so the raw number can simply be flipped without any conversion.
      return new LuminousIntensityMicrocandelaValue(-dv.Value);
  }

	/// <summary>
	/// An addition operator.
	/// </summary>
  public static LuminousIntensityMicrocandelaValue operator +(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      // The sum goes through DimValue and back through the checked explicit cast, which brings any
      // unit DimValue returns back to microcandela.
      return (LuminousIntensityMicrocandelaValue)((DimValue)left + (DimValue)right);
  }

	/// <summary>
	/// A subtraction operator.
	/// </summary>
  public static LuminousIntensityMicrocandelaValue operator -(LuminousIntensityMicrocandelaValue left, LuminousIntensityMicrocandelaValue right)
  {
      return (LuminousIntensityMicrocandelaValue)((DimValue)left - (DimValue)right);
  }

	/// <summary>
	/// A multiplication operator.
	/// </summary>
  public static LuminousIntensityMicrocandelaValue operator *(LuminousIntensityMicrocandelaValue left, double right)
  {
      // Scaling by a plain number keeps the unit: 40 microcandela times 2.5 gives 100.
      return new LuminousIntensityMicrocandelaValue(left.Value * right);
  }

	/// <summary>
	/// A multiplication operator.
	/// </summary>
  public static LuminousIntensityMicrocandelaValue operator *(double left, LuminousIntensityMicrocandelaValue right)
  {
      return new LuminousIntensityMicrocandelaValue(left * right.Value);
  }

	/// <summary>
	/// A multiplication operator.
	/// </summary>
	public static DimValue operator *(LuminousIntensityMicrocandelaValue left, DimValue right)
	{
		// Multiplying by a general value can change the dimension, which is why the result stays a
		// DimValue.
		return (DimValue)left * right;
	}

	/// <summary>
	/// A division operator.
	/// </summary>
	public static LuminousIntensityMicrocandelaValue operator /(LuminousIntensityMicrocandelaValue left, double right)
	{
		// Dividing by zero follows double rules and gives infinity or NaN, which then goes through
		// the dimension check in the cast.
		return (LuminousIntensityMicrocandelaValue)new DimValue(left.Value / right, left.Unit);
	}

	/// <summary>
	/// A division operator.
	/// </summary>
	public static DimValue operator /(double left, LuminousIntensityMicrocandelaValue right)
	{
		// The number is wrapped as a dimensionless value so that the result is an inverse luminous
		// intensity, and that cannot be held in this type.
		return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
	}

	/// <summary>
	/// A division operator.
	/// </summary>
	public static DimValue operator /(LuminousIntensityMicrocandelaValue left, DimValue right)
	{
		return (DimValue)left / right;
	}

	#endregion // Operators


	#region Parsing

	/// <summary>
	/// Converts the string representation of a luminous intensity value to its <see cref="LuminousIntensityMicrocandelaValue"/> equivalent.
	/// Returns a value that indicates whether the conversion succeeded.
	/// </summary>
	public static bool TryParse(string s, out LuminousIntensityMicrocandelaValue dv)
	{
		DimValue dimVal;
		// Input with no unit is read as microcandela, because this unit id is passed as the
		// default.
		bool success = DimValue.TryParse(s, LuminousIntensityMicrocandelaUnit.Instance.Id, out dimVal);
		if (success)
		{
			// The cast can still throw if the text names a unit of another dimension, so TryParse
			// is not guaranteed never to throw.
			dv = (LuminousIntensityMicrocandelaValue)dimVal;
		}
		else
		{
			// On failure the out value is the default, which holds the same zero value as Zero.
			dv = default(LuminousIntensityMicrocandelaValue);
		}
		return success;
	}

	/// <summary>
	/// Converts the specified string representation of a luminous intensity value to its <see cref="LuminousIntensityMicrocandelaValue"/> equivalent.
	/// A return value indicates whether the conversion succeeded.
	/// </summary>
	/// <param name="s">A string containing a luminous intensity value to convert.</param>
	/// <param name="provider">A culture to use for parsing.</param>
	/// <param name="preferences">An optional instance of <see cref="IDimPreferences"/> used for parsing a general quantity.</param>
	/// <param name="dv">When this method returns, contains the <see cref="LuminousIntensityMicrocandelaValue"/> equivalent of the value contained in <paramref name="s"/>, if the conversion succeeded, or a <see cref="Zero"/> if the conversion failed.</param>
	/// <returns>true if <paramref name="s"/> was converted successfully; otherwise, false.</returns>
	public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
		out LuminousIntensityMicrocandelaValue dv)
	{
		DimValue dimVal;
		bool success = DimValue.TryParse(s, provider, preferences, LuminousIntensityMicrocandelaUnit.Instance.Id, out dimVal);
		if (success)
		{
			dv = (LuminousIntensityMicrocandelaValue)dimVal;
		}
		else
		{
			dv = default(LuminousIntensityMicrocandelaValue);
		}
		return success;
	}

	/// <summary>
	/// Converts the string representation of a luminous intensity value to its <see cref="LuminousIntensityMicrocandelaValue"/> equivalent.
	/// </summary>
	public static LuminousIntensityMicrocandelaValue Parse(string s)
	{
		// The dimension check happens in the cast, so text that names a unit of the wrong
		// dimension raises InvalidCastException.
		return (LuminousIntensityMicrocandelaValue)DimValue.Parse(s, LuminousIntensityMicrocandelaUnit.Instance.Id);
	}

	/// <summary>
	/// Converts the string representation of a luminous intensity value to its <see cref="LuminousIntensityMicrocandelaValue"/> equivalent.
	/// </summary>
	public static LuminousIntensityMicrocandelaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
	{
		return (LuminousIntensityMicrocandelaValue)DimValue.Parse(s, LuminousIntensityMicrocandelaUnit.Instance.Id, provider, preferences);
	}

	#endregion // Parsing


	#region Construction

	/// <summary>
	/// Initializes a new instance of the <see cref="LuminousIntensityMicrocandelaValue"/> structure.
	/// </summary>
	/// <param name="value">A luminous intensity value in <see cref="LuminousIntensityUnit.Microcandela"/> units..</param>
	public LuminousIntensityMicrocandelaValue(double value)
	{
		Value = value;
	}


	/// <summary>
	/// Initializes a new instance of the <see cref="LuminousIntensityMicrocandelaValue"/> structure by parsing a string representation of a luminous intensity value.
	/// </summary>
	public LuminousIntensityMicrocandelaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
	{
		var dimVal = DimValue.Parse(s, (DimUnitId)LuminousIntensityUnit.Microcandela, provider, preferences);
		Value = dimVal.ConvertTo(LuminousIntensityUnit.Microcandela).Value;
	}

	/// <summary>
	/// A zero luminous intensity value.
	/// </summary>
	public static readonly LuminousIntensityMicrocandelaValue Zero = new LuminousIntensityMicrocandelaValue(0d);

	#endregion // Construction


	#region Properties

	/// <summary>
	/// Gets or sets the value.
	/// </summary>
	public double Value { get; set; }

	/// <summary>
	/// Gets the luminous intensity unit.
	/// </summary>
	public LuminousIntensityUnit Unit => LuminousIntensityUnit.Microcandela;
	#endregion // Properties


	#region IDimValue<LuminousIntensityMicrocandela> Members

	DimUnitId IDimValue.DimUnitId => Unit;
	/// <summary>
	/// The lookup throws if the repository has no entry for this unit; ToStandardUnit and casts
	/// that read DimUnit all depend on it.
	/// </summary>
	IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

	#endregion

	#region Methods

	/// <summary>
	/// returns an absolute luminous intensity value.
	/// </summary>
	/// <returns>a <see cref="LuminousIntensityMicrocandelaValue"/> containing an absolute magnitude of the original value in <see cref="LuminousIntensityUnit.Microcandela"/> units.</returns>
	/// <remarks>The resulting value units are unchanged.</remarks>
	public LuminousIntensityMicrocandelaValue Abs()
	{
		return new LuminousIntensityMicrocandelaValue(Math.Abs(Value));
	}

	/// <summary>
	/// Returns a copy of the <see cref="LuminousIntensityMicrocandelaValue"/> converted to a corresponding standard unit.
	/// </summary>
	public LuminousIntensityValue ToStandardUnit()
	{
		// Microcandela is not the standard unit, so this branch is expected to fall through to the
		// conversion below, for example 2,000,000 microcandela becomes 2 candela.
		if (((IDimValue)this).DimUnit.IsStandard)
		{
			return this;
		}
		return (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, LuminousIntensityUnit.Candela);
	}

	/// <summary>
	/// Converts the <see cref="LuminousIntensityMicrocandelaValue"/> to a specified unit of the same dimension.
	/// </summary>
	/// <param name="unit">A unit of the same dimension as the current value.</param>
	/// <returns>The converted value in the specified unit.</returns>
	/// <exception cref="ArgumentException">When <paramref name="unit"/> is not a luminous intensity unit.</exception>
	public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit)
	{
		return (LuminousIntensityValue)DimUnitConverter.Convert((DimValue)this, unit);
	}

	/// <summary>
	/// Checks whether the current value can be converted to the specified dimension unit
	/// </summary>
	/// <param name="dimUnitId">A unit of the same dimension as the current value.</param>
	public bool CanConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.CanConvert(Unit, dimUnitId);
	}

	/// <summary>
	/// Converts the <see cref="LuminousIntensityMicrocandelaValue"/> to a specified unit of the same dimension.
	/// </summary>
	/// <param name="dimUnitId">A unit of the same dimension as the current value.</param>
	/// <returns>The converted value in the specified unit.</returns>
	/// <exception cref="ArgumentException">When <paramref name="dimUnitId"/> is not a unit of appropriate dimension.</exception>
	IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.Convert((DimValue)this, dimUnitId);
	}

	/// <summary>
	/// Automatically selects a <see cref="LuminousIntensityUnit.Microcandela"/>.
	/// </summary>
	/// <param name="preferredSystem">The preferred <see cref="UnitSystem"/>.</param>
	/// <returns>The original luminous intensity value.</returns>
	/// <remarks>This method does not take into account the <see cref="DimPreferencesUtil"/>.</remarks>
	IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
	{
		// The unit is fixed, so preferredSystem is ignored and the value is returned unchanged.
		return this;
	}
	#endregion // Methods


	#region IComparable Members

	/// <summary>
	/// Compares this instance to a specified object and returns an integer that indicates whether the value of this instance is 
	/// less than, equal to, or greater than the value of the specified object
	/// </summary>
	/// <param name="other">An object to compare, or null.</param>
	/// <returns>A 32-bit signed integer that indicates the lexical relationship between the two comparands.
	/// Less than zero - this is less than object.
	/// Zero - this is equal to object, or object is not an <see cref="IDimValue"/>.
	/// Greater than zero - this is greater than object.
	/// </returns>
	public int CompareTo(object other)
	{
		// Null and any object that is not an IDimValue compare as equal, so sorting mixed
		// collections will not throw but will also give no order.
		if (!(other is IDimValue))
		{
			return 0;
		}

		// The other value is wrapped as a DimValue so that values in other units are converted and
		// not compared as raw numbers.
		var otherDV = new DimValue((IDimValue)other);

		if ((DimValue)this < otherDV)
		{
			return -1;
		}

		if ((DimValue)this > otherDV)
		{
			return 1;
		}

		return 0;
	}
	#endregion // Comparable interface


	#region Overrides

	/// <summary>
	/// Indicates whether this instance is equal to a specified <see cref="object"/>.
	/// </summary>
	/// <param name="obj">An <see cref="object"/> to compare with this instance.</param>
	/// <returns>true if <c>obj</c> is an instance of <see cref="LuminousIntensityMicrocandelaValue"/> and equals the value of this instance; otherwise false.</returns>  
	/// <remarks>Two instances of <see cref="LuminousIntensityMicrocandelaValue"/> are equal if the conversion of <paramref name="obj"/>
	/// to units of this instance is equal.</remarks>
	public override bool Equals(object obj)
	{
		// Equality is delegated to DimValue with the object passed unchanged, so whether a boxed
		// instance counts as equal depends on DimValue.Equals.
		return ((DimValue)this).Equals(obj);
	}


	/// <summary>
	/// Returns a hash code for this luminous intensity value.
	/// </summary>
	/// <returns>A 32-bit signed integer hash code.</returns>
	public override int GetHashCode()
	{
		// The hash comes from the same DimValue as Equals, so values that are equal also hash
		// alike.
		return ((DimValue)this).GetHashCode();
	}

	#endregion // Overrides


	#region IFormattable Members

	/// <summary>
	/// Converts the value of this instance to its equivalent string representation.
	/// </summary>
	/// <returns>The string representation of the value of the current instance.</returns>
	/// <remarks>This method produces the same result as calling ToString(true).</remarks>
	public override string ToString()
	{
		return ((DimValue)this).ToString(preventUnitConversion: true);
	}

	/// <summary>
	/// Provides localization information, allows value preferences object to be passed, and controls how the unit is formatted.
	/// </summary>
	/// <remarks>
	/// Value is converted to preferred unit according to <paramref name="preferences"/>, which allowes to customize 
	/// preferred unit system and number of precision digits.<para>
	/// If <see cref="IDimValue"/> is general uantity value needs to be assigned an appropriate unit, 
	/// which is done through <paramref name="preferences"/>.</para>
	/// If <paramref name="preferences"/> are not supplied, value stays unchanged.
	/// </remarks>
	public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
	{
		return ((DimValue)this).ToString(provider, preferences, true);
	}

	/// <summary>
	/// Converts the value of this instance to its equivalent string representation using the specified format.
	/// </summary>
	/// <param name="format">A numeric format string.</param>
	/// <returns>The string representation of the value of this instance as specified by <paramref name="format"/>.</returns>
	/// <remarks>This method produces the same result as calling ToString(format, true).</remarks>
	public string ToString(string format)
	{
		return ((DimValue)this).ToString(format, true);
	}

	/// <summary>
	/// Converts the value of this instance to its equivalent string representation using the specified format 
	/// and culture-specific format information.
	/// </summary>
	/// <param name="format">A numeric format string.</param>
	/// <param name="provider">An object that supplies culture-specific formatting information.</param>
	/// <returns>The string representation of the value of this instance as specified by <paramref name="format"/> and <paramref name="provider"/>.</returns>
	/// <remarks>This method produces the same result as calling ToString(format, provider, true).</remarks>
	public string ToString(string format, IFormatProvider provider)
	{
		return ((DimValue)this).ToString(format, provider, true);
	}

	/// <summary>
	/// Converts the value of this instance to its equivalent string representation using the specified format 
	/// and culture-specific format information and controls how the unit is formatted.
	/// </summary>
	/// <param name="format">A numeric format string.</param>
	/// <param name="provider">An object that supplies culture-specific formatting information.</param>
	/// <param name="preferences">Value format preferences object</param>
	/// <returns>The string representation of the value of this instance as specified by <paramref name="format"/> and <paramref name="provider"/>.</returns>
	/// <remarks>This method produces the same result as calling ToString(format, provider, useAbbreviation).</remarks>
	public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
	{
		return ((DimValue)this).ToString(format, provider, preferences, true);
	}

	/// <summary>
	/// Converts the value of this instance to its equivalent string representation using "invariant" culture, which does not have a 
	/// designator and uses "." (dot) as a decimal separator.
	/// </summary>
	/// <remarks>No format is specified - the full precision is kept when converting to string.</remarks>
	public string ToInvariantAsIsString()
	{
		return ((DimValue)this).ToInvariantAsIsString();
	}

	#endregion


	#region IConvertible Members

	/// <summary>
	/// Returns the instance <see cref="TypeCode"/> value.
	/// </summary>
	TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
	/// <summary>
	/// Is not supported.
	/// </summary>
	bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Provides localization information, allows value preferences object to be passed, and controls how the unit is formatted.
	/// </summary>
	string IConvertible.ToString(IFormatProvider provider) => ToString(provider, null);
	/// <summary>
	/// Is not supported.
	/// </summary>
	ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Is not supported.
	/// </summary>
	ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
	/// <summary>
	/// Returns the value of the current <see cref="LuminousIntensityMicrocandelaValue"/> instance.
	/// </summary>
	double IConvertible.ToDouble(IFormatProvider provider)
	{
		return this.Value;
	}

	/// <summary>
	/// Converts the value of the current <see cref="DimValue"/> object to an object of a specified <paramref name="conversionType"/>.
	/// </summary>
	object IConvertible.ToType(Type conversionType, IFormatProvider provider)
	{
		if (conversionType == typeof(LuminousIntensityValue))
		{
			return (LuminousIntensityValue)this;
		}

		if (conversionType == typeof(double))
		{
			return ((IConvertible)this).ToDouble(provider);
		}
		if (conversionType == typeof(DimValue))
		{
			return (DimValue)this;
		}
		if (conversionType == typeof(IDimValue))
		{
			return (DimValue)this;
		}
		// Only registered unit-fixed types of this dimension are built here, through a constructor
		// that takes one double in that type's unit.
		if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit dimUnit)
			&& dimUnit.Dimension == Dimension.LuminousIntensity)
		{ 
			return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
		}
		throw new NotSupportedException();
	}
	#endregion


	#region Serialization

	/// <summary>
	/// The value is stored as text that includes the unit, not as a raw double, so stored data
	/// keeps its unit.
	/// </summary>
	[DataMember(Name = nameof(Value))]
	private string SerValue
	{
		get { return ToInvariantAsIsString(); }
		set
		{
			// The invariant culture keeps storage independent of the machine's locale, and any
			// luminous intensity unit in the stored text is converted to microcandela on load.
			var dimVal = DimValue.Parse(value, Dimension.LuminousIntensity, CultureInfo.InvariantCulture);
			Value = dimVal.ConvertTo(LuminousIntensityUnit.Microcandela).Value;
		}
	}
	#endregion

}
}
