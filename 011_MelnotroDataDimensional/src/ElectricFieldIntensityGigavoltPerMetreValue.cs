/*
 * A struct holding one double that is always read as gigavolts per metre: Unit returns that fixed
 * unit, and no field stores a unit. Nearly every operation turns the struct into a DimValue
 * through the implicit operator and lets DimValue compare, add, subtract, multiply, divide, parse
 * or format it. Where a result of this type is wanted, the value comes back through the explicit
 * cast, which checks the dimension and rescales into gigavolts per metre. Negation and scaling by
 * a double work on Value directly. Data contract serialization stores only the text written by the
 * private SerValue property. IConvertible gives results only for double, string and a few
 * dimensional targets.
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
	[TypeConverter(typeof(ElectricFieldIntensityGigavoltPerMetreValueTypeConverter))]
	public struct ElectricFieldIntensityGigavoltPerMetreValue: IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Builds the DimValue from Value and the fixed unit id; the other operators and methods
		/// rely on this to hand their work to DimValue.
		/// </summary>
		public static implicit operator DimValue(ElectricFieldIntensityGigavoltPerMetreValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Only electric field intensity values get through; any other dimension throws
		/// InvalidCastException with the IncompatibleUnits message. A value that gets through is
		/// rescaled into gigavolts per metre, so a DimValue of 2500 megavolts per metre becomes 2.5
		/// by the ratio of the SI prefixes.
		/// </summary>
		public static explicit operator ElectricFieldIntensityGigavoltPerMetreValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
						value.DimUnit, Dimension.ElectricFieldIntensity));

			return new ElectricFieldIntensityGigavoltPerMetreValue(value.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.GigavoltPerMetre).Value);
		}

		/// <summary>
		/// Widens to the general electric field intensity type, keeping the number and tagging it
		/// with the fixed gigavolt-per-metre unit.
		/// </summary>
		public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityGigavoltPerMetreValue value)
		{
			return new ElectricFieldIntensityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// The general value is converted into gigavolts per metre before it is wrapped, so the
		/// stored number changes when the source is in another unit.
		/// </summary>
		public static implicit operator ElectricFieldIntensityGigavoltPerMetreValue(ElectricFieldIntensityValue value)
		{
			return new ElectricFieldIntensityGigavoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.GigavoltPerMetre).Value);
		}

		/// <summary>
		/// Hands out the bare number, so the caller must know that it is in gigavolts per metre.
		/// </summary>
		public static implicit operator double(ElectricFieldIntensityGigavoltPerMetreValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// Any double is taken as gigavolts per metre, and no scaling happens.
		/// </summary>
		public static implicit operator ElectricFieldIntensityGigavoltPerMetreValue(double value)
		{
			return new ElectricFieldIntensityGigavoltPerMetreValue(value);
		}

		/// <summary>
		/// Both sides carry the same unit, so the result is what DimValue's == gives for two values
		/// of identical unit; the ordering operators below follow the same pattern.
		/// </summary>
		public static bool operator ==(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation works on Value directly and skips DimValue.
		/// </summary>
		public static ElectricFieldIntensityGigavoltPerMetreValue operator -(ElectricFieldIntensityGigavoltPerMetreValue dv)
		{
			return new ElectricFieldIntensityGigavoltPerMetreValue(-dv.Value);
		}

		/// <summary>
		/// DimValue computes the sum, and the explicit cast brings it back, so the result passes
		/// the dimension check and is rescaled into gigavolts per metre.
		/// </summary>
		public static ElectricFieldIntensityGigavoltPerMetreValue operator +(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (ElectricFieldIntensityGigavoltPerMetreValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricFieldIntensityGigavoltPerMetreValue operator -(ElectricFieldIntensityGigavoltPerMetreValue left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return (ElectricFieldIntensityGigavoltPerMetreValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Scaling by a plain number keeps the unit and multiplies Value, so 3 GV/m times 2 gives 6
		/// GV/m.
		/// </summary>
		public static ElectricFieldIntensityGigavoltPerMetreValue operator *(ElectricFieldIntensityGigavoltPerMetreValue left, double right)
		{
			return new ElectricFieldIntensityGigavoltPerMetreValue(left.Value * right);
		}

		public static ElectricFieldIntensityGigavoltPerMetreValue operator *(double left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return new ElectricFieldIntensityGigavoltPerMetreValue(left * right.Value);
		}

		/// <summary>
		/// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
		/// DimValue.
		/// </summary>
		public static DimValue operator *(ElectricFieldIntensityGigavoltPerMetreValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Unlike multiplication, the quotient is wrapped in a DimValue and sent through the
		/// explicit cast, which repeats the dimension check and the conversion.
		/// </summary>
		public static ElectricFieldIntensityGigavoltPerMetreValue operator /(ElectricFieldIntensityGigavoltPerMetreValue left, double right)
		{
			return (ElectricFieldIntensityGigavoltPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// The number is first made a dimensionless DimValue, so DimValue division decides the unit
		/// of the result.
		/// </summary>
		public static DimValue operator /(double left, ElectricFieldIntensityGigavoltPerMetreValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ElectricFieldIntensityGigavoltPerMetreValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// The gigavolt-per-metre unit id is passed to DimValue.TryParse as the default unit. On
		/// failure, dv is the default struct with Value 0 and the method returns false. If the
		/// parsed value has another dimension, the cast throws InvalidCastException instead of
		/// returning false.
		/// </summary>
		public static bool TryParse(
			string s,
			out ElectricFieldIntensityGigavoltPerMetreValue dv)
		{
			DimValue value;
			if (DimValue.TryParse(s, ElectricFieldIntensityGigavoltPerMetreUnit.Instance.Id, out value))
			{
				dv = (ElectricFieldIntensityGigavoltPerMetreValue)value;
				return true;
			}
			dv = new ElectricFieldIntensityGigavoltPerMetreValue();
			return false;
		}

		/// <summary>
		/// Same flow, with a culture and preferences. DimValue.TryParse takes the unit id after
		/// those two arguments, while Parse takes it straight after the text.
		/// </summary>
		public static bool TryParse(
			string s,
			IFormatProvider provider,
			IDimPreferences preferences,
			out ElectricFieldIntensityGigavoltPerMetreValue dv)
		{
			DimValue value;
			if (DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityGigavoltPerMetreUnit.Instance.Id, out value))
			{
				dv = (ElectricFieldIntensityGigavoltPerMetreValue)value;
				return true;
			}
			dv = new ElectricFieldIntensityGigavoltPerMetreValue();
			return false;
		}

		/// <summary>
		/// Throws whatever DimValue.Parse throws on bad text, and InvalidCastException if the text
		/// names a unit of another dimension.
		/// </summary>
		public static ElectricFieldIntensityGigavoltPerMetreValue Parse(string s)
		{
			return (ElectricFieldIntensityGigavoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityGigavoltPerMetreUnit.Instance.Id);
		}

		public static ElectricFieldIntensityGigavoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricFieldIntensityGigavoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityGigavoltPerMetreUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// The this() call gives the auto-property's backing field a definite value before the
		/// setter runs in this struct constructor.
		/// </summary>
		public ElectricFieldIntensityGigavoltPerMetreValue(double value)
			: this()
		{
			Value = value;
		}

		/// <summary>
		/// The text is parsed with gigavolts per metre as the default unit, as Parse does. The
		/// result is then rescaled into gigavolts per metre.
		/// </summary>
		public ElectricFieldIntensityGigavoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this(DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.GigavoltPerMetre, provider, preferences).ConvertTo((DimUnitId)ElectricFieldIntensityUnit.GigavoltPerMetre).Value)
		{
		}

		/// <summary>
		/// The double value of this instance.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// The unit of this instance
		/// </summary>
		public ElectricFieldIntensityUnit Unit { get { return ElectricFieldIntensityUnit.GigavoltPerMetre; } }

		/// <summary>
		/// Shared zero, in gigavolts per metre.
		/// </summary>
		public static readonly ElectricFieldIntensityGigavoltPerMetreValue Zero = new ElectricFieldIntensityGigavoltPerMetreValue(0);

		/// <summary>
		/// The unit id comes from the fixed Unit, never from stored state.
		/// </summary>
		DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

		/// <summary>
		/// Looks the unit up in DimUnitRepository on every access; nothing is cached.
		/// </summary>
		IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

		/// <summary>
		/// Keeps the unit; only the sign of Value can change.
		/// </summary>
		public ElectricFieldIntensityGigavoltPerMetreValue Abs()
		{
			return new ElectricFieldIntensityGigavoltPerMetreValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts / normalizes this instance to the standard unit of the 
		/// respective dimension
		/// </summary>
		/// <returns>The normalized dimensional value.</returns>
		public ElectricFieldIntensityValue ToStandardUnit()
		{
			// Goes through the interface to reach DimUnit, which is implemented explicitly.
			var self = (IDimValue)this;
			// If the registry marks gigavolts per metre as standard, the value is returned as it
			// is. Otherwise it is converted to volts per metre, which this branch treats as the
			// standard unit.
			if (self.DimUnit.IsStandard)
			{
				return (ElectricFieldIntensityValue)this;
			}
			return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricFieldIntensityUnit.VoltPerMetre);
		}

		/// <summary>
		/// Returns the general type because the target unit is chosen at run time.
		/// </summary>
		public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
		{
			return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		/// <summary>
		/// Asks DimUnitConverter whether gigavolts per metre can be converted to the given unit,
		/// without converting anything.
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
		/// gigavolts per metre.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}

		/// <summary>
		/// This is the only data member, so serialization stores this text under the name Value
		/// instead of the double.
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
				// Reading parses with the invariant culture and the electric field intensity
				// dimension, then rescales into gigavolts per metre, so text saved in another unit
				// of this dimension still loads.
				var tmp = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture, null);
				Value = tmp.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.GigavoltPerMetre).Value;
			}
		}

		/// <summary>
		/// Any object that is not an IDimValue, null included, compares as 0, the same result an
		/// equal value gives.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
			{
				return 0;
			}
			// Wraps the other value in a DimValue so that both sides use DimValue's < and >; when
			// neither holds, the result is 0.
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
		/// Equality and hashing both go through the same DimValue, which keeps them consistent. How
		/// a boxed value of this struct is judged depends on DimValue.Equals.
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
			// Resolves to the ToString(IFormatProvider, IDimPreferences) overload, with no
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
			// Returns the bare number in gigavolts per metre, with no conversion to the standard
			// unit.
			return this.Value;
		}

		Object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The fixed target types are checked first. Asking for IDimValue yields a boxed
			// DimValue, not this struct.
			if (conversionType == typeof(ElectricFieldIntensityValue))
				return (ElectricFieldIntensityValue)this;
			if (conversionType == typeof(Double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			IDimUnit unit;
			// Any other type is looked up in DimUnitRepository.UnitsByType. If it is registered
			// for this dimension, the value is converted to that unit and Activator builds the
			// type with the converted double as its single argument, so the type needs a
			// constructor that takes one double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit))
			{
				if (unit.Dimension == Dimension.ElectricFieldIntensity)
				{
					var convertedValue = DimUnitConverter.Convert((DimValue) this, unit.Id);
					return Activator.CreateInstance(conversionType, convertedValue.Value);
				}
			}

			// Unregistered types and types of another dimension end here.
			throw new NotSupportedException();
		}
	}
}
