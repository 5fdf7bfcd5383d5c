/*
 * Holds a thermal-resistance quantity as a double plus a ThermalResistanceUnit, keeping whatever
 * unit it was built or parsed with instead of normalizing. Arithmetic, comparison, equality,
 * hashing and formatting widen the value to DimValue through the implicit conversion. Results come
 * back through the explicit cast, which checks the dimension and keeps DimValue's unit. The parse
 * overloads either resolve the unit against the thermal-resistance dimension or take a
 * caller-supplied unit. Units change only through ConvertTo, ToStandardUnit or AutoSelectUnit,
 * each backed by DimUnitConverter, or by setting Unit directly.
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

	[TypeConverter(typeof(ThermalResistanceValueTypeConverter))]

	public struct ThermalResistanceValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		public static implicit operator DimValue(ThermalResistanceValue value)
		{
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// A DimValue from another dimension raises InvalidCastException. Otherwise the number and
		/// unit are copied with no rescaling, so 3 of some unit stays 3 of that unit.
		/// </summary>
		public static explicit operator ThermalResistanceValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ThermalResistance)
			{
				throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ThermalResistance));
			}
			return new ThermalResistanceValue(value.Value, (ThermalResistanceUnit)value.DimUnitId.UnitId);
		}

		public static bool operator ==(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation keeps the unit, so -(2 CelsiusPerWatt) is -2 CelsiusPerWatt.
		/// </summary>
		public static ThermalResistanceValue operator -(ThermalResistanceValue dv)
		{
			return new ThermalResistanceValue(-dv.Value, dv.Unit);
		}

		/// <summary>
		/// When the operands carry different units, the result's unit is whatever DimValue's
		/// addition produces, and the cast keeps it.
		/// </summary>
		public static ThermalResistanceValue operator +(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (ThermalResistanceValue)((DimValue)left + (DimValue)right);
		}

		public static ThermalResistanceValue operator -(ThermalResistanceValue left, ThermalResistanceValue right)
		{
			return (ThermalResistanceValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Scaling by a plain factor keeps the left operand's unit and does not consult DimValue.
		/// </summary>
		public static ThermalResistanceValue operator *(ThermalResistanceValue left, double right)
		{
			return new ThermalResistanceValue(left.Value * right, left.Unit);
		}

		public static ThermalResistanceValue operator *(double left, ThermalResistanceValue right)
		{
			return new ThermalResistanceValue(left * right.Value, right.Unit);
		}

		public static DimValue operator *(ThermalResistanceValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// The quotient is checked through the cast. Division by zero follows double rules, giving
		/// infinity or NaN.
		/// </summary>
		public static ThermalResistanceValue operator /(ThermalResistanceValue left, double right)
		{
			return (ThermalResistanceValue)(new DimValue(left.Value / right, left.Unit));
		}

		/// <summary>
		/// The numerator becomes a dimensionless DimValue, so the result is a reciprocal quantity,
		/// not a ThermalResistanceValue.
		/// </summary>
		public static DimValue operator /(double left, ThermalResistanceValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ThermalResistanceValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// The text is parsed against the dimension, so its unit comes from the text. The unit
		/// overloads pass a specific ThermalResistanceUnit to DimValue instead.
		/// </summary>
		public static bool TryParse(string s, out ThermalResistanceValue dv)
		{
			DimValue tmpDv;
			bool ret = DimValue.TryParse(s, Dimension.ThermalResistance, out tmpDv);
			if (ret)
			{
				dv = (ThermalResistanceValue)tmpDv;
				return ret;
			}
			dv = default(ThermalResistanceValue);
			return ret;
		}

		/// <summary>
		/// On failure dv is the default struct, with zero Value and the enum's zero member as Unit.
		/// </summary>
		public static bool TryParse(string s, ThermalResistanceUnit unit, out ThermalResistanceValue dv)
		{
			DimValue tmpDv;
			bool ret = DimValue.TryParse(s, unit, out tmpDv);
			if (ret)
			{
				dv = (ThermalResistanceValue)tmpDv;
				return ret;
			}
			dv = default(ThermalResistanceValue);
			return ret;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ThermalResistanceValue dv)
		{
			DimValue tmpDv;
			bool ret = DimValue.TryParse(s, provider, preferences, Dimension.ThermalResistance, out tmpDv);
			if (ret)
			{
				dv = (ThermalResistanceValue)tmpDv;
				return ret;
			}
			dv = default(ThermalResistanceValue);
			return ret;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ThermalResistanceUnit unit, out ThermalResistanceValue dv)
		{
			DimValue tmpDv;
			bool ret = DimValue.TryParse(s, provider, preferences, unit, out tmpDv);
			if (ret)
			{
				dv = (ThermalResistanceValue)tmpDv;
				return ret;
			}
			dv = default(ThermalResistanceValue);
			return ret;
		}

		/// <summary>
		/// The Parse overloads mirror the TryParse overloads but report failure as exceptions from
		/// DimValue.Parse or from the cast.
		/// </summary>
		public static ThermalResistanceValue Parse(string s)
		{
			return (ThermalResistanceValue)DimValue.Parse(s, Dimension.ThermalResistance);
		}

		public static ThermalResistanceValue Parse(string s, ThermalResistanceUnit unit)
		{
			return (ThermalResistanceValue)DimValue.Parse(s, unit);
		}

		public static ThermalResistanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ThermalResistanceValue)DimValue.Parse(s, Dimension.ThermalResistance, provider, preferences);
		}

		public static ThermalResistanceValue Parse(string s, ThermalResistanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ThermalResistanceValue)DimValue.Parse(s, unit, provider, preferences);
		}

		/// <summary>
		/// Zero uses CelsiusPerWatt, the same unit ToStandardUnit converts to.
		/// </summary>
		public static readonly ThermalResistanceValue Zero = new ThermalResistanceValue(0, ThermalResistanceUnit.CelsiusPerWatt);

		public ThermalResistanceValue(double value, ThermalResistanceUnit unit)
		{
			Value = value;
			Unit = unit;
		}

		/// <summary>
		/// The parsed unit is kept as is rather than converted.
		/// </summary>
		public ThermalResistanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var tmpValue = DimValue.Parse(s, Dimension.ThermalResistance, provider, preferences);
			Value = tmpValue.Value;
			Unit = (ThermalResistanceUnit)tmpValue.DimUnitId.UnitId;
		}

		public  double Value
		{
			get;
			set;
		}

		/// <summary>
		/// Setting Unit does not rescale Value, so changing the unit of 2 CelsiusPerWatt gives 2 of
		/// the new unit.
		/// </summary>
		public  ThermalResistanceUnit Unit
		{
			get;
			set;
		}

		DimUnitId IDimValue.DimUnitId
		{
			get
			{
				return Unit;
			}
		}

		/// <summary>
		/// The unit's metadata is resolved through DimUnitRepository on every access.
		/// </summary>
		IDimUnit IDimValue.DimUnit
		{
			get
			{
				return DimUnitRepository.Units[Unit];
			}
		}

		public  ThermalResistanceValue Abs()
		{
			return new ThermalResistanceValue(Math.Abs(Value), Unit);
		}

		/// <summary>
		/// A value already in a standard unit is returned as is; anything else is converted to
		/// CelsiusPerWatt.
		/// </summary>
		public ThermalResistanceValue ToStandardUnit()
		{
			if(((IDimValue)this).DimUnit.IsStandard)
				return this;

			return (ThermalResistanceValue) DimUnitConverter.Convert(this, ThermalResistanceUnit.CelsiusPerWatt);
		}

		public ThermalResistanceValue ConvertTo(ThermalResistanceUnit unit)
		{
			return (ThermalResistanceValue) DimUnitConverter.Convert(this, unit);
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
		/// DimUnitConverter picks a unit suited to preferredSystem, with null for its third
		/// argument.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			 return DimUnitConverter.AutoSelectUnit(this, preferredSystem, null);
		}
		
		/// <summary>
		/// Null and non-IDimValue arguments compare as equal (0). Everything else is ordered
		/// through DimValue's operators.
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
		/// ToString() and ToString(format, provider) call DimValue overloads without the trailing
		/// flag; the other overloads pass false.
		/// </summary>
		public override string ToString()
		{
			return ((DimValue)this).ToString();
		}

		public  string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, false);
		}

		public  string ToString(string format)
		{
			return ((DimValue)this).ToString(format, false);
		}

		public  string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider);
		}

		public  string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, false);
		}

		public  string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		/// <summary>
		/// The unit is stored inside the serialized text. The setter reads it with the invariant
		/// culture and assigns Unit and Value from the same parse.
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
				var tmpValue = DimValue.Parse(value, Dimension.ThermalResistance, CultureInfo.InvariantCulture, null);
				Unit = (ThermalResistanceUnit)tmpValue.DimUnitId.UnitId;
				Value = tmpValue.Value;
			}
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

		Double IConvertible.ToDouble(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The same-type, DimValue and IDimValue branches return this value or its widened form
		/// without conversion.
		/// </summary>
		Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if(conversionType == typeof(ThermalResistanceValue))
			{
				return this;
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

				// Only types registered in the repository as thermal-resistance units are built.
				// They receive this value converted into their own unit through a one-double
				// constructor.
				if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.ThermalResistance)
				{
					return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
				}

				throw new NotSupportedException();
			}
		}
	}
}
