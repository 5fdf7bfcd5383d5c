/*
 * Wraps a double with a dimensionless unit as a value type and hands almost all behaviour to
 * DimValue. Comparison, addition, subtraction, equality, hashing, formatting and parsing convert
 * to DimValue, run there, and cast back. That cast throws InvalidCastException when the result is
 * not dimensionless. Scaling by a double keeps the unit directly. Data-contract serialization
 * stores one invariant string that carries the unit. IConvertible supports only double, string and
 * a few dimensional target types.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional;

[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(DimensionlessValueTypeConverter))]
[Serializable]
public struct DimensionlessValue : IDimValue, IComparable, IFormattable, IConvertible
{
	public static readonly DimensionlessValue Zero = new(0, DimensionlessUnit.General);

	#region casting operators

	public static implicit operator double(DimensionlessValue value)
	{
		return value.Value;
	}
		
	/// <summary>
	/// A bare double is taken to be in the General unit, so 0.5 becomes 0.5 General.
	/// </summary>
	public static implicit operator DimensionlessValue(double value)
	{
		return new DimensionlessValue(value, DimensionlessUnit.General);
	}

	public static implicit operator DimValue(DimensionlessValue value)
	{
		return new DimValue(value.Value, (DimUnitId)value.Unit);
	}

	/// <summary>
	/// Only the dimension is checked; the unit id is then cast straight to DimensionlessUnit.
	/// </summary>
	public static explicit operator DimensionlessValue(DimValue value)
	{
		if(value.DimUnit.Dimension != Dimension.Dimensionless)
		{
			throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,value.DimUnit,Dimension.Dimensionless));
		}
		return new DimensionlessValue(value.Value, (DimensionlessUnit)value.DimUnitId.UnitId);
	}

	/// <summary>
	/// Casting only the right operand is enough: the left converts implicitly to DimValue, so
	/// DimValue's operator runs and this operator does not recurse.
	/// </summary>
	public static bool operator ==(DimensionlessValue left, DimensionlessValue right)
	{
		return left == (DimValue)right;
	}

	public static bool operator !=(DimensionlessValue left, DimensionlessValue right)
	{
		return left != (DimValue)right;
	}

	public static bool operator <(DimensionlessValue left, DimensionlessValue right)
	{
		return left < (DimValue)right;
	}

	public static bool operator <=(DimensionlessValue left, DimensionlessValue right)
	{
		return left <= (DimValue)right;
	}

	public static bool operator >(DimensionlessValue left, DimensionlessValue right)
	{
		return left > (DimValue)right;
	}

	public static bool operator >=(DimensionlessValue left, DimensionlessValue right)
	{
		return left >= (DimValue)right;
	}

	#endregion

	#region Arithmetical

	/// <summary>
	/// Negation keeps the unit without a round trip through DimValue.
	/// </summary>
	public static DimensionlessValue operator -(DimensionlessValue dv) => new(-dv.Value, dv.Unit);

	/// <summary>
	/// The sum's unit and any conversion follow DimValue's addition; the cast back then checks the
	/// result is still dimensionless.
	/// </summary>
	public static DimensionlessValue operator +(DimensionlessValue left, DimensionlessValue right)
	{
		return (DimensionlessValue)((DimValue)left + (DimValue)right);
	}

	public static DimensionlessValue operator -(DimensionlessValue left, DimensionlessValue right)
	{
		return (DimensionlessValue)((DimValue)left - (DimValue)right);
	}

	/// <summary>
	/// Scaling keeps the unit: 2 General times 3 gives 6 General.
	/// </summary>
	public static DimensionlessValue operator *(DimensionlessValue left, double right)
	{
		return new DimensionlessValue(left.Value * right,left.Unit);
	}

	public static DimensionlessValue operator *(double left, DimensionlessValue right)
	{
		return new DimensionlessValue( left * right.Value, right.Unit);
	}

	public static DimValue operator *(DimensionlessValue left, DimValue right)
	{
		return (DimValue)left * right;
	}

	/// <summary>
	/// Unlike multiplication, division goes through a DimValue and the checked cast, although the
	/// unit is unchanged.
	/// </summary>
	public static DimensionlessValue operator /(DimensionlessValue left, double right)
	{
		return (DimensionlessValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
	}

	/// <summary>
	/// The double is treated as a General value, so the quotient's unit is whatever DimValue's
	/// division produces.
	/// </summary>
	public static DimValue operator /(double left, DimensionlessValue right)
	{
		return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
	}

	public static DimValue operator /(DimensionlessValue left, DimValue right)
	{
		return (DimValue)left / right;
	}

	#endregion

	#region parsing

	/// <summary>
	/// Each TryParse limits DimValue parsing to the dimensionless dimension or to a given unit, and
	/// sets dv to default when parsing fails.
	/// </summary>
	public static bool TryParse(string s, out DimensionlessValue dv)
	{
		bool result = DimValue.TryParse(s, Dimension.Dimensionless, out DimValue d);
		if(result)
		{
			dv = (DimensionlessValue)d;
		}
		else
		{
			dv = default;
		}

		return result;
	}
		
	public static bool TryParse(string s, DimensionlessUnit unit, out DimensionlessValue dv)
	{
		bool result = DimValue.TryParse(s, (DimUnitId)unit, out DimValue d);
		if(result)
		{
			dv = (DimensionlessValue)d;
		}
		else
		{
			dv = default;
		}

		return result;
	}
		
	public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DimensionlessValue dv)
	{
		bool result = DimValue.TryParse(s, provider, preferences, Dimension.Dimensionless, out DimValue d);
		if(result)
		{
			dv = (DimensionlessValue)d;
		}
		else
		{
			dv = default;
		}

		return result;
	}

	public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, DimensionlessUnit unit, out DimensionlessValue dv)
	{
		bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out DimValue d);
		if(result)
		{
			dv = (DimensionlessValue)d;
		}
		else
		{
			dv = default;
		}

		return result;
	}


	/// <summary>
	/// The Parse overloads mirror TryParse but let DimValue.Parse errors surface; the final cast
	/// still checks the dimension.
	/// </summary>
	public static DimensionlessValue Parse(string s)
	{
		return (DimensionlessValue)DimValue.Parse(s, Dimension.Dimensionless);
	}

	public static DimensionlessValue Parse(string s, DimensionlessUnit unit)
	{
		return (DimensionlessValue)DimValue.Parse(s, (DimUnitId)unit);
	}

	public static DimensionlessValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
	{
		return (DimensionlessValue)DimValue.Parse(s, Dimension.Dimensionless, provider, preferences);
	}

	public static DimensionlessValue Parse(string s, DimensionlessUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
	{
		return (DimensionlessValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
	}

	#endregion

	#region ctor

	public DimensionlessValue(double value, DimensionlessUnit unit)
	{
		Value = value;
		Unit = unit;
	}

	/// <summary>
	/// Parses like Parse(s, provider, preferences); null provider and preferences are passed on for
	/// DimValue to resolve.
	/// </summary>
	public DimensionlessValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
	{
		DimValue d = DimValue.Parse(s, Dimension.Dimensionless, provider, preferences);
		Value = d.Value;
		Unit = (DimensionlessUnit)d.DimUnitId.UnitId;
	}

	#endregion

	#region IDimValue implementation

	/// <summary>
	/// Gets value
	/// </summary>
	public double Value { get; set; }

	/// <summary>
	/// Gets the dimensionless unit.
	/// </summary>
	public DimensionlessUnit Unit { get; set; }
	
	/// <summary>
	/// Explicit interface members convert the unit on demand; DimUnit looks it up in the repository
	/// on each access.
	/// </summary>
	DimUnitId IDimValue.DimUnitId
	{
		get{return (DimUnitId)Unit;}
	}
		
	IDimUnit IDimValue.DimUnit
	{
		get{return DimUnitRepository.Units[(DimUnitId)Unit];}
	}

	#endregion

	#region methods
	
	public DimensionlessValue Abs()
	{
		return new DimensionlessValue(Math.Abs(Value), Unit);
	}
	
	/// <summary>
	/// Returns this unchanged when the unit is already standard; otherwise it converts to General.
	/// </summary>
	public DimensionlessValue ToStandardUnit()
	{
		if(((IDimValue)this).DimUnit.IsStandard)
		{
			return this;
		}
		return (DimensionlessValue)DimUnitConverter.Convert(this, (DimUnitId)DimensionlessUnit.General);
	}

	public DimensionlessValue ConvertTo(DimensionlessUnit unit)
	{
		return (DimensionlessValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
	}

	/// <summary>
	/// Asks the converter about any target unit id, not only dimensionless ones.
	/// </summary>
	public bool CanConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
	}

	IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.Convert(this, dimUnitId);
	}

	IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
	{
		return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
	}
	#endregion

	#region object overrides and related members

	/// <summary>
	/// Anything that is not an IDimValue, including null, compares as 0. Otherwise both sides
	/// become DimValue and the ordering follows its &lt; and &gt; operators.
	/// </summary>
	public int CompareTo(object other)
	{
		if(!(other is IDimValue))
		{
			return 0;
		}
		DimValue otherDv = new((IDimValue)other);
		DimValue thisDv = new(Value,(DimUnitId)Unit);

		if(thisDv < otherDv)
		{
			return -1;
		}
		if(thisDv > otherDv)
		{
			return +1;
		}
		return 0;
	}

	/// <summary>
	/// Equals and GetHashCode both use the DimValue form, which keeps them consistent with each
	/// other.
	/// </summary>
	public override bool Equals(object obj)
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

	/// <summary>
	/// These overloads pass false for DimValue's extra boolean option, except ToString(format,
	/// provider), which uses DimValue's two-argument overload.
	/// </summary>
	public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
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

	public string ToInvariantAsIsString()
	{
		return ((DimValue)this).ToInvariantAsIsString();
	}

	#endregion

	#region IConvertible

	TypeCode IConvertible.GetTypeCode()
	{
		return TypeCode.Object;
	}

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
		// Resolves to ToString(IFormatProvider, IDimPreferences) with null preferences.
		return ToString(provider);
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

	double IConvertible.ToDouble(IFormatProvider provider)
	{
		return Value;
	}

	/// <summary>
	/// Handles this type, double, DimValue and IDimValue first. Any registered dimensionless unit
	/// type is then built through its constructor from the value converted into that unit.
	/// </summary>
	object IConvertible.ToType(Type conversionType, IFormatProvider provider)
	{
		if(conversionType == typeof(DimensionlessValue))
		{
			return this;
		}
		if(conversionType == typeof(double))
		{
			return ((IConvertible)this).ToDouble(provider);
		}
		if(conversionType == typeof(DimValue))
		{
			return (DimValue)this;
		}
		if(conversionType == typeof(IDimValue))
		{
			return (DimValue)this;
		}
		if(DimUnitRepository.UnitsByType.TryGetValue(conversionType,out IDimUnit du) && du.Dimension == Dimension.Dimensionless)
		{
			return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, du.Id).Value);
		}
		throw new NotSupportedException();
	}

	/// <summary>
	/// Serialized as one invariant string that includes the unit, so value and unit travel
	/// together; the setter parses with invariant culture and no preferences.
	/// </summary>
	[DataMember(Name = "Value")]
	private string SerValue
	{
		get => ToInvariantAsIsString();
		set
		{
			DimValue d = DimValue.Parse(value, Dimension.Dimensionless, CultureInfo.InvariantCulture, null);
			Unit = (DimensionlessUnit)d.DimUnitId.UnitId;
			Value = d.Value;
		}
	}

	#endregion
}
