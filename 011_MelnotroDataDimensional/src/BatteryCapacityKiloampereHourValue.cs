/*
 * Stores a battery-capacity quantity as one double whose unit is fixed at kiloampere-hours, so the
 * Unit property never varies and only the number is kept. Most operations work the same way: the
 * value is widened to the general DimValue through the implicit conversion, and DimValue does the
 * arithmetic, comparison, hashing, parsing or formatting. Results come back through the explicit
 * cast, which checks the dimension and rescales into kiloampere-hours. Implicit conversions to and
 * from BatteryCapacityValue and double let the type stand in for either. Data-contract
 * serialization goes through a private string property holding invariant-culture text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Resources;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32", Justification = "Smaller structure")]

	[Serializable]

	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]

	[TypeConverter(typeof(BatteryCapacityKiloampereHourValueTypeConverter))]

	public struct BatteryCapacityKiloampereHourValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Widening pairs the stored number with the fixed unit, and nearly every operator below
		/// relies on it to hand work to DimValue.
		/// </summary>
		public static implicit operator DimValue(BatteryCapacityKiloampereHourValue value)
		{
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Any unit from another dimension raises InvalidCastException. Otherwise the value is
		/// rescaled rather than copied, so a DimValue of 2000 ampere-hours arrives as 2.
		/// </summary>
		public static explicit operator BatteryCapacityKiloampereHourValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.BatteryCapacity)
			{
				throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.BatteryCapacity));
			}
			return new BatteryCapacityKiloampereHourValue(value.ConvertTo(BatteryCapacityUnit.KiloampereHour).Value);
		}

		public static implicit operator BatteryCapacityValue(BatteryCapacityKiloampereHourValue value)
		{
			return new BatteryCapacityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// This conversion is implicit even though it rescales: the source's unit is converted to
		/// kiloampere-hours, so the number may change while the quantity stays the same.
		/// </summary>
		public static implicit operator BatteryCapacityKiloampereHourValue(BatteryCapacityValue value)
		{
			return new BatteryCapacityKiloampereHourValue(value.ConvertTo(BatteryCapacityUnit.KiloampereHour).Value);
		}

		public static implicit operator double(BatteryCapacityKiloampereHourValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// The double is taken as already being in kiloampere-hours, and no conversion happens, so
		/// 5.0 becomes 5 kAh.
		/// </summary>
		public static implicit operator BatteryCapacityKiloampereHourValue(double value)
		{
			return new BatteryCapacityKiloampereHourValue(value);
		}

		/// <summary>
		/// Equality and ordering follow DimValue's comparison of quantities rather than comparing
		/// the raw doubles here.
		/// </summary>
		public static bool operator ==(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation works on the number directly, because the unit is implied by the type.
		/// </summary>
		public static BatteryCapacityKiloampereHourValue operator -(BatteryCapacityKiloampereHourValue dv)
		{
			return new BatteryCapacityKiloampereHourValue(-dv.Value);
		}

		/// <summary>
		/// Both operands share the fixed unit, so the sum passes through DimValue and the checked
		/// cast and stays in kiloampere-hours.
		/// </summary>
		public static BatteryCapacityKiloampereHourValue operator +(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (BatteryCapacityKiloampereHourValue)((DimValue)left + (DimValue)right);
		}

		public static BatteryCapacityKiloampereHourValue operator -(BatteryCapacityKiloampereHourValue left, BatteryCapacityKiloampereHourValue right)
		{
			return (BatteryCapacityKiloampereHourValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Scaling by a plain factor cannot change the unit, so the value is built directly without
		/// a DimValue round trip.
		/// </summary>
		public static BatteryCapacityKiloampereHourValue operator *(BatteryCapacityKiloampereHourValue left, double right)
		{
			return new BatteryCapacityKiloampereHourValue(left.Value * right);
		}

		public static BatteryCapacityKiloampereHourValue operator *(double left, BatteryCapacityKiloampereHourValue right)
		{
			return new BatteryCapacityKiloampereHourValue(left * right.Value);
		}

		/// <summary>
		/// Multiplying or dividing by an arbitrary DimValue returns a DimValue, because the result
		/// can have a different dimension.
		/// </summary>
		public static DimValue operator *(BatteryCapacityKiloampereHourValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Ordinary double division applies, so dividing by zero gives infinity, or NaN for a zero
		/// value, before the cast.
		/// </summary>
		public static BatteryCapacityKiloampereHourValue operator /(BatteryCapacityKiloampereHourValue left, double right)
		{
			return (BatteryCapacityKiloampereHourValue)(new DimValue(left.Value / right, left.Unit));
		}

		/// <summary>
		/// The numerator is wrapped as a dimensionless DimValue, so DimValue's division produces
		/// the reciprocal quantity.
		/// </summary>
		public static DimValue operator /(double left, BatteryCapacityKiloampereHourValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(BatteryCapacityKiloampereHourValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Kiloampere-hours is passed to DimValue as the unit. On failure dv is the default struct,
		/// which holds zero. On success the cast still throws InvalidCastException if the parsed
		/// unit belongs to another dimension.
		/// </summary>
		public static bool TryParse(string s, out BatteryCapacityKiloampereHourValue dv)
		{
			DimValue tmpDv;
			bool ret = DimValue.TryParse(s, BatteryCapacityKiloampereHourUnit.Instance.Id, out tmpDv);
			if (ret)
			{
				dv = (BatteryCapacityKiloampereHourValue)tmpDv;
				return ret;
			}
			dv = default(BatteryCapacityKiloampereHourValue);
			return ret;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out BatteryCapacityKiloampereHourValue dv)
		{
			DimValue tmpDv;
			bool ret = DimValue.TryParse(s, provider, preferences, BatteryCapacityKiloampereHourUnit.Instance.Id, out tmpDv);
			if (ret)
			{
				dv = (BatteryCapacityKiloampereHourValue)tmpDv;
				return ret;
			}
			dv = default(BatteryCapacityKiloampereHourValue);
			return ret;
		}

		/// <summary>
		/// Errors surface as exceptions, either from DimValue.Parse or from the dimension check in
		/// the cast.
		/// </summary>
		public static BatteryCapacityKiloampereHourValue Parse(string s)
		{
			return (BatteryCapacityKiloampereHourValue)DimValue.Parse(s, BatteryCapacityKiloampereHourUnit.Instance.Id);
		}

		public static BatteryCapacityKiloampereHourValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (BatteryCapacityKiloampereHourValue)DimValue.Parse(s, BatteryCapacityKiloampereHourUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Zero is shared read-only; since the struct is copied on access, callers cannot alter the
		/// stored instance through it.
		/// </summary>
		public static readonly BatteryCapacityKiloampereHourValue Zero = new BatteryCapacityKiloampereHourValue(0);

		public BatteryCapacityKiloampereHourValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// Text in another battery-capacity unit is rescaled before storing, so the struct never
		/// holds a non-kiloampere-hour number.
		/// </summary>
		public BatteryCapacityKiloampereHourValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var tmpValue = DimValue.Parse(s, (DimUnitId)BatteryCapacityUnit.KiloampereHour, provider, preferences);
			Value = tmpValue.ConvertTo(BatteryCapacityUnit.KiloampereHour).Value;
		}

		/// <summary>
		/// Value is the only stored state. Because this is a struct, setting it changes only the
		/// copy being modified.
		/// </summary>
		public  double Value
		{
			get;
			set;
		}

		public  BatteryCapacityUnit Unit
		{
			get
			{
				return BatteryCapacityUnit.KiloampereHour;
			}
		}

		DimUnitId IDimValue.DimUnitId
		{
			get
			{
				return Unit;
			}
		}

		/// <summary>
		/// Each call looks the unit's metadata up in DimUnitRepository instead of caching it in the
		/// struct.
		/// </summary>
		IDimUnit IDimValue.DimUnit
		{
			get
			{
				return DimUnitRepository.Units[Unit];
			}
		}

		public  BatteryCapacityKiloampereHourValue Abs()
		{
			return new BatteryCapacityKiloampereHourValue(Math.Abs(Value));
		}

		/// <summary>
		/// The result is the wider BatteryCapacityValue, because the standard unit, ampere-hours,
		/// cannot be held by this fixed-unit type. If kiloampere-hours is itself flagged standard,
		/// the value is just widened.
		/// </summary>
		public BatteryCapacityValue ToStandardUnit()
		{
			if(((IDimValue)this).DimUnit.IsStandard)
				return (BatteryCapacityValue)this;

			return (BatteryCapacityValue) DimUnitConverter.Convert(this, BatteryCapacityUnit.AmpereHour);
		}

		/// <summary>
		/// Any target unit is allowed, so the result is returned as the unit-carrying
		/// BatteryCapacityValue.
		/// </summary>
		public BatteryCapacityValue ConvertTo(BatteryCapacityUnit unit)
		{
			return (BatteryCapacityValue) DimUnitConverter.Convert(this, unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}
		
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}
		
		/// <summary>
		/// The unit is fixed, so no unit system can change it and the value is returned as is.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			 return this;
		}
		
		/// <summary>
		/// A null argument, or any argument that is not an IDimValue, compares as equal (0). Other
		/// values are wrapped in a DimValue and ordered with its operators.
		/// </summary>
		public int CompareTo(Object other)
		{
			if (!(other is IDimValue))
				return 0;
			DimValue o = new DimValue((IDimValue)other);
			if((DimValue)this < o)
			{
				return -1;
			}
			else if((DimValue)this > o)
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

		/// <summary>
		/// Every formatting overload here passes true as the last argument to DimValue, unlike the
		/// unit-carrying ThermalResistanceValue.
		/// </summary>
		public override string ToString()
		{
			return ((DimValue)this).ToString(true);
		}

		public  string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		public  string ToString(string format)
		{
			return ((DimValue)this).ToString(format, true);
		}

		public  string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		public  string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		public  string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>
		/// The value is serialized as text under the name Value, so the unit travels with the
		/// number. On reading, text in any battery-capacity unit is parsed with the invariant
		/// culture and stored as kiloampere-hours.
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
				var tmpValue = DimValue.Parse(value, Dimension.BatteryCapacity, CultureInfo.InvariantCulture, null);
				Value = tmpValue.ConvertTo(BatteryCapacityUnit.KiloampereHour).Value;
			}
		}


		/// <summary>
		/// Only the string, double and ToType conversions are implemented; every other primitive
		/// target throws NotSupportedException.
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

		Char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		Decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		Int16 IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		Int32 IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		Int64 IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		SByte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		Single IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		String IConvertible.ToString(IFormatProvider provider)
		{
			return ToString(provider);
		}

		UInt16 IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		UInt32 IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		UInt64 IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// This returns the kiloampere-hour number unchanged.
		/// </summary>
		Double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		/// <summary>
		/// Four related types are handled directly: the unit-carrying value, double, and DimValue,
		/// which is also returned when IDimValue is requested. Any other type is looked up in the
		/// unit repository.
		/// </summary>
		Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if(conversionType == typeof(BatteryCapacityValue))
			{
				return (BatteryCapacityValue)this;
			}
			else if(conversionType == typeof(double))
			{
				return ((IConvertible)this).ToDouble(provider);
			}
			else if(conversionType == typeof(DimValue))
			{
				return (DimValue)this;
			}
			else if(conversionType == typeof(IDimValue))
			{
				return (DimValue)this;
			}
			else
			{
				IDimUnit dimUnit;
				
				if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.BatteryCapacity)
				{
					// The target type needs a constructor taking one double, and the number passed
					// is this value converted into that type's unit.
					return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
				}

				throw new NotSupportedException();
			}
		}
	}
}
