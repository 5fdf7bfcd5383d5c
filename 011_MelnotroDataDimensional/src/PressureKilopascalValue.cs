/*
 * Stores a pressure as a double that is always in kilopascals, with the unit fixed by the type
 * rather than stored. The comparison operators, addition and subtraction convert to DimValue and
 * let it do the work. Any DimValue result passes back through the explicit cast, which rejects
 * non-pressure units and rescales to kilopascals. Text enters through Parse, TryParse, the string
 * constructor or the serialized SerValue member, and each path ends with a kilopascal number.
 * IConvertible converts only to string, double, PressureValue, DimValue and registered pressure
 * types.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Under DataContract, only SerValue is a member, so the value is written as
	/// ToInvariantAsIsString text, not as the bare double.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
	[TypeConverterAttribute(typeof(PressureKilopascalValueTypeConverter))]
	public struct PressureKilopascalValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		
		#region Operators

		/// <summary>
		/// Attaches the kilopascal unit id; every delegating operator and override below starts
		/// from this.
		/// </summary>
		public static implicit operator DimValue(PressureKilopascalValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// A DimValue in a non-pressure unit raises InvalidCastException with the IncompatibleUnits
		/// message. A pressure in any unit is rescaled, so 3.5 kPa keeps Value 3.5.
		/// </summary>
		public static explicit operator PressureKilopascalValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.Pressure)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
			}

			return new PressureKilopascalValue(value.ConvertTo((DimUnitId)PressureUnit.Kilopascal).Value);
		}

		public static implicit operator PressureValue(PressureKilopascalValue value)
		{
			return new PressureValue(value.Value, value.Unit);
		}

		/// <summary>
		/// The source may be in any pressure unit; it is rescaled to kilopascals.
		/// </summary>
		public static implicit operator PressureKilopascalValue(PressureValue value)
		{
			return new PressureKilopascalValue(value.ConvertTo(PressureUnit.Kilopascal).Value);
		}
		
		public static implicit operator double(PressureKilopascalValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// A bare double is taken as kilopascals, so assigning 101.3 yields 101.3 kPa.
		/// </summary>
		public static implicit operator PressureKilopascalValue(double value)
		{
			return new PressureKilopascalValue(value);
		}
		
		/// <summary>
		/// Equality here is DimValue equality of the paired value, not a comparison of the Value
		/// doubles written in this struct.
		/// </summary>
		public static bool operator ==(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}
		
		public static PressureKilopascalValue operator -(PressureKilopascalValue dv)
		{
			return new PressureKilopascalValue(-dv.Value);
		}

		/// <summary>
		/// Both operands become kilopascal DimValues, and the explicit cast then checks and
		/// rescales whatever DimValue returns.
		/// </summary>
		public static PressureKilopascalValue operator +(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (PressureKilopascalValue)((DimValue)left + (DimValue)right);
		}

		public static PressureKilopascalValue operator -(PressureKilopascalValue left, PressureKilopascalValue right)
		{
			return (PressureKilopascalValue)((DimValue)left - (DimValue)right);
		}
		
		/// <summary>
		/// Scaling keeps the unit, so no DimValue round trip is made: 4 kPa * 0.5 is 2 kPa.
		/// </summary>
		public static PressureKilopascalValue operator *(PressureKilopascalValue left, double right)
		{
			return new PressureKilopascalValue(left.Value * right);
		}

		public static PressureKilopascalValue operator *(double left, PressureKilopascalValue right)
		{
			return new PressureKilopascalValue(left * right.Value);
		}

		public static DimValue operator *(PressureKilopascalValue left, DimValue right)
		{
			return (DimValue)left * right;
		}
		
		/// <summary>
		/// Built as a kilopascal DimValue and recast, so 9 kPa / 3 becomes 3 kPa.
		/// </summary>
		public static PressureKilopascalValue operator /(PressureKilopascalValue left, double right)
		{
			return (PressureKilopascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Returns a DimValue, because a dimensionless number over a pressure is not a pressure.
		/// </summary>
		public static DimValue operator /(double left, PressureKilopascalValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(PressureKilopascalValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		#endregion

		#region Static Parsing

		/// <summary>
		/// Kilopascals are the unit assumed when the text names none. The parsed value passes
		/// through the explicit cast with its pressure check, and a failure leaves dv as zero
		/// kilopascals.
		/// </summary>
		public static bool TryParse(string s, out PressureKilopascalValue dv)
		{
			DimValue parsed;
			var result = DimValue.TryParse(s, PressureKilopascalUnit.Instance.Id, out parsed);
			if (result)
			{
				dv = (PressureKilopascalValue)parsed;
				return result;
			}
			
			dv = default(PressureKilopascalValue);
			return result;
		}

		/// <summary>
		/// Provider and preferences are forwarded to DimValue.TryParse; the rest matches the
		/// overload above.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureKilopascalValue dv)
		{
			DimValue parsed;
			var result = DimValue.TryParse(s, provider, preferences, PressureKilopascalUnit.Instance.Id, out parsed);
			if (result)
			{
				dv = (PressureKilopascalValue)parsed;
				return result;
			}
			
			dv = default(PressureKilopascalValue);
			return result;
		}

		public static PressureKilopascalValue Parse(string s)
		{
			return (PressureKilopascalValue)DimValue.Parse(s, PressureKilopascalUnit.Instance.Id);
		}

		/// <summary>
		/// preferences may be omitted and is then passed on as null.
		/// </summary>
		public static PressureKilopascalValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (PressureKilopascalValue)DimValue.Parse(s, PressureKilopascalUnit.Instance.Id, provider, preferences);
		}

		#endregion

		#region Constructors

		public PressureKilopascalValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// Text with no unit is read as kilopascals, and text naming another pressure unit is
		/// rescaled, so Value holds kilopascals.
		/// </summary>
		public PressureKilopascalValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{
			var dimValue = DimValue.Parse(s, (DimUnitId)PressureUnit.Kilopascal, provider, preferences);
			Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Kilopascal).Value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Structs are copied on assignment, so setting this changes only the copy being used.
		/// </summary>
		public double Value { get; set; }

		public PressureUnit Unit
		{
			get { return PressureUnit.Kilopascal; }
		}

		/// <summary>
		/// Both explicit members derive from the constant Unit; DimUnit resolves it through
		/// DimUnitRepository.Units.
		/// </summary>
		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		
		#endregion
		
		#region Conversions

		public PressureKilopascalValue Abs()
		{
			return new PressureKilopascalValue(Math.Abs(Value));
		}

		/// <summary>
		/// Returns this unchanged only if the kilopascal unit is flagged standard in the
		/// repository; otherwise it converts to pascals.
		/// </summary>
		public PressureValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return this;
			}

			return (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)PressureUnit.Pascal);
		}

		/// <summary>
		/// The result is a PressureValue, which carries the requested unit instead of kilopascals.
		/// </summary>
		public PressureValue ConvertTo(PressureUnit unit)
		{
			return (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Returns this as-is, whatever preferredSystem is.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		#endregion
		
		#region Base Overrides

		/// <summary>
		/// Returns 0 for null or any non-IDimValue. For a dimensional argument, the comparison is
		/// made between DimValues, and a result that is neither less nor greater also gives 0.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
			{
				return 0;
			}

			var d = new DimValue((IDimValue)other);
			if (this < d)
			{
				return -1;
			}
			if (this > d)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Delegates to DimValue.Equals with obj as given, and GetHashCode hashes the same
		/// DimValue.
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

		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Equivalent to default(PressureKilopascalValue).
		/// </summary>
		public static readonly PressureKilopascalValue Zero = new PressureKilopascalValue(0);

		/// <summary>
		/// Reached only by the DataContract serializer, since it is private. The setter parses with
		/// the invariant culture as a pressure and keeps the kilopascal number.
		/// </summary>
		[DataMember(Name = "Value")]
		string SerValue
		{
			get
			{
				return ToInvariantAsIsString();
			}
			set
			{
				var dimValue = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture, null);
				Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Kilopascal).Value;
			}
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

		/// <summary>
		/// Delegates to ToString with null preferences.
		/// </summary>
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

		/// <summary>
		/// The kilopascal number, returned as-is.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		/// <summary>
		/// The four known targets are checked first, and IDimValue yields a DimValue. Other types
		/// are accepted only when DimUnitRepository.UnitsByType maps them to a pressure unit.
		/// Activator creates them with the converted number as the sole constructor argument.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(PressureValue))
			{
				return (PressureValue)this;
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
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.Pressure)
			{
				return Activator.CreateInstance(conversionType, (double)DimUnitConverter.Convert(this, unit.Id).Value);
			}
			
			// Thrown for any type without a pressure-unit registration.
			throw new NotSupportedException();
		}

		#endregion
	}
}
