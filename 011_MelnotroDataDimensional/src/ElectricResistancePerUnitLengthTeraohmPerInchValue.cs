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
	/// Fixed-unit value type: only Value is stored, and Unit is computed and always TeraohmPerInch,
	/// so any value brought in from another unit is converted to teraohm per inch before it is
	/// stored.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(ElectricResistancePerUnitLengthTeraohmPerInchValueTypeConverter))]
	public struct ElectricResistancePerUnitLengthTeraohmPerInchValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Numeric representation of the value in unit of this struct
		/// </summary>
		public double Value { get; set; }
		/// <summary>
		/// Unit of this struct
		/// </summary>
		public ElectricResistancePerUnitLengthUnit Unit { get { return ElectricResistancePerUnitLengthUnit.TeraohmPerInch; } }
		/// <summary>
		/// Zero value (0) in unit of this struct 
		/// </summary>
		public static readonly ElectricResistancePerUnitLengthTeraohmPerInchValue Zero = new ElectricResistancePerUnitLengthTeraohmPerInchValue(0);
		#region Operator overloading

		/// <summary>
		/// Converts from ElectricResistancePerUnitLengthTeraohmPerInchValue to DimValue.
		/// </summary>
		public static implicit operator DimValue(ElectricResistancePerUnitLengthTeraohmPerInchValue value)
		{
			// The result carries the TeraohmPerInch unit, so DimValue arithmetic and comparison
			// can convert it against other units of the same dimension.
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts from DimValue to ElectricResistancePerUnitLengthTeraohmPerInchValue.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue has incorrect dimension
		/// </exception>
		public static explicit operator ElectricResistancePerUnitLengthTeraohmPerInchValue(DimValue value)
		{
			// Check the dimension first, so a value of another dimension fails with
			// InvalidCastException rather than with a conversion error.
			if (value.DimUnit.Dimension != Dimension.ElectricResistancePerUnitLength)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricResistancePerUnitLength));
			// Only the number is kept, so it must be converted into teraohm per inch here; copying
			// ret.Value without converting would change the magnitude when the source is in
			// another unit.
			DimValue ret = value.ConvertTo(ElectricResistancePerUnitLengthUnit.TeraohmPerInch);
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(ret.Value);
		}

		/// <summary>
		/// Converts from ElectricResistancePerUnitLengthTeraohmPerInchValue to ElectricResistancePerUnitLengthValue.
		/// </summary>
		public static implicit operator ElectricResistancePerUnitLengthValue(ElectricResistancePerUnitLengthTeraohmPerInchValue value)
		{
			// The general struct gets the TeraohmPerInch unit explicitly, so no conversion is
			// needed in this direction.
			return new ElectricResistancePerUnitLengthValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts from ElectricResistancePerUnitLengthValue to ElectricResistancePerUnitLengthTeraohmPerInchValue.
		/// </summary>
		public static implicit operator ElectricResistancePerUnitLengthTeraohmPerInchValue(ElectricResistancePerUnitLengthValue value)
		{
			// The general struct may hold any resistance-per-length unit, so convert before
			// keeping the number. For example, 2 in the general struct's own unit becomes the
			// equivalent count of teraohm per inch.
			ElectricResistancePerUnitLengthValue ret = value.ConvertTo(ElectricResistancePerUnitLengthUnit.TeraohmPerInch);
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(ret.Value);
		}
		/// <summary>
		/// Directly converts an ElectricResistancePerUnitLengthTeraohmPerInchValue to a double.
		/// Returns the Value.  The unit of DimValue remains unchanged.
		/// </summary>
		public static implicit operator Double(ElectricResistancePerUnitLengthTeraohmPerInchValue value)
		{
			// Gives back the number in teraohm per inch with the unit dropped, so the double is
			// only meaningful read as teraohm per inch.
			return value.Value;
		}
		/// <summary>
		/// Directly converts a double to an ElectricResistancePerUnitLengthTeraohmPerInchValue.
		/// Assigns the double value to Value, sets the ElectricResistancePerUnitLengthTeraohmPerInchValue.Unit to ElectricResistancePerUnitLengthUnit.TeraohmPerInch.  
		/// </summary>
		public static implicit operator ElectricResistancePerUnitLengthTeraohmPerInchValue(double value)
		{
			// The double is taken to be in teraohm per inch; no scaling is applied.
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(value);
		}

		/// <summary>
		/// Returns whether the DimValue left is equal to right.
		/// </summary>
		public static bool operator ==(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			// Equality is delegated to DimValue, so this operator and Equals share one rule.
			return (DimValue)left == (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is not equal to right.
		/// </summary>
		public static bool operator !=(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Returns whether the DimValue left is less than right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator <(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			// Both operands have the same fixed unit, so the DimValue comparison compares numbers
			// in the same unit.
			return (DimValue)left < (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is less than or equal to right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator <=(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is greater than right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator >(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			return (DimValue)left > (DimValue)right;
		}
		/// <summary>
		/// Returns whether the DimValue left is greater than or equal to right.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static bool operator >=(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the sign of the Value of the argument DimValue has been reversed.  
		/// </summary>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue operator -(ElectricResistancePerUnitLengthTeraohmPerInchValue dv)
		{
			// Only the sign changes, since the unit is fixed.
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(-dv.Value);
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the Value of right is added to the Value of left.
		/// The unit of the return values will be the same as that of the left DimValue and that of right, if necessary, will be converted to this unit.
		/// </summary>
		/// <returns></returns>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue operator +(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			// The DimValue sum is cast back through the explicit operator, which converts it to
			// teraohm per inch if DimValue returns another unit.
			return (ElectricResistancePerUnitLengthTeraohmPerInchValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the Value of right is subtracted from the Value of left.
		/// The unit of the return values will be the same as that of the left DimValue and that of right, if necessary, will be converted to this unit.
		/// </summary>
		/// <exception cref="InvalidCastException">
		/// DimValue right cannot be converted to the unit of DimValue left.
		/// </exception>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue operator -(ElectricResistancePerUnitLengthTeraohmPerInchValue left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			// Same route as addition: the DimValue difference is cast back and converted to
			// teraohm per inch.
			return (ElectricResistancePerUnitLengthTeraohmPerInchValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the Value of left is mutliplied by right.
		/// The unit of the result will be the same as that of left.
		/// </summary>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue operator *(ElectricResistancePerUnitLengthTeraohmPerInchValue left, double right)
		{
			// The scalar only scales the number; the unit stays teraohm per inch.
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(left.Value * right);
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the Value of right is mutliplied by left.
		/// The unit of the result will be the same as that of left.
		/// </summary>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue operator *(double left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(left * right.Value);
		}

		/// <summary>
		/// Returns a new DimValue where each of the Values of left and/or right are multiplied where the Units of left and/or right are either converted to the standard unit,
		/// or inverted and then converted to the inverted standard unit. The result will have the dimension of the product of the dimensions of left and right.
		/// </summary>
		public static DimValue operator *(ElectricResistancePerUnitLengthTeraohmPerInchValue left, DimValue right)
		{
			// The result has a product dimension, so it stays a general DimValue rather than this
			// struct.
			return (DimValue)left * right;
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the Value of left is divided by Value right.
		/// The unit of the result will be the same as that of left.
		/// </summary>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue operator /(ElectricResistancePerUnitLengthTeraohmPerInchValue left, double right)
		{
			// Goes through DimValue and the explicit cast; the unit is unchanged, so the cast
			// keeps the quotient as is. Dividing by 0 follows double rules and gives infinity or
			// NaN.
			return (ElectricResistancePerUnitLengthTeraohmPerInchValue)new DimValue(left.Value / right, left.Unit);
		}
		/// <summary>
		/// Returns a new DimValue where left (double) is divided by Value of ElectricResistancePerUnitLengthTeraohmPerInchValue right.	
		/// The unit of the result will be the inverted standard unit transformed into a DimValue.
		/// and right will be either converted to its standard unit or inverted and converted to its inverted standard unit.
		/// </summary>
		public static DimValue operator /(double left, ElectricResistancePerUnitLengthTeraohmPerInchValue right)
		{
			// The double is wrapped as a dimensionless DimValue so DimValue division yields the
			// inverse dimension, e.g. 1 / x gives a result in the inverted unit.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}
		/// <summary>
		/// Returns a new DimValue where Value of ElectricResistancePerUnitLengthTeraohmPerInchValue left is divided by each of Values of right.
		/// left will be either converted to its standard unit or inverted and converted to its inverted unit.
		/// Also, right will be either converted to its standard unit or inverted and converted to its inverted unit.
		/// </summary>
		public static DimValue operator /(ElectricResistancePerUnitLengthTeraohmPerInchValue left, DimValue right)
		{
			// The result can be of any dimension, so it stays a DimValue.
			return (DimValue)left / right;
		}
		#endregion Operator overloading
		#region TryParse and Parse

		/// <summary>
		/// Converts the string representation of a value in teraohm per inch to its ElectricResistancePerUnitLengthTeraohmPerInchValue equivalent. 
		/// Returns a value that indicates whether the conversion succeeded.
		/// </summary>
		public static bool TryParse(string s, out ElectricResistancePerUnitLengthTeraohmPerInchValue dv)
		{
			DimValue parsed;
			// The unit id is passed in, so text without a unit is read as teraohm per inch.
			var res = DimValue.TryParse(s, ElectricResistancePerUnitLengthTeraohmPerInchUnit.Instance.Id, out parsed);
			if (res)
			{
				// On success the explicit cast checks the dimension and converts the parsed value
				// into teraohm per inch.
				dv = (ElectricResistancePerUnitLengthTeraohmPerInchValue)parsed;
				return res;
			}
			// On failure dv is the default struct, whose Value is 0, so check the return value
			// before using dv.
			dv = new ElectricResistancePerUnitLengthTeraohmPerInchValue();
			return res;
		}

		/// <summary>
		/// Converts the string representation of a value in teraohm per inch to its ElectricResistancePerUnitLengthTeraohmPerInchValue equivalent. A return value indicates whether the conversion succeeded.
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
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricResistancePerUnitLengthTeraohmPerInchValue dv)
		{
			DimValue parsed;
			// Same as the short overload, with the number and unit text read through provider and
			// preferences.
			var res = DimValue.TryParse(s, provider, preferences, ElectricResistancePerUnitLengthTeraohmPerInchUnit.Instance.Id, out parsed);
			if (res)
			{
				dv = (ElectricResistancePerUnitLengthTeraohmPerInchValue)parsed;
				return res;
			}
			dv = new ElectricResistancePerUnitLengthTeraohmPerInchValue();
			return res;
		}

		/// <summary>
		/// Converts the string representation of a value in teraohm per inch into its ElectricResistancePerUnitLengthTeraohmPerInchValue equivalent. 
		/// </summary>
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue Parse(string s)
		{
			// Text without a unit is read as teraohm per inch; the cast then converts and checks
			// the dimension, throwing InvalidCastException for another dimension.
			DimValue parsed = DimValue.Parse(s, ElectricResistancePerUnitLengthTeraohmPerInchUnit.Instance.Id);
			return (ElectricResistancePerUnitLengthTeraohmPerInchValue)parsed;
		}

		/// <summary>
		/// Converts the string representation of a value in teraohm per inch into its ElectricResistancePerUnitLengthTeraohmPerInchValue equivalent. 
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
		public static ElectricResistancePerUnitLengthTeraohmPerInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Text without a unit is read as teraohm per inch; the parsed value is converted to
			// that unit before it is stored.
			DimValue parsed = DimValue.Parse(s, ElectricResistancePerUnitLengthTeraohmPerInchUnit.Instance.Id, provider, preferences);
			return (ElectricResistancePerUnitLengthTeraohmPerInchValue)parsed;
		}
		#endregion TryParse and Parse
		#region ElectricResistancePerUnitLengthTeraohmPerInchValue() Constructors

		/// <summary>
		/// Initializes a new instance of the ElectricResistancePerUnitLengthTeraohmPerInchValue structure where Value=value.
		/// </summary>
		public ElectricResistancePerUnitLengthTeraohmPerInchValue(double value)
			: this()
		{
			// value is taken as teraohm per inch; the struct has no unit field to set.
			Value = value;
		}
		/// <summary>
		/// Initializes a new instance of the ElectricResistancePerUnitLengthTeraohmPerInchValue structure from a string.
		/// The string follows the conditions a string does for the DimValue.Parse method with the teraohm per inch unit; the parsed value is converted to teraohm per inch.
		/// </summary>
		public ElectricResistancePerUnitLengthTeraohmPerInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this()
		{

			DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricResistancePerUnitLengthUnit.TeraohmPerInch, provider, preferences);
			DimValue ret = dv.ConvertTo(ElectricResistancePerUnitLengthUnit.TeraohmPerInch);
			Value = ret.Value;
		}
		#endregion ElectricResistancePerUnitLengthTeraohmPerInchValue() Constructors

		#region IDimValue Members
		/// <summary>
		/// Unit is converted implicitly to a DimUnitId, so it always reports TeraohmPerInch.
		/// </summary>
		DimUnitId IDimValue.DimUnitId
		{
			get { return Unit; }
		}
		IDimUnit IDimValue.DimUnit
		{
			// The lookup in DimUnitRepository requires TeraohmPerInch to be registered.
			get { return DimUnitRepository.Units[Unit]; }
		}
		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthTeraohmPerInchValue where the Value is its original Value turned into a positive number.
		/// </summary>
		public ElectricResistancePerUnitLengthTeraohmPerInchValue Abs()
		{
			// The unit is fixed, so only the sign of the number changes.
			return new ElectricResistancePerUnitLengthTeraohmPerInchValue(Math.Abs(Value));
		}
		/// <summary>
		/// Returns a new DimValue where Value has been converted from the unit of this DimValue into the standard unit.
		/// </summary>
		public ElectricResistancePerUnitLengthValue ToStandardUnit()
		{
			// Returns this unchanged when teraohm per inch is itself marked standard; otherwise it
			// converts to OhmPerMetre.
			if (((IDimValue)this).DimUnit.IsStandard)
				return this;
			return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, ElectricResistancePerUnitLengthUnit.OhmPerMetre);
		}

		/// <summary>
		/// Returns a new ElectricResistancePerUnitLengthValue where the Value is the Value of this ElectricResistancePerUnitLengthTeraohmPerInchValue converted to the specified unit.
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
		public ElectricResistancePerUnitLengthValue ConvertTo(ElectricResistancePerUnitLengthUnit unit)
		{
			// Returns the general struct because the target unit is not fixed to teraohm per inch.
			return (ElectricResistancePerUnitLengthValue)DimUnitConverter.Convert((DimValue)this, unit);
		}
		/// <summary>
		/// Returns whether this DimValue can be converted to unit.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Asks DimUnitConverter whether teraohm per inch converts to the given unit; this is
			// usually false across different dimensions.
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// The result is a DimValue in the target unit, not this struct.
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}
		/// <summary>
		/// Does nothing.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The unit is fixed, so no other unit is chosen and preferredSystem is ignored.
			return this;
		}
		#endregion IDimValue Members

		#region IComparable Members

		/// <summary>
		/// Compares ElectricResistancePerUnitLengthTeraohmPerInchValue instance to an object of type
		/// Melnotro.Data.Dimensional.IDimValue according to the following rules:
		///               If other is not an IDimValue then a value of 0 is returned. <seealso cref="IDimValue"/>.
		///               If this ElectricResistancePerUnitLengthTeraohmPerInchValue is less than other then a value of -1 is returned.
		///               If this ElectricResistancePerUnitLengthTeraohmPerInchValue is greater than other then a value of 1 is returned.
		///               Otherwise a value of 0 is returned.
		///            
		/// </summary>
		public int CompareTo(object other)
		{
			// Any IDimValue is accepted and compared through DimValue, which may convert units or
			// throw for another dimension; anything that is not an IDimValue, including null,
			// compares as 0.
			if (other is IDimValue dimValue)
			{
				// Both checks must fail before falling through; then the values count as equal,
				// and the result is 0.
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
		/// Same as ToString(true), which will add the unit after the value in the resulting string.
		/// The string representation will be culture sensitive.
		/// </summary>
		public override string ToString()
		{
			// Includes the unit, unlike the parameterless ToString of the capacitance struct.
			return ((DimValue)this).ToString(true);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit.
		/// Same as ToString(provider, preferences, true), which will add the unit after the value in the resulting string.
		/// The string representation depends on the provider, and the preferences.
		/// </summary>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// Includes the unit in the result; IConvertible.ToString also lands here.
			return ((DimValue)this).ToString(provider, preferences, true);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit according to the
		/// double format specfied in the format argument.
		/// Same as ToString(format, true), which will add the unit after the value in the resulting string.
		/// The string representation will be culture sensitive.
		/// </summary>
		public string ToString(string format)
		{
			// The format string applies to the number only; the unit is appended after it.
			return ((DimValue)this).ToString(format, true);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit according to the
		/// double format specfied in the format argument.
		/// Same as ToString(format, provider, true), which will add the unit after the value in the resulting string.
		/// The string representation depends on the provider.
		/// </summary>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit according to the
		/// double format specfied in the format argument.
		/// Same as ToString(format, provider, preferences, true), which will add the unit after the value in the resulting string.
		/// The string representation depends on the provider, and the preferences.
		/// </summary>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}
		/// <summary>
		/// Returns a string that represents the DimValue in its current unit.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			// Used by serialization, so a change in this output changes the stored text.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		#endregion

		#region public override bool Equals(object obj)

		/// <summary>
		/// Returns whether the ElectricResistancePerUnitLengthTeraohmPerInchValue is equal to another object.
		/// Only ElectricResistancePerUnitLengthTeraohmPerInchValue structs of equal value return true.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue; whether a non-DimValue obj counts as equal
			// depends on DimValue.Equals.
			return ((DimValue)this).Equals(obj);
		}

		#endregion

		#region public override int GetHashCod

		/// <summary>
		/// Returns the hash code for the ElectricResistancePerUnitLengthTeraohmPerInchValue.
		/// </summary>
		public override int GetHashCode()
		{
			// Must stay consistent with Equals, so the hash also comes from DimValue.
			return ((DimValue)this).GetHashCode();
		}

		#endregion
		#region Persistence implementation

		/// <summary>
		/// Persisted under the name Value as invariant text that includes the unit, so a stored
		/// value keeps its meaning on any culture.
		/// </summary>
		[DataMember(Name = nameof(Value))]
		private string SerValue
		{
			// Returns the same text that ToInvariantAsIsString gives.
			get { return ToInvariantAsIsString(); }
			set
			{
				// Parsed against the dimension with the invariant culture, so stored text in any
				// resistance-per-length unit can be read back.
				var dv = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture);
				// Converted before storing, because this struct keeps only a number in teraohm per
				// inch.
				var newValue = dv.ConvertTo(ElectricResistancePerUnitLengthUnit.TeraohmPerInch);
				Value = newValue.Value;
			}
		}
		#endregion
		#region Implementation of IConvertible

		/// <summary>
		/// Only string, double and the ToType cases are supported; the other conversions throw
		/// NotSupportedException.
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
		/// <summary>
		/// Formats with the unit, through the provider overload.
		/// </summary>
		string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
		ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
		uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
		ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
		/// <summary>
		/// Gives the raw number in teraohm per inch, as the implicit double conversion does.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) => Value;

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Carries the same number with the TeraohmPerInch unit.
			if (conversionType == typeof(ElectricResistancePerUnitLengthValue))
			{
				return (ElectricResistancePerUnitLengthValue)this;
			}

			if (conversionType == typeof(double))
			{
				return ((IConvertible)this).ToDouble(provider);
			}

			if (conversionType == typeof(DimValue))
			{
				return (DimValue)this;
			}

			// A DimValue is boxed as the IDimValue result.
			if (conversionType == typeof(IDimValue))
			{
				return (DimValue)this;
			}

			// For another struct type registered to a unit of the same dimension, this converts to
			// that unit and passes the number to the constructor that takes a double. This needs
			// such a constructor on that type.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
				dimUnit.Dimension == Dimension.ElectricResistancePerUnitLength)
			{
				// Activator.CreateInstance chooses the constructor taking a double.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
			}

			// Any other target type, including other dimensions, is rejected.
			throw new NotSupportedException();
		}
		#endregion
	}

	#endregion DimValue
}
