/*
 * Holds a pressure as a double that is always in femtopascals; the unit is fixed by the type.
 * Equality, ordering, addition, subtraction, hashing and formatting are routed through DimValue by
 * the implicit cast. DimValue results come back through the explicit cast, which checks the
 * dimension and rescales to femtopascals. Parsing, the string constructor and the DataContract
 * setter also store the rescaled number. Of the IConvertible members, only string, double and
 * dimensional targets work; the others throw NotSupportedException.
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
	/// The DataContract form carries one string member named Value (SerValue), so the number is
	/// written as text from ToInvariantAsIsString rather than as a raw double.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://units.example/ns/Data/Dimensional")]
	[TypeConverterAttribute(typeof(PressureFemtopascalValueTypeConverter))]
	public struct PressureFemtopascalValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		
		#region Operators

		public static implicit operator DimValue(PressureFemtopascalValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Throws InvalidCastException unless the DimValue is a pressure; otherwise it is rescaled,
		/// so a pascal or kilopascal input arrives here already in femtopascals.
		/// </summary>
		public static explicit operator PressureFemtopascalValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.Pressure)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
			}

			return new PressureFemtopascalValue(value.ConvertTo((DimUnitId)PressureUnit.Femtopascal).Value);
		}

		public static implicit operator PressureValue(PressureFemtopascalValue value)
		{
			return new PressureValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Needs no dimension check here: the PressureValue is rescaled to femtopascals by its own
		/// ConvertTo.
		/// </summary>
		public static implicit operator PressureFemtopascalValue(PressureValue value)
		{
			return new PressureFemtopascalValue(value.ConvertTo(PressureUnit.Femtopascal).Value);
		}
		
		/// <summary>
		/// Drops the unit, and the reverse cast below assumes the same convention, so the double
		/// 2.5 becomes 2.5 fPa.
		/// </summary>
		public static implicit operator double(PressureFemtopascalValue value)
		{
			return value.Value;
		}

		public static implicit operator PressureFemtopascalValue(double value)
		{
			return new PressureFemtopascalValue(value);
		}
		
		/// <summary>
		/// Equality and ordering take DimValue's rules exactly as they are.
		/// </summary>
		public static bool operator ==(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}
		
		/// <summary>
		/// Negation and scalar multiplication keep the unit, so they build the result from Value
		/// directly: 3 fPa times 2 is 6 fPa.
		/// </summary>
		public static PressureFemtopascalValue operator -(PressureFemtopascalValue dv)
		{
			return new PressureFemtopascalValue(-dv.Value);
		}

		/// <summary>
		/// The sum comes back as a DimValue, and the explicit cast returns it to femtopascals
		/// whatever unit DimValue chose.
		/// </summary>
		public static PressureFemtopascalValue operator +(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (PressureFemtopascalValue)((DimValue)left + (DimValue)right);
		}

		public static PressureFemtopascalValue operator -(PressureFemtopascalValue left, PressureFemtopascalValue right)
		{
			return (PressureFemtopascalValue)((DimValue)left - (DimValue)right);
		}
		
		public static PressureFemtopascalValue operator *(PressureFemtopascalValue left, double right)
		{
			return new PressureFemtopascalValue(left.Value * right);
		}

		public static PressureFemtopascalValue operator *(double left, PressureFemtopascalValue right)
		{
			return new PressureFemtopascalValue(left * right.Value);
		}

		/// <summary>
		/// Left as a DimValue because the product is generally not a pressure.
		/// </summary>
		public static DimValue operator *(PressureFemtopascalValue left, DimValue right)
		{
			return (DimValue)left * right;
		}
		
		/// <summary>
		/// Goes through DimValue and back: 6 fPa / 2 gives DimValue(3, fPa), then 3 fPa. A zero
		/// divisor follows double rules.
		/// </summary>
		public static PressureFemtopascalValue operator /(PressureFemtopascalValue left, double right)
		{
			return (PressureFemtopascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// The double is made dimensionless, so the quotient is not a pressure and stays a
		/// DimValue.
		/// </summary>
		public static DimValue operator /(double left, PressureFemtopascalValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(PressureFemtopascalValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		#endregion

		#region Static Parsing

		/// <summary>
		/// Text without a unit is read as femtopascals, and the cast then rescales and applies its
		/// pressure check. On failure dv is default, which is zero femtopascals.
		/// </summary>
		public static bool TryParse(string s, out PressureFemtopascalValue dv)
		{
			DimValue parsed;
			var result = DimValue.TryParse(s, PressureFemtopascalUnit.Instance.Id, out parsed);
			if (result)
			{
				dv = (PressureFemtopascalValue)parsed;
				return result;
			}
			
			dv = default(PressureFemtopascalValue);
			return result;
		}

		/// <summary>
		/// Forwards provider and preferences to DimValue.TryParse and otherwise matches the
		/// overload above.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureFemtopascalValue dv)
		{
			DimValue parsed;
			var result = DimValue.TryParse(s, provider, preferences, PressureFemtopascalUnit.Instance.Id, out parsed);
			if (result)
			{
				dv = (PressureFemtopascalValue)parsed;
				return result;
			}
			
			dv = default(PressureFemtopascalValue);
			return result;
		}

		public static PressureFemtopascalValue Parse(string s)
		{
			return (PressureFemtopascalValue)DimValue.Parse(s, PressureFemtopascalUnit.Instance.Id);
		}

		public static PressureFemtopascalValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (PressureFemtopascalValue)DimValue.Parse(s, PressureFemtopascalUnit.Instance.Id, provider, preferences);
		}

		#endregion

		#region Constructors

		public PressureFemtopascalValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// Like Parse, this constructor takes femtopascals as the default unit, and the result is
		/// always stored in femtopascals.
		/// </summary>
		public PressureFemtopascalValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{
			var dimValue = DimValue.Parse(s, (DimUnitId)PressureUnit.Femtopascal, provider, preferences);
			Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Femtopascal).Value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Settable on a struct: assigning it on a copy, such as a value read from a collection,
		/// leaves the original untouched.
		/// </summary>
		public double Value { get; set; }

		public PressureUnit Unit
		{
			get { return PressureUnit.Femtopascal; }
		}

		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// Looked up in DimUnitRepository.Units on every access.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		
		#endregion
		
		#region Conversions

		public PressureFemtopascalValue Abs()
		{
			return new PressureFemtopascalValue(Math.Abs(Value));
		}

		/// <summary>
		/// If the repository marks femtopascals as standard, this is returned through the implicit
		/// PressureValue cast; otherwise it is converted to pascals.
		/// </summary>
		public PressureValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return this;
			}

			return (PressureValue)DimUnitConverter.Convert(this, (DimUnitId)PressureUnit.Pascal);
		}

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
		/// Ignores preferredSystem; this fixed-unit type never picks another unit.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		#endregion
		
		#region Base Overrides

		/// <summary>
		/// Arguments that are not an IDimValue, null included, compare as 0. Otherwise both &lt;
		/// and &gt; resolve to DimValue's operators: this struct converts implicitly to DimValue,
		/// but d does not convert implicitly to this type. When neither test holds, the result is
		/// 0.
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
		/// obj is handed to DimValue.Equals unchanged, so how other types compare is decided there;
		/// GetHashCode delegates the same way.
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
		/// The same as default(PressureFemtopascalValue).
		/// </summary>
		public static readonly PressureFemtopascalValue Zero = new PressureFemtopascalValue(0);

		/// <summary>
		/// Private, so only the DataContract serializer uses it. The setter parses the text as a
		/// pressure with the invariant culture and rescales it to femtopascals.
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
				Value = dimValue.ConvertTo((DimUnitId)PressureUnit.Femtopascal).Value;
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
		/// Uses the caller's provider with no preferences.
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
		/// The raw femtopascal number, not pascals.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return Value;
		}

		/// <summary>
		/// IDimValue requests get a boxed DimValue, not this struct. Any other target must be a
		/// type registered in DimUnitRepository.UnitsByType with a pressure unit. Activator builds
		/// it from the converted number, so it needs a constructor taking a single double.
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
			
			// Reached for unregistered types and for registered types whose unit is not a
			// pressure.
			throw new NotSupportedException();
		}

		#endregion
	}
}
