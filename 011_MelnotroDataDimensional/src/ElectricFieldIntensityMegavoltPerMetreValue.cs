/*
 * A struct whose single double is always read as megavolts per metre; the unit is not stored but
 * returned by the fixed Unit property. Most arithmetic, comparison, parsing and formatting
 * converts the struct to a DimValue through the implicit operator and leaves the work to DimValue.
 * Results of this type return through the explicit cast, which rejects other dimensions and
 * rescales into megavolts per metre. Negation and scaling by a double skip DimValue and change
 * Value directly. Serialization writes only the text from the private SerValue property.
 * IConvertible supports double, string and a few dimensional targets.
 */
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// A dimensional value made of a double value and a unit. It can be implicitly or
	/// explicitly converted to a DimValue and most mathematical operators are available.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricFieldIntensityMegavoltPerMetreValueTypeConverter))]
	public struct ElectricFieldIntensityMegavoltPerMetreValue: IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Pairs Value with the fixed megavolt-per-metre unit id; this is the bridge that every
		/// DimValue-based member below goes through.
		/// </summary>
		public static implicit operator DimValue(ElectricFieldIntensityMegavoltPerMetreValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Throws InvalidCastException with the IncompatibleUnits message unless the DimValue
		/// measures electric field intensity. An accepted value is rescaled into megavolts per
		/// metre, so 3 gigavolts per metre arrives as 3000 by the ratio of the SI prefixes.
		/// </summary>
		public static explicit operator ElectricFieldIntensityMegavoltPerMetreValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
						value.DimUnit, Dimension.ElectricFieldIntensity));

			return new ElectricFieldIntensityMegavoltPerMetreValue(value.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.MegavoltPerMetre).Value);
		}

		/// <summary>
		/// Widens to the general electric field intensity type without changing the number.
		/// </summary>
		public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityMegavoltPerMetreValue value)
		{
			return new ElectricFieldIntensityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// The general value is rescaled into megavolts per metre before it is stored, so its
		/// number differs when it came in another unit.
		/// </summary>
		public static implicit operator ElectricFieldIntensityMegavoltPerMetreValue(ElectricFieldIntensityValue value)
		{
			return new ElectricFieldIntensityMegavoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.MegavoltPerMetre).Value);
		}

		/// <summary>
		/// Drops the unit; the double is in megavolts per metre.
		/// </summary>
		public static implicit operator double(ElectricFieldIntensityMegavoltPerMetreValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// A plain double is taken as megavolts per metre without any scaling.
		/// </summary>
		public static implicit operator ElectricFieldIntensityMegavoltPerMetreValue(double value)
		{
			return new ElectricFieldIntensityMegavoltPerMetreValue(value);
		}

		/// <summary>
		/// Both operands share the megavolt-per-metre unit, so the answer is DimValue's == for
		/// matching units; the other comparison operators work the same way.
		/// </summary>
		public static bool operator ==(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Flips the sign of Value directly.
		/// </summary>
		public static ElectricFieldIntensityMegavoltPerMetreValue operator -(ElectricFieldIntensityMegavoltPerMetreValue dv)
		{
			return new ElectricFieldIntensityMegavoltPerMetreValue(-dv.Value);
		}

		/// <summary>
		/// DimValue adds the two values, then the explicit cast checks the dimension and brings the
		/// sum back into megavolts per metre.
		/// </summary>
		public static ElectricFieldIntensityMegavoltPerMetreValue operator +(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (ElectricFieldIntensityMegavoltPerMetreValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricFieldIntensityMegavoltPerMetreValue operator -(ElectricFieldIntensityMegavoltPerMetreValue left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return (ElectricFieldIntensityMegavoltPerMetreValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Multiplies Value and keeps the unit, so 4 MV/m times 0.5 gives 2 MV/m.
		/// </summary>
		public static ElectricFieldIntensityMegavoltPerMetreValue operator *(ElectricFieldIntensityMegavoltPerMetreValue left, double right)
		{
			return new ElectricFieldIntensityMegavoltPerMetreValue(left.Value * right);
		}

		public static ElectricFieldIntensityMegavoltPerMetreValue operator *(double left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return new ElectricFieldIntensityMegavoltPerMetreValue(left * right.Value);
		}

		/// <summary>
		/// The product may have another dimension, so it is returned as a DimValue.
		/// </summary>
		public static DimValue operator *(ElectricFieldIntensityMegavoltPerMetreValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// The quotient goes through a DimValue and the explicit cast, so it gets the same
		/// dimension check and rescaling as addition, unlike multiplication by a double.
		/// </summary>
		public static ElectricFieldIntensityMegavoltPerMetreValue operator /(ElectricFieldIntensityMegavoltPerMetreValue left, double right)
		{
			return (ElectricFieldIntensityMegavoltPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Turns the number into a dimensionless DimValue so that DimValue division determines the
		/// unit of the result.
		/// </summary>
		public static DimValue operator /(double left, ElectricFieldIntensityMegavoltPerMetreValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ElectricFieldIntensityMegavoltPerMetreValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Uses the megavolt-per-metre unit id as the default unit for DimValue.TryParse. A failed
		/// parse leaves dv as the default struct with Value 0 and returns false. A parse that
		/// succeeds with another dimension makes the cast throw InvalidCastException instead.
		/// </summary>
		public static bool TryParse(
			string s,
			out ElectricFieldIntensityMegavoltPerMetreValue dv)
		{
			DimValue value;
			if (DimValue.TryParse(s, ElectricFieldIntensityMegavoltPerMetreUnit.Instance.Id, out value))
			{
				dv = (ElectricFieldIntensityMegavoltPerMetreValue)value;
				return true;
			}
			dv = new ElectricFieldIntensityMegavoltPerMetreValue();
			return false;
		}

		/// <summary>
		/// Same flow, with a culture and preferences; here DimValue.TryParse takes the unit id
		/// after those two arguments, while Parse takes it straight after the text.
		/// </summary>
		public static bool TryParse(
			string s,
			IFormatProvider provider,
			IDimPreferences preferences,
			out ElectricFieldIntensityMegavoltPerMetreValue dv)
		{
			DimValue value;
			if (DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityMegavoltPerMetreUnit.Instance.Id, out value))
			{
				dv = (ElectricFieldIntensityMegavoltPerMetreValue)value;
				return true;
			}
			dv = new ElectricFieldIntensityMegavoltPerMetreValue();
			return false;
		}

		/// <summary>
		/// Passes on DimValue.Parse's exceptions for bad text, and throws InvalidCastException when
		/// the unit belongs to another dimension.
		/// </summary>
		public static ElectricFieldIntensityMegavoltPerMetreValue Parse(string s)
		{
			return (ElectricFieldIntensityMegavoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityMegavoltPerMetreUnit.Instance.Id);
		}

		public static ElectricFieldIntensityMegavoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricFieldIntensityMegavoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityMegavoltPerMetreUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Chaining to this() gives the backing field a definite value before the auto-property is
		/// assigned in this struct constructor.
		/// </summary>
		public ElectricFieldIntensityMegavoltPerMetreValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// Like Parse, this parses with megavolts per metre as the default unit. The result is
		/// then rescaled into megavolts per metre.
		/// </summary>
		public ElectricFieldIntensityMegavoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this(DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.MegavoltPerMetre, provider, preferences).ConvertTo((DimUnitId)ElectricFieldIntensityUnit.MegavoltPerMetre).Value)
		{
		}

		/// <summary>
		/// The double value of this instance.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// The unit of this instance
		/// </summary>
		public ElectricFieldIntensityUnit Unit { get { return ElectricFieldIntensityUnit.MegavoltPerMetre; } }

		/// <summary>
		/// Shared zero, in megavolts per metre.
		/// </summary>
		public static readonly ElectricFieldIntensityMegavoltPerMetreValue Zero = new ElectricFieldIntensityMegavoltPerMetreValue(0);

		/// <summary>
		/// Derived from the fixed Unit, not from any stored field.
		/// </summary>
		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

		/// <summary>
		/// Looks the unit up in DimUnitRepository each time this property is read.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

		/// <summary>
		/// Only the sign of Value can change; the unit stays the same.
		/// </summary>
		public ElectricFieldIntensityMegavoltPerMetreValue Abs()
		{
			return new ElectricFieldIntensityMegavoltPerMetreValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts / normalizes this instance to the standard unit of the 
		/// respective dimension
		/// </summary>
		/// <returns>The normalized dimensional value.</returns>
		public ElectricFieldIntensityValue ToStandardUnit()
		{
			// The cast reaches DimUnit, which is only available through the explicit interface
			// member.
			var self = (IDimValue)this;
			// Returns the value unchanged when the registry marks megavolts per metre as standard.
			// Otherwise it converts to volts per metre, the unit this branch takes as standard.
			if (self.DimUnit.IsStandard)
			{
				return (ElectricFieldIntensityValue)this;
			}
			return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricFieldIntensityUnit.VoltPerMetre);
		}

		/// <summary>
		/// Returns the general type since the unit is picked by the caller at run time.
		/// </summary>
		public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
		{
			return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		/// <summary>
		/// Only asks DimUnitConverter whether megavolts per metre can reach the given unit; no
		/// value is converted.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <summary>
		/// Returns the value unchanged, so preferredSystem has no effect and the unit stays
		/// megavolts per metre.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		/// <summary>
		/// The only data member, so the serialized form is this text under the name Value, not the
		/// double.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// Writes the invariant-culture text produced by DimValue.
				return this.ToInvariantAsIsString();
			}
			set
			{
				// Parses the text in the invariant culture as an electric field intensity, then
				// rescales it into megavolts per metre, so data written in another unit of this
				// dimension still loads.
				var tmp = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture, null);
				Value = tmp.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.MegavoltPerMetre).Value;
			}
		}

		/// <summary>
		/// Null and anything that is not an IDimValue compare as 0, just like an equal value.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
			{
				return 0;
			}
			// Both sides become DimValues and are ordered with DimValue's < and >; if neither
			// holds, the result is 0.
			var right = new DimValue((IDimValue)other);
			if ((DimValue)this < right)
			{
				return -1;
			}
			if ((DimValue)this > right)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Equals and GetHashCode use the same DimValue, so they agree. Whether a boxed value of
		/// this struct counts as equal is decided by DimValue.Equals.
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
		/// Every ToString overload forwards to DimValue's matching overload with an extra true
		/// argument.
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

		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}

		Boolean IConvertible.ToBoolean(IFormatProvider provider)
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

		String IConvertible.ToString(IFormatProvider provider)
		{
			// Binds to the ToString(IFormatProvider, IDimPreferences) overload, with no
			// preferences.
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

		Double IConvertible.ToDouble(IFormatProvider provider)
		{
			// Gives the bare number in megavolts per metre, not a standard-unit value.
			return this.Value;
		}

		Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The known target types are tried first. A request for IDimValue returns a boxed
			// DimValue rather than this struct.
			if (conversionType == typeof(ElectricFieldIntensityValue))
				return (ElectricFieldIntensityValue)this;
			if (conversionType == typeof(Double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			IDimUnit unit;
			// Other types must be registered in DimUnitRepository.UnitsByType with the electric
			// field intensity dimension. The value is then converted to that unit and passed to
			// Activator as the only constructor argument, so the target type needs a constructor
			// that takes one double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
			{
				if (unit.Dimension == Dimension.ElectricFieldIntensity)
				{
					var convertedValue = DimUnitConverter.Convert((DimValue) this, unit.Id);
					return Activator.CreateInstance(conversionType, convertedValue.Value);
				}
			}

			// Reached by unregistered types and by types of another dimension.
			throw new NotSupportedException();
		}
	}
}
