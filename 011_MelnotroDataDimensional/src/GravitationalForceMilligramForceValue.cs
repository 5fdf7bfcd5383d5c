using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
namespace Melnotro.Data.Dimensional
{

	/// <summary>
	/// <para>This type is generated.</para>
	/// <para>It represents a dimensional value that has a specific unit. It's very similar to the <see cref="GravitationalForceValue"/> type.</para>
	/// <para>Using this kind of types helps avoiding unit confusion.</para>
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(GravitationalForceMilligramForceValueTypeConverter))]
	public struct GravitationalForceMilligramForceValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Operators

		/// <summary>
		/// Widening to DimValue keeps the unit ID, so later arithmetic or comparison with values in
		/// other units converts instead of mixing raw numbers.
		/// </summary>
		public static implicit operator DimValue(GravitationalForceMilligramForceValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Explicit because it can fail: only values whose unit belongs to the gravitational force
		/// dimension are accepted, any other unit throws InvalidCastException.
		/// </summary>
		public static explicit operator GravitationalForceMilligramForceValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.GravitationalForce)
			{
				throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.GravitationalForce));
			}

			// The stored number is always in milligram-force, so the input is converted first; a
			// DimValue of 1 kilogram-force becomes a Value of 1000000 here.
			return new GravitationalForceMilligramForceValue(value.ConvertTo((DimUnitId)GravitationalForceUnit.MilligramForce).Value);
		}

		public static implicit operator GravitationalForceValue(GravitationalForceMilligramForceValue value)
		{
			return new GravitationalForceValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicit even though the source may hold any gravitational force unit; the number is
		/// converted to milligram-force, never copied as is.
		/// </summary>
		public static implicit operator GravitationalForceMilligramForceValue(GravitationalForceValue value)
		{
			return new GravitationalForceMilligramForceValue(value.ConvertTo(GravitationalForceUnit.MilligramForce).Value);
		}

		public static implicit operator double(GravitationalForceMilligramForceValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// A bare double is taken as milligram-force with no check, so 5.0 becomes 5
		/// milligram-force whatever unit the caller had in mind.
		/// </summary>
		public static implicit operator GravitationalForceMilligramForceValue(double value)
		{
			return new GravitationalForceMilligramForceValue(value);
		}

		#region Comparators

		/// <summary>
		/// Gets whether the left operand is equal to the right operand
		/// </summary>
		public static bool operator ==(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			// Comparison goes through DimValue so equality follows DimValue rules for the unit,
			// not a raw double compare.
			return ((DimValue) left) == ((DimValue) right);
		}

		/// <summary>
		/// Gets whether the left operand is not equal to the right operand
		/// </summary>
		public static bool operator !=(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			return ((DimValue) left) != ((DimValue) right);
		}

		/// <summary>
		/// Gets whether the left operand is less than the right operand
		/// </summary>
		public static bool operator <(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			return ((DimValue) left) < ((DimValue) right);
		}

		/// <summary>
		/// Gets whether the left operand is less than or equal to the right operand
		/// </summary>
		public static bool operator <=(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			return ((DimValue) left) <= ((DimValue) right);
		}

		/// <summary>
		/// Gets whether the left operand is greater than the right operand
		/// </summary>
		public static bool operator >(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			return ((DimValue) left) > ((DimValue) right);
		}

		/// <summary>
		/// Gets whether the left operand is greater than or equal to the right operand
		/// </summary>
		public static bool operator >=(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			return ((DimValue) left) >= ((DimValue) right);
		}

		#endregion

		#region Unary operators

		public static GravitationalForceMilligramForceValue operator -(GravitationalForceMilligramForceValue dv)
		{
			// Negation keeps the unit and only flips the sign; no conversion is needed.
			return new GravitationalForceMilligramForceValue(-dv.Value);
		}

		#endregion

		#region Addition operators

		public static GravitationalForceMilligramForceValue operator +(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			// The sum is worked out as a DimValue and cast back, so the result is again held in
			// milligram-force.
			return (GravitationalForceMilligramForceValue)(((DimValue) left) + ((DimValue) right));
		}

		public static GravitationalForceMilligramForceValue operator -(GravitationalForceMilligramForceValue left, GravitationalForceMilligramForceValue right)
		{
			return (GravitationalForceMilligramForceValue)(((DimValue) left) - ((DimValue) right));
		}

		#endregion

		#region Multiplication operators

		public static GravitationalForceMilligramForceValue operator *(GravitationalForceMilligramForceValue left, double right)
		{
			return new GravitationalForceMilligramForceValue(left.Value * right);
		}

		public static GravitationalForceMilligramForceValue operator *(double left, GravitationalForceMilligramForceValue right)
		{
			return new GravitationalForceMilligramForceValue(left * right.Value);
		}

		/// <summary>
		/// Multiplying by a DimValue of another dimension can give a new dimension, so the result
		/// stays an untyped DimValue.
		/// </summary>
		public static DimValue operator *(GravitationalForceMilligramForceValue left, DimValue right)
		{
			return (DimValue) left * right;
		}

		#endregion

		#region Division operators

		public static GravitationalForceMilligramForceValue operator /(GravitationalForceMilligramForceValue left, double right)
		{
			// Routed through DimValue and the checked cast so the result is built the same way as
			// other conversions; dividing by zero follows double rules and gives infinity or NaN.
			return (GravitationalForceMilligramForceValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		public static DimValue operator /(double left, GravitationalForceMilligramForceValue right)
		{
			// The double is wrapped as a dimensionless value so the quotient gets an inverse force
			// unit, which is why the result is an untyped DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
		}

		public static DimValue operator /(GravitationalForceMilligramForceValue left, DimValue right)
		{
			return (DimValue) left / right;
		}

		#endregion

		#endregion

		#region Parse, TryParse

		/// <summary>
		/// Converts a string to a value.
		/// </summary>
		/// <param name="s">String to convert.</param>
		/// <param name="dv">Converted value.</param>
		/// <returns>True if conversion succeeded.</returns>
		public static bool TryParse(string s, out GravitationalForceMilligramForceValue dv)
		{
			DimValue value;
			// The milligram-force unit ID is passed so DimValue.TryParse can use it for the input;
			// the result is cast back to this type.
			bool ret = DimValue.TryParse(s, GravitationalForceMilligramForceUnit.Instance.Id, out value);
			if (ret) { dv = (GravitationalForceMilligramForceValue) value; return ret; }
			// On failure the out value is the default struct, whose Value is 0, so callers must
			// check the returned flag instead of the value.
			dv = new GravitationalForceMilligramForceValue();
			return ret;
		}

		/// <summary>
		/// Converts a string to a value.
		/// </summary>
		/// <param name="s">String to convert.</param>
		/// <param name="provider">Culture info.</param>
		/// <param name="preferences">Unit system preference.</param>
		/// <param name="dv">Converted value.</param>
		/// <returns>True if conversion succeeded.</returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out GravitationalForceMilligramForceValue dv)
		{
			DimValue value;
			// Culture and unit preferences are passed on so text like decimal separators and unit
			// names is read as the caller expects.
			bool ret = DimValue.TryParse(s, provider, preferences, GravitationalForceMilligramForceUnit.Instance.Id, out value);
			if (ret) { dv = (GravitationalForceMilligramForceValue) value; return ret; }
			dv = new GravitationalForceMilligramForceValue();
			return ret;
		}

		/// <summary>
		/// Converts a string to a value.
		/// </summary>
		/// <param name="s">String to convert.</param>
		/// <returns>Converted value.</returns>
		public static GravitationalForceMilligramForceValue Parse(string s)
		{
			// Unlike TryParse this throws when the text cannot be read as a gravitational force.
			return (GravitationalForceMilligramForceValue) DimValue.Parse(s, GravitationalForceMilligramForceUnit.Instance.Id);
		}

		/// <summary>
		/// Converts a string to a value.
		/// </summary>
		/// <param name="s">String to convert.</param>
		/// <param name="provider">Culture info.</param>
		/// <param name="preferences">Unit system preference.</param>
		/// <returns>Converted value.</returns>
		public static GravitationalForceMilligramForceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (GravitationalForceMilligramForceValue) DimValue.Parse(s, GravitationalForceMilligramForceUnit.Instance.Id, provider, preferences);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs an object from a value.
		/// </summary>
		/// <param name="value">Normalized value (in MilligramForce or other associated units).</param>
		public GravitationalForceMilligramForceValue(double value)
		{
			this.Value = value;
		}

		/// <summary>
		/// Constructs an object from a string input.
		/// </summary>
		/// <param name="s">String to convert.</param>
		/// <param name="provider">Culture info.</param>
		/// <param name="preferences">Unit system preference.</param>
		public GravitationalForceMilligramForceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var localValue = DimValue.Parse(s, (DimUnitId)GravitationalForceUnit.MilligramForce, provider, preferences);
			// Converting before storing keeps the rule that Value is always in milligram-force.
			this.Value = localValue.ConvertTo((DimUnitId)GravitationalForceUnit.MilligramForce).Value;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Normalized value (in MilligramForce or other associated units).
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Gets the typed unit ID of this instance.
		/// </summary>
		public GravitationalForceUnit Unit => GravitationalForceUnit.MilligramForce;

		/// <summary>
		/// Gets the unit ID of this instance.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => (DimUnitId)this.Unit;

		/// <summary>
		/// Gets the unit of this instance.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)this.Unit];

		/// <summary>
		/// Returns the absolute value of a dimensional value.
		/// </summary>
		/// <returns></returns>
		public GravitationalForceMilligramForceValue Abs() => new GravitationalForceMilligramForceValue(Math.Abs(this.Value));

		/// <summary>
		/// Converts to standard unit.
		/// </summary>
		/// <returns></returns>
		public GravitationalForceValue ToStandardUnit()
		{
			// Milligram-force is not expected to be standard, so the usual path is the conversion
			// to kilogram-force below.
			if (((IDimValue) this).DimUnit.IsStandard) { return this; }
			return (GravitationalForceValue)DimUnitConverter.Convert(this, (DimUnitId)GravitationalForceUnit.KilogramForce);
		}

		/// <summary>
		/// <para>Converts to specific unit.</para>
		/// </summary>
		/// <param name="unit">Target unit.</param>
		/// <returns></returns>
		public GravitationalForceValue ConvertTo(GravitationalForceUnit unit)
		{
			return (GravitationalForceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}

		/// <summary>
		/// <para>Tests whether a particular conversion is possible at all.</para>
		/// </summary>
		/// <param name="dimUnitId">Unit to test.</param>
		/// <returns></returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
		}

		/// <summary>
		/// Converts dimensional value to a different unit.
		/// </summary>
		/// <param name="dimUnitId">Target unit ID.</param>
		/// <returns>Converted dimensional value.</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Automatically selects unit.
		/// </summary>
		/// <param name="preferredSystem"></param>
		/// <returns></returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The unit is fixed by the type, so no other unit is ever selected.
			return this;
		}

		/// <summary>
		/// Compares dimensional values.
		/// </summary>
		/// <param name="other">Other dimensional value.</param>
		/// <returns>-1, 0, or 1 depending on comparison result.</returns>
		public int CompareTo(object other)
		{
			// Anything that is not an IDimValue, null included, compares as equal (0) rather than
			// throwing.
			if (!(other is IDimValue)) { return 0; }
			// Wrapping the other value as DimValue lets the comparison convert units, so 1
			// kilogram-force ranks above 999 milligram-force.
			var otherDimValue = new DimValue((IDimValue)other);
			if (this < otherDimValue) { return -1; }
			if (this > otherDimValue) { return 1; }
			return 0;
		}

		/// <summary>
		/// Gets an equality value for the instance.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

		/// <summary>
		/// Gets a hash-key.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode() => ((DimValue)this).GetHashCode();

		/// <summary>
		/// Prints value and unit to current culture and default unit system preference
		/// </summary>
		/// <returns></returns>
		public override string ToString() => ((DimValue) this).ToString(true);

		/// <summary>
		/// Convert value to string.
		/// </summary>
		/// <param name="provider">Culture info.</param>
		/// <param name="preferences">Preferences for unit system.</param>
		/// <returns></returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, true);
		/// <summary>
		/// Convert value to string.
		/// Calling this function is equvalent to ToString(format, null).
		/// </summary>
		/// <param name="format">Format name.</param>
		/// <returns></returns>
		public string ToString(string format) => ((DimValue) this).ToString(format, true);
		/// <summary>
		/// Convert value to string.
		/// </summary>
		/// <param name="format">Format name.</param>
		/// <returns></returns>
		/// <param name="provider">Culture info.</param>
		public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString(format, provider, true);
		/// <summary>
		/// Convert value to string.
		/// </summary>
		/// <param name="format">Format name.</param>
		/// <param name="provider">Culture info.</param>
		/// <param name="preferences">Preferences for unit system.</param>
		/// <returns></returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, true);
		/// <summary>
		/// Converts dimensional value to string, using current culture and invariant unit string,
		/// in the format Value UnitName
		/// </summary>
		/// <returns></returns>
		public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();

		#endregion

		#region IConvertible Members

		/// <summary>
		/// TypeCode.Object tells Convert that this is not a primitive; only string, double and
		/// ToType do real work below.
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

		/// <summary>
		/// Returns the raw number in milligram-force, with no conversion.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			return this.Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(GravitationalForceValue))
			{
				return (GravitationalForceValue)this;
			}
			else if (conversionType == typeof(double))
			{
				return ((IConvertible)this).ToDouble(provider);
			}
			else if (conversionType == typeof(DimValue))
			{
				return (DimValue)this;
			}
			else if (conversionType == typeof(IDimValue))
			{
				return (DimValue)this;
			}

			// Any other gravitational force type known to the repository is built from the
			// converted number through its double constructor.
			IDimUnit unit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.GravitationalForce)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			}

			throw new NotSupportedException();
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Serialized as invariant text with the unit instead of a bare double, so stored data
		/// stays readable and carries its unit.
		/// </summary>
		[DataMember(Name = "Value")]
		string SerValue
		{
			get => ToInvariantAsIsString();
			set
			{
				// Invariant culture is used so text written by the getter reads back the same on
				// any machine; input in another gravitational force unit is converted.
				var localValue = DimValue.Parse(value, Dimension.GravitationalForce, CultureInfo.InvariantCulture, null);
				this.Value = localValue.ConvertTo((DimUnitId)GravitationalForceUnit.MilligramForce).Value;
			}
		}

		#endregion

		/// <summary>
		/// Zero value.
		/// </summary>
		public static readonly GravitationalForceMilligramForceValue Zero = new GravitationalForceMilligramForceValue(0d);
	}
}
