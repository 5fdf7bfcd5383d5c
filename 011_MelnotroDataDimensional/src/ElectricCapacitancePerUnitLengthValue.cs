using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
	#region DimValue

	/// <summary>
	/// General value type: the number and its capacitance-per-length unit are stored together, and
	/// values are not converted when created, so a value keeps whatever unit it was created with.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricCapacitancePerUnitLengthValueTypeConverter))]
	public struct ElectricCapacitancePerUnitLengthValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Numeric representation of the value in unit of this struct
		/// </summary>
		public double Value { get; set; }
		/// <summary>
		/// Unit of this struct
		/// </summary>
		public ElectricCapacitancePerUnitLengthUnit Unit { get; set; }
		/// <summary>
		/// Zero value (0) in unit of this struct 
		/// </summary>
		public static readonly ElectricCapacitancePerUnitLengthValue Zero = new ElectricCapacitancePerUnitLengthValue(0, ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
		#region Operator overloading

		/// <summary>
		/// Converts from ElectricCapacitancePerUnitLengthValue to DimValue.
		/// </summary>
		public static implicit operator DimValue(ElectricCapacitancePerUnitLengthValue value)
		{
			// The stored unit is carried into DimValue unchanged, so DimValue arithmetic converts
			// between units as needed.
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts from DimValue to ElectricCapacitancePerUnitLengthValue.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue has incorrect dimension
		/// </exception>
		public static explicit operator ElectricCapacitancePerUnitLengthValue(DimValue value)
		{
			// Check the dimension before casting the unit id, because an id from another dimension
			// would give a meaningless enum value.
			if (value.DimUnit.Dimension != Dimension.ElectricCapacitancePerUnitLength)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricCapacitancePerUnitLength));
			// No conversion: the DimValue unit id is reinterpreted as this enum, which relies on
			// the dimension check above.
			return new ElectricCapacitancePerUnitLengthValue(value.Value, (ElectricCapacitancePerUnitLengthUnit)value.DimUnitId.UnitId);
		}

		/// <summary>
		/// Returns whether the DimValue left is equal to right.
		/// </summary>
		public static bool operator ==(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			// Equality is delegated to DimValue, so values in different units follow DimValue's
			// rules.
			return (DimValue)left == (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is not equal to right.
		/// </summary>
		public static bool operator !=(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Returns whether the DimValue left is less than right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator <(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			// DimValue does the comparison and can convert right to the unit of left.
			return (DimValue)left < (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is less than or equal to right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator <=(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is greater than right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator >(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			return (DimValue)left > (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is greater than or equal to right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator >=(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the sign of the Value of the argument DimValue has been reversed.  
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue operator -(ElectricCapacitancePerUnitLengthValue dv)
		{
			// Only the sign changes; the unit is kept.
			return new ElectricCapacitancePerUnitLengthValue(-dv.Value, dv.Unit);
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value of right is added to the Value of left.
		/// The unit of the return values will be the same as that of the left DimValue and that of right, if necessary, will be converted to this unit.
		/// </summary>
		/// <returns></returns>
		public static ElectricCapacitancePerUnitLengthValue operator +(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			// The result takes the unit that DimValue's sum carries, which per the summary is the
			// unit of left.
			return (ElectricCapacitancePerUnitLengthValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value of right is subtracted from the Value of left.
		/// The unit of the return values will be the same as that of the left DimValue and that of right, if necessary, will be converted to this unit.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static ElectricCapacitancePerUnitLengthValue operator -(ElectricCapacitancePerUnitLengthValue left, ElectricCapacitancePerUnitLengthValue right)
		{
			// As with addition, the result takes the unit of left, per the summary.
			return (ElectricCapacitancePerUnitLengthValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value of left is mutliplied by right.
		/// The unit of the result will be the same as that of left.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue operator *(ElectricCapacitancePerUnitLengthValue left, double right)
		{
			// The number is scaled and the unit of left is kept, so 3 in any unit times 2 gives 6
			// in that same unit.
			return new ElectricCapacitancePerUnitLengthValue(left.Value * right, left.Unit);
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value of right is mutliplied by left.
		/// The unit of the result will be the same as that of right.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue operator *(double left, ElectricCapacitancePerUnitLengthValue right)
		{
			// The unit comes from right, the only operand that has one.
			return new ElectricCapacitancePerUnitLengthValue(left * right.Value, right.Unit);
		}

		/// <summary>
		/// Returns a new DimValue where each of the Values of left and/or right are multiplied where the Units of left and/or right are either converted to the standard unit,
		/// or inverted and then converted to the inverted standard unit. The result will have the dimension of the product of the dimensions of left and right.
		/// </summary>
		public static DimValue operator *(ElectricCapacitancePerUnitLengthValue left, DimValue right)
		{
			// The result has a product dimension, so it stays a general DimValue.
			return (DimValue)left * right;
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value of left is divided by Value right.
		/// The unit of the result will be the same as that of left.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue operator /(ElectricCapacitancePerUnitLengthValue left, double right)
		{
			// The unit of left is kept; dividing by 0 follows double rules and gives infinity or
			// NaN.
			return (ElectricCapacitancePerUnitLengthValue)new DimValue(left.Value / right, left.Unit);
		}
		/// <summary>
		/// Returns a new DimValue where left (double) is divided by Value of ElectricCapacitancePerUnitLengthValue right.	
		/// The unit of the result will be the inverted standard unit transformed into a DimValue.
		/// and right will be either converted to its standard unit or inverted and converted to its inverted standard unit.
		/// </summary>
		public static DimValue operator /(double left, ElectricCapacitancePerUnitLengthValue right)
		{
			// The double is wrapped as a dimensionless DimValue so the quotient has the inverse
			// dimension.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}
		/// <summary>
		/// Returns a new DimValue where Value of ElectricCapacitancePerUnitLengthValue left is divided by each of Values of right.
		/// left will be either converted to its standard unit or inverted and converted to its inverted unit.
		/// Also, right will be either converted to its standard unit or inverted and converted to its inverted unit.
		/// </summary>
		public static DimValue operator /(ElectricCapacitancePerUnitLengthValue left, DimValue right)
		{
			// The result can be of any dimension, so it stays a DimValue.
			return (DimValue)left / right;
		}
		#endregion Operator overloading
		#region TryParse and Parse

		/// <summary>
		/// Converts the string representation of a value in SI units to its ElectricCapacitancePerUnitLengthValue equivalent. 
		/// Returns a value that indicates whether the conversion succeeded.
		/// </summary>
		public static bool TryParse(string s, out ElectricCapacitancePerUnitLengthValue dv)
		{
			DimValue parsed;
			// Parsed against the dimension, so the text must identify its unit; the parsed unit is
			// kept without conversion.
			var res = DimValue.TryParse(s, Dimension.ElectricCapacitancePerUnitLength, out parsed);
			if (res)
			{
				dv = (ElectricCapacitancePerUnitLengthValue)parsed;
				return res;
			}
			// On failure dv is the default struct with Value 0 and the enum's default unit, so
			// check the return value before using dv.
			dv = new ElectricCapacitancePerUnitLengthValue();
			return res;
		}

		/// <summary>
		/// Converts the string representation of a double formatted with the specified unit to its ElectricCapacitancePerUnitLengthValue equivalent. 
		/// Returns a value that indicates whether the conversion succeeded.
		/// </summary>
		public static bool TryParse(string s, ElectricCapacitancePerUnitLengthUnit unit, out ElectricCapacitancePerUnitLengthValue dv)
		{
			DimValue parsed;
			// The given unit is used when the text has no unit.
			var res = DimValue.TryParse(s, unit, out parsed);
			if (res)
			{
				dv = (ElectricCapacitancePerUnitLengthValue)parsed;
				return res;
			}
			dv = new ElectricCapacitancePerUnitLengthValue();
			return res;
		}
		/// <summary>
		/// Converts the string representation of a value in SI units to its ElectricCapacitancePerUnitLengthValue equivalent. A return value indicates whether the conversion succeeded.
		/// The items of the string representing the unit are described here:
		/// http://msdn2.microsoft.com/en-us/library/system.globalization.numberformatinfo.aspx
		/// Each element is optional except Value.
		/// Str					:= (Value Str*Unit|Unit Str*Value)
		/// Value				:= (Value Str*(Sign NumberFormatDecimalSeparator?|NumberFormatDecimalSeparator? Sign) NumberFormatDecimalDigits NumberFormatScale? | Value NumberFormatCurrency | Value NumberFormatGroupSeparator)+ 
		/// NumberFormatScale	:= (NumberFormatScaleThousand+|NumberFormatScaleMillion+|NumberFormatScaleBillion+|NumberFormatScaleTrillion+|NumberFormat.ScalePercent+)
		/// Sign				:= (NumberFormatNegativeSign+|NumberFormatPositiveSign+)
		/// Unit				:= Str | (Str*Unit Str* NumberFormatUnitSeparator? Str*Unit?)
		/// Str					:= (NumberFormatWhiteSpace+|NumberFormatUnitNegativeSignPre+|NumberFormatUnitNegativeSignPost+|NumberFormatUnitQuantifierPre+|NumberFormatUnitQuantifierPost+)
		/// Specify parameters that characterize how the conversion was made.
		/// Note that if NumberFormatCurrency is found, a warning is given.
		/// Note that Scaling, Much "Not Yet Implemented"
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricCapacitancePerUnitLengthValue dv)
		{
			DimValue parsed;
			// Like the short overload, but the number and unit text are read through provider and
			// preferences.
			var res = DimValue.TryParse(s, provider, preferences, Dimension.ElectricCapacitancePerUnitLength, out parsed);
			if (res)
			{
				dv = (ElectricCapacitancePerUnitLengthValue)parsed;
				return res;
			}
			dv = new ElectricCapacitancePerUnitLengthValue();
			return res;
		}

		/// <summary>
		/// Converts the string representation of a value in the specified unit, where the numeric part of the string is represented in double format, to its ElectricCapacitancePerUnitLengthValue equivalent. A return value indicates whether the conversion succeeded.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricCapacitancePerUnitLengthUnit unit, out ElectricCapacitancePerUnitLengthValue dv)
		{
			DimValue parsed;
			// Combines the default unit with provider and preferences.
			var res = DimValue.TryParse(s, provider, preferences, unit, out parsed);
			if (res)
			{
				dv = (ElectricCapacitancePerUnitLengthValue)parsed;
				return res;
			}
			dv = new ElectricCapacitancePerUnitLengthValue();
			return res;
		}
		/// <summary>
		/// Converts the string representation of a value in SI units into its ElectricCapacitancePerUnitLengthValue equivalent. 
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue Parse(string s)
		{
			// Parsed against the dimension, so the unit must come from the text; it throws when
			// parsing fails.
			DimValue parsed = DimValue.Parse(s, Dimension.ElectricCapacitancePerUnitLength);
			return (ElectricCapacitancePerUnitLengthValue)parsed;
		}

		/// <summary>
		/// Converts the string representation of a double formatted with the specified unit to its ElectricCapacitancePerUnitLengthValue equivalent. 
		/// Note that the s must be the unadorned double representation.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue Parse(string s, ElectricCapacitancePerUnitLengthUnit unit)
		{
			// The given unit is applied to the number in the text.
			DimValue parsed = DimValue.Parse(s, unit);
			return (ElectricCapacitancePerUnitLengthValue)parsed;
		}
		/// <summary>
		/// Converts the string representation of a value in SI units into its ElectricCapacitancePerUnitLengthValue equivalent. 
		/// The items of the string representing the unit are described here:
		/// http://msdn2.microsoft.com/en-us/library/system.globalization.numberformatinfo.aspx
		/// Each element is optional except Value.
		/// Str					:= (Value Str*Unit|Unit Str*Value)
		/// Value				:= (Value Str*(Sign NumberFormatDecimalSeparator?|NumberFormatDecimalSeparator? Sign) NumberFormatDecimalDigits NumberFormatScale? | Value NumberFormatCurrency | Value NumberFormatGroupSeparator)+ 
		/// NumberFormatScale	:= (NumberFormatScaleThousand+|NumberFormatScaleMillion+|NumberFormatScaleBillion+|NumberFormatScaleTrillion+|NumberFormat.ScalePercent+)
		/// Sign				:= (NumberFormatNegativeSign+|NumberFormatPositiveSign+)
		/// Unit				:= Str | (Str*Unit Str* NumberFormatUnitSeparator? Str*Unit?)
		/// Str					:= (NumberFormatWhiteSpace+|NumberFormatUnitNegativeSignPre+|NumberFormatUnitNegativeSignPost+|NumberFormatUnitQuantifierPre+|NumberFormatUnitQuantifierPost+)
		/// Note that if NumberFormatCurrency is found, a warning is given.
		/// Note that Scaling, Much "Not Yet Implemented"
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The parsed unit is kept as is, with no conversion to F/m.
			DimValue parsed = DimValue.Parse(s, Dimension.ElectricCapacitancePerUnitLength, provider, preferences);
			return (ElectricCapacitancePerUnitLengthValue)parsed;
		}

		/// <summary>
		/// Converts the string representation of a value in the specified unit, where the numeric part of the string is represented in double format, to its ElectricCapacitancePerUnitLengthValue equivalent. 
		/// Note that the s must only be the unadorned double representation <seealso cref="System.Double.Parse(string, IFormatProvider)"/>.
		/// </summary>
		public static ElectricCapacitancePerUnitLengthValue Parse(string s, ElectricCapacitancePerUnitLengthUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Applies the given unit using the provider's number format.
			DimValue parsed = DimValue.Parse(s, unit, provider, preferences);
			return (ElectricCapacitancePerUnitLengthValue)parsed;
		}
		#endregion TryParse and Parse
		#region ElectricCapacitancePerUnitLengthValue() Constructors

		/// <summary>
		/// Initializes a new instance of the ElectricCapacitancePerUnitLengthValue structure where Value=value and Unit=unit.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue(double value, ElectricCapacitancePerUnitLengthUnit unit)
			: this()
		{
			// Nothing is normalized: value is stored in exactly the given unit.
			Value = value;
			Unit = unit;
		}
		/// <summary>
		/// Initializes a new instance of the ElectricCapacitancePerUnitLengthValue structure where Value=value and Unit=unit.
		/// Converted from a string that is either the string representation of the value in unit F/m, or that follows the conditions a string does for the ElectricCapacitancePerUnitLengthValue.Parse(string s, IFormatProvider provider, IDimPreferences preferences) method.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{

			// The parsed unit is kept rather than converted, unlike the resistance struct's string
			// constructor.
			DimValue dv = DimValue.Parse(s, Dimension.ElectricCapacitancePerUnitLength, provider, preferences);
			Value = dv.Value;
			Unit = (ElectricCapacitancePerUnitLengthUnit)dv.DimUnitId.UnitId;
		}
		#endregion ElectricCapacitancePerUnitLengthValue() Constructors

		#region IDimValue Members
		/// <summary>
		/// Reports the stored unit, which varies from instance to instance.
		/// </summary>
		DimUnitId IDimValue.DimUnitId
		{
			get { return Unit; }
		}
		IDimUnit IDimValue.DimUnit
		{
			// The lookup requires the stored unit to be registered in DimUnitRepository; the
			// default struct uses the enum's zero value.
			get { return DimUnitRepository.Units[Unit]; }
		}
		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value is its original Value turned into a positive number.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue Abs()
		{
			// The unit is kept; only the sign of the number changes.
			return new ElectricCapacitancePerUnitLengthValue(Math.Abs(Value), Unit);
		}
		/// <summary>
		/// Returns a new DimValue where Value has been converted from the unit of this DimValue into the standard unit.
		/// </summary>
		public ElectricCapacitancePerUnitLengthValue ToStandardUnit()
		{
			// A value already in the standard unit is returned unchanged; otherwise it is
			// converted to FaradPerMetre.
			if (((IDimValue)this).DimUnit.IsStandard)
				return this;
			return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, ElectricCapacitancePerUnitLengthUnit.FaradPerMetre);
		}

		/// <summary>
		/// Returns a new ElectricCapacitancePerUnitLengthValue where the Value is the Value of this ElectricCapacitancePerUnitLengthValue converted to the specified unit.
		/// <para>
		/// The DimUnit of a DimValue can be inverted if:
		/// (1) The Dimension of that unit is a DimensionProduct and 
		/// (2) two of the exponents of that product dimension are 1 and -1.
		/// </para>
		/// </summary>
		/// <exception cref="Melnotro.Data.Dimensional.DimUnitConversionException">
		/// You attempt to converto from or to a unit that has a custom conversion to its standard unit
		/// using DimUnit.ConvertibleToStandardUnit.Convert(double) when another type of unit does not carry
		/// </exception>
		public ElectricCapacitancePerUnitLengthValue ConvertTo(ElectricCapacitancePerUnitLengthUnit unit)
		{
			// The cast back keeps the target unit, because the explicit operator does not convert.
			return (ElectricCapacitancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, unit);
		}
		/// <summary>
		/// Returns whether this DimValue can be converted to unit.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Asks DimUnitConverter whether the stored unit converts to the given unit.
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// The result is a DimValue in the target unit.
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}
		/// <summary>
		/// Returns a new IDimValue where the Unit is changed to the most logical DimUnit in the
		/// preferred systems provided.
		/// Tries to adjust the SIUnit to another SIUnit of lesser MetricPrefix value (e.g. k to M) so that the Value has more than one digit before the decimal point
		/// (e.g. 1.2 mm rather than 0.12 dm or 0.0012 m.  
		/// If UnitSystem has Unit.Imperial, tries to transform SIUnit to an Imperial DimUnit, and adjust the Imperial DimValue to different Units to make the Value more than one digit before the decimal point ( in.  
		/// If UnitSystem has neither Unit.Imperial nor Unit.SI, tries to transform SIUnit to a User DimValue. 
		/// If UnitSystem has all of these, SI is selected  first.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The choice of unit is left to DimUnitConverter, and the result is a DimValue rather
			// than this struct.
			return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
		}
		#endregion IDimValue Members

		#region IComparable Members

		/// <summary>
		/// Compares ElectricCapacitancePerUnitLengthValue instance to an object of type
		/// Melnotro.Data.Dimensional.IDimValue according to the following rules:
		///               If other is not an IDimValue then a value of 0 is returned. <seealso cref="IDimValue"/>.
		///               If this ElectricCapacitancePerUnitLengthValue is less than other then a value of -1 is returned.
		///               If this ElectricCapacitancePerUnitLengthValue is greater than other then a value of 1 is returned.
		///               Otherwise a value of 0 is returned.
		///            
		/// </summary>
		public int CompareTo(object other)
		{
			// Any IDimValue is compared through DimValue; anything that is not an IDimValue,
			// including null, compares as 0.
			if (other is IDimValue dimValue)
			{
				var otherDimValue = new DimValue(dimValue);
				if ((DimValue)this < otherDimValue)
					return -1;
				if ((DimValue)this > otherDimValue)
					return 1;
			};
			return 0;
		}

		#endregion

		#region public override string ToString()

		/// <summary>
		/// Returns a string that represents the DimValue in its current unit.
		/// The string representation will be culture sensitive.
		/// </summary>
		public override string ToString()
		{
			// Calls DimValue.ToString with no flag, unlike the other overloads here that pass
			// false to leave the unit out.
			return ((DimValue)this).ToString();
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit.
		/// Same as ToString(provider, preferences, false), which will not add the unit after the value in the resulting string.
		/// The string representation depends on the provider, and the preferences.
		/// </summary>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Passes false, so the result has no unit; IConvertible.ToString also lands here and
			// so gives just the number.
			return ((DimValue)this).ToString(provider, preferences, false);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit according to the
		/// double format specfied in the format argument.
		/// Same as ToString(format, false), which will not add the unit after the value in the resulting string.
		/// The string representation will be culture sensitive.
		/// </summary>
		public string ToString(string format)
		{
			// Passes false, so only the formatted number is returned.
			return ((DimValue)this).ToString(format, false);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit according to the
		/// double format specfied in the format argument.
		/// The string representation depends on the provider.
		/// </summary>
		public string ToString(string format, IFormatProvider provider)
		{
			// Calls the DimValue overload with no unit flag, so whether the unit appears depends
			// on DimValue; the other overloads pass false.
			return ((DimValue)this).ToString(format, provider);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit according to the
		/// double format specfied in the format argument.
		/// Same as ToString(format, provider, preferences, false), which will not add the unit after the value in the resulting string.
		/// The string representation depends on the provider, and the preferences.
		/// </summary>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			// Passes false, so the result has no unit.
			return ((DimValue)this).ToString(format, provider, preferences, false);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			// Used by serialization and includes the unit, so a change here changes the stored
			// text.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion

		#region public override bool Equals(object obj)

		/// <summary>
		/// Returns whether the ElectricCapacitancePerUnitLengthValue is equal to another object.
		/// Only ElectricCapacitancePerUnitLengthValue structs of equal value return true.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue, matching the == operator.
			return ((DimValue)this).Equals(obj);
		}

		#endregion

		#region public override int GetHashCod

		/// <summary>
		/// Returns the hash code for the ElectricCapacitancePerUnitLengthValue.
		/// </summary>
		public override int GetHashCode()
		{
			// Must stay consistent with Equals, so the hash also comes from DimValue.
			return ((DimValue)this).GetHashCode();
		}

		#endregion
		#region Persistence implementation

		/// <summary>
		/// Persisted under the name Value as invariant text that includes the unit, so both the
		/// number and the unit survive a round trip.
		/// </summary>
		[DataMember(Name = nameof(Value))]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Parsed against the dimension with the invariant culture, so the stored unit is
				// restored rather than assumed.
				var dv = DimValue.Parse(value, Dimension.ElectricCapacitancePerUnitLength, CultureInfo.InvariantCulture);
				// The unit is restored from the text; the number is not converted.
				Unit = (ElectricCapacitancePerUnitLengthUnit)dv.DimUnitId.UnitId;
				Value = dv.Value;
			}
		}
		#endregion
		#region Implementation of IConvertible

		/// <summary>
		/// Only string, the same type and the ToType cases are supported; every other conversion,
		/// double included, throws.
		/// </summary>
		TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
		bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
		byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
		char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
		DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
		decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
		short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
		int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
		long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
		sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
		float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
		string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
		uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
		ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
		/// <summary>
		/// The number alone has no fixed unit, so converting to a plain double throws.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Returns the same value, boxed.
			if (conversionType == typeof(ElectricCapacitancePerUnitLengthValue))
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
				// A DimValue is boxed as the IDimValue result.
				return (DimValue)this;
			}

			// For a struct type registered to a unit of the same dimension, this converts the
			// value to that unit and passes the number to the constructor that takes a double.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
				dimUnit.Dimension == Dimension.ElectricCapacitancePerUnitLength)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
			}

			// Any other target type, including other dimensions, is rejected.
			throw new NotSupportedException();
		}
		#endregion
	}

	#endregion DimValue
}
