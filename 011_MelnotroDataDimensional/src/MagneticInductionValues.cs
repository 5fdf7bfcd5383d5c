using System;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

using Math = System.Math;

// ReSharper disable ImpureMethodCallOnReadonlyValueField
#pragma warning disable 660,661
namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// A static value for MagneticInduction in Kilotesla.
	/// 
	/// 
	/// </summary>
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverter(typeof(MagneticInductionKiloteslaValueTypeConverter))]
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "NonReadonlyMemberInGetHashCode")]
	public struct MagneticInductionKiloteslaValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region IConvertible Conversions
		/// <summary>
		/// Returns the TypeCode for this object instance.
		/// 
		/// </summary>
		/// <returns>
		/// The enumerated constant that is the TypeCode of the class or value type that implements this interface.
		/// 
		/// </returns>
		TypeCode IConvertible.GetTypeCode()
		{
			// The type reports Object, so Convert does not treat it as a primitive.
			return TypeCode.Object;
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Only double, string and ToType conversions are supported. All the other IConvertible
			// members throw.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		byte IConvertible.ToByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		short IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		int IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		long IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		sbyte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		float IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Formats the value of the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> as a string.
		/// 
		/// </summary>
		/// <returns>
		/// The as a string.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param>
		string IConvertible.ToString(IFormatProvider provider)
		{
			// IConvertible string conversion uses the provider-aware overload with default
			// preferences.
			return ToString(provider);
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		ushort IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		uint IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		ulong IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Converts the value of the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/> object at Unit of
		/// 
		/// <see cref="F:Melnotro.Data.Dimensional.MagneticInductionUnit.Kilotesla"/> in <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/>
		/// to an equivalent double-precision floating-point number.
		/// 
		/// </summary>
		/// <returns>
		/// A double-precision floating-point number equivalent to the value of the current instance.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// The raw number in kilotesla is returned, and the unit is not applied.
			return Value;
		}

		/// <summary>
		/// Converts the value of the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to an instance of the specified <paramref name="conversionType"/>.
		/// 
		/// </summary>
		/// <returns>
		/// An object whose type is <paramref name="conversionType"/> and whose value is equivalent to the value of the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/> object.
		/// 
		/// </returns>
		/// <param name="conversionType">The type to which the value of the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/> object is converted.</param><param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			// The order of these checks matters only for speed. Each known target returns before
			// the repository lookup.
			if (conversionType == typeof(MagneticInductionValue))
				return (MagneticInductionValue)this;
			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			// Asking for the interface yields a boxed DimValue, not this struct. Callers get the
			// general value type in both cases.
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			IDimUnit unit;
			// Any registered unit type of the magnetic induction dimension can be a target. The
			// target type must have a constructor that takes one double, because
			// Activator.CreateInstance passes only the converted number. For example, a megatesla
			// target receives 0.002 for a value of 2 kilotesla.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.MagneticInduction)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
			}

			// Types not matched above, and unit types of other dimensions, are rejected here
			// rather than converted.
			throw new NotSupportedException();
		}
		#endregion

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to
		/// 
		/// <see cref="T:Melnotro.Data.Dimensional.DimValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static implicit operator DimValue(MagneticInductionKiloteslaValue value)
		{
			// The number and the fixed unit are copied into a general value, without any scaling.
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Explicit conversion from <see cref="T:Melnotro.Data.Dimensional.DimValue"/> to <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>.
		/// Throws exception if conversion is not possible.
		/// 
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static explicit operator MagneticInductionKiloteslaValue(DimValue value)
		{
			// The dimension check comes before ConvertTo, so a value of another dimension raises
			// InvalidCastException with the resource message. It does not raise whatever error the
			// converter would give.
			if (value.DimUnit.Dimension != Dimension.MagneticInduction)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticInduction));
			}

			// A DimValue in any magnetic induction unit is rescaled to kilotesla. For example, 1.5
			// megatesla becomes 1500.
			return new MagneticInductionKiloteslaValue(value.ConvertTo(MagneticInductionUnit.Kilotesla).Value);
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to
		/// 
		/// <see cref="T:Melnotro.Data.Dimensional.MagneticInductionValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static implicit operator MagneticInductionValue(MagneticInductionKiloteslaValue value)
		{
			// This keeps kilotesla as the unit of the general value. For example, 5 kilotesla
			// stays 5 kilotesla.
			return new MagneticInductionValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionValue"/> to
		/// <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static implicit operator MagneticInductionKiloteslaValue(MagneticInductionValue value)
		{
			// This conversion is implicit yet still rescales. A MagneticInductionValue of 4 tesla
			// becomes 0.004 kilotesla, not 4.
			return new MagneticInductionKiloteslaValue(value.ConvertTo(MagneticInductionUnit.Kilotesla).Value);
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to
		/// <see cref="T:System.Double"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static implicit operator double(MagneticInductionKiloteslaValue value)
		{
			// Only the number is returned, and the unit is dropped. Mixing this with a double from
			// another unit type gives wrong magnitudes without any error.
			return value.Value;
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:System.Double"/> to
		/// <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static implicit operator MagneticInductionKiloteslaValue(double value)
		{
			// A bare double is taken as already being in kilotesla. No conversion happens, so 7.0
			// becomes 7 kilotesla.
			return new MagneticInductionKiloteslaValue(value);
		}

		/// <summary>
		/// Implements the operator ==.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator ==(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			// Equality and ordering go through DimValue, which compares the two sides as general
			// values. These operators add no rule of their own.
			return (DimValue)left == (DimValue)right;
		}
		/// <summary>
		/// Implements the operator !=.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator !=(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Implements the operator &lt;.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator <(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			return (DimValue)left < (DimValue)right;
		}
		/// <summary>
		/// Implements the operator &lt;=.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator <=(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}
		/// <summary>
		/// Implements the operator &gt;.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator >(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			return (DimValue)left > (DimValue)right;
		}
		/// <summary>
		/// Implements the operator &gt;=.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator >=(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Implements the operator -.
		/// 
		/// </summary>
		/// <param name="dv">The dv.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionKiloteslaValue operator -(MagneticInductionKiloteslaValue dv)
		{
			// Negation works on the raw number because the unit cannot change.
			return new MagneticInductionKiloteslaValue(-dv.Value);
		}

		/// <summary>
		/// Implements the operator +.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionKiloteslaValue operator +(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			// The sum is computed as DimValue and cast back. The explicit cast checks the
			// dimension and converts the result to kilotesla.
			return (MagneticInductionKiloteslaValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Implements the operator -.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionKiloteslaValue operator -(MagneticInductionKiloteslaValue left, MagneticInductionKiloteslaValue right)
		{
			// The difference takes the same path as the sum. The result is converted back to
			// kilotesla.
			return (MagneticInductionKiloteslaValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Implements the operator *.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionKiloteslaValue operator *(MagneticInductionKiloteslaValue left, double right)
		{
			// Scaling by a plain number keeps the unit. For example, 3 kilotesla times 2 gives 6
			// kilotesla without a round trip through DimValue.
			return new MagneticInductionKiloteslaValue(left.Value * right);
		}
		/// <summary>
		/// Implements the operator *.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionKiloteslaValue operator *(double left, MagneticInductionKiloteslaValue right)
		{
			return new MagneticInductionKiloteslaValue(left * right.Value);
		}
		/// <summary>
		/// Implements the operator *.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static DimValue operator *(MagneticInductionKiloteslaValue left, DimValue right)
		{
			// The product usually has another dimension, so it stays a general DimValue.
			return (DimValue)left * right;
		}

		/// <summary>
		/// Implements the operator /.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionKiloteslaValue operator /(MagneticInductionKiloteslaValue left, double right)
		{
			// Division by a double goes through DimValue and the checked cast. Division by zero
			// follows double rules, so the result can be infinity or NaN.
			return (MagneticInductionKiloteslaValue)new DimValue(left.Value / right, left.Unit);
		}
		/// <summary>
		/// Implements the operator /.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static DimValue operator /(double left, MagneticInductionKiloteslaValue right)
		{
			// The numerator is wrapped as a dimensionless value. The quotient then carries the
			// inverse of magnetic induction and stays a DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}
		/// <summary>
		/// Implements the operator /.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static DimValue operator /(MagneticInductionKiloteslaValue left, DimValue right)
		{
			// As with multiplication, the quotient dimension depends on the right operand, so no
			// typed result is built.
			return (DimValue)left / right;
		}

		/// <summary>
		/// Tries to parse the given <paramref name="s"/>; assuming it is given
		/// in the DimProperty unit.
		/// 
		/// 
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="dv">The converted value.</param>
		/// <returns>
		/// true true if conversion succeeded.;otherwise, false
		/// </returns>
		public static bool TryParse(string s, out MagneticInductionKiloteslaValue dv)
		{
			DimValue v;
			// The kilotesla unit id is the default unit for input that has no unit. Input that
			// names another unit is converted by the cast below.
			if (DimValue.TryParse(s, MagneticInductionKiloteslaUnit.Instance.Id, out v))
			{
				dv = (MagneticInductionKiloteslaValue)v;
				return true;
			}
			// On failure the out value is the default struct, holding 0. This matches Zero.
			dv = new MagneticInductionKiloteslaValue();
			return false;
		}

		/// <summary>
		/// Tries to parse the given <paramref name="s"/> using the given
		/// <paramref name="provider"/> and <paramref name="preferences"/>;
		/// where the base unit assumed is as a MagneticInductionKiloteslaValue.
		/// 
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The provider. If no provider is specified the <see cref="F:System.Globalization.CultureInfo.CurrentCulture"/> is used.</param>
		/// <param name="preferences">The preferences. If no preferences are specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		/// <param name="dv">The converted value.</param>
		/// <returns>
		/// true true if conversion succeeded.;otherwise, false
		/// </returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionKiloteslaValue dv)
		{
			DimValue v;
			// The provider and preferences are passed through to DimValue.TryParse. The unit id is
			// the fallback unit for text without one.
			if (DimValue.TryParse(s, provider, preferences, MagneticInductionKiloteslaUnit.Instance.Id, out v))
			{
				dv = (MagneticInductionKiloteslaValue)v;
				return true;
			}
			// On failure the out value is reset to the zero default.
			dv = new MagneticInductionKiloteslaValue();
			return false;
		}

		/// <summary>
		/// Converts the string representation of the value to its <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> equivalent.
		/// 
		/// </summary>
		/// <returns>
		/// The result of the conversion.
		/// 
		/// </returns>
		/// <param name="s">('value')|('value' + 'unit')|('unit' + 'delimiter' + 'value').</param><exception cref="T:System.ArgumentNullException"><paramref name="s"/> is null.</exception><exception cref="T:System.FormatException">Formatting or parsing error.</exception>
		public static MagneticInductionKiloteslaValue Parse(string s)
		{
			// Text without a unit is read as kilotesla. The cast converts any other magnetic
			// induction unit and throws for other dimensions.
			return (MagneticInductionKiloteslaValue)DimValue.Parse(s, MagneticInductionKiloteslaUnit.Instance.Id);
		}

		/// <summary>
		/// Converts the string representation of the value to its <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> equivalent.
		/// 
		/// </summary>
		/// <returns>
		/// The result of the conversion.
		/// 
		/// </returns>
		/// <param name="s">('value')|('value' + 'unit')|('unit' + 'delimiter' + 'value').</param>
		/// <param name="provider">The provider. If no provider is specified the <see cref="F:System.Globalization.CultureInfo.CurrentCulture"/> is used.</param>
		/// <param name="preferences">The preferences. If no preferences are specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		/// 
		/// <exception cref="T:System.ArgumentNullException"><paramref name="s"/> is null.</exception><exception cref="T:System.FormatException">Formatting or parsing error.</exception>
		public static MagneticInductionKiloteslaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			// This overload is the same as the one above, with a culture and preferences for
			// reading the number and unit.
			return (MagneticInductionKiloteslaValue)DimValue.Parse(s, MagneticInductionKiloteslaUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Represents the zero value of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/> and <see cref="F:Melnotro.Data.Dimensional.MagneticInductionUnit.Kilotesla"/>.
		/// This field is constant.
		/// 
		/// </summary>
		public static readonly MagneticInductionKiloteslaValue Zero = new MagneticInductionKiloteslaValue(0);
		
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> struct.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		public MagneticInductionKiloteslaValue(double value)
			:this()
		{
			// The constructor chains to this() so the auto-property backing field is assigned
			// before Value is set.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> struct.
		/// 
		/// </summary>
		/// <param name="s">('value')|('value' + 'unit')|('unit' + 'delimiter' + 'value').</param>
		/// <param name="provider">The provider. If no provider is specified the <see cref="F:System.Globalization.CultureInfo.CurrentCulture"/> is used.</param>
		/// <param name="preferences">The preferences. If no preferences are specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="s"/> is null.</exception><exception cref="T:System.FormatException">Formatting or parsing error.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public MagneticInductionKiloteslaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			:this()
		{
			var temp = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Kilotesla, provider, preferences);
			Value = temp.ConvertTo(MagneticInductionUnit.Kilotesla).Value;
		}

		/// <summary>
		/// Value of current selected value format.
		/// 
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// Serialization writes the invariant as-is text, not the raw double. The unit
				// therefore travels with the number, and the setter can convert it back.
				return ToInvariantAsIsString();
			}
			set
			{
				// Deserialization always parses with the invariant culture and no preferences,
				// whatever culture is current. This keeps the output of ToInvariantAsIsString
				// readable on any machine. As in the string constructor, a stored unit other than
				// kilotesla is converted, so "3 MT" becomes 3000.
				var temp = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture, null);
				// The converted value goes into the auto-property, which is the only stored state.
				// Unit is computed and never serialized.
				Value = temp.ConvertTo(MagneticInductionUnit.Kilotesla).Value;
			}
		}

		#region Implementation of IDimValue

		/// <summary>
		/// Value of current selected value format.
		/// 
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Unit
		/// 
		/// </summary>
		public MagneticInductionUnit Unit { get { return MagneticInductionUnit.Kilotesla; } }

		/// <summary>
		/// Gets DimUnit this value represents.
		/// 
		/// </summary>
		/// <value>
		/// DimUnit this value represents
		/// </value>
		DimUnitId IDimValue.DimUnitId { get { return Unit; } }

		/// <summary>
		/// Gets DimUnit this value represents.
		/// 
		/// </summary>
		/// <value>
		/// DimUnit this value represents
		/// </value>
		IDimUnit IDimValue.DimUnit
		{
			get
			{
				// The unit object is looked up in the repository each time and is not cached in
				// the struct.
				return DimUnitRepository.Units[Unit];
			}
		}

		/// <summary>
		/// Returns a new <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> that represents the absolute value of this value.
		/// 
		/// </summary>
		/// <returns>
		/// The result of the operation.
		/// 
		/// </returns>
		public MagneticInductionKiloteslaValue Abs()
		{
			// The absolute value keeps the fixed unit.
			return new MagneticInductionKiloteslaValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to the Standard <see cref="T:Melnotro.Data.Dimensional.MagneticInductionUnit"/> of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/>.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value.
		/// 
		/// </returns>
		public MagneticInductionValue ToStandardUnit()
		{
			// If the repository marks kilotesla as standard, no conversion takes place. Otherwise
			// the value is converted to tesla, so 2 kilotesla gives 2000 tesla.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (MagneticInductionValue)this;

			return (MagneticInductionValue)DimUnitConverter.Convert((DimValue)this, MagneticInductionUnit.Tesla);
		}

		/// <summary>
		/// Converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to the specified <paramref name="unit"/>.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value.
		/// 
		/// </returns>
		/// <param name="unit">To convert value.</param>
		public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
		{
			// The result is a general MagneticInductionValue in the requested unit, not a typed
			// struct.
			return (MagneticInductionValue)DimUnitConverter.Convert((DimValue)this, unit);
		}

		/// <summary>
		/// Determines whether this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> can be converted to the unit with the specified <paramref name="dimUnitId"/>.
		/// 
		/// </summary>
		/// <returns>
		/// true if it has unit converter exists; otherwise, false.
		/// 
		/// </returns>
		/// <param name="dimUnitId">Id of to convert unit.</param>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			// This only asks the converter. A false result means ConvertTo with that id is not
			// expected to succeed.
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		/// <summary>
		/// Converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to the unit with the specified <paramref name="dimUnitId"/>.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value.
		/// 
		/// </returns>
		/// <param name="dimUnitId">Id of to convert unit.</param>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			// The conversion result is returned through the IDimValue interface.
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <summary>
		/// Gets <paramref name="preferredSystem"/> compatible <see cref="T:Melnotro.Data.Dimensional.MagneticInductionUnit"/> of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/> and converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/> to it.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value to <paramref name="preferredSystem"/> compatible <see cref="T:Melnotro.Data.Dimensional.MagneticInductionUnit"/> of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/>.
		/// 
		/// </returns>
		/// <param name="preferredSystem">The unit system.</param>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The preferred system is not consulted. The value is always returned in its own fixed
			// unit.
			return this;
		}

		#endregion

		#region IComparable

		/// <summary>
		/// Compares this with other.
		/// 
		/// </summary>
		/// <returns>
		/// -1 if this is less than other, 1 if greater; otherwise 0
		/// </returns>
		/// <param name="other">The other.</param>
		public int CompareTo(object other)
		{
			DimValue temp;
			// Objects that are not IDimValue, including null, compare as equal (0). They do not
			// throw.
			var provider = other as IDimValue;
			if (provider == null)
				return 0;
			temp = new DimValue(provider);

			// The comparison uses the DimValue operators, so values in other units of the
			// dimension are compared by magnitude. 1 megatesla ranks above 999 kilotesla.
			if ((DimValue)this < temp)
			{
				return -1;
			}
			if ((DimValue)this > temp)
			{
				return 1;
			}
			// Reached when neither operator holds, for example equal values or comparisons
			// involving NaN.
			return 0;
		}
		#endregion

		#region Object Overrides

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
		/// 
		/// </summary>
		/// <returns>
		/// true true if the specified object is equal to this instance; otherwise, false.
		/// 
		/// </returns>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with this instance.</param><exception cref="T:System.Data.DimensionMismatchException">The <paramref name="obj"/> dimension mismatch.</exception>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue, so the result depends on how DimValue treats obj.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// 
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// 
		/// </returns>
		public override int GetHashCode()
		{
			// The hash is taken from the same DimValue that Equals uses. Values that are equal
			// there therefore hash alike.
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/>.
		/// 
		/// </returns>
		public override string ToString()
		{
			// Every ToString overload asks for the unit abbreviation, so the output can be parsed
			// back by Parse.
			return ((DimValue)this).ToString(preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>
		/// with default format <see cref="F:Melnotro.Data.Dimensional.DimStringFormat.FullPreference"/>.
		/// The format provider and preferences specifically override.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">Object to supply preferences for conversion. If no preferences object is specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			// A null provider or null preferences are passed on to DimValue, which picks the
			// defaults.
			return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="format">The format.</param>
		/// <exception cref="T:System.FormatException">The <paramref name="format"/> is not supported.</exception>
		public string ToString(string format)
		{
			// Format validation is done by DimValue.
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="format">The format.</param>
		/// <param name="provider">The provider.</param>
		/// <exception cref="T:System.FormatException">The <paramref name="format"/> is not supported.</exception>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionKiloteslaValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="format">The format.</param>
		/// <param name="provider">The provider.</param>
		/// <param name="preferences">Object to supply preferences for conversion.</param>
		/// <exception cref="T:System.FormatException">The <paramref name="format"/> is not supported.</exception>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
		}
		#endregion

		/// <summary>
		/// Formats to a string. The format information in the current value format is ignored.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance in the culture info provided.
		/// 
		/// </returns>
		public string ToInvariantAsIsString()
		{
			// This is the text that SerValue stores. The setter must be able to parse it with the
			// invariant culture.
			return ((DimValue)this).ToInvariantAsIsString();
		}
	}

	/// <summary>
	/// A static value for MagneticInduction in Megatesla.
	/// 
	/// 
	/// </summary>
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverter(typeof(MagneticInductionMegateslaValueTypeConverter))]
	[System.Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "NonReadonlyMemberInGetHashCode")]
	public struct MagneticInductionMegateslaValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region IConvertible Conversions
		/// <summary>
		/// Returns the TypeCode for this object instance.
		/// 
		/// </summary>
		/// <returns>
		/// The enumerated constant that is the TypeCode of the class or value type that implements this interface.
		/// 
		/// </returns>
		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		bool IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Only double, string and ToType conversions are supported. The other IConvertible
			// members throw.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		byte IConvertible.ToByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		char IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		DateTime IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		decimal IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		short IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		int IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		long IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		sbyte IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		float IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Formats the value of the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> as a string.
		/// 
		/// </summary>
		/// <returns>
		/// The as a string.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param>
		string IConvertible.ToString(IFormatProvider provider)
		{
			return ToString(provider);
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		ushort IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		uint IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Not supported.
		/// 
		/// </summary>
		/// <returns>
		/// Returns
		/// Not Supported.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param><exception cref="T:System.NotSupportedException">Always</exception>
		ulong IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Converts the value of the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/> object at Unit of
		/// 
		/// <see cref="F:Melnotro.Data.Dimensional.MagneticInductionUnit.Megatesla"/> in <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/>
		/// to an equivalent double-precision floating-point number.
		/// 
		/// </summary>
		/// <returns>
		/// A double-precision floating-point number equivalent to the value of the current instance.
		/// 
		/// </returns>
		/// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
			// The raw number in megatesla is returned.
			return Value;
		}

		/// <summary>
		/// Converts the value of the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to an instance of the specified <paramref name="conversionType"/>.
		/// 
		/// </summary>
		/// <returns>
		/// An object whose type is <paramref name="conversionType"/> and whose value is equivalent to the value of the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/> object.
		/// 
		/// </returns>
		/// <param name="conversionType">The type to which the value of the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/> object is converted.</param><param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies information about the format of the returned value.</param>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(MagneticInductionValue))
				return (MagneticInductionValue)this;
			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);
			if (conversionType == typeof(DimValue))
				return (DimValue)this;
			// Asking for the interface yields a boxed DimValue, not this struct.
			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			IDimUnit unit;
			// Any registered unit type of the magnetic induction dimension can be a target. The
			// target type must accept one double in its constructor. For example, a kilotesla
			// target receives 2000 for a value of 2 megatesla.
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.MagneticInduction)
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
			}

			throw new NotSupportedException();
		}
		#endregion

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to
		/// 
		/// <see cref="T:Melnotro.Data.Dimensional.DimValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static implicit operator DimValue(MagneticInductionMegateslaValue value)
		{
			// The number and the fixed unit are copied without scaling.
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Explicit conversion from <see cref="T:Melnotro.Data.Dimensional.DimValue"/> to <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>.
		/// Throws exception if conversion is not possible.
		/// 
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static explicit operator MagneticInductionMegateslaValue(DimValue value)
		{
			// The dimension check comes before ConvertTo, so a value of another dimension raises
			// InvalidCastException with the resource message.
			if (value.DimUnit.Dimension != Dimension.MagneticInduction)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticInduction));
			}

			// A DimValue in any magnetic induction unit is rescaled to megatesla. For example,
			// 1500 kilotesla becomes 1.5.
			return new MagneticInductionMegateslaValue(value.ConvertTo(MagneticInductionUnit.Megatesla).Value);
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to
		/// 
		/// <see cref="T:Melnotro.Data.Dimensional.MagneticInductionValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static implicit operator MagneticInductionValue(MagneticInductionMegateslaValue value)
		{
			return new MagneticInductionValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionValue"/> to
		/// <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification = "ToInvariantAsIsString")]
		public static implicit operator MagneticInductionMegateslaValue(MagneticInductionValue value)
		{
			// This conversion is implicit yet still rescales. 4000 kilotesla becomes 4 megatesla.
			return new MagneticInductionMegateslaValue(value.ConvertTo(MagneticInductionUnit.Megatesla).Value);
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to
		/// <see cref="T:System.Double"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static implicit operator double(MagneticInductionMegateslaValue value)
		{
			// Only the number is returned, and the unit is dropped.
			return value.Value;
		}

		/// <summary>
		/// Implicit conversion from <see cref="T:System.Double"/> to
		/// <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static implicit operator MagneticInductionMegateslaValue(double value)
		{
			// A bare double is taken as already being in megatesla.
			return new MagneticInductionMegateslaValue(value);
		}

		/// <summary>
		/// Implements the operator ==.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator ==(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			// Equality and ordering are delegated to DimValue comparison.
			return (DimValue)left == (DimValue)right;
		}
		/// <summary>
		/// Implements the operator !=.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator !=(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Implements the operator &lt;.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator <(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			return (DimValue)left < (DimValue)right;
		}
		/// <summary>
		/// Implements the operator &lt;=.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator <=(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}
		/// <summary>
		/// Implements the operator &gt;.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator >(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			return (DimValue)left > (DimValue)right;
		}
		/// <summary>
		/// Implements the operator &gt;=.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static bool operator >=(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Implements the operator -.
		/// 
		/// </summary>
		/// <param name="dv">The dv.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionMegateslaValue operator -(MagneticInductionMegateslaValue dv)
		{
			return new MagneticInductionMegateslaValue(-dv.Value);
		}

		/// <summary>
		/// Implements the operator +.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionMegateslaValue operator +(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			// The sum is computed as DimValue and cast back, which converts the result to
			// megatesla.
			return (MagneticInductionMegateslaValue)((DimValue)left + (DimValue)right);
		}

		/// <summary>
		/// Implements the operator -.
		/// Throws exception if dimension is not equal.
		/// 
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionMegateslaValue operator -(MagneticInductionMegateslaValue left, MagneticInductionMegateslaValue right)
		{
			return (MagneticInductionMegateslaValue)((DimValue)left - (DimValue)right);
		}

		/// <summary>
		/// Implements the operator *.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionMegateslaValue operator *(MagneticInductionMegateslaValue left, double right)
		{
			// Scaling by a plain number keeps the unit. For example, 3 megatesla times 2 gives 6
			// megatesla.
			return new MagneticInductionMegateslaValue(left.Value * right);
		}
		/// <summary>
		/// Implements the operator *.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionMegateslaValue operator *(double left, MagneticInductionMegateslaValue right)
		{
			return new MagneticInductionMegateslaValue(left * right.Value);
		}
		/// <summary>
		/// Implements the operator *.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static DimValue operator *(MagneticInductionMegateslaValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Implements the operator /.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static MagneticInductionMegateslaValue operator /(MagneticInductionMegateslaValue left, double right)
		{
			// Division by a double goes through DimValue and the checked cast. Division by zero
			// follows double rules.
			return (MagneticInductionMegateslaValue)new DimValue(left.Value / right, left.Unit);
		}
		/// <summary>
		/// Implements the operator /.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static DimValue operator /(double left, MagneticInductionMegateslaValue right)
		{
			// The numerator is wrapped as a dimensionless value, so the quotient carries the
			// inverse dimension.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}
		/// <summary>
		/// Implements the operator /.
		/// 
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// 
		/// </returns>
		public static DimValue operator /(MagneticInductionMegateslaValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Tries to parse the given <paramref name="s"/>; assuming it is given
		/// in the DimProperty unit.
		/// 
		/// 
		/// </summary>
		/// <param name="s">The string.</param>
		/// <param name="dv">The converted value.</param>
		/// <returns>
		/// true true if conversion succeeded.;otherwise, false
		/// </returns>
		public static bool TryParse(string s, out MagneticInductionMegateslaValue dv)
		{
			DimValue v;
			// The megatesla unit id is the default unit for input that has no unit. Other units
			// are converted by the cast.
			if (DimValue.TryParse(s, MagneticInductionMegateslaUnit.Instance.Id, out v))
			{
				dv = (MagneticInductionMegateslaValue)v;
				return true;
			}
			// On failure the out value is the default struct, holding 0.
			dv = new MagneticInductionMegateslaValue();
			return false;
		}

		/// <summary>
		/// Tries to parse the given <paramref name="s"/> using the given
		/// <paramref name="provider"/> and <paramref name="preferences"/>;
		/// where the base unit assumed is as a MagneticInductionMegateslaValue.
		/// 
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <param name="provider">The provider. If no provider is specified the <see cref="F:System.Globalization.CultureInfo.CurrentCulture"/> is used.</param>
		/// <param name="preferences">The preferences. If no preferences are specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		/// <param name="dv">The converted value.</param>
		/// <returns>
		/// true true if conversion succeeded.;otherwise, false
		/// </returns>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticInductionMegateslaValue dv)
		{
			DimValue v;
			if (DimValue.TryParse(s, provider, preferences, MagneticInductionMegateslaUnit.Instance.Id, out v))
			{
				dv = (MagneticInductionMegateslaValue)v;
				return true;
			}
			dv = new MagneticInductionMegateslaValue();
			return false;
		}

		/// <summary>
		/// Converts the string representation of the value to its <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> equivalent.
		/// 
		/// </summary>
		/// <returns>
		/// The result of the conversion.
		/// 
		/// </returns>
		/// <param name="s">('value')|('value' + 'unit')|('unit' + 'delimiter' + 'value').</param><exception cref="T:System.ArgumentNullException"><paramref name="s"/> is null.</exception><exception cref="T:System.FormatException">Formatting or parsing error.</exception>
		public static MagneticInductionMegateslaValue Parse(string s)
		{
			// Text without a unit is read as megatesla. The cast throws for other dimensions.
			return (MagneticInductionMegateslaValue)DimValue.Parse(s, MagneticInductionMegateslaUnit.Instance.Id);
		}

		/// <summary>
		/// Converts the string representation of the value to its <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> equivalent.
		/// 
		/// </summary>
		/// <returns>
		/// The result of the conversion.
		/// 
		/// </returns>
		/// <param name="s">('value')|('value' + 'unit')|('unit' + 'delimiter' + 'value').</param>
		/// <param name="provider">The provider. If no provider is specified the <see cref="F:System.Globalization.CultureInfo.CurrentCulture"/> is used.</param>
		/// <param name="preferences">The preferences. If no preferences are specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		/// 
		/// <exception cref="T:System.ArgumentNullException"><paramref name="s"/> is null.</exception><exception cref="T:System.FormatException">Formatting or parsing error.</exception>
		public static MagneticInductionMegateslaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (MagneticInductionMegateslaValue)DimValue.Parse(s, MagneticInductionMegateslaUnit.Instance.Id, provider, preferences);
		}

		/// <summary>
		/// Represents the zero value of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/> and <see cref="F:Melnotro.Data.Dimensional.MagneticInductionUnit.Megatesla"/>.
		/// This field is constant.
		/// 
		/// </summary>
		public static readonly MagneticInductionMegateslaValue Zero = new MagneticInductionMegateslaValue(0);
		
		/// <summary>
		/// Initializes a new instance of the <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> struct.
		/// 
		/// </summary>
		/// <param name="value">The value.</param>
		public MagneticInductionMegateslaValue(double value)
			:this()
		{
			// The constructor chains to this() so the backing field is assigned before Value is
			// set.
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> struct.
		/// 
		/// </summary>
		/// <param name="s">('value')|('value' + 'unit')|('unit' + 'delimiter' + 'value').</param>
		/// <param name="provider">The provider. If no provider is specified the <see cref="F:System.Globalization.CultureInfo.CurrentCulture"/> is used.</param>
		/// <param name="preferences">The preferences. If no preferences are specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="s"/> is null.</exception><exception cref="T:System.FormatException">Formatting or parsing error.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public MagneticInductionMegateslaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			:this()
		{
			var temp = DimValue.Parse(s, (DimUnitId)MagneticInductionUnit.Megatesla, provider, preferences);
			Value = temp.ConvertTo(MagneticInductionUnit.Megatesla).Value;
		}

		/// <summary>
		/// Value of current selected value format.
		/// 
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				// Serialization writes the invariant as-is text, so the unit travels with the
				// number.
				return ToInvariantAsIsString();
			}
			set
			{
				// Deserialization always parses with the invariant culture and no preferences,
				// whatever culture is current. A stored unit other than megatesla is converted, so
				// "3000 kT" becomes 3.
				var temp = DimValue.Parse(value, Dimension.MagneticInduction, CultureInfo.InvariantCulture, null);
				Value = temp.ConvertTo(MagneticInductionUnit.Megatesla).Value;
			}
		}

		#region Implementation of IDimValue

		/// <summary>
		/// Value of current selected value format.
		/// 
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Unit
		/// 
		/// </summary>
		public MagneticInductionUnit Unit { get { return MagneticInductionUnit.Megatesla; } }

		/// <summary>
		/// Gets DimUnit this value represents.
		/// 
		/// </summary>
		/// <value>
		/// DimUnit this value represents
		/// </value>
		DimUnitId IDimValue.DimUnitId { get { return Unit; } }

		/// <summary>
		/// Gets DimUnit this value represents.
		/// 
		/// </summary>
		/// <value>
		/// DimUnit this value represents
		/// </value>
		IDimUnit IDimValue.DimUnit
		{
			get
			{
				return DimUnitRepository.Units[Unit];
			}
		}

		/// <summary>
		/// Returns a new <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> that represents the absolute value of this value.
		/// 
		/// </summary>
		/// <returns>
		/// The result of the operation.
		/// 
		/// </returns>
		public MagneticInductionMegateslaValue Abs()
		{
			return new MagneticInductionMegateslaValue(Math.Abs(Value));
		}

		/// <summary>
		/// Converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to the Standard <see cref="T:Melnotro.Data.Dimensional.MagneticInductionUnit"/> of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/>.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value.
		/// 
		/// </returns>
		public MagneticInductionValue ToStandardUnit()
		{
			// If megatesla is not standard, the value is converted to tesla, so 2 megatesla gives
			// 2000000 tesla.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (MagneticInductionValue)this;

			return (MagneticInductionValue)DimUnitConverter.Convert((DimValue)this, MagneticInductionUnit.Tesla);
		}

		/// <summary>
		/// Converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to the specified <paramref name="unit"/>.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value.
		/// 
		/// </returns>
		/// <param name="unit">To convert value.</param>
		public MagneticInductionValue ConvertTo(MagneticInductionUnit unit)
		{
			return (MagneticInductionValue)DimUnitConverter.Convert((DimValue)this, unit);
		}

		/// <summary>
		/// Determines whether this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> can be converted to the unit with the specified <paramref name="dimUnitId"/>.
		/// 
		/// </summary>
		/// <returns>
		/// true if it has unit converter exists; otherwise, false.
		/// 
		/// </returns>
		/// <param name="dimUnitId">Id of to convert unit.</param>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		/// <summary>
		/// Converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to the unit with the specified <paramref name="dimUnitId"/>.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value.
		/// 
		/// </returns>
		/// <param name="dimUnitId">Id of to convert unit.</param>
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		/// <summary>
		/// Gets <paramref name="preferredSystem"/> compatible <see cref="T:Melnotro.Data.Dimensional.MagneticInductionUnit"/> of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/> and converts this <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/> to it.
		/// 
		/// </summary>
		/// <returns>
		/// Converted value to <paramref name="preferredSystem"/> compatible <see cref="T:Melnotro.Data.Dimensional.MagneticInductionUnit"/> of <see cref="F:Melnotro.Data.Dimensional.Dimension.MagneticInduction"/>.
		/// 
		/// </returns>
		/// <param name="preferredSystem">The unit system.</param>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			// The preferred system is not consulted. The value stays in megatesla.
			return this;
		}

		#endregion

		#region IComparable

		/// <summary>
		/// Compares this with other.
		/// 
		/// </summary>
		/// <returns>
		/// -1 if this is less than other, 1 if greater; otherwise 0
		/// </returns>
		/// <param name="other">The other.</param>
		public int CompareTo(object other)
		{
			DimValue temp;
			// Objects that are not IDimValue, including null, compare as equal (0).
			var provider = other as IDimValue;
			if (provider == null)
				return 0;
			temp = new DimValue(provider);

			// The comparison is by magnitude across units. 1 megatesla equals 1000 kilotesla here.
			if ((DimValue)this < temp)
			{
				return -1;
			}
			if ((DimValue)this > temp)
			{
				return 1;
			}
			return 0;
		}
		#endregion

		#region Object Overrides

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
		/// 
		/// </summary>
		/// <returns>
		/// true true if the specified object is equal to this instance; otherwise, false.
		/// 
		/// </returns>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with this instance.</param><exception cref="T:System.Data.DimensionMismatchException">The <paramref name="obj"/> dimension mismatch.</exception>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue.
			return ((DimValue)this).Equals(obj);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// 
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// 
		/// </returns>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue that Equals uses.
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.DimValue"/>.
		/// 
		/// </returns>
		public override string ToString()
		{
			// The output includes the unit abbreviation, so it can be parsed back.
			return ((DimValue)this).ToString(preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>
		/// with default format <see cref="F:Melnotro.Data.Dimensional.DimStringFormat.FullPreference"/>.
		/// The format provider and preferences specifically override.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <param name="preferences">Object to supply preferences for conversion. If no preferences object is specified the settings from the current
		/// thread is used if available otherwise the settings from the ambient account preferences are used.</param>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="format">The format.</param>
		/// <exception cref="T:System.FormatException">The <paramref name="format"/> is not supported.</exception>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="format">The format.</param>
		/// <param name="provider">The provider.</param>
		/// <exception cref="T:System.FormatException">The <paramref name="format"/> is not supported.</exception>
		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:Melnotro.Data.Dimensional.MagneticInductionMegateslaValue"/>.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance.
		/// 
		/// </returns>
		/// <param name="format">The format.</param>
		/// <param name="provider">The provider.</param>
		/// <param name="preferences">Object to supply preferences for conversion.</param>
		/// <exception cref="T:System.FormatException">The <paramref name="format"/> is not supported.</exception>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
		}
		#endregion

		/// <summary>
		/// Formats to a string. The format information in the current value format is ignored.
		/// 
		/// </summary>
		/// <returns>
		/// The <see cref="T:System.String"/> representation of the value of this instance in the culture info provided.
		/// 
		/// </returns>
		public string ToInvariantAsIsString()
		{
			// This is the text that SerValue stores and parses with the invariant culture.
			return ((DimValue)this).ToInvariantAsIsString();
		}
	}
}
