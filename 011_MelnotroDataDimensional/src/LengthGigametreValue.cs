using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{

    /// <summary>
    /// Represents a dimensional value in Gigametres.
    /// </summary>
    [TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.LengthGigametreValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    public struct LengthGigametreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly converts the LengthGigametreValue value to the DimValue class.
        /// </summary>
        /// <param name="value">The LengthGigametreValue value to convert.</param>
        /// <returns>The resulting DimValue.</returns>
        public static implicit operator DimValue(LengthGigametreValue value)
        {
            // The unit enum is cast to DimUnitId. This relies on LengthUnit.Gigametre having a
            // matching entry among the general unit ids.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Explicitly converts the DimValue to a LengthGigametreValue value.
        /// </summary>
        /// <param name="value">The DimValue to convert.</param>
        /// <returns>The resulting LengthGigametreValue value.</returns>
        /// <exception cref="System.InvalidCastException">Thrown if the dimension is not Length.</exception>
        public static explicit operator LengthGigametreValue(DimValue value)
        {
            // The dimension is checked before converting, so a non-length value throws
            // InvalidCastException here rather than reaching ConvertTo.
            if (value.DimUnit.Dimension != Dimension.Length)
            {
                throw new System.InvalidCastException(string.Format(
                    global::Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits,
                    value.DimUnit,
                    Dimension.Length));
            }
            // The incoming value may be in any length unit. It is rescaled into gigametres, so a
            // DimValue of 1 terametre becomes 1000 here.
            return new LengthGigametreValue(value.ConvertTo((DimUnitId)LengthUnit.Gigametre).Value);
        }

        /// <summary>
        /// Implicitly converts the LengthGigametreValue to LengthValue.
        /// </summary>
        /// <param name="value">The LengthGigametreValue to convert.</param>
        public static implicit operator LengthValue(LengthGigametreValue value)
        {
            return new LengthValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicitly converts the LengthValue value to the LengthGigametreValue.
        /// </summary>
        /// <param name="value">The LengthValue value to convert.</param>
        /// <returns>The resulting LengthGigametreValue.</returns>
        public static implicit operator LengthGigametreValue(LengthValue value)
        {
            // This conversion is implicit but still rescales. A LengthValue in metres is converted
            // to gigametres, not copied as a raw number.
            return new LengthGigametreValue(value.ConvertTo(LengthUnit.Gigametre).Value);
        }

        /// <summary>
        /// Implicitly converts the LengthGigametreValue value to its double value in Gigametre.
        /// </summary>
        /// <param name="value">The LengthGigametreValue value to convert.</param>
        /// <returns>The resulting double value.</returns>
        public static implicit operator double(LengthGigametreValue value)
        {
            // The unit is dropped, and the number returned is always in gigametres, never in
            // metres.
            return value.Value;
        }
        /// <summary>
        /// Implicitly converts the double value value to the LengthGigametreValue type.
        /// </summary>
        /// <param name="value">The double value to convert.</param>
        /// <returns>The resulting LengthGigametreValue.</returns>
        public static implicit operator LengthGigametreValue(double value)
        {
            // A bare double is taken as gigametres, so assigning 5.0 gives 5 Gm, not 5 m.
            return new LengthGigametreValue(value);
        }

        /// <summary>
        /// Determines if left and right have the same value.
        /// </summary>
        public static bool operator ==(LengthGigametreValue left, LengthGigametreValue right)
        {
            // Both sides are compared as DimValue, so equality follows the DimValue rules rather
            // than a raw double comparison.
            return (DimValue)left == right;
        }

        /// <summary>
        /// Determines if left and right don't have the same value.
        /// </summary>
        public static bool operator !=(LengthGigametreValue left, LengthGigametreValue right)
        {
            return (DimValue)left != right;
        }

        /// <summary>
        /// Determines if the left is less than the right.
        /// </summary>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the values do not match.</exception>
        public static bool operator <(LengthGigametreValue left, LengthGigametreValue right)
        {
            return (DimValue)left < right;
        }
        /// <summary>
        /// Determines if the left is less than or equal to the right.
        /// </summary>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the values do not match.</exception>
        public static bool operator <=(LengthGigametreValue left, LengthGigametreValue right)
        {
            return (DimValue)left <= right;
        }
        /// <summary>
        /// Determines if the left is greater than the right.
        /// </summary>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the values do not match.</exception>
        public static bool operator >(LengthGigametreValue left, LengthGigametreValue right)
        {
            return (DimValue)left > right;
        }
        /// <summary>
        /// Determines if the left is greater than or equal to the right.
        /// </summary>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the values do not match.</exception>
        public static bool operator >=(LengthGigametreValue left, LengthGigametreValue right)
        {
            return (DimValue)left >= right;
        }

        /// <summary>
        /// Negates the value.
        /// </summary>
        public static LengthGigametreValue operator -(LengthGigametreValue dv)
        {
            return new LengthGigametreValue(-dv.Value);
        }

        /// <summary>
        /// Performs addition.
        /// </summary>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the right value do not match the '<see cref="P:Melnotro.Data.Dimensional.LengthGigametreValue.Unit">Unit</see>' dimension (Length).</exception>
        public static LengthGigametreValue operator +(LengthGigametreValue left, LengthGigametreValue right)
        {
            // The sum is formed as a DimValue and cast back through the explicit operator. The
            // result therefore passes the Length check and the rescale to gigametres again.
            return (LengthGigametreValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Performs subtraction.
        /// </summary>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the right value do not match the '<see cref="P:Melnotro.Data.Dimensional.LengthGigametreValue.Unit">Unit</see>' dimension (Length).</exception>
        public static LengthGigametreValue operator -(LengthGigametreValue left, LengthGigametreValue right)
        {
            return (LengthGigametreValue)((DimValue)left - (DimValue)right);
        }

        public static LengthGigametreValue operator *(LengthGigametreValue left, double right)
        {
            // Scaling by a plain number stays in gigametres with no unit conversion: 2 Gm * 3 = 6
            // Gm.
            return new LengthGigametreValue(left.Value * right);
        }
        public static LengthGigametreValue operator *(double left, LengthGigametreValue right)
        {
            return new LengthGigametreValue(left * right.Value);
        }

		public static DimValue operator *(LengthGigametreValue left, DimValue right)
		{
			// The result is a general DimValue because its dimension depends on the right operand,
			// so it cannot stay a length.
			return (DimValue)left * right;
		}

		public static LengthGigametreValue operator /(LengthGigametreValue left, double right) 
		{
			// Unlike multiplication, the quotient goes through DimValue and the explicit cast, so
			// it passes the Length check and the rescale to gigametres.
			return (LengthGigametreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}
		
        public static DimValue operator /(double left, LengthGigametreValue right)
        {
			// The number is wrapped as a dimensionless value, so the quotient carries the
			// reciprocal of the length dimension and is returned as a general DimValue.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

		public static DimValue operator /(LengthGigametreValue left, DimValue right)
		{
			// The result dimension depends on the right operand, so this returns a general
			// DimValue.
			return (DimValue)left / right;
		}

        public static bool TryParse(string s, out LengthGigametreValue dv)
        {
            // Gigametre is handed to the parser as the unit id. The cast that follows throws
            // InvalidCastException if the parsed value is not a length, so this method can throw
            // instead of returning false.
            var success = DimValue.TryParse(s, LengthGigametreUnit.Instance.Id, out var result);
            if (success)
            {
                dv = (LengthGigametreValue)result;
                return success;
            }

            // On failure the out value is the default, which is 0 Gm.
            dv = default(LengthGigametreValue);
            return success;
        }
        public static bool TryParse(string s, System.IFormatProvider provider, IDimPreferences preferences, out LengthGigametreValue dv)
        {
            // Same rule as the overload above: a parsed value of another dimension makes the cast
            // throw.
            var success = DimValue.TryParse(s, provider, preferences, LengthGigametreUnit.Instance.Id, out var result);
            if (success)
            {
                dv = (LengthGigametreValue)result;
                return success;
            }

            dv = default(LengthGigametreValue);
            return success;
        }

        public static LengthGigametreValue Parse(string s)
        {
            // The cast rejects non-length results and rescales any length unit into gigametres.
            return (LengthGigametreValue)DimValue.Parse(s, LengthGigametreUnit.Instance.Id);
        }
        public static LengthGigametreValue Parse(string s, System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LengthGigametreValue)DimValue.Parse(s, LengthGigametreUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a value from the given value.
        /// </summary>
        /// <param name="value">The value in Gigametre of the new value.</param>
        public LengthGigametreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a value from the given string.
        /// </summary>
        /// <param name="s">The source string. For more info see <see cref="M:Melnotro.Data.Dimensional.DimValue.TryParse(System.String,Melnotro.Data.Dimensional.DimUnitId)">DimValue.TryParse()</see>.</param>
        /// <param name="provider">The format provider.</param>
        /// <param name="preferences">The preferences instance.</param>
        public LengthGigametreValue(string s, System.IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The string must parse as a length and is then rescaled, so "1 Tm" stores 1000.
            var dimValue = DimValue.Parse(s, (DimUnitId)LengthUnit.Gigametre, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)LengthUnit.Gigametre).Value;
        }

        /// <summary>
        /// Gets the value in Gigametre.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit of the value, which is Gigametre.
        /// </summary>
        public LengthUnit Unit
        {
            get { return LengthUnit.Gigametre; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object is looked up in the repository by id, so gigametre must be
            // registered there.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Returns the absolute value of this <see cref="T:Melnotro.Data.Dimensional.LengthGigametreValue">LengthGigametreValue</see>.
        /// </summary>
        public LengthGigametreValue Abs()
        {
            return new LengthGigametreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the dimensional value to its respective standard unit
        /// representation. Currently all standard units are SI-based units.
        /// </summary>
        public LengthValue ToStandardUnit()
        {
            // A standard unit is returned as is. Otherwise the value is converted to metres, so 2
            // Gm gives 2e9 m.
            return ((IDimValue)this).DimUnit.IsStandard ? (LengthValue)this : (LengthValue)DimUnitConverter.Convert(this, (DimUnitId)LengthUnit.Metre);
        }

        /// <summary>
        /// Convert the current value to the specified unit.
        /// </summary>
        /// <param name="unit">The unit to convert the value to.</param>
        /// <returns>The converted value.</returns>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">The conversion is not possible.</exception>
        public LengthValue ConvertTo(LengthUnit unit)
        {
            // The result is always a LengthValue in the requested unit, not a
            // LengthGigametreValue.
            return (LengthValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Returns a value indicating whether a conversion can be made to
        /// the destination unit.
        /// </summary>
        /// <param name="dimUnitId">The destination unit.</param>
        /// <returns><c>True</c> if conversion is possible, <c>False</c> if not.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed by the type, so the preferred system is ignored and the same value
            // is returned.
            return this;
        }

        /// <summary>
        /// Compares to another <see cref="T:Melnotro.Data.Dimensional.LengthGigametreValue">LengthGigametreValue</see> instance.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>-1 if this value is less than the other, 0 if they are equal, 1 otherwise.</returns>
        /// <exception cref="Melnotro.Data.Dimensional.IncompatibleDimensionsException">Thrown if the dimensions of the values do not match.</exception>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as equal and returns 0.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value is wrapped as a DimValue so that any unit can be compared. A value
            // of another dimension makes the operators below throw.
            var value = new DimValue((IDimValue)other);
            if (this < value)
            {
                return -1;
            }
            if (this > value)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object">Object</see> is <see cref="T:Melnotro.Data.Dimensional.DimValue">DimValue</see> and equal to this one.
        /// </summary>
        /// <param name="obj">The other object.</param>
        /// <returns><c>true</c> if obj is <see cref="T:Melnotro.Data.Dimensional.DimValue">DimValue</see> instance and equals with this one, <c>false</c> otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both delegate to DimValue, which keeps them consistent with
            // each other.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code of this <see cref="T:Melnotro.Data.Dimensional.DimValue">DimValue</see> instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code of this <see cref="T:Melnotro.Data.Dimensional.DimValue">DimValue</see> instance.</returns>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns the string representation of the value.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Returns the string representation of the value using the given provider and preferences.
        /// </summary>
        public string ToString(System.IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns the string representation of the value using the given format.
        /// </summary>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Returns the string representation of the value using the given format and provider.
        /// </summary>
        public string ToString(string format, System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns the string representation of the value using the given format, provider and preferences.
        /// </summary>
        public string ToString(string format, System.IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns the culture-invariant string representation of the value in its own unit.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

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
            return ToString(provider, null);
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
            // This returns the raw gigametre number with no conversion to metres.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(LengthValue))
            {
                return (LengthValue)this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // Other registered length types are built through a constructor that takes a single
            // double. For example, 1 Gm converted to LengthTerametreValue gives 0.001.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var targetUnit) && targetUnit.Dimension == Dimension.Length)
            {
                var converted = DimUnitConverter.Convert(this, targetUnit.Id);
                return Activator.CreateInstance(conversionType, new object[] { converted.Value });
            }
            // Any target type not handled above throws NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The value is serialized as a culture-invariant string that includes its unit, so the
        /// stored text keeps the unit alongside the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set
            {
                // Invariant culture matches the format the getter writes. The text may be in any
                // length unit and is rescaled into gigametres.
                var dimValue = DimValue.Parse(value, Dimension.Length, CultureInfo.InvariantCulture, null);
                Value = dimValue.ConvertTo((DimUnitId)LengthUnit.Gigametre).Value;
            }
        }

        /// <summary>
        /// A zero value in Gigametre.
        /// </summary>
        public static readonly LengthGigametreValue Zero = new LengthGigametreValue(0d);
    }
}
