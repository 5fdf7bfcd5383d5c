/*
 * Represents a voltage slew rate that is always held in volts per picosecond, storing only the
 * number because Unit is fixed. Every path that brings a value in, whether a cast from DimValue or
 * VoltageSlewRateValue, parsing, a constructor or deserialization, converts it to volts per
 * picosecond first. Results leave through the general VoltageSlewRateValue when another unit is
 * needed. Arithmetic and comparison widen to DimValue and narrow back through the checked explicit
 * cast. Implicit conversions to and from double treat the number as volts per picosecond, and
 * formatting always prevents unit conversion so the text shows that unit.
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
	[TypeConverter(typeof(VoltageSlewRateVoltPerPicosecondValueTypeConverter))]
	public partial struct VoltageSlewRateVoltPerPicosecondValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Zero volts per picosecond; the unit is implied because this struct has no unit field.
		/// </summary>
		public static readonly VoltageSlewRateVoltPerPicosecondValue Zero = new VoltageSlewRateVoltPerPicosecondValue(0);

		public static implicit operator DimValue(VoltageSlewRateVoltPerPicosecondValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		public static explicit operator VoltageSlewRateVoltPerPicosecondValue(DimValue value)
		{
			// Any unit of the VoltageSlewRate dimension is accepted and rescaled, so 1 V/ns
			// becomes 0.001 V/ps, while another dimension throws InvalidCastException.
			if (value.DimUnit.Dimension != Dimension.VoltageSlewRate)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageSlewRate));
			}
			return new VoltageSlewRateVoltPerPicosecondValue(value.ConvertTo(VoltageSlewRateUnit.VoltPerPicosecond).Value);
		}

		public static implicit operator VoltageSlewRateValue(VoltageSlewRateVoltPerPicosecondValue value)
		{
			// Widening loses nothing: the general struct receives the same number tagged with
			// VoltPerPicosecond.
			return new VoltageSlewRateValue(value.Value, value.Unit);
		}

		public static implicit operator VoltageSlewRateVoltPerPicosecondValue(VoltageSlewRateValue value)
		{
			// Implicit narrowing from the general struct converts units, so 1 V/ns arrives as
			// 0.001 V/ps.
			return new VoltageSlewRateVoltPerPicosecondValue(value.ConvertTo(VoltageSlewRateUnit.VoltPerPicosecond).Value);
		}

		public static implicit operator double(VoltageSlewRateVoltPerPicosecondValue value)
		{
			// The implicit doubles drop or assume the unit: 2.5 converts to 2.5 V/ps, and back to
			// 2.5.
			return value.Value;
		}

		public static implicit operator VoltageSlewRateVoltPerPicosecondValue(double value)
		{
			return new VoltageSlewRateVoltPerPicosecondValue(value);
		}

		public static bool operator ==(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		public static VoltageSlewRateVoltPerPicosecondValue operator -(VoltageSlewRateVoltPerPicosecondValue dv)
		{
			return new VoltageSlewRateVoltPerPicosecondValue(-dv.Value);
		}

		public static VoltageSlewRateVoltPerPicosecondValue operator +(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			// The sum is formed in DimValue and then converted back to volts per picosecond by the
			// explicit cast.
			return (VoltageSlewRateVoltPerPicosecondValue)((DimValue)left + (DimValue)right);
		}

		public static VoltageSlewRateVoltPerPicosecondValue operator -(VoltageSlewRateVoltPerPicosecondValue left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return (VoltageSlewRateVoltPerPicosecondValue)((DimValue)left - (DimValue)right);
		}

		public static VoltageSlewRateVoltPerPicosecondValue operator *(VoltageSlewRateVoltPerPicosecondValue left, double right)
		{
			// Scaling changes only the number, and the unit stays volts per picosecond.
			return new VoltageSlewRateVoltPerPicosecondValue(left.Value * right);
		}

		public static VoltageSlewRateVoltPerPicosecondValue operator *(double left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			return new VoltageSlewRateVoltPerPicosecondValue(left * right.Value);
		}

		public static DimValue operator *(VoltageSlewRateVoltPerPicosecondValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		public static VoltageSlewRateVoltPerPicosecondValue operator /(VoltageSlewRateVoltPerPicosecondValue left, double right)
		{
			return (VoltageSlewRateVoltPerPicosecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, VoltageSlewRateVoltPerPicosecondValue right)
		{
			// Wraps the double as dimensionless before dividing, so the reciprocal dimension comes
			// back as a general DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(VoltageSlewRateVoltPerPicosecondValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		public static bool TryParse(string s, out VoltageSlewRateVoltPerPicosecondValue dv)
		{
			// Both TryParse overloads pass the volts-per-picosecond unit id, and on success the
			// explicit cast converts the parsed value to that unit, leaving dv at zero when
			// parsing fails.
			if (DimValue.TryParse(s, VoltageSlewRateVoltPerPicosecondUnit.Instance.Id, out var result))
			{
				dv = (VoltageSlewRateVoltPerPicosecondValue)result;
				return true;
			}
			dv = default(VoltageSlewRateVoltPerPicosecondValue);
			return false;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageSlewRateVoltPerPicosecondValue dv)
		{
			if (DimValue.TryParse(s, provider, preferences, VoltageSlewRateVoltPerPicosecondUnit.Instance.Id, out var result))
			{
				dv = (VoltageSlewRateVoltPerPicosecondValue)result;
				return true;
			}
			dv = default(VoltageSlewRateVoltPerPicosecondValue);
			return false;
		}

		public static VoltageSlewRateVoltPerPicosecondValue Parse(string s)
		{
			// Unlike TryParse, failures here propagate as exceptions from DimValue.Parse or from
			// the cast.
			return (VoltageSlewRateVoltPerPicosecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerPicosecondUnit.Instance.Id);
		}

		public static VoltageSlewRateVoltPerPicosecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (VoltageSlewRateVoltPerPicosecondValue)DimValue.Parse(s, VoltageSlewRateVoltPerPicosecondUnit.Instance.Id, provider, preferences);
		}

		public VoltageSlewRateVoltPerPicosecondValue(double value)
		{
			Value = value;
		}

		public VoltageSlewRateVoltPerPicosecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue dimValue = DimValue.Parse(s, (DimUnitId)VoltageSlewRateUnit.VoltPerPicosecond, provider, preferences);
			// The parsed value may carry another voltage slew rate unit, so it is converted before
			// only the number is stored.
			Value = dimValue.ConvertTo(VoltageSlewRateUnit.VoltPerPicosecond).Value;
		}

		public double Value { get; set; }

		/// <summary>
		/// Unit has no setter and always reports VoltPerPicosecond, so Value is read in that unit.
		/// </summary>
		public VoltageSlewRateUnit Unit => VoltageSlewRateUnit.VoltPerPicosecond;

		DimUnitId IDimValue.DimUnitId => Unit;

		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

		public VoltageSlewRateVoltPerPicosecondValue Abs()
		{
			return new VoltageSlewRateVoltPerPicosecondValue(Math.Abs(Value));
		}

		/// <summary>
		/// The result is the general struct because volts per second cannot be stored in this
		/// fixed-unit type.
		/// </summary>
		public VoltageSlewRateValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				// Returned through the implicit widening to VoltageSlewRateValue, so the number
				// and the V/ps unit are kept.
				return this;
			}
			return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, VoltageSlewRateUnit.VoltPerSecond);
		}

		/// <summary>
		/// Other target units also return the general struct, and the result is not narrowed back.
		/// </summary>
		public VoltageSlewRateValue ConvertTo(VoltageSlewRateUnit unit)
		{
			return (VoltageSlewRateValue)DimUnitConverter.Convert((DimValue)this, unit);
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
			// The preferred unit system is ignored and the value stays in volts per picosecond.
			return this;
		}

		public int CompareTo(object other)
		{
			// Anything that is not an IDimValue, null included, compares as equal (0).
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
			// Every ToString overload passes preventUnitConversion true, so formatting keeps volts
			// per picosecond whatever the preferences say.
			return ((DimValue)this).ToString(preventUnitConversion: true);
		}

		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
		}

		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
		}

		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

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
			// Returns the raw number, so a caller receives volts per picosecond without any unit
			// attached.
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(VoltageSlewRateValue))
			{
				// Asking for the general struct gives the widened copy with the same number and
				// the V/ps unit.
				return (VoltageSlewRateValue)this;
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
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var value) && value.Dimension == Dimension.VoltageSlewRate)
			{
				// For a registered unit type of this dimension, the value is converted to that
				// unit and the number is passed to the type's constructor.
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
				// Accepts text in any voltage slew rate unit with the invariant culture and then
				// normalises it, so a value written in another unit still loads as volts per
				// picosecond.
				DimValue dimValue = DimValue.Parse(value, Dimension.VoltageSlewRate, CultureInfo.InvariantCulture, null);
				Value = dimValue.ConvertTo(VoltageSlewRateUnit.VoltPerPicosecond).Value;
			}
		}
	}
}
