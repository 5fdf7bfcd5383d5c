/*
 * Wraps one double as a data transfer rate that is always read as megabits per second, not
 * gigabits, here as gigabits per second, and gives it operators, parsing, formatting and
 * conversions. Equality, ordering, addition, subtraction, hashing and formatting first turn the
 * struct into a general DimValue through the implicit cast and hand the work to DimValue. Negation
 * and scaling by a double work on the raw number instead. Results that come back as a DimValue
 * return through the explicit cast, which checks the dimension and re-expresses the number in
 * gigabits per second. Data contract serialization goes through a private string property rather
 * than the numeric Value.
 */
namespace Melnotro.Data.Dimensional
{
	using Melnotro.Data.Dimensional;
	using Melnotro.Data.Dimensional.Properties;
	using Melnotro.Data.Dimensional.TypeConverters;
	using System;
	using System.Globalization;
	using System.Runtime.Serialization;
	using System.Text;
	
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.DataTransferRateGigabitPerSecondValueTypeConverter))]
	public struct DataTransferRateGigabitPerSecondValue : IDimValue, System.IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Holds 0.0 gigabits per second, the same Value that
		/// default(DataTransferRateGigabitPerSecondValue) carries.
		/// </summary>
		public static readonly DataTransferRateGigabitPerSecondValue Zero = new DataTransferRateGigabitPerSecondValue(0.0);
		
		/// <summary>
		/// Pairs the raw number with the gigabit unit id; every DimValue-based operator below
		/// starts from this cast, so it fixes how all of them read Value.
		/// </summary>
		public static implicit operator DimValue(DataTransferRateGigabitPerSecondValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}
		
		/// <summary>
		/// Any DimValue whose unit lies outside the data transfer rate dimension raises
		/// InvalidCastException. Otherwise the number is converted into gigabits per second rather
		/// than copied, so a rate held in another rate unit arrives as its gigabit equivalent.
		/// </summary>
		public static explicit operator DataTransferRateGigabitPerSecondValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.DataTransferRate)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.DataTransferRate));
			}
			return new DataTransferRateGigabitPerSecondValue(value.ConvertTo((DimUnitId)DataTransferRateUnit.GigabitPerSecond).Value);
		}
		
		/// <summary>
		/// Widening keeps the number and labels it with the gigabit unit; no conversion is done.
		/// </summary>
		public static implicit operator DataTransferRateValue(DataTransferRateGigabitPerSecondValue value)
		{
			return new DataTransferRateValue(value.Value, value.Unit);
		}
		
		/// <summary>
		/// Although implicit, this direction converts: the general rate's number is re-expressed in
		/// gigabits per second before it is stored.
		/// </summary>
		public static implicit operator DataTransferRateGigabitPerSecondValue(DataTransferRateValue value)
		{
			return new DataTransferRateGigabitPerSecondValue(value.ConvertTo(DataTransferRateUnit.GigabitPerSecond).Value);
		}
		
		/// <summary>
		/// Gives the bare number with the unit dropped, so the caller has to know it is in gigabits
		/// per second.
		/// </summary>
		public static implicit operator double(DataTransferRateGigabitPerSecondValue value)
		{
			return value.Value;
		}
		
		/// <summary>
		/// A bare double is taken as gigabits per second, so assigning 2.5 yields 2.5 Gbps.
		/// </summary>
		public static implicit operator DataTransferRateGigabitPerSecondValue(double value)
		{
			return new DataTransferRateGigabitPerSecondValue(value);
		}
		
		/// <summary>
		/// This and the ordering operators below cast both sides to DimValue and leave the
		/// comparison rules to DimValue's operators.
		/// </summary>
		public static bool operator ==(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DimValue)left == (DimValue)right;
		}
		
		public static bool operator !=(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DimValue)left != (DimValue)right;
		}
		
		public static bool operator <(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DimValue)left < (DimValue)right;
		}
		
		public static bool operator <=(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}
		
		public static bool operator >(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DimValue)left > (DimValue)right;
		}
		
		public static bool operator >=(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}
		
		/// <summary>
		/// Negation flips the sign of the raw number with no DimValue round trip.
		/// </summary>
		public static DataTransferRateGigabitPerSecondValue operator -(DataTransferRateGigabitPerSecondValue dv)
		{
			return new DataTransferRateGigabitPerSecondValue(-(dv.Value));
		}
		
		/// <summary>
		/// The sum goes through DimValue arithmetic and then the explicit cast, so it is
		/// dimension-checked and expressed in gigabits per second again; subtraction below follows
		/// the same path.
		/// </summary>
		public static DataTransferRateGigabitPerSecondValue operator +(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DataTransferRateGigabitPerSecondValue)((DimValue)left + (DimValue)right);
		}
		
		public static DataTransferRateGigabitPerSecondValue operator -(DataTransferRateGigabitPerSecondValue left, DataTransferRateGigabitPerSecondValue right)
		{
			return (DataTransferRateGigabitPerSecondValue)((DimValue)left - (DimValue)right);
		}
		
		/// <summary>
		/// Scaling multiplies the number directly: 3 Gbps * 2 gives 6 Gbps.
		/// </summary>
		public static DataTransferRateGigabitPerSecondValue operator *(DataTransferRateGigabitPerSecondValue left, double right)
		{
			return new DataTransferRateGigabitPerSecondValue(left.Value * right);
		}
		
		public static DataTransferRateGigabitPerSecondValue operator *(double left, DataTransferRateGigabitPerSecondValue right)
		{
			return new DataTransferRateGigabitPerSecondValue(left * right.Value);
		}
		
		/// <summary>
		/// A product with another DimValue can change dimension, so it stays a general DimValue.
		/// </summary>
		public static DimValue operator *(DataTransferRateGigabitPerSecondValue left, DimValue right)
		{
			return (DimValue)left * right;
		}
		
		/// <summary>
		/// Unlike multiplication, this builds a DimValue and passes it through the explicit cast: 6
		/// Gbps / 4 gives 1.5 Gbps. The quotient follows double rules, so a divisor of 0 gives
		/// infinity or NaN.
		/// </summary>
		public static DataTransferRateGigabitPerSecondValue operator /(DataTransferRateGigabitPerSecondValue left, double right)
		{
			return (DataTransferRateGigabitPerSecondValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}
		
		/// <summary>
		/// The dividend is wrapped as a dimensionless DimValue so that DimValue division works out
		/// the quotient's unit, which is returned as a general DimValue.
		/// </summary>
		public static DimValue operator /(double left, DataTransferRateGigabitPerSecondValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}
		
		public static DimValue operator /(DataTransferRateGigabitPerSecondValue left, DimValue right)
		{
			return (DimValue)left / right;
		}
		
		/// <summary>
		/// Parses through DimValue with the gigabit unit id supplied. On success the explicit cast
		/// applies its dimension check and gigabit conversion, which throws InvalidCastException
		/// instead of returning false when the parsed value has another dimension. On failure the
		/// out value is the default, with Value 0.
		/// </summary>
		public static bool TryParse(string s, out DataTransferRateGigabitPerSecondValue dv)
		{
			DimValue dvOut;
			bool result = DimValue.TryParse(s, DataTransferRateGigabitPerSecondUnit.Instance.Id, out dvOut);
			if (result)
			{
				dv = (DataTransferRateGigabitPerSecondValue)dvOut;
				return result;
			}
			dv = default(DataTransferRateGigabitPerSecondValue);
			return result;
		}
		
		/// <summary>
		/// Same flow as the simpler overload, with the culture and unit preferences handed on to
		/// DimValue.TryParse.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out DataTransferRateGigabitPerSecondValue dv)
		{
			DimValue dvOut;
			bool result = DimValue.TryParse(s, provider, preferences, DataTransferRateGigabitPerSecondUnit.Instance.Id, out dvOut);
			if (result)
			{
				dv = (DataTransferRateGigabitPerSecondValue)dvOut;
				return result;
			}
			dv = default(DataTransferRateGigabitPerSecondValue);
			return result;
		}
		
		/// <summary>
		/// DimValue reports malformed input, and the explicit cast rejects a value of another
		/// dimension with InvalidCastException.
		/// </summary>
		public static DataTransferRateGigabitPerSecondValue Parse(string s)
		{
			return (DataTransferRateGigabitPerSecondValue)DimValue.Parse(s, DataTransferRateGigabitPerSecondUnit.Instance.Id);
		}
		
		public static DataTransferRateGigabitPerSecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (DataTransferRateGigabitPerSecondValue)DimValue.Parse(s, DataTransferRateGigabitPerSecondUnit.Instance.Id, provider, preferences);
		}
		
		/// <summary>
		/// Stores the number as given, read as gigabits per second.
		/// </summary>
		public DataTransferRateGigabitPerSecondValue(double value)
		{
			this.Value = value;
		}
		
		/// <summary>
		/// Parses with the gigabit unit id and then converts the result, so input written in
		/// another rate unit is re-expressed before it is stored.
		/// </summary>
		public DataTransferRateGigabitPerSecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var dv = DimValue.Parse(s, (DimUnitId)DataTransferRateUnit.GigabitPerSecond, provider, preferences);
			this.Value = dv.ConvertTo((DimUnitId)DataTransferRateUnit.GigabitPerSecond).Value;
		}
		
		/// <summary>
		/// The only stored state; its setter is public, so an instance can be changed in place.
		/// </summary>
		public double Value { get; set; }
		
		/// <summary>
		/// The unit is not stored, so every instance reports the same one.
		/// </summary>
		public DataTransferRateUnit Unit
		{
			get
			{
				return DataTransferRateUnit.GigabitPerSecond;
			}
		}

		DimUnitId IDimValue.DimUnitId
		{
			get
			{
				return (DimUnitId)this.Unit;
			}
		}
		
		/// <summary>
		/// Looks the unit up in DimUnitRepository on each access.
		/// </summary>
		IDimUnit IDimValue.DimUnit
		{
			get
			{
				return DimUnitRepository.Units[(DimUnitId)this.Unit];
			}
		}
		
		public DataTransferRateGigabitPerSecondValue Abs()
		{
			return new DataTransferRateGigabitPerSecondValue(Math.Abs(this.Value));
		}
		
		/// <summary>
		/// Returns the value as is when the repository marks the gigabit unit as standard;
		/// otherwise converts it to bits per second.
		/// </summary>
		public DataTransferRateValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return (DataTransferRateValue)this;
			}
			else
			{
				return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)DataTransferRateUnit.BitPerSecond);
			}
		}
		
		/// <summary>
		/// The result carries the requested unit rather than gigabits.
		/// </summary>
		public DataTransferRateValue ConvertTo(DataTransferRateUnit unit)
		{
			return (DataTransferRateValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}
		
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
		}
		
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}
		
		/// <summary>
		/// Never picks another unit, whatever system is preferred.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		/// <summary>
		/// Anything that is not an IDimValue, null included, compares as equal (0). Otherwise both
		/// sides become DimValue, and DimValue's &lt; and &gt; decide the order.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
			{
				return 0;
			}

			var dvOther = new DimValue((IDimValue)other);

			if ((DimValue)this < dvOther)
			{
				return -1;
			}
			else if ((DimValue)this > dvOther)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}
				
		/// <summary>
		/// Equals and GetHashCode both delegate to the DimValue form, so a change to one should be
		/// mirrored in the other.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((DimValue)this).Equals(obj);
		}
		
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}
		
		/// <summary>
		/// Each ToString overload delegates to the matching DimValue overload, passing true as its
		/// last argument.
		/// </summary>
		public override string ToString()
		{
			return ((DimValue)this).ToString(true);
		}
		
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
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
		/// Also supplies the string written by SerValue below.
		/// </summary>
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

		Byte IConvertible.ToByte(IFormatProvider provider)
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

		/// <summary>
		/// Calls the public overload with no preferences.
		/// </summary>
		String IConvertible.ToString(IFormatProvider provider)
		{
			return this.ToString(provider);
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
		/// Raw number in gigabits per second, not converted.
		/// </summary>
		Double IConvertible.ToDouble(IFormatProvider provider)
		{
			return this.Value;
		}

		/// <summary>
		/// Checks run in order: the general rate type, double, then DimValue and IDimValue (both
		/// answered with a DimValue), then any type registered in DimUnitRepository.UnitsByType for
		/// a rate unit. That last target is built by Activator from one double converted into its
		/// unit, so it needs a constructor taking a single double. Anything else throws
		/// NotSupportedException.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(DataTransferRateValue))
			{
				return (DataTransferRateValue)this;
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

			IDimUnit unit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.DataTransferRate)
			{
				return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
			}

			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Serialized under the name Value as the invariant as-is string. On reading, the text is
		/// parsed in the data transfer rate dimension with invariant culture and converted to
		/// gigabits per second, so a stored rate in another unit is accepted and re-expressed.
		/// </summary>
		[DataMember(Name = "Value")]
		string SerValue
		{
			get
			{
				return this.ToInvariantAsIsString();
			}
			set
			{
				var dv = DimValue.Parse(value, Dimension.DataTransferRate, CultureInfo.InvariantCulture, null);
				this.Value = dv.ConvertTo((DimUnitId)DataTransferRateUnit.GigabitPerSecond).Value;
			}
		}
	}
}
