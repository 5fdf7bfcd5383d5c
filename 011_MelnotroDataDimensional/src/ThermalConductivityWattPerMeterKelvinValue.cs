using System;

namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Represents a dimensioned value with the unit <see cref="ThermalConductivityUnit.WattPerMeterKelvin"/>.
	/// </summary>
	[System.Serializable]
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.ThermalConductivityWattPerMeterKelvinValueTypeConverter))]
	public struct ThermalConductivityWattPerMeterKelvinValue : IDimValue, System.IComparable, System.IFormattable, System.IConvertible
	{
		/// <summary>
		/// Implicitly converts <paramref name="value"/> to a <see cref="DimValue"/>.
		/// </summary>
		/// <returns>The converted value.</returns>
		public static implicit operator DimValue (ThermalConductivityWattPerMeterKelvinValue value) 
		{
			return new DimValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Explicitly converts <paramref name="value"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		/// <returns>The converted value.</returns>
		/// <exception cref="InvalidCastException">When the unit of <paramref name="value"/> cannot be converted to <see cref="ThermalConductivityUnit.WattPerMeterKelvin"/>.</exception>
		public static explicit operator ThermalConductivityWattPerMeterKelvinValue (DimValue value) 
		{
			if (value.DimUnit.Dimension != Dimension.ThermalConductivity)
			{
				throw new System.InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ThermalConductivity));
			}

			var convertedValue = value.ConvertTo(ThermalConductivityUnit.WattPerMeterKelvin);

			return new ThermalConductivityWattPerMeterKelvinValue(convertedValue.Value);
		}

		/// <summary>
		/// Implicitly converts <paramref name="value"/> to a <see cref="ThermalConductivityValue"/>.
		/// </summary>
		/// <returns>The converted value.</returns>
		public static implicit operator ThermalConductivityValue (ThermalConductivityWattPerMeterKelvinValue value) 
		{
			return new ThermalConductivityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicitly converts <paramref name="value"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		/// <returns>The converted value.</returns>
		public static implicit operator ThermalConductivityWattPerMeterKelvinValue (ThermalConductivityValue value) 
		{
			var convertedValue = value.ConvertTo(ThermalConductivityUnit.WattPerMeterKelvin);

			return new ThermalConductivityWattPerMeterKelvinValue(convertedValue.Value);
		}

		/// <summary>
		/// Implicitly converts <paramref name="value"/> to a <see cref="double"/>.
		/// </summary>
		/// <returns>The converted value.</returns>
		public static implicit operator double (ThermalConductivityWattPerMeterKelvinValue value) 
		{
			return value.Value;
		}

		/// <summary>
		/// Implicitly converts <paramref name="value"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		/// <returns>The converted value.</returns>
		public static implicit operator ThermalConductivityWattPerMeterKelvinValue (double value ) 
		{
			return new ThermalConductivityWattPerMeterKelvinValue(value);
		}

		/// <summary>
		/// Returns <c>true</c> when both values are the same.
		/// </summary>
		public static bool operator == (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right)
		{
			return (DimValue)left == (DimValue)right;
		}
		/// <summary>
		/// Returns <c>true</c> when both values differ.
		/// </summary>
		public static bool operator != (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		/// <summary>
		/// Returns <c>true</c> when the left value is lower than the right value.
		/// </summary>
		public static bool operator < (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right)
		{
			return (DimValue)left < (DimValue)right;
		}
		/// <summary>
		/// Returns <c>true</c> when the left value is lower than or equal to the right value.
		/// </summary>
		public static bool operator <= (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}
		/// <summary>
		/// Returns <c>true</c> when the left value is greater than the right value.
		/// </summary>
		public static bool operator > (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right)
		{
			return (DimValue)left > (DimValue)right;
		}
		/// <summary>
		/// Returns <c>true</c> when the left value is greater than or equal to the right value.
		/// </summary>
		public static bool operator >= (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Returns the negated <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue operator - (ThermalConductivityWattPerMeterKelvinValue dv) 
		{
			return new ThermalConductivityWattPerMeterKelvinValue(-dv.Value);
		}

		/// <summary>
		/// Adds two <see cref="ThermalConductivityWattPerMeterKelvinValue"/>s.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue operator + (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right) 
		{
			return (ThermalConductivityWattPerMeterKelvinValue)(left + (DimValue)right);
		}

		/// <summary>
		/// Subtracts two <see cref="ThermalConductivityWattPerMeterKelvinValue"/>s.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue operator - (ThermalConductivityWattPerMeterKelvinValue left, ThermalConductivityWattPerMeterKelvinValue right) 
		{
			return (ThermalConductivityWattPerMeterKelvinValue)(left - (DimValue)right);
		}


		/// <summary>
		/// Multiplies the <see cref="ThermalConductivityWattPerMeterKelvinValue"/> with a factor.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue operator * (ThermalConductivityWattPerMeterKelvinValue left, double right) 
		{
			return new ThermalConductivityWattPerMeterKelvinValue(left.Value * right);
		}

		/// <summary>
		/// Multiplies the <see cref="ThermalConductivityWattPerMeterKelvinValue"/> with a factor.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue operator * (double left, ThermalConductivityWattPerMeterKelvinValue right) 
	    {
			return new ThermalConductivityWattPerMeterKelvinValue(left * right.Value);
		}

		/// <summary>
		/// Multiplies two <see cref="DimValue"/>s.
		/// </summary>
		public static DimValue operator * (ThermalConductivityWattPerMeterKelvinValue left, DimValue right) 
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Divides the <see cref="ThermalConductivityWattPerMeterKelvinValue"/> by a factor.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue operator / (ThermalConductivityWattPerMeterKelvinValue left, double right) 
		{
			return (ThermalConductivityWattPerMeterKelvinValue)(new DimValue(left.Value / right, left.Unit));
		}

		/// <summary>
		/// Divides a <see cref="double"/> by the <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public static DimValue operator / (double left, ThermalConductivityWattPerMeterKelvinValue right) 
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		/// <summary>
		/// Divides two <see cref="DimValue"/>s.
		/// </summary>
		public static DimValue operator / (ThermalConductivityWattPerMeterKelvinValue left, DimValue right) 
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Attempts to convert a <see cref="string"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		/// <returns>True when successful.</returns>
		public static bool TryParse(string s, out ThermalConductivityWattPerMeterKelvinValue dv)
		{
			DimValue DimVal;
			var result = DimValue.TryParse(s, ThermalConductivityWattPerMeterKelvinUnit.Instance.Id, out DimVal);

			if (result)
			{
				dv = (ThermalConductivityWattPerMeterKelvinValue)DimVal;

				return result;
			}

			dv = new ThermalConductivityWattPerMeterKelvinValue();

			return result;
		}

		/// <summary>
		/// Attempts to convert a <see cref="string"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		/// <returns>True when successful.</returns>
		public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out ThermalConductivityWattPerMeterKelvinValue dv)
		{
			DimValue DimVal;
			var result = DimValue.TryParse(s, provider, preferences, ThermalConductivityWattPerMeterKelvinUnit.Instance.Id, out DimVal);

			if (result)
			{
				dv = (ThermalConductivityWattPerMeterKelvinValue)DimVal;

				return result;
			}

			dv = new ThermalConductivityWattPerMeterKelvinValue();

			return result;
		}

		/// <summary>
		/// Converts a <see cref="string"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue Parse(string s) 
		{
			return (ThermalConductivityWattPerMeterKelvinValue)DimValue.Parse(s, ThermalConductivityWattPerMeterKelvinUnit.Instance.Id);
		}

		/// <summary>
		/// Converts a <see cref="string"/> to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public static ThermalConductivityWattPerMeterKelvinValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null) 
		{
			return (ThermalConductivityWattPerMeterKelvinValue)DimValue.Parse(s, ThermalConductivityWattPerMeterKelvinUnit.Instance.Id, provider, preferences);
		}


		/// <summary>
		/// Creates a new instance of <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public ThermalConductivityWattPerMeterKelvinValue(double value)
		{
			this.Value = value;
		}

		/// <summary>
		/// Creates a new instance of <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public ThermalConductivityWattPerMeterKelvinValue(string s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var dv = DimValue.Parse(s, (DimUnitId)ThermalConductivityUnit.WattPerMeterKelvin, provider, preferences);
			this.Value = dv.ConvertTo(ThermalConductivityUnit.WattPerMeterKelvin).Value;
		}

		/// <summary>
		/// The double value in the unit <see cref="ThermalConductivityUnit.WattPerMeterKelvin" />.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// The <see cref="ThermalConductivityUnit"/> of the value.
		/// </summary>
		public ThermalConductivityUnit Unit 
		{ 
			get { return ThermalConductivityUnit.WattPerMeterKelvin; }
		}

		DimUnitId IDimValue.DimUnitId => Unit;

		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

		
		/// <summary>
		/// Returns the absolute value.
		/// </summary>
		public ThermalConductivityWattPerMeterKelvinValue Abs()
		{
			return new ThermalConductivityWattPerMeterKelvinValue(Math.Abs(Value));
		}

		
		/// <summary>
		/// Converts the value to a <see cref="ThermalConductivityValue"/> with <see cref="ThermalConductivityUnit.WattPerMeterKelvin"/>.
		/// </summary>
		public ThermalConductivityValue ToStandardUnit()
		{
			if (((IDimValue)this).DimUnit.IsStandard)
			{
				return (ThermalConductivityValue)this;
			}

			return (ThermalConductivityValue)DimUnitConverter.Convert(this, ThermalConductivityUnit.WattPerMeterKelvin);
		}
		
		/// <summary>
		/// Converts the value to a <see cref="ThermalConductivityValue"/> with <paramref name="unit"/>.
		/// </summary>
		public ThermalConductivityValue ConvertTo(ThermalConductivityUnit unit)
		{
			return (ThermalConductivityValue)DimUnitConverter.Convert(this, unit);
		}

		/// <summary>
		/// <c>True</c> when the value can be converted to the unit.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.CanConvert(Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
			return this;
		}
		
		/// <summary>
		/// Returns -1, 0 or 1 when the value is lower, same or greater than <paramref name="other"/>.
		/// </summary>
		public int CompareTo(object other)
		{
			if (!(other is IDimValue))
			{
				return 0;
			}

			var otherValue = new DimValue((IDimValue)other);

			if (this < otherValue)
			{
				return -1;
			}
			if (this > otherValue)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Gets whether this <see cref="ThermalConductivityWattPerMeterKelvinValue"/> is equal to another object.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((DimValue)this).Equals(obj);
		}
		/// <summary>
		/// <see cref="Object.GetHashCode"/>.
		/// </summary>
		public override int GetHashCode()
		{
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Returns a textual representation of the value.
		/// </summary>
		public override string ToString()
		{
			return ((DimValue)this).ToString(true);
		}

		/// <summary>
		/// Returns a textual representation of the value.
		/// </summary>
		public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, true);
		}
		
		/// <summary>
		/// Returns a textual representation of the value.
		/// </summary>
		public string ToString(string format)
		{
			return ((DimValue)this).ToString(format, true);
		}

		/// <summary>
		/// Returns a textual representation of the value.
		/// </summary>
		public string ToString(string format, System.IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <summary>
		/// Returns a textual representation of the value.
		/// </summary>
		public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// Returns an invariant textual representation of the value including the unit symbol that can also be parsed back to a <see cref="ThermalConductivityWattPerMeterKelvinValue"/>.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		TypeCode System.IConvertible.GetTypeCode() { return TypeCode.Object; }
		bool System.IConvertible.ToBoolean(System.IFormatProvider provider) { throw new NotSupportedException(); }
		byte System.IConvertible.ToByte(System.IFormatProvider provider) { throw new NotSupportedException(); }
		char System.IConvertible.ToChar(System.IFormatProvider provider) { throw new NotSupportedException(); }
		DateTime System.IConvertible.ToDateTime(System.IFormatProvider provider) { throw new NotSupportedException(); }
		decimal System.IConvertible.ToDecimal(System.IFormatProvider provider) { throw new NotSupportedException(); }
		short System.IConvertible.ToInt16(System.IFormatProvider provider) { throw new NotSupportedException(); }
		int System.IConvertible.ToInt32(System.IFormatProvider provider) { throw new NotSupportedException(); }
		long System.IConvertible.ToInt64(System.IFormatProvider provider) { throw new NotSupportedException(); }
		sbyte System.IConvertible.ToSByte(System.IFormatProvider provider) { throw new NotSupportedException(); }
		float System.IConvertible.ToSingle(System.IFormatProvider provider) { throw new NotSupportedException(); }
		string System.IConvertible.ToString(System.IFormatProvider provider) { return ToString(provider); }
		ushort System.IConvertible.ToUInt16(System.IFormatProvider provider) { throw new NotSupportedException(); }
		uint System.IConvertible.ToUInt32(System.IFormatProvider provider) { throw new NotSupportedException(); }
		ulong System.IConvertible.ToUInt64(System.IFormatProvider provider) { throw new NotSupportedException(); }
		double System.IConvertible.ToDouble(System.IFormatProvider provider) { return Value; }
		object System.IConvertible.ToType(Type conversionType, System.IFormatProvider provider)
        {
			if (conversionType == typeof(Dimensional.ThermalConductivityValue))
			{
				return (ThermalConductivityValue)this;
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
			IDimUnit dimUnit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && (dimUnit.Dimension == Dimension.ThermalConductivity))
			{
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
			}
			throw new NotSupportedException();
		}

		#region data serialisation helpers


		[System.Runtime.Serialization.DataMemberAttribute(Name = "Value")]
		private string SerValue
		{
			get
			{
				return this.ToInvariantAsIsString();
			}
			set
			{
				var dimValue = DimValue.Parse(value, Dimension.ThermalConductivity, System.Globalization.CultureInfo.InvariantCulture, null);
				this.Value = dimValue.ConvertTo(ThermalConductivityUnit.WattPerMeterKelvin).Value;
			}
		}
		#endregion

		/// <summary>
		/// Represents zero (0) values.
		/// </summary>
		public static readonly ThermalConductivityWattPerMeterKelvinValue Zero = new ThermalConductivityWattPerMeterKelvinValue(0);
	}
}
