/*
 * Represents a current slew rate as a mutable number paired with a CurrentSlewRateUnit and
 * delegates most of its work to DimValue. Comparison, addition, subtraction, parsing, conversion
 * and formatting all widen the struct to DimValue through the implicit operator and narrow results
 * back through the explicit one, which checks the dimension. Scaling by a plain double stays local
 * and keeps the current unit. Data contract serialization stores the value as one invariant string
 * that includes its unit, so the number and the unit round-trip together.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	[Serializable]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[TypeConverter(typeof(CurrentSlewRateValueTypeConverter))]
	public partial struct CurrentSlewRateValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Zero amperes per second, expressed in the standard unit that ToStandardUnit converts to.
		/// </summary>
		public static readonly CurrentSlewRateValue Zero = new CurrentSlewRateValue(0, CurrentSlewRateUnit.AmperePerSecond);

		public static implicit operator DimValue(CurrentSlewRateValue value)
		{
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Keeps the number and unit exactly as stored in the DimValue, without converting them,
		/// after rejecting any other dimension with InvalidCastException.
		/// </summary>
		public static explicit operator CurrentSlewRateValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.CurrentSlewRate)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.CurrentSlewRate));
			}
			return new CurrentSlewRateValue(value.Value, (CurrentSlewRateUnit)value.DimUnitId.UnitId);
		}

		public static bool operator ==(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			// Equality and ordering are decided by DimValue on the widened operands, so this
			// struct adds no rules of its own.
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		public static CurrentSlewRateValue operator -(CurrentSlewRateValue dv)
		{
			return new CurrentSlewRateValue(-dv.Value, dv.Unit);
		}

		public static CurrentSlewRateValue operator +(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			// The sum is computed as DimValue and then narrowed, so the explicit cast's dimension
			// check decides whether a result can come back.
			return (CurrentSlewRateValue)((DimValue)left + right);
		}

		public static CurrentSlewRateValue operator -(CurrentSlewRateValue left, CurrentSlewRateValue right)
		{
			return (CurrentSlewRateValue)((DimValue)left - right);
		}

		public static CurrentSlewRateValue operator *(CurrentSlewRateValue left, double right)
		{
			// Scaling keeps the unit and touches only the number: 2 A/s * 3 gives 6 A/s.
			return new CurrentSlewRateValue(left.Value * right, left.Unit);
		}

		public static CurrentSlewRateValue operator *(double left, CurrentSlewRateValue right)
		{
			return new CurrentSlewRateValue(left * right.Value, right.Unit);
		}

		public static DimValue operator *(CurrentSlewRateValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static CurrentSlewRateValue operator /(CurrentSlewRateValue left, double right)
		{
			// Goes through DimValue and the checked cast, unlike the multiply operators, although
			// dividing by a double leaves the dimension unchanged.
			return (CurrentSlewRateValue)new DimValue(left.Value / right, left.Unit);
		}

		public static DimValue operator /(double left, CurrentSlewRateValue right)
		{
			// The double is wrapped as a dimensionless DimValue before dividing, so the result has
			// the reciprocal dimension and is returned as a general DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(CurrentSlewRateValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Each TryParse overload returns false and sets dv to default (a Value of 0 with the
		/// enum's default unit) when DimValue cannot parse the text.
		/// </summary>
		public static bool TryParse(string s, out CurrentSlewRateValue dv)
		{
			if (DimValue.TryParse(s, Dimension.CurrentSlewRate, out var result))
			{
				dv = (CurrentSlewRateValue)result;
				return true;
			}
			dv = default(CurrentSlewRateValue);
			return false;
		}

		/// <summary>
		/// The unit argument is passed to DimValue.TryParse with the text, and the parsed unit is
		/// kept by the cast.
		/// </summary>
		public static bool TryParse(string s, CurrentSlewRateUnit unit, out CurrentSlewRateValue dv)
		{
			if (DimValue.TryParse(s, unit, out var result))
			{
				dv = (CurrentSlewRateValue)result;
				return true;
			}
			dv = default(CurrentSlewRateValue);
			return false;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out CurrentSlewRateValue dv)
		{
			if (DimValue.TryParse(s, provider, preferences, Dimension.CurrentSlewRate, out var result))
			{
				dv = (CurrentSlewRateValue)result;
				return true;
			}
			dv = default(CurrentSlewRateValue);
			return false;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, CurrentSlewRateUnit unit, out CurrentSlewRateValue dv)
		{
			if (DimValue.TryParse(s, provider, preferences, unit, out var result))
			{
				dv = (CurrentSlewRateValue)result;
				return true;
			}
			dv = default(CurrentSlewRateValue);
			return false;
		}

		public static CurrentSlewRateValue Parse(string s)
		{
			// The Parse overloads do not catch exceptions: failures raised by DimValue.Parse, or a
			// mismatched dimension in the cast, reach the caller.
			return (CurrentSlewRateValue)DimValue.Parse(s, Dimension.CurrentSlewRate);
		}

		public static CurrentSlewRateValue Parse(string s, CurrentSlewRateUnit unit)
		{
			return (CurrentSlewRateValue)DimValue.Parse(s, unit);
		}

		public static CurrentSlewRateValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (CurrentSlewRateValue)DimValue.Parse(s, Dimension.CurrentSlewRate, provider, preferences);
		}

		public static CurrentSlewRateValue Parse(string s, CurrentSlewRateUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (CurrentSlewRateValue)DimValue.Parse(s, unit, provider, preferences);
		}

		public CurrentSlewRateValue(double value, CurrentSlewRateUnit unit)
		{
			Value = value;
			Unit = unit;
		}

		public CurrentSlewRateValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue dimValue = DimValue.Parse(s, Dimension.CurrentSlewRate, provider, preferences);
			Value = dimValue.Value;
			// Keeps whatever unit the text was parsed in rather than normalising to amperes per
			// second.
			Unit = (CurrentSlewRateUnit)dimValue.DimUnitId.UnitId;
		}

		/// <summary>
		/// Value and Unit both have setters, so a copy of this struct can be changed in place.
		/// </summary>
		public double Value { get; set; }

		public CurrentSlewRateUnit Unit { get; set; }

		DimUnitId IDimValue.DimUnitId => Unit;

		/// <summary>
		/// Looks up the unit description in DimUnitRepository for each access, and IsStandard is
		/// read from it.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

		public CurrentSlewRateValue Abs()
		{
			return new CurrentSlewRateValue(Math.Abs(Value), Unit);
		}

		public CurrentSlewRateValue ToStandardUnit()
		{
			// A value already in a standard unit is returned as is, and anything else is converted
			// to amperes per second.
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return this;
			}
			return (CurrentSlewRateValue)DimUnitConverter.Convert((DimValue)this, CurrentSlewRateUnit.AmperePerSecond);
		}

		public CurrentSlewRateValue ConvertTo(CurrentSlewRateUnit unit)
		{
			return (CurrentSlewRateValue)DimUnitConverter.Convert((DimValue)this, unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
		}

		public int CompareTo(object other)
		{
			// Anything that is not an IDimValue, null included, compares as equal (0) rather than
			// throwing.
			if (!(other is IDimValue value))
			{
				return 0;
			}
			DimValue dimValue = new DimValue(value);
			if ((DimValue)this < dimValue)
			{
				return -1;
			}
			if ((DimValue)this > dimValue)
			{
				return 1;
			}
			return 0;
		}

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

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Passing preventUnitConversion false lets DimValue pick a display unit from the
			// preferences instead of always showing the stored one.
			return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: false);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: false);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: false);
		}

		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>
		/// Only ToString and ToType return results here, and the numeric and other conversions
		/// below throw NotSupportedException.
		/// </summary>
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
			throw new NotSupportedException();
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(CurrentSlewRateValue))
			{
				return this;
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
			// A registered unit type of this dimension is built by converting to that unit and
			// passing the bare number to its constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var value) && value.Dimension == Dimension.CurrentSlewRate)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, value.Id).Value);
			}
			throw new NotSupportedException();
		}

		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				return ToInvariantAsIsString();
			}
			set
			{
				// Parses with the invariant culture to match the getter, and any other dimension
				// in the text makes DimValue.Parse or the cast fail.
				DimValue dimValue = DimValue.Parse(value, Dimension.CurrentSlewRate, CultureInfo.InvariantCulture, null);
				Unit = (CurrentSlewRateUnit)dimValue.DimUnitId.UnitId;
				Value = dimValue.Value;
			}
		}
	}
}
