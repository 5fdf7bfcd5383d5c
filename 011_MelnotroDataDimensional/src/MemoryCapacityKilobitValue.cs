/*
 * Represents a memory-capacity quantity that is always in megabits… rather: a memory-capacity
 * quantity fixed in kilobits, storing only a double while the unit is a constant property.
 * Comparisons, addition, subtraction, equality, hashing and formatting widen the struct to a
 * DimValue, which pairs the number with the kilobit unit id. Results come back through the
 * explicit DimValue cast, which checks the dimension and converts the number into kilobits.
 * Parsing and data-contract deserialization also read a DimValue and convert it, so text in
 * another memory-capacity unit still ends up as a kilobit count. Negation, absolute value and
 * scaling by a double work on the raw number directly.
 */
#pragma warning disable CS1591

namespace Melnotro.Data.Dimensional
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Runtime.Serialization;

	
	/// <summary>
	/// MemoryCapacityKilobitValue
	/// </summary>
	[System.ComponentModel.TypeConverterAttribute(typeof(Melnotro.Data.Dimensional.TypeConverters.MemoryCapacityKilobitValueTypeConverter))]
	[Serializable()]
	[DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional")]
	public struct MemoryCapacityKilobitValue : IDimValue, IComparable, IFormattable, IConvertible
	{
	    /// <summary>
	    /// Widening to DimValue loses nothing: it pairs the stored number with the kilobit unit id.
	    /// Every DimValue-based operator below depends on it.
	    /// </summary>
	    public static implicit operator DimValue(MemoryCapacityKilobitValue value)
		{
		    return new DimValue(value.Value, (DimUnitId) value.Unit);
		}
		
	    /// <summary>
	    /// Any DimValue whose unit is not a memory-capacity unit is rejected with
	    /// InvalidCastException. Otherwise the number is converted into kilobits, so a DimValue
	    /// held in another memory-capacity unit is rescaled rather than copied.
	    /// </summary>
	    public static explicit operator MemoryCapacityKilobitValue(DimValue value)
		{
		    if (value.DimUnit.Dimension != Dimension.MemoryCapacity)
		        throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.MemoryCapacity));
		    
		    return new MemoryCapacityKilobitValue(value.ConvertTo((DimUnitId) MemoryCapacityUnit.Kilobit).Value);
		}

		/// <summary>
		/// The kilobit unit is carried over to the general MemoryCapacityValue, so the number is
		/// not rescaled.
		/// </summary>
		public static implicit operator MemoryCapacityValue(MemoryCapacityKilobitValue value)
		{
		    return new MemoryCapacityValue (value.Value, value.Unit);
		}

		/// <summary>
		/// This conversion is implicit even though it can rescale: whatever unit the
		/// MemoryCapacityValue carries, its number is converted to kilobits before it is stored.
		/// </summary>
		public static implicit operator MemoryCapacityKilobitValue(MemoryCapacityValue value)
		{
		    return new MemoryCapacityKilobitValue (value.ConvertTo(MemoryCapacityUnit.Kilobit).Value);
		}
		
		/// <summary>
		/// The unit is dropped and the result is the raw kilobit count.
		/// </summary>
		public static implicit operator double(MemoryCapacityKilobitValue value)
		{
		    return value.Value;
		}
		
		/// <summary>
		/// Any double is read as a kilobit count, so 5.0 becomes 5 kilobits.
		/// </summary>
		public static implicit operator MemoryCapacityKilobitValue(double value)
		{
		    return new MemoryCapacityKilobitValue (value);
		}
		
		/// <summary>
		/// The comparison is handed to DimValue's operator on the two widened values. Both sides
		/// carry the kilobit unit here.
		/// </summary>
		public static bool operator ==(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
		{
			return (DimValue) left == (DimValue) right;
		}
		
		public static bool operator !=(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
		{
			return (DimValue) left != (DimValue) right;
		}
		
		public static bool operator <(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
		{
			return (DimValue) left < (DimValue) right;
		}
		
		public static bool operator <=(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
		{
			return (DimValue) left <= (DimValue) right;
		}
		
		public static bool operator >(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
		{
			return (DimValue) left > (DimValue) right;
		}
		
		public static bool operator >=(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
		{
			return (DimValue) left >= (DimValue) right;
		}
		
        /// <summary>
        /// Negation only flips the sign of the stored number and makes no DimValue round trip.
        /// </summary>
        public static MemoryCapacityKilobitValue operator -(MemoryCapacityKilobitValue dv)
        {
            return new MemoryCapacityKilobitValue(-dv.Value);
        }

        /// <summary>
        /// DimValue computes the sum, and the cast back reruns the dimension check and the
        /// conversion to kilobits.
        /// </summary>
        public static MemoryCapacityKilobitValue operator +(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
        {
            return (MemoryCapacityKilobitValue) ((DimValue) left + (DimValue) right);
        }
        
        public static MemoryCapacityKilobitValue operator -(MemoryCapacityKilobitValue left, MemoryCapacityKilobitValue right)
        {
            return (MemoryCapacityKilobitValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Scaling by a plain number stays in kilobits, so 3 kilobits times 2 gives 6 kilobits. The
        /// operator below gives the same result with the operands swapped.
        /// </summary>
        public static MemoryCapacityKilobitValue operator *(MemoryCapacityKilobitValue left, double right)
        {
            return new MemoryCapacityKilobitValue(left.Value*right);
        }

        public static MemoryCapacityKilobitValue operator *(double left, MemoryCapacityKilobitValue right)
        {
            return new MemoryCapacityKilobitValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue rather than this struct.
        /// </summary>
        public static DimValue operator *(MemoryCapacityKilobitValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// left.Value / right is plain double division, so a zero divisor yields Infinity or NaN.
        /// Unlike the multiplications, the quotient then goes through a DimValue and the checking
        /// cast back.
        /// </summary>
        public static MemoryCapacityKilobitValue operator /(MemoryCapacityKilobitValue left, double right)
        {
            return (MemoryCapacityKilobitValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue and divided by the widened value, so
        /// the result is not a memory capacity and stays a DimValue.
        /// </summary>
        public static DimValue operator /(double left, MemoryCapacityKilobitValue right)
        {
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(MemoryCapacityKilobitValue left, DimValue right)
        {
            return (DimValue) left / right;
        }
        
        /// <summary>
        /// The kilobit unit id is handed to DimValue.TryParse, and on success the cast converts the
        /// result into kilobits. That cast still throws if the parsed unit is not a memory-capacity
        /// unit. On failure, dv is a default struct with Value 0 and false is returned.
        /// </summary>
        public static bool TryParse(string s, out MemoryCapacityKilobitValue dv)
		{
		    DimValue dv2;
		    var result = DimValue.TryParse(s, MemoryCapacityKilobitUnit.Instance.Id, out dv2);
		    if (result)
		    {
		        dv = (MemoryCapacityKilobitValue) dv2;
		        return result;
		    }

		    dv = new MemoryCapacityKilobitValue();
		    return result;
		}
		
        
        /// <summary>
        /// This follows the same flow, forwarding the format provider and preferences to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityKilobitValue dv)
        {
            DimValue dv2;
            var result = DimValue.TryParse(s, provider, preferences, MemoryCapacityKilobitUnit.Instance.Id, out dv2);
            if (result)
            {
                dv = (MemoryCapacityKilobitValue) dv2;
                return result;
            }

            dv = new MemoryCapacityKilobitValue();
            return result;
        }
        
		/// <summary>
		/// Errors on bad text are whatever DimValue.Parse raises. A successful result passes
		/// through the checking cast into kilobits.
		/// </summary>
		public static MemoryCapacityKilobitValue Parse(string s)
		{
			return (MemoryCapacityKilobitValue) DimValue.Parse(s, MemoryCapacityKilobitUnit.Instance.Id);
		}
		
		
		/// <summary>
		/// preferences defaults to null and is forwarded unchanged.
		/// </summary>
		public static MemoryCapacityKilobitValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (MemoryCapacityKilobitValue) DimValue.Parse(s, MemoryCapacityKilobitUnit.Instance.Id, provider, preferences);
		}
		
		/// <summary>
		/// A shared value of 0 kilobits, equal in content to the struct's default value.
		/// </summary>
		public static readonly MemoryCapacityKilobitValue Zero = new MemoryCapacityKilobitValue (0d);
		
		/// <summary>
		/// The number is stored as kilobits without checks, so negatives, NaN and infinities are
		/// kept.
		/// </summary>
		public MemoryCapacityKilobitValue (double value)
		{
		    Value = value;
		}
        
        
        
        /// <summary>
        /// The text is parsed with kilobit as the given unit id and converted to kilobits directly,
        /// bypassing the explicit cast's dimension check.
        /// </summary>
        public MemoryCapacityKilobitValue (string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)MemoryCapacityUnit.Kilobit, provider, preferences);
            Value = dv.ConvertTo (MemoryCapacityUnit.Kilobit).Value;
        }



	       /// <summary>
	       /// The only instance data, since the unit is never stored. The setter lets a struct copy
	       /// be changed in place.
	       /// </summary>
	       public double Value { get; set;  }

		
		/// <summary>
		/// This is a constant, so every instance is in kilobits.
		/// </summary>
		public MemoryCapacityUnit Unit => MemoryCapacityUnit.Kilobit;
		
		DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
		
		/// <summary>
		/// The unit is looked up in DimUnitRepository.Units on each access.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        
        /// <summary>
        /// Only the sign changes and the unit stays the same, so -4 kilobits gives 4 kilobits.
        /// </summary>
        public MemoryCapacityKilobitValue Abs()
        {
            return new MemoryCapacityKilobitValue(Math.Abs(Value));
        }

		/// <summary>
		/// If the repository marks kilobit as standard, the value is widened without conversion.
		/// Otherwise it is converted to Bit through DimUnitConverter.
		/// </summary>
		public MemoryCapacityValue ToStandardUnit()
		{
		    if (((IDimValue)this).DimUnit.IsStandard)
		        return this;
		    return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId) MemoryCapacityUnit.Bit);
		}
		
		/// <summary>
		/// The result is the general MemoryCapacityValue in the requested unit, not this struct.
		/// </summary>
		public MemoryCapacityValue ConvertTo(MemoryCapacityUnit unit)
		{
		    return (MemoryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId) unit);
		}
		
		/// <summary>
		/// DimUnitConverter is asked only whether kilobit converts to the given unit. The stored
		/// number plays no part.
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
		/// The unit never changes: preferredSystem is ignored and the same value is returned boxed.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
		{
		    return this;
		}

		/// <summary>
		/// Anything that is not an IDimValue, null included, compares as 0. Any other value is
		/// wrapped in a DimValue, and this struct is widened so that DimValue's &lt; and &gt;
		/// decide. If neither holds, the result is 0.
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
		/// Equality is decided by DimValue.Equals on the widened value, so obj is judged in
		/// DimValue terms, not only as this struct type.
		/// </summary>
		public override bool Equals(object obj)
		{
		    return ((DimValue)this).Equals(obj);
		}
		
		/// <summary>
		/// The hash comes from the same widened DimValue as Equals, which keeps the two consistent.
		/// </summary>
		public override int GetHashCode()
		{
		    return ((DimValue)this).GetHashCode();
		}
		
		/// <summary>
		/// Each ToString overload passes true to the matching DimValue overload. The meaning of
		/// that flag is defined by DimValue.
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
		/// SerValue uses this as the data-contract form.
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
		/// Primitive targets other than double and string are rejected with NotSupportedException.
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
		/// The provider overload is used with preferences left at null.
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
		/// The kilobit count is returned with no conversion.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider)
		{
		    return Value;
		}
		
		/// <summary>
		/// Targets are checked in order: MemoryCapacityValue, double, DimValue, and IDimValue,
		/// which is answered with a DimValue. Next comes any type in DimUnitRepository.UnitsByType
		/// whose unit is memory capacity. It is built by Activator.CreateInstance from the value
		/// converted into that unit, which needs a constructor taking a double. Everything else
		/// throws NotSupportedException.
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
        /// The value is serialized under the name "Value" as invariant text that includes the unit,
        /// not as the raw double.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
				// The text is parsed in the invariant culture with Dimension.MemoryCapacity passed
				// in, then converted to kilobits. Data written in another memory-capacity unit
				// therefore loads as the matching kilobit count.
				DimValue dimValue = DimValue.Parse(value, Dimension.MemoryCapacity, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId) MemoryCapacityUnit.Kilobit).Value;
            }
        }
	}
}

#pragma warning restore CS1591
