/*
 * A memory-capacity quantity fixed in megabits, storing a single double while the unit is a
 * constant property. Comparisons, addition, subtraction, equality, hashing and formatting widen
 * the value to a DimValue carrying the megabit unit id. Results return through the explicit
 * DimValue cast, which checks the dimension and converts the number into megabits. Parsing and
 * data-contract deserialization likewise read a DimValue and convert it to megabits, so text in
 * another memory-capacity unit still yields a megabit count. Negation, absolute value and scaling
 * by a double act on the raw number alone.
 */
#pragma warning disable CS1591

namespace Melnotro.Data.Dimensional
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Runtime.Serialization;

	
	/// <summary>
	/// MemoryCapacityMegabitValue
	/// </summary>
	[System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.MemoryCapacityMegabitValueTypeConverter))]
	[Serializable()]
	[DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
	public struct MemoryCapacityMegabitValue : IDimValue, IComparable, IFormattable, IConvertible
	{
	    /// <summary>
	    /// Widening to DimValue loses nothing, since the number is paired with the megabit unit id.
	    /// The DimValue-based operators below rely on this conversion.
	    /// </summary>
	    public static implicit operator DimValue(MemoryCapacityMegabitValue value)
		{
		    return new DimValue(value.Value, (DimUnitId) value.Unit);
		}
		
	    /// <summary>
	    /// A DimValue whose unit is outside the memory-capacity dimension throws
	    /// InvalidCastException. Any other DimValue has its number converted into megabits, so a
	    /// value held in a different memory-capacity unit is rescaled, not copied.
	    /// </summary>
	    public static explicit operator MemoryCapacityMegabitValue(DimValue value)
		{
		    if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
		        throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
		    
		    return new MemoryCapacityMegabitValue(value.ConvertTo((DimUnitId) MemoryCapacityUnit.Megabit).Value);
		}

		/// <summary>
		/// The megabit unit is kept on the general MemoryCapacityValue, so no rescaling happens.
		/// </summary>
		public static implicit operator MemoryCapacityValue(MemoryCapacityMegabitValue value)
		{
		    return new MemoryCapacityValue (value.Value, value.Unit);
		}

		/// <summary>
		/// This conversion is implicit yet can rescale: the MemoryCapacityValue is converted to
		/// megabits whatever unit it holds.
		/// </summary>
		public static implicit operator MemoryCapacityMegabitValue(MemoryCapacityValue value)
		{
		    return new MemoryCapacityMegabitValue (value.ConvertTo(MemoryCapacityUnit.Megabit).Value);
		}
		
		/// <summary>
		/// The unit is dropped and the result is the megabit count.
		/// </summary>
		public static implicit operator double(MemoryCapacityMegabitValue value)
		{
		    return value.Value;
		}
		
		/// <summary>
		/// A plain double is taken as megabits, so 2.5 becomes 2.5 megabits.
		/// </summary>
		public static implicit operator MemoryCapacityMegabitValue(double value)
		{
		    return new MemoryCapacityMegabitValue (value);
		}
		
		/// <summary>
		/// The comparison runs on the two values widened to DimValue, both in megabits.
		/// </summary>
		public static bool operator ==(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
		{
			return (DimValue) left == (DimValue) right;
		}
		
		public static bool operator !=(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
		{
			return (DimValue) left != (DimValue) right;
		}
		
		public static bool operator <(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
		{
			return (DimValue) left < (DimValue) right;
		}
		
		public static bool operator <=(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
		{
			return (DimValue) left <= (DimValue) right;
		}
		
		public static bool operator >(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
		{
			return (DimValue) left > (DimValue) right;
		}
		
		public static bool operator >=(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
		{
			return (DimValue) left >= (DimValue) right;
		}
		
        /// <summary>
        /// Only the sign of the stored number changes, with no DimValue round trip.
        /// </summary>
        public static MemoryCapacityMegabitValue operator -(MemoryCapacityMegabitValue dv)
        {
            return new MemoryCapacityMegabitValue(-dv.Value);
        }

        /// <summary>
        /// The sum comes from DimValue, and the cast back repeats the dimension check and the
        /// conversion to megabits.
        /// </summary>
        public static MemoryCapacityMegabitValue operator +(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
        {
            return (MemoryCapacityMegabitValue) ((DimValue) left + (DimValue) right);
        }
        
        public static MemoryCapacityMegabitValue operator -(MemoryCapacityMegabitValue left, MemoryCapacityMegabitValue right)
        {
            return (MemoryCapacityMegabitValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Scaling by a number stays in megabits, so 4 megabits times 0.5 gives 2 megabits. The
        /// operator below gives the same result with the operands swapped.
        /// </summary>
        public static MemoryCapacityMegabitValue operator *(MemoryCapacityMegabitValue left, double right)
        {
            return new MemoryCapacityMegabitValue(left.Value*right);
        }

        public static MemoryCapacityMegabitValue operator *(double left, MemoryCapacityMegabitValue right)
        {
            return new MemoryCapacityMegabitValue(left * right.Value);
        }

        /// <summary>
        /// The product with an arbitrary DimValue may have another dimension, so it is returned as
        /// a DimValue.
        /// </summary>
        public static DimValue operator *(MemoryCapacityMegabitValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// The quotient is plain double division, so dividing by zero yields Infinity or NaN. It is
        /// then wrapped in a DimValue and passed through the checking cast back.
        /// </summary>
        public static MemoryCapacityMegabitValue operator /(MemoryCapacityMegabitValue left, double right)
        {
            return (MemoryCapacityMegabitValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// The number becomes a dimensionless DimValue divided by the widened value, so the result
        /// is not a memory capacity and is left as a DimValue.
        /// </summary>
        public static DimValue operator /(double left, MemoryCapacityMegabitValue right)
        {
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(MemoryCapacityMegabitValue left, DimValue right)
        {
            return (DimValue) left / right;
        }
        
        /// <summary>
        /// The megabit unit id is passed to DimValue.TryParse, and a successful result is cast,
        /// which converts it into megabits. That cast throws if the parsed unit is not a
        /// memory-capacity unit. On failure, dv is a default struct with Value 0 and false is
        /// returned.
        /// </summary>
        public static bool TryParse(string s, out MemoryCapacityMegabitValue dv)
		{
		    DimValue dv2;
		    var result = DimValue.TryParse(s, MemoryCapacityMegabitUnit.Instance.Id, out dv2);
		    if (result)
		    {
		        dv = (MemoryCapacityMegabitValue) dv2;
		        return result;
		    }

		    dv = new MemoryCapacityMegabitValue();
		    return result;
		}
		
        
        /// <summary>
        /// This follows the same flow, with the provider and preferences forwarded to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityMegabitValue dv)
        {
            DimValue dv2;
            var result = DimValue.TryParse(s, provider, preferences, MemoryCapacityMegabitUnit.Instance.Id, out dv2);
            if (result)
            {
                dv = (MemoryCapacityMegabitValue) dv2;
                return result;
            }

            dv = new MemoryCapacityMegabitValue();
            return result;
        }
        
		/// <summary>
		/// Invalid text fails with whatever DimValue.Parse throws. Otherwise the checking cast
		/// yields megabits.
		/// </summary>
		public static MemoryCapacityMegabitValue Parse(string s)
		{
			return (MemoryCapacityMegabitValue) DimValue.Parse(s, MemoryCapacityMegabitUnit.Instance.Id);
		}
		
		
		/// <summary>
		/// preferences may be null and is passed through unchanged.
		/// </summary>
		public static MemoryCapacityMegabitValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (MemoryCapacityMegabitValue) DimValue.Parse(s, MemoryCapacityMegabitUnit.Instance.Id, provider, preferences);
		}
		
		/// <summary>
		/// A shared 0-megabit value, equal in content to the struct's default value.
		/// </summary>
		public static readonly MemoryCapacityMegabitValue Zero = new MemoryCapacityMegabitValue (0d);
		
		/// <summary>
		/// The number is kept as megabits with no validation, so negatives, NaN and infinities are
		/// stored.
		/// </summary>
		public MemoryCapacityMegabitValue (double value)
		{
		    Value = value;
		}
        
        
        
        /// <summary>
        /// The text is parsed with megabit as the given unit id and converted straight to megabits,
        /// so the explicit cast's dimension check is not applied.
        /// </summary>
        public MemoryCapacityMegabitValue (string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Megabit, provider, preferences);
            Value = dv.ConvertTo (MemoryCapacityUnit.Megabit).Value;
        }



	       /// <summary>
	       /// The single instance field, since the unit is implied and never stored. The value is
	       /// mutable through the setter.
	       /// </summary>
	       public double Value { get; set;  }

		
		/// <summary>
		/// This is a constant, so every instance is in megabits.
		/// </summary>
		public MemoryCapacityUnit Unit => MemoryCapacityUnit.Megabit;
		
		DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
		
		/// <summary>
		/// Each access does a lookup in DimUnitRepository.Units.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        
        /// <summary>
        /// Only the sign changes and the unit stays megabits, so -7 gives 7.
        /// </summary>
        public MemoryCapacityMegabitValue Abs()
        {
            return new MemoryCapacityMegabitValue(Math.Abs(Value));
        }

		/// <summary>
		/// If the repository marks megabit as standard, no conversion happens. Otherwise the value
		/// is converted to Bit via DimUnitConverter.
		/// </summary>
		public MemoryCapacityValue ToStandardUnit()
		{
		    if (((IDimValue)this).DimUnit.IsStandard)
		        return this;
		    return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId) MemoryCapacityUnit.Bit);
		}
		
		/// <summary>
		/// The result is a MemoryCapacityValue in the requested unit rather than this struct.
		/// </summary>
		public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
		{
		    return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId) unit);
		}
		
		/// <summary>
		/// The check covers only whether megabit can convert to the given unit, not the stored
		/// number.
		/// </summary>
		public bool CanConvertTo (DimUnitId dimUnitId)
		{
		    return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
		{
		    return DimUnitConverter.Convert(this, dimUnitId);
		}

		/// <summary>
		/// The unit is never changed: preferredSystem is ignored and this value comes back boxed.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
		    return this;
		}

		/// <summary>
		/// A non-IDimValue, null included, yields 0. Anything else is wrapped in a DimValue and
		/// compared with this value widened to DimValue, giving -1, 1, or 0 when neither &lt; nor
		/// &gt; holds.
		/// </summary>
		public int CompareTo(Object other)
		{
		    if (! (other is IDimValue))
		        return 0;
		    
		    var dv = new DimValue((IDimValue) other);

		    if (this < dv)
		        return -1;
		    
		    if (this > dv)
		        return 1;
		    
		    return 0;
		}
		
		/// <summary>
		/// DimValue.Equals on the widened value decides equality, so obj is compared in DimValue
		/// terms.
		/// </summary>
		public override bool Equals(object obj)
		{
		    return ((DimValue)this).Equals(obj);
		}
		
		/// <summary>
		/// The hash uses the same widened DimValue as Equals, so the two agree.
		/// </summary>
		public override int GetHashCode()
		{
		    return ((DimValue)this).GetHashCode();
		}
		
		/// <summary>
		/// Each overload forwards true to the matching DimValue ToString, where that flag is
		/// defined.
		/// </summary>
		public override string ToString()
		{
		    return ((DimValue)this).ToString(true);
		}
		
		public string ToString (IFormatProvider provider, IDimPreferences preferences = null)
		{
		    return ((DimValue) this).ToString(provider, preferences, true);
		}

		public string ToString(string format)
		{
			return ((DimValue) this).ToString(format, true);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			return ((DimValue) this).ToString(format, provider, true);
		}

		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue) this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// SerValue writes this invariant form for the data contract.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			return ((DimValue) this).ToInvariantAsIsString();
		}
		
		/// <summary>
		/// Reports the struct as a non-primitive type.
		/// </summary>
		TypeCode IConvertible.GetTypeCode()
		{
			return TypeCode.Object;
		}
		
		/// <summary>
		/// Primitive targets other than double and string throw NotSupportedException.
		/// </summary>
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
		/// The provider overload runs with preferences left at null.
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
		/// The megabit count is returned unchanged.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
		    return Value;
		}
		
		/// <summary>
		/// Targets are tried in order: MemoryCapacityValue, double, DimValue, and IDimValue, which
		/// gets a DimValue. Then comes any memory-capacity type in DimUnitRepository.UnitsByType.
		/// That type is created by Activator.CreateInstance from the value converted into its unit,
		/// so it needs a constructor taking a double. Other types throw NotSupportedException.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider)
		{
		    if (conversionType == typeof(MemoryCapacityValue))
				return (MemoryCapacityValue) this;
		
		    if (conversionType == typeof(double))
		        return ((IConvertible) this).ToDouble(provider);
			
			if (conversionType == typeof(DimValue))
				return (DimValue) this;
			
			if (conversionType == typeof(IDimValue))
				return (DimValue) this;
			
			IDimUnit dimUnit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
			{
				if (dimUnit.Dimension == Dimension.MemoryCapacity)
					return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
			}
		
		    throw new NotSupportedException();
		}


        /// <summary>
        /// The value is stored under the name "Value" as invariant text with its unit, not as the
        /// bare double.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
				// Reading parses in the invariant culture with Dimension.MemoryCapacity passed in,
				// then converts to megabits. Data saved in any memory-capacity unit therefore
				// loads as the equivalent megabit count.
				DimValue dimValue = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId) MemoryCapacityUnit.Megabit).Value;
            }
        }
	}
}

#pragma warning restore CS1591
