using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents a value in <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit">VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit</see>.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValueTypeConverter))]
	public struct VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Gets a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> instance equal to zero.
		/// </summary>
		public static readonly VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue Zero = new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(0.0);

		/// <summary>
		/// Converts a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> value to a <see cref="DimValue">DimValue</see>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		public static implicit operator DimValue(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue value)
		{
			// The unit is fixed by the type, so only the number travels with the cast; the
			// resulting DimValue carries the unit id taken from Unit.
			return new DimValue(value.Value, (DimUnitId) value.Unit);
		}

		/// <summary>
		/// Converts a <see cref="DimValue">DimValue</see> value to a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <exception cref="System.InvalidCastException">If the dimension of the value to convert is not <see cref="Dimension.VoltageToAccelerationRatio">VoltageToAccelerationRatio</see>.</exception>
		public static explicit operator VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(DimValue value)
		{
			// Only the dimension is checked here, not the unit; any unit within this dimension is
			// accepted and converted below.
			if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
			{
				// InvalidCastException matches the contract of an explicit cast, so callers using
				// "as"-style patterns or casts see the usual failure type.
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
			}

			// The incoming value may be in any unit of the dimension, so it is converted to the
			// fixed unit before its number is stored; storing value.Value directly would mix
			// units.
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(value.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration).Value);
		}

		/// <summary>
		/// Converts a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> value to a <see cref="VoltageToAccelerationRatioValue">VoltageToAccelerationRatioValue</see>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue value)
		{
			// The wider type keeps the unit alongside the number, so no conversion is needed in
			// this direction.
			return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts a <see cref="VoltageToAccelerationRatioValue">VoltageToAccelerationRatioValue</see> value to a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		public static implicit operator VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(VoltageToAccelerationRatioValue value)
		{
			// This conversion is implicit even though the source may be in another unit; the
			// number is rescaled to the fixed unit, which can round or overflow to infinity for
			// extreme values.
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(value.ConvertTo(VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration).Value);
		}

		/// <summary>
		/// Converts a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> to a double value.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		public static implicit operator double(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue value)
		{
			// Only the raw number in the fixed unit is returned; the unit is dropped, so mixing
			// the result with values of other units gives wrong magnitudes.
			return value.Value;
		}

		/// <summary>
		/// Converts a double value to a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see>.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		public static implicit operator VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(double value)
		{
			// A bare double is taken as already being in the fixed unit; no scaling is applied.
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(value);
		}

		/// <summary>
		/// Determines whether two <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> instances have the same value.
		/// </summary>
		/// <param name="left">An object to compare.</param>
		/// <param name="right">An object to compare.</param>
		/// <returns><c>true</c> if the two <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> objects are equal; otherwise, <c>false</c>.</returns>
		public static bool operator ==(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			// Equality is delegated to DimValue so that both sides are compared under the same
			// rules used for values in other units and for hashing.
			return ((DimValue) left) == ((DimValue) right);
		}

		/// <summary>
		/// Determines whether two <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> instances have different values.
		/// </summary>
		/// <param name="left">An object to compare.</param>
		/// <param name="right">An object to compare.</param>
		/// <returns><c>true</c> if the two <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> objects are different; otherwise, <c>false</c>.</returns>
		public static bool operator !=(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			return ((DimValue) left) != ((DimValue) right);
		}

		/// <summary>
		/// Determines whether a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> represents a value less than another.
		/// </summary>
		/// <param name="left">An object to compare.</param>
		/// <param name="right">An object to compare.</param>
		/// <returns><c>true</c> if one <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> object represents a value less than another; otherwise, <c>false</c>.</returns>
		public static bool operator <(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			// All ordering operators go through DimValue so that comparisons stay consistent with
			// CompareTo and with equality.
			return ((DimValue) left) < ((DimValue) right);
		}

		/// <summary>
		/// Determines whether a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> represents a value less than or equal to another.
		/// </summary>
		/// <param name="left">An object to compare.</param>
		/// <param name="right">An object to compare.</param>
		/// <returns><c>true</c> if one VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue object represents a value less than or equal to another; otherwise, <c>false</c>.</returns>
		public static bool operator <=(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			return ((DimValue) left) <= ((DimValue) right);
		}

		/// <summary>
		/// Determines whether a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> represents a value greater than another.
		/// </summary>
		/// <param name="left">An object to compare.</param>
		/// <param name="right">An object to compare.</param>
		/// <returns><c>true</c> if one VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue object represents a value greater than another; otherwise, <c>false</c>.</returns>
		public static bool operator >(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			return ((DimValue) left) > ((DimValue) right);
		}

		/// <summary>
		/// Determines whether a <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue">VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue</see> represents a value greater than or equal to another.
		/// </summary>
		/// <param name="left">An object to compare.</param>
		/// <param name="right">An object to compare.</param>
		/// <returns><c>true</c> if one VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue object represents a value greater than or equal to another; otherwise, <c>false</c>.</returns>
		public static bool operator >=(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			return ((DimValue) left) >= ((DimValue) right);
		}

		/// <summary>
		/// Returns a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue that represents the negation of the specified VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.
		/// </summary>
		/// <param name="dv">A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.</param>
		/// <returns>The negation of the value of the value parameter.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue operator -(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue dv)
		{
			// Negation works directly on the number since the unit cannot change.
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(-dv.Value);
		}

		/// <summary>
		/// Returns a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue whose value is the sum of the specified VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instances.
		/// </summary>
		/// <param name="left">The first value to add.</param>
		/// <param name="right">The second value to add.</param>
		/// <returns>A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue that represents the values of left and right added together.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue operator +(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			// Addition is done on DimValue and cast back, so the sum passes through the same
			// dimension check and rescaling as any other DimValue cast.
			return (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) (((DimValue) left) + ((DimValue) right));
		}

		/// <summary>
		/// Returns a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue whose value is the difference between the specified VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instances.
		/// </summary>
		/// <param name="left">The minuend.</param>
		/// <param name="right">The subtrahend.</param>
		/// <returns>A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue that represents the value of left minus right.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue operator -(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			return (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) ((DimValue) left - (DimValue) right);
		}

		/// <summary>
		/// Returns a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue whose value is the product of the specified VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance and a double value.
		/// </summary>
		/// <param name="left">The multiplier.</param>
		/// <param name="right">The multiplicand.</param>
		/// <returns>A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue that represents the value of right multiplied by left.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue operator *(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, double right)
		{
			// Scaling by a plain number keeps the unit, so the number alone is multiplied; NaN or
			// infinity in either factor carries into the result.
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(left.Value * right);
		}

		/// <summary>
		/// Returns a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue whose value is the product of the specified double value and a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.
		/// </summary>
		/// <param name="left">The multiplier.</param>
		/// <param name="right">The multiplicand.</param>
		/// <returns>A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue that represents the value of right multiplied by left.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue operator *(double left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(left * right.Value);
		}

		/// <summary>
		/// Returns a DimValue whose value is the product of the specified VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance and a <see cref="DimValue">DimValue</see>.
		/// </summary>
		/// <param name="left">The multiplier.</param>
		/// <param name="right">The multiplicand.</param>
		/// <returns>A DimValue that represents the value of right multiplied by left.</returns>
		public static DimValue operator *(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, DimValue right)
		{
			// Multiplying by another DimValue can change the dimension, so the result stays a
			// DimValue rather than this type.
			return (DimValue) left * right;
		}

		/// <summary>
		/// Returns a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue whose value is the quotient of the specified VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance and a double value.
		/// </summary>
		/// <param name="left">The dividend.</param>
		/// <param name="right">The divisor.</param>
		/// <returns>A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue that represents the value of left divided by right.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue operator /(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, double right)
		{
			// Division by zero follows double rules and yields infinity or NaN rather than
			// throwing; the cast back only checks the dimension, which cannot have changed.
			return (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
		}

		/// <summary>
		/// Returns a <see cref="DimValue">DimValue</see> that represents the quotient of a double value and a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.
		/// </summary>
		/// <param name="left">The dividend.</param>
		/// <param name="right">The divisor.</param>
		/// <returns>A DimValue that represents the value of left divided by right.</returns>
		public static DimValue operator /(double left, VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue right)
		{
			// The double is wrapped as a dimensionless value so that the quotient gets the
			// reciprocal dimension; the result is therefore not of this type.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
		}

		/// <summary>
		/// Returns a <see cref="DimValue">DimValue</see> that represents the quotient of a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance and a <see cref="DimValue">DimValue</see>.
		/// </summary>
		/// <param name="left">The dividend.</param>
		/// <param name="right">The divisor.</param>
		/// <returns>A DimValue that represents the value of left divided by right.</returns>
		public static DimValue operator /(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue left, DimValue right)
		{
			// The divisor may have any dimension, so the quotient is left as a DimValue.
			return ((DimValue) left) / right;
		}

		/// <summary>
		/// Tries to convert the specified string representation to its VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue equivalent using <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit">VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit</see> as default unit.
		/// </summary>
		/// <param name="s">A string containing the value to convert.</param>
		/// <param name="dv">When this method returns, contains the parsed value, if the conversion succeeded or VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.Zero if the conversion failed. This parameter is passed uninitialized.</param>
		/// <returns><c>true</c> if the value was parsed successfully; otherwise, <c>false</c>.</returns>
		public static bool TryParse(string s, out VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue dv)
		{
			// The fixed unit is passed as the default unit, used when the string carries no unit
			// of its own.
			if (DimValue.TryParse(s, VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.Instance.Id, out var result))
			{
				// This cast throws if the string named a unit of another dimension, so TryParse
				// can still raise InvalidCastException despite its name.
				dv = (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) result;
				return true;
			}

			// On failure the result is default, whose Value is 0, the same number as Zero.
			dv = default(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue);
			return false;
		}

		/// <summary>
		/// Tries to convert the specified string representation to its VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue equivalent using <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit">VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit</see> as default unit.
		/// </summary>
		/// <param name="s">A string containing the value to convert.</param>
		/// <param name="provider">An object that supplies culture-specific parsing information about <paramref name="s">s</paramref>.</param>
		/// <param name="preferences">A collection of preferences to use during parsing. May be null.</param>
		/// <param name="dv">When this method returns, contains the parsed value, if the conversion succeeded or VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.Zero if the conversion failed. This parameter is passed uninitialized.</param>
		/// <returns>true if the value was parsed successfully; otherwise, false.</returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue dv)
		{
			// Same flow as the overload above, with culture and preferences passed through;
			// preferences may be null.
			if (DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.Instance.Id, out var result))
			{
				// As above, a unit of another dimension makes this cast throw instead of returning
				// false.
				dv = (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) result;
				return true;
			}

			dv = default(VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue);
			return false;
		}

		/// <summary>
		/// Converts the specified string representation to its VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue equivalent using <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit">VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit</see> as default unit.
		/// </summary>
		/// <param name="s">A string containing the value to convert.</param>
		/// <returns>The parsed VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue Parse(string s)
		{
			// Unlike TryParse, a string that cannot be parsed raises an exception from
			// DimValue.Parse.
			return (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) DimValue.Parse(s, VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.Instance.Id);
		}

		/// <summary>
		/// Converts the specified string representation to its VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue equivalent using <see cref="VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit">VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit</see> as default unit.
		/// </summary>
		/// <param name="s">A string containing the value to convert.</param>
		/// <param name="provider">An object that supplies culture-specific parsing information about <paramref name="s">s</paramref>.</param>
		/// <param name="preferences">A collection of preferences to use during parsing. May be null.</param>
		/// <returns>The parsed VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.</returns>
		public static VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// The argument order differs from the TryParse overload: the default unit comes before
			// provider and preferences here.
			return (VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue) DimValue.Parse(s, VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Initializes a new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.
		/// </summary>
		/// <param name="value">The value of the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.</param>
		public VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(double value)
		{
			// The number is stored as is and taken to be in the fixed unit.
			Value = value;
		}

		/// <summary>
		/// Initializes a new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.
		/// </summary>
		/// <param name="s">The string representation of the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue. If the string does not contain a unit it is interpreted as VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.</param>
		/// <param name="provider">An object that supplies culture-specific parsing information about <paramref name="s">s</paramref>.</param>
		/// <param name="preferences">A collection of preferences to use during parsing. May be null.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="s">s</paramref> is <c>null</c>.</exception>
		/// <exception cref="System.FormatException">s is not in a valid format.</exception>
		/// <exception cref="DimUnitException">The unit of the string is not available.</exception>
		/// <exception cref="DimConversionException">The string represents a value in a unit, that cannot be converted to VoltageToAccelerationRatioPicovoltPerGravityAccelerationUnit.</exception>
		public VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var parsed = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration, provider, preferences);
			// Whatever unit the string used, the stored number is rescaled to the fixed unit.
			Value = parsed.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration).Value;
		}

		/// <summary>
		/// Gets or sets the value of the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Serialized value
		/// </summary>
		[DataMember(Name = "Value")]
		string SerValue
		{
			// The serialized form is the invariant string of the value with its unit, so a round
			// trip keeps full double precision independent of culture.
			get { return ToInvariantAsIsString(); }
			set
			{
				// Reading uses the invariant culture to match the writer; a stored value in
				// another unit of the same dimension is accepted and rescaled below.
				var dv = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, CultureInfo.InvariantCulture, null);
				// This setter runs during deserialization, so failures here surface as
				// deserialization errors.
				Value = dv.ConvertTo((DimUnitId)VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration).Value;
			}
		}

		/// <summary>
		/// Gets the unit of the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.
		/// </summary>
		public VoltageToAccelerationRatioUnit Unit
		{
			// The unit is constant for this type and not part of the stored state.
			get { return VoltageToAccelerationRatioUnit.PicovoltPerGravityAcceleration; }
		}

		/// <summary>
		/// Gets the UnitId of the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

		/// <summary>
		/// Gets the IDimUnit of the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

		/// <summary>
		/// Returns the absolute value of a VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instance.
		/// </summary>
		/// <returns>A VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue object whose value is the absolute value of the current VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue object.</returns>
		public VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue Abs()
		{
			// Math.Abs keeps NaN as NaN and turns negative zero into zero.
			return new VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue(Math.Abs(Value));
		}

		/// <summary>
		/// Returns the <see cref="VoltageToAccelerationRatioValue">VoltageToAccelerationRatioValue</see> in the standard unit.
		/// </summary>
		/// <returns>A <see cref="VoltageToAccelerationRatioValue">VoltageToAccelerationRatioValue</see> instance in the standard unit.</returns>
		public VoltageToAccelerationRatioValue ToStandardUnit()
		{
			// When the fixed unit is already the standard one, the value is returned without
			// conversion to avoid rounding.
			if (((IDimValue)this).DimUnit.IsStandard) return (VoltageToAccelerationRatioValue) this;
			return
				(VoltageToAccelerationRatioValue)DimUnitConverter.Convert(this, (DimUnitId) VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
		}

		/// <summary>
		/// Converts the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue to the specified unit.
		/// </summary>
		/// <param name="unit">The unit to convert to.</param>
		/// <returns>A VoltageToAccelerationRatioValue in the specified unit.</returns>
		public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit)
		{
			// The result may be in any unit of the dimension, so it is returned as the wider type
			// rather than this one.
			return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
		}

		/// <summary>
		/// Determines whether the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue can be converted to the specified unit.
		/// </summary>
		/// <param name="dimUnitId">The unit to convert to.</param>
		/// <returns><c>true</c> if the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue can be converted to the specified unit; otherwise, <c>false</c>.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// Only unit ids are checked; the number itself plays no part in the answer.
			return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
		}

		/// <summary>
		/// Converts the VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue to the specified unit.
		/// </summary>
		/// <param name="dimUnitId">The unit to convert to.</param>
		/// <returns>An IDimValue in the specified unit.</returns>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// Returns a new instance of the IDimValue where the value is converted to the most suitable unit in the given system.
		/// </summary>
		/// <param name="preferredSystem">Unit system to convert to</param>
		/// <returns>New instance of the IDimValue where the value is converted to the most suitable unit in the given system.</returns>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// Unit selection is not applied: the value is always returned unchanged in its fixed
			// unit whatever system is asked for.
			return this;
		}

		/// <summary>
		/// Compares two VoltageToAccelerationRatioPicovoltPerGravityAccelerationValue instances.
		/// </summary>
		/// <param name="other">The other instance to be compared with this instance.</param>
		/// <returns>-1 if this value is less than other, 1 if this value is greater than other, otherwise 0 (also if other is not an IDimValue).</returns>
		public int CompareTo(object other)
		{
			// Non-dimensional objects, including null, compare as equal rather than throwing, so
			// sorting mixed lists never fails here.
			if (!(other is IDimValue)) return 0;

			// The other value is wrapped as a DimValue so the ordering operators can rescale it
			// across units.
			var otherDim = new DimValue((IDimValue) other);

			// Both tests can be false for NaN or for values of another dimension, in which case 0
			// is returned.
			if (this < otherDim)
			{
				return -1;
			}
			if (this > otherDim)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object.</param>
		/// <returns><c>true</c> if the specified Object is equal to the current Object; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			// Equals defers to DimValue so that it agrees with == and with GetHashCode.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Returns the hash code for the value.
		/// </summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// The hash comes from DimValue, keeping equal values hashed alike across this type and
			// DimValue.
			return ((DimValue) this).GetHashCode();
		}

		/// <summary>
		/// Returns a System.String that represents this instance. Will use preferences from <see cref="UnitManager.CurrentPreferences">UnitManager.CurrentPreferences</see>.
		/// </summary>
		/// <returns>A System.String that represents this instance.</returns>
		public override string ToString()
		{
			// Output depends on the current global preferences, so it can differ between runs with
			// different settings; use ToInvariantAsIsString for stable text.
			return ((DimValue) this).ToString(true);
		}

		/// <summary>
		/// Returns a System.String that represents this instance using the specified format provider and optional preferences.
		/// </summary>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences. May be null.</param>
		/// <returns>A System.String that represents this instance.</returns>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue) this).ToString(provider, preferences, true);
		}

		/// <summary>
		/// Returns a System.String that represents this instance using the specified formatting string.
		/// </summary>
		/// <param name="format">The format. Must be a valid formatting string for double.</param>
		/// <returns>A System.String that represents this instance</returns>
		public string ToString(string format)
		{
			return ((DimValue) this).ToString(format, true);
		}

		/// <summary>
		/// Returns a System.String that represents this instance using the specified formatting string.
		/// </summary>
		/// <param name="format">The format. Must be a valid formatting string for double.</param>
		/// <param name="provider">The format provider.</param>
		/// <returns>A System.String that represents this instance</returns>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue) this).ToString(format, provider, true);
		}

		/// <summary>
		/// Returns a System.String that represents this instance using the specified formatting string.
		/// </summary>
		/// <param name="format">The format. Must be a valid formatting string for double.</param>
		/// <param name="provider">The format provider.</param>
		/// <param name="preferences">The preferences. May be null.</param>
		/// <returns>A System.String that represents this instance</returns>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue) this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// Serializes the value invariant as string.
		/// </summary>
		/// <returns>The value as string in the format of <see cref="double.ToString(string, IFormatProvider)">double.ToString(string, IFormatProvider)</see> using "g17" as format and <see cref="CultureInfo.InvariantCulture">CultureInfo.InvariantCulture</see>.</returns>
		public string ToInvariantAsIsString()
		{
			// This is the form written by SerValue; changing it changes the serialized data.
			return ((DimValue)this).ToInvariantAsIsString();
		}

		TypeCode IConvertible.GetTypeCode()
		{
			// Object is returned because the value has no primitive type code; it carries a unit.
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Conversions to other primitive types are refused because they would drop the unit
			// without scaling.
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
			// String conversion keeps the unit in the text, unlike the numeric conversions.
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

		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// Only double is supported, and it yields the raw number in the fixed unit.
			return Value;
		}

		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// Requests for the wider or general types keep the unit; the checks run before the
			// repository lookup.
			if (conversionType == typeof(VoltageToAccelerationRatioValue)) return (VoltageToAccelerationRatioValue) this;
			if (conversionType == typeof(double)) return ((IConvertible) this).ToDouble(provider);
			if (conversionType == typeof(DimValue)) return (DimValue) this;
			// IDimValue is served as a DimValue, the general implementation.
			if (conversionType == typeof(IDimValue)) return (DimValue) this;
			// Any other concrete value type registered for this dimension is built by converting
			// to its unit and passing the number to its constructor.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) &&
			    unit.Dimension == Dimension.VoltageToAccelerationRatio)
			{
				// The target type needs a public constructor taking one double, or Activator fails
				// at run time.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			}

			// Types of other dimensions and unregistered types end here.
			throw new NotSupportedException();
		}
	}
}
