using System;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// A typed value of the power unit 'MW'.
	/// </summary>
	[System.Serializable]
	[System.Runtime.Serialization.DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.PowerMegawattValueTypeConverter))]
	public struct PowerMegawattValue : IDimValue, System.IComparable, System.IFormattable, System.IConvertible
	{
		#region Conversions

		/// <inheritdoc/>
		public static implicit operator Melnotro.Data.Dimensional.DimValue(PowerMegawattValue value)
		{
			// The number is passed on as is and tagged with the megawatt unit id, so the DimValue
			// keeps the same magnitude and unit.
			return new Melnotro.Data.Dimensional.DimValue(value.Value, (Melnotro.Data.Dimensional.DimUnitId)value.Unit);
		}

		/// <inheritdoc/>
		public static explicit operator PowerMegawattValue(Melnotro.Data.Dimensional.DimValue value)
		{
			// Only power values can become megawatts. Any other dimension is rejected here.
			if (value.DimUnit.Dimension != Melnotro.Data.Dimensional.Dimension.Power)
			{
				throw new System.InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Melnotro.Data.Dimensional.Dimension.Power));
			}
			// Any power unit is rescaled, so a DimValue of 2500 kW becomes 2.5 MW.
			return new PowerMegawattValue(value.ConvertTo((Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.PowerUnit.Megawatt).Value);
		}

		/// <inheritdoc/>
		public static implicit operator Melnotro.Data.Dimensional.PowerValue(PowerMegawattValue value)
		{
			// The megawatt unit travels with the number, so the PowerValue is not rescaled.
			return new Melnotro.Data.Dimensional.PowerValue(value.Value, value.Unit);
		}

		/// <inheritdoc/>
		public static implicit operator PowerMegawattValue(Melnotro.Data.Dimensional.PowerValue value)
		{
			// The PowerValue may be in any power unit and is rescaled to megawatts, so 3000 kW
			// gives 3.
			return new PowerMegawattValue(value.ConvertTo(Melnotro.Data.Dimensional.PowerUnit.Megawatt).Value);
		}

		/// <inheritdoc/>
		public static implicit operator double(PowerMegawattValue value)
		{
			// The unit is dropped and the bare number is in megawatts.
			return value.Value;
		}

		/// <inheritdoc/>
		public static implicit operator PowerMegawattValue(double value)
		{
			// A bare double is taken to be megawatts and is never checked or rescaled, so 2.5
			// gives 2.5 MW.
			return new PowerMegawattValue(value);
		}

		#endregion // Conversions

		#region Comparison operators & constants

		/// <summary>
		/// An equality comparison of the two objects.
		/// </summary>
		/// <param name="left">The left side of the comparison.</param>
		/// <param name="right">The right side of the comparison.</param>
		public static bool operator ==(PowerMegawattValue left, PowerMegawattValue right)
		{
			// Comparisons go through DimValue so that they follow its equality rules.
			return ((Melnotro.Data.Dimensional.DimValue)left == (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// An inequality comparison of the two objects.
		/// </summary>
		/// <param name="left">The left side of the comparison.</param>
		/// <param name="right">The right side of the comparison.</param>
		public static bool operator !=(PowerMegawattValue left, PowerMegawattValue right)
		{
			return ((Melnotro.Data.Dimensional.DimValue)left != (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// A less than comparison of the two objects.
		/// </summary>
		/// <param name="left">The left side of the comparison.</param>
		/// <param name="right">The right side of the comparison.</param>
		public static bool operator <(PowerMegawattValue left, PowerMegawattValue right)
		{
			return ((Melnotro.Data.Dimensional.DimValue)left < (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// A less than or equal comparison of the two objects.
		/// </summary>
		/// <param name="left">The left side of the comparison.</param>
		/// <param name="right">The right side of the comparison.</param>
		public static bool operator <=(PowerMegawattValue left, PowerMegawattValue right)
		{
			return ((Melnotro.Data.Dimensional.DimValue)left <= (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// A greater than comparison of the two objects.
		/// </summary>
		/// <param name="left">The left side of the comparison.</param>
		/// <param name="right">The right side of the comparison.</param>
		public static bool operator >(PowerMegawattValue left, PowerMegawattValue right)
		{
			return ((Melnotro.Data.Dimensional.DimValue)left > (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// A greater than or equal comparison of the two objects.
		/// </summary>
		/// <param name="left">The left side of the comparison.</param>
		/// <param name="right">The right side of the comparison.</param>
		public static bool operator >=(PowerMegawattValue left, PowerMegawattValue right)
		{
			return ((Melnotro.Data.Dimensional.DimValue)left >= (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// An instance of the 'zero' value.
		/// </summary>
		public static readonly PowerMegawattValue Zero = new PowerMegawattValue(0.0);

		#endregion // Comparison operators

		#region Math operators

		/// <summary>
		/// Unary negation operator.
		/// </summary>
		/// <param name="dv">The operand to negate.</param>
		public static PowerMegawattValue operator -(PowerMegawattValue dv)
		{
			return new PowerMegawattValue(-dv.Value);
		}

		/// <summary>
		/// Adds two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to add.</param>
		/// <param name="right">The two DimValues to add.</param>
		public static PowerMegawattValue operator +(PowerMegawattValue left, PowerMegawattValue right)
		{
			// The sum is worked out as DimValues and then cast back, which rescales it to
			// megawatts.
			return (PowerMegawattValue)((Melnotro.Data.Dimensional.DimValue)left + (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// Subtracts a DimValue from another DimValue, returning a third DimValue.
		/// </summary>
		/// <param name="left">The DimValues to subtract.</param>
		/// <param name="right">The DimValues to subtract.</param>
		public static PowerMegawattValue operator -(PowerMegawattValue left, PowerMegawattValue right)
		{
			// The difference passes through DimValue and the explicit cast back to megawatts.
			return (PowerMegawattValue)((Melnotro.Data.Dimensional.DimValue)left - (Melnotro.Data.Dimensional.DimValue)right);
		}

		/// <summary>
		/// Multiplies two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to multiply.</param>
		/// <param name="right">The two DimValues to multiply.</param>
		public static PowerMegawattValue operator *(PowerMegawattValue left, double right)
		{
			// Scaling by a plain number keeps the unit, so 3 MW * 2 gives 6 MW.
			return new PowerMegawattValue(left.Value * right);
		}

		/// <summary>
		/// Multiplies two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to multiply.</param>
		/// <param name="right">The two DimValues to multiply.</param>
		public static PowerMegawattValue operator *(double left, PowerMegawattValue right)
		{
			return new PowerMegawattValue(left * right.Value);
		}

		/// <summary>
		/// Multiplies two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to multiply.</param>
		/// <param name="right">The two DimValues to multiply.</param>
		public static Melnotro.Data.Dimensional.DimValue operator *(PowerMegawattValue left, Melnotro.Data.Dimensional.DimValue right)
		{
			// The result has a derived dimension and stays a DimValue.
			return (Melnotro.Data.Dimensional.DimValue)left * right;
		}

		/// <summary>
		/// Divides two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to divide.</param>
		/// <param name="right">The two DimValues to divide.</param>
		public static PowerMegawattValue operator /(PowerMegawattValue left, double right)
		{
			// Dividing by a plain number keeps the unit. The explicit cast checks that the result
			// is still a power.
			return (PowerMegawattValue) new Melnotro.Data.Dimensional.DimValue(left.Value / right, (Melnotro.Data.Dimensional.DimUnitId)left.Unit);
		}

		/// <summary>
		/// Divides two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to divide.</param>
		/// <param name="right">The two DimValues to divide.</param>
		public static Melnotro.Data.Dimensional.DimValue operator /(double left, PowerMegawattValue right)
		{
			// The left operand is tagged as dimensionless so that the quotient carries inverse
			// power.
			return new Melnotro.Data.Dimensional.DimValue(left, Melnotro.Data.Dimensional.DimensionlessGeneralUnit.Instance.Id) / (Melnotro.Data.Dimensional.DimValue)right;
		}

		/// <summary>
		/// Divides two DimValue objects together, returning a third DimValue.
		/// </summary>
		/// <param name="left">The two DimValues to divide.</param>
		/// <param name="right">The two DimValues to divide.</param>
		public static Melnotro.Data.Dimensional.DimValue operator /(PowerMegawattValue left, Melnotro.Data.Dimensional.DimValue right)
		{
			// The result has a derived dimension and is returned as a DimValue.
			return (Melnotro.Data.Dimensional.DimValue)left / right;
		}

		#endregion // Math operators

		#region Static Parsing

		/// <summary>
		/// Attempts to parse the specified value, returning a value indicating whether the operation succeeded.
		/// Unlike the other Parse methods, this method does not throw an exception if parsing fails.
		/// </summary>
		/// <param name="s">The value to be parsed, which is assumed to be expressed in invariant format in units of megawatt.</param>
		/// <param name="dv">When this method returns, if the parsing operation was successful, contains the constructed <see cref="PowerMegawattValue"/> value.</param>
		/// <returns><c>true</c> if parsing was successful; otherwise <c>false</c>.</returns>
		public static bool TryParse(string s, out Melnotro.Data.Dimensional.PowerMegawattValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// Text with no unit is read as megawatts in invariant format.
			var result = Melnotro.Data.Dimensional.DimValue.TryParse(s, Melnotro.Data.Dimensional.PowerMegawattUnit.Instance.Id, out value);
			if (result)
			{
				dv = (Melnotro.Data.Dimensional.PowerMegawattValue)value;
				return result;
			}
			// On failure, dv is zero megawatts.
			dv = new Melnotro.Data.Dimensional.PowerMegawattValue();
			return result;
		}

		/// <summary>
		/// Attempts to parse the specified value, returning a value indicating whether the operation succeeded.
		/// Unlike the other Parse methods, this method does not throw an exception if parsing fails.
		/// </summary>
		/// <param name="s">The value to be parsed, which is assumed to be expressed in user format and units.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.&#x20;If <paramref name="provider"/> is <c>null</c>, the object for the current culture is used.</param>
		/// <param name="preferences">An <see cref="IDimPreferences"/> object to be used when assuming units, or <c>null</c> to always assume that use the SI system.</param>
		/// <param name="dv">When this method returns, if the parsing operation was successful, contains the constructed <see cref="PowerMegawattValue"/> value.</param>
		/// <returns><c>true</c> if parsing was successful; otherwise <c>false</c>.</returns>
		public static bool TryParse(string s, System.IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences, out Melnotro.Data.Dimensional.PowerMegawattValue dv)
		{
			Melnotro.Data.Dimensional.DimValue value;
			// Culture and unit preferences apply, and megawatts is the unit assumed when the text
			// gives none.
			var result = Melnotro.Data.Dimensional.DimValue.TryParse(s, provider, preferences, Melnotro.Data.Dimensional.PowerMegawattUnit.Instance.Id, out value);
			if (result)
			{
				dv = (Melnotro.Data.Dimensional.PowerMegawattValue)value;
				return result;
			}
			// On failure, dv is zero megawatts.
			dv = new Melnotro.Data.Dimensional.PowerMegawattValue();
			return result;
		}

		/// <summary>
		/// Parses the specified value.
		/// </summary>
		/// <param name="s">The value to be parsed, which is assumed to be expressed in invariant format in units of megawatt.</param>
		public static PowerMegawattValue Parse(string s)
		{
			// Invalid text throws. The cast afterwards rejects text whose unit is not a power.
			return (PowerMegawattValue)Melnotro.Data.Dimensional.DimValue.Parse(s, Melnotro.Data.Dimensional.PowerMegawattUnit.Instance.Id);
		}

		/// <summary>
		/// Parses the specified value.
		/// </summary>
		/// <param name="s">The value to be parsed, which is assumed to be expressed in user format and units.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.  If <paramref name="provider"/> is <c>null</c>, the object for the current culture is used.</param>
		/// <param name="preferences">An <see cref="IDimPreferences"/> object to be used when assuming units, or <c>null</c> to always assume that use the SI system.</param>
		public static PowerMegawattValue Parse(string s, System.IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// Same as the invariant overload, except that provider and preferences decide the
			// format and the assumed units.
			return (PowerMegawattValue)Melnotro.Data.Dimensional.DimValue.Parse(s, Melnotro.Data.Dimensional.PowerMegawattUnit.Instance.Id, provider, preferences);
		}

		#endregion // Static Parsing

		#region Structure

		/// <summary>
		/// Initialises a new <see cref="PowerMegawattValue"/> instance.
		/// </summary>
		/// <param name="value">The value in the particular unit.</param>
		public PowerMegawattValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// Initialises a new <see cref="PowerMegawattValue"/> instance.
		/// </summary>
		/// <param name="s">The value to be parsed, which is assumed to be expressed in user format and, without a unit, in megawatts.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.  If <paramref name="provider"/> is <c>null</c>, the object for the current culture is used.</param>
		/// <param name="preferences">An <see cref="IDimPreferences"/> object to be used when parsing, or <c>null</c>.</param>
		public PowerMegawattValue(string s, System.IFormatProvider provider = null, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			// Any power unit in the text is accepted and then rescaled, so "500 kW" stores 0.5.
			Melnotro.Data.Dimensional.DimValue value = Melnotro.Data.Dimensional.DimValue.Parse(s, (Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.PowerUnit.Megawatt, provider, preferences);
			Value = value.ConvertTo((Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.PowerUnit.Megawatt).Value;
		}

		/// <summary>
		/// The value of the dimensional value in its unadulterated form as per the
		/// <see cref="PowerUnit"/>.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// The unit of the dimensional value in its unadulterated form as per the
		/// <see cref="PowerUnit"/>.
		/// </summary>
		public PowerUnit Unit => PowerUnit.Megawatt;

		/// <inheritdoc/>
		Melnotro.Data.Dimensional.DimUnitId Melnotro.Data.Dimensional.IDimValue.DimUnitId => (Melnotro.Data.Dimensional.DimUnitId)Unit;

		/// <inheritdoc/>
		Melnotro.Data.Dimensional.IDimUnit Melnotro.Data.Dimensional.IDimValue.DimUnit => Melnotro.Data.Dimensional.DimUnitRepository.Units[((Melnotro.Data.Dimensional.DimUnitId)Unit)];

		/// <summary>
		/// Returns a new PowerMegawattValue instance that represents the absolute magnitude of the current PowerMegawattValue.
		/// </summary>
		public PowerMegawattValue Abs() => new PowerMegawattValue(Math.Abs(Value));

		/// <summary>
		/// Converts this unit to the relevant standard unit for the dimension. If this unit is already a standard unit, the method returns this object.
		/// </summary>
		public Melnotro.Data.Dimensional.PowerValue ToStandardUnit()
		{
			// A standard unit is returned unchanged, without conversion.
			if (((Melnotro.Data.Dimensional.IDimValue)this).DimUnit.IsStandard)
			{
				return (Melnotro.Data.Dimensional.PowerValue)this;
			}
			// Otherwise the value is converted to watts, so 1.5 MW gives 1500000 W.
			return (Melnotro.Data.Dimensional.PowerValue)Melnotro.Data.Dimensional.DimUnitConverter.Convert((Melnotro.Data.Dimensional.DimValue)this, (Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.PowerUnit.Watt);
		}

		/// <summary>
		/// Converts this unit to a new unit.
		/// </summary>
		/// <param name="unit">The new unit.</param>
		public Melnotro.Data.Dimensional.PowerValue ConvertTo(Melnotro.Data.Dimensional.PowerUnit unit)
		{
			return (Melnotro.Data.Dimensional.PowerValue)Melnotro.Data.Dimensional.DimUnitConverter.Convert((Melnotro.Data.Dimensional.DimValue)this, (Melnotro.Data.Dimensional.DimUnitId)unit);
		}

		/// <summary>
		/// Returns a value indicating whether the unit can be converted to the specified unit.
		/// </summary>
		/// <param name="dimUnitId">The unit id of the requested unit.</param>
		public bool CanConvertTo(Melnotro.Data.Dimensional.DimUnitId dimUnitId)
		{
			// Only the unit ids are compared, so the current Value plays no part.
			return Melnotro.Data.Dimensional.DimUnitConverter.CanConvert((Melnotro.Data.Dimensional.DimUnitId)Unit, dimUnitId);
		}

		/// <inheritdoc/>
		Melnotro.Data.Dimensional.IDimValue Melnotro.Data.Dimensional.IDimValue.ConvertTo(Melnotro.Data.Dimensional.DimUnitId dimUnitId)
		{
			// The target may be any unit the converter accepts, not only power units.
			return Melnotro.Data.Dimensional.DimUnitConverter.Convert((Melnotro.Data.Dimensional.DimValue)this, dimUnitId);
		}

		/// <inheritdoc/>
		Melnotro.Data.Dimensional.IDimValue Melnotro.Data.Dimensional.IDimValue.AutoSelectUnit(Melnotro.Data.Dimensional.UnitSystem preferredSystem)
		{
			// The unit is fixed, so the preferred system is ignored and the value is returned as
			// it is.
			return this;
		}

		#endregion // Structure

		#region Interface members

		/// <inheritdoc/>
		public int CompareTo(object other)
		{
			if (!(other is Melnotro.Data.Dimensional.IDimValue))
			{
				return 0;
			}
			// The other value is wrapped as a DimValue, so values in different power units compare
			// by magnitude.
			var otherValue = new Melnotro.Data.Dimensional.DimValue((Melnotro.Data.Dimensional.IDimValue)other);
			if ((Melnotro.Data.Dimensional.DimValue)this < otherValue)
			{
				return -1;
			}
			if ((Melnotro.Data.Dimensional.DimValue)this > otherValue)
			{
				return 1;
			}
			return 0;
		}

		/// <inheritdoc/>
		public override bool Equals(object obj)
		{
			// Equality is delegated to DimValue and matches the == operator and GetHashCode.
			return ((Melnotro.Data.Dimensional.DimValue)this).Equals(obj);
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals, so equal values hash alike.
			return ((Melnotro.Data.Dimensional.DimValue)this).GetHashCode();
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			// The unit is always written out.
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(true);
		}

		/// <inheritdoc/>
		public string ToString(System.IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences = null)
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(provider, preferences, true);
		}

		/// <inheritdoc/>
		public string ToString(string format)
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, true);
		}

		/// <inheritdoc/>
		public string ToString(string format, System.IFormatProvider provider)
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, provider, true);
		}

		/// <inheritdoc/>
		public string ToString(string format, System.IFormatProvider provider, Melnotro.Data.Dimensional.IDimPreferences preferences)
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToString(format, provider, preferences, true);
		}

		/// <inheritdoc/>
		public string ToInvariantAsIsString()
		{
			return ((Melnotro.Data.Dimensional.DimValue)this).ToInvariantAsIsString();
		}

		#endregion // Interface members

		#region IConvertible Members

		/// <summary>
		/// The value is a dimensional struct, not a primitive, so Object is reported.
		/// </summary>
		System.TypeCode System.IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}

		bool System.IConvertible.ToBoolean(IFormatProvider provider)
		{
			// Only string, double and the ToType targets are supported. All other primitive
			// conversions throw.
			throw new NotSupportedException();
		}

		byte System.IConvertible.ToByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		char System.IConvertible.ToChar(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		DateTime System.IConvertible.ToDateTime(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		decimal System.IConvertible.ToDecimal(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		short System.IConvertible.ToInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		int System.IConvertible.ToInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		long System.IConvertible.ToInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		sbyte System.IConvertible.ToSByte(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		float System.IConvertible.ToSingle(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		string System.IConvertible.ToString(IFormatProvider provider)
		{
			// Formatting uses the given provider and default preferences.
			return ToString(provider);
		}

		ushort System.IConvertible.ToUInt16(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		uint System.IConvertible.ToUInt32(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		ulong System.IConvertible.ToUInt64(IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		double System.IConvertible.ToDouble(IFormatProvider provider)
		{
			// The bare number is returned in megawatts, without its unit.
			return Value;
		}

		object System.IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType == typeof(Melnotro.Data.Dimensional.PowerValue))
			{
				return (Melnotro.Data.Dimensional.PowerValue)this;
			}
			if (conversionType == typeof(double))
			{
				return ((System.IConvertible)this).ToDouble(provider);
			}
			if (conversionType == typeof(Melnotro.Data.Dimensional.DimValue))
			{
				return (Melnotro.Data.Dimensional.DimValue)this;
			}
			if (conversionType == typeof(Melnotro.Data.Dimensional.IDimValue))
			{
				// Asking for the interface returns a boxed DimValue, not this struct.
				return (Melnotro.Data.Dimensional.DimValue)this;
			}
			// Other typed power values are built by converting to their unit and calling a
			// constructor that takes a double.
			if (Melnotro.Data.Dimensional.DimUnitRepository.UnitsByType.TryGetValue(conversionType, out Melnotro.Data.Dimensional.IDimUnit unit) && (unit.Dimension == Melnotro.Data.Dimensional.Dimension.Power))
			{
				return System.Activator.CreateInstance(conversionType, new object[] { Melnotro.Data.Dimensional.DimUnitConverter.Convert((Melnotro.Data.Dimensional.DimValue)this, unit.Id).Value });
			}
			// Types that are neither power types nor the listed targets throw.
			throw new NotSupportedException();
		}

		#endregion // IConvertible Members

		#region Serialization

		/// <summary>
		/// The member is named "Value" so that the contract carries the text form with its unit
		/// rather than the bare double.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "Value")]
		string SerValue
		{
			// The text includes the unit and uses invariant formatting, so it does not depend on
			// the reader's culture.
			get => ToInvariantAsIsString();
			set
			{
				// The text is read with the invariant culture and no preferences, and any power
				// unit in it is accepted.
				var dimValue = DimValue.Parse(value, Melnotro.Data.Dimensional.Dimension.Power, System.Globalization.CultureInfo.InvariantCulture, default(Melnotro.Data.Dimensional.IDimPreferences));
				// What is stored is always rescaled to megawatts.
				Value = dimValue.ConvertTo((Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.PowerUnit.Megawatt).Value;
			}
		}

		#endregion // Serialization
	}
}
