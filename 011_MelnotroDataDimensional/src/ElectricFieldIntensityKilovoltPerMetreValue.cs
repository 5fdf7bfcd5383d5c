/*
 * Treats a double as an electric field intensity in kilovolts per metre, since only the number is
 * stored and the unit is a constant. Comparison, arithmetic, parsing, formatting, equality and
 * hashing mostly wrap the struct as a DimValue tagged with the kilovolt-per-metre unit id and
 * delegate to DimValue. Results come back through the explicit DimValue cast, which checks the
 * dimension and rescales to kilovolts per metre. Unit changes and reflective conversion rely on
 * DimUnitConverter and DimUnitRepository. Data-contract serialization writes the quantity as
 * invariant text through a private property.
 */
#region Using Directives

using Melnotro.Data.Dimensional.Properties;

using global::Melnotro.Data.Dimensional.TypeConverters;

using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

#endregion

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Holds just the Value property; Unit is a constant getter, so
    /// default(ElectricFieldIntensityKilovoltPerMetreValue) has Value 0, the same number as Zero.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricFieldIntensityKilovoltPerMetreValueTypeConverter))]
    public struct ElectricFieldIntensityKilovoltPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A shared zero quantity, built directly from 0d with no parsing.
        /// </summary>
        public static readonly ElectricFieldIntensityKilovoltPerMetreValue Zero = new ElectricFieldIntensityKilovoltPerMetreValue(0d);

        /// <summary>
        /// The number is kept as passed, so 1.5 means 1.5 kilovolts per metre.
        /// </summary>
        public ElectricFieldIntensityKilovoltPerMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The kilovolt-per-metre unit id goes to DimValue.Parse, and the result is converted to
        /// that unit. The stored number is therefore in kilovolts per metre no matter which unit
        /// the parse returned. Null provider and preferences are passed through as they are.
        /// </summary>
        public ElectricFieldIntensityKilovoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsed = DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.KilovoltPerMetre, provider, preferences);
            Value = parsed.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.KilovoltPerMetre).Value;
        }

        /// <summary>
        /// Settable, so a copy's number can be replaced in place, but the unit stays fixed and any
        /// assigned number means kilovolts per metre.
        /// </summary>
        public double Value { get; set; }

        public ElectricFieldIntensityUnit Unit
        {
            get { return ElectricFieldIntensityUnit.KilovoltPerMetre; }
        }

        /// <summary>
        /// Casts the enum member straight to DimUnitId; the other (DimUnitId)Unit casts in this
        /// struct depend on the same cast.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Reads the unit object from DimUnitRepository.Units by id; ToStandardUnit checks
        /// IsStandard on it.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Serialized as text under the member name "Value", so the written form carries the unit
        /// as well as the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the invariant, unscaled string produced by ToInvariantAsIsString.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing by dimension, with the invariant culture, lets stored text in any
                // electric-field-intensity unit load back.
                var parsed = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture, null);
                // Rescales the loaded quantity into kilovolts per metre.
                Value = parsed.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.KilovoltPerMetre).Value;
            }
        }

        /// <summary>
        /// Almost every operator and method below reaches DimValue through this conversion.
        /// </summary>
        public static implicit operator DimValue(ElectricFieldIntensityKilovoltPerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Every operator that casts a DimValue result back passes through this dimension check and
        /// rescaling.
        /// </summary>
        public static explicit operator ElectricFieldIntensityKilovoltPerMetreValue(DimValue value)
        {
            // A value of another dimension throws an InvalidCastException formatted from the
            // IncompatibleUnits resource.
            if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
            }
            return new ElectricFieldIntensityKilovoltPerMetreValue(value.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.KilovoltPerMetre).Value);
        }

		/// <summary>
		/// Widens to the general type, carrying the number and unit over unchanged.
		/// </summary>
		public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityKilovoltPerMetreValue value)
		{
			return new ElectricFieldIntensityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Rescales the general value into kilovolts per metre first, even though the conversion is
		/// implicit.
		/// </summary>
		public static implicit operator ElectricFieldIntensityKilovoltPerMetreValue(ElectricFieldIntensityValue value)
		{
			return new ElectricFieldIntensityKilovoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.KilovoltPerMetre).Value);
		}

        /// <summary>
        /// Returns the bare number, which is in kilovolts per metre.
        /// </summary>
        public static implicit operator double(ElectricFieldIntensityKilovoltPerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A plain double is taken as kilovolts per metre; for example, 7.0 gives Value 7.
        /// </summary>
        public static implicit operator ElectricFieldIntensityKilovoltPerMetreValue(double value)
        {
            return new ElectricFieldIntensityKilovoltPerMetreValue(value);
        }

        #region Comparison operators
        /// <summary>
        /// The equality and ordering operators delegate to DimValue's operators even though both
        /// operands share a unit.
        /// </summary>
        public static bool operator ==(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        #endregion Comparison operators

        #region Conversion operators
        /// <summary>
        /// Negate a given value
        /// </summary>
        /// <param name="dv">The value</param>
        /// <returns>new negated <see cref="DimValue"/></returns>
        public static ElectricFieldIntensityKilovoltPerMetreValue operator -(ElectricFieldIntensityKilovoltPerMetreValue dv)
        {
            // Flips the sign of the number without involving DimValue.
            return new ElectricFieldIntensityKilovoltPerMetreValue(-dv.Value);
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue operator +(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            // DimValue adds the two quantities, and the cast back checks the dimension and
            // rescales to this unit.
            return (ElectricFieldIntensityKilovoltPerMetreValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue operator -(ElectricFieldIntensityKilovoltPerMetreValue left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return (ElectricFieldIntensityKilovoltPerMetreValue)((DimValue)left - (DimValue)right);
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue operator *(ElectricFieldIntensityKilovoltPerMetreValue left, double right)
        {
            // Scales the number directly; for example, Value 2 times 3 gives 6 kilovolts per
            // metre.
            return new ElectricFieldIntensityKilovoltPerMetreValue(left.Value * right);
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue operator *(double left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            return new ElectricFieldIntensityKilovoltPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// The result is a DimValue because the product's dimension depends on the other operand.
        /// </summary>
        public static DimValue operator *(ElectricFieldIntensityKilovoltPerMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue operator /(ElectricFieldIntensityKilovoltPerMetreValue left, double right)
        {
            // The quotient is wrapped in a DimValue and cast back, so the cast's rules apply; for
            // example, 10 divided by 4 gives Value 2.5. Dividing by zero gives infinity or NaN
            // under double rules.
            return (ElectricFieldIntensityKilovoltPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricFieldIntensityKilovoltPerMetreValue right)
        {
            // Treats the scalar as a dimensionless DimValue, and DimValue division decides the
            // unit of the result.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricFieldIntensityKilovoltPerMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion Conversion operators

        #region Parsing
        /// <summary>
        /// If parsing fails, dv becomes the default instance with Value 0 and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricFieldIntensityKilovoltPerMetreValue dv)
        {
            DimValue temp;

            // The unit id comes from the unit singleton rather than from the enum cast used by the
            // constructors.
            var success = DimValue.TryParse(s, ElectricFieldIntensityKilovoltPerMetreUnit.Instance.Id, out temp);

            if (success)
            {
                // The parsed DimValue still passes the explicit cast's dimension check.
                dv = (ElectricFieldIntensityKilovoltPerMetreValue)temp;
                return success;
            }

            dv = default(ElectricFieldIntensityKilovoltPerMetreValue);
            return success;
        }

        /// <summary>
        /// The argument order differs from the Parse overload: provider and preferences precede the
        /// unit id here.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityKilovoltPerMetreValue dv)
        {
            DimValue temp;

            var success = DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityKilovoltPerMetreUnit.Instance.Id, out temp);

            if (success)
            {
                dv = (ElectricFieldIntensityKilovoltPerMetreValue)temp;
                return success;
            }

            dv = default(ElectricFieldIntensityKilovoltPerMetreValue);
            return success;
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue Parse(string s)
        {
            // No exception handling, so failures from DimValue.Parse or from the cast propagate to
            // the caller.
            return (ElectricFieldIntensityKilovoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityKilovoltPerMetreUnit.Instance.Id);
        }

        public static ElectricFieldIntensityKilovoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricFieldIntensityKilovoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityKilovoltPerMetreUnit.Instance.Id, provider, preferences);
        }
        #endregion Parsing

        #region Unit conversion
        public ElectricFieldIntensityKilovoltPerMetreValue Abs()
        {
            // Takes the absolute value of the number and keeps the unit; for example, -3 gives 3.
            return new ElectricFieldIntensityKilovoltPerMetreValue(Math.Abs(Value));
        }

        public ElectricFieldIntensityValue ToStandardUnit()
        {
            // A unit marked as standard in the repository is only widened, not converted.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricFieldIntensityValue)this;
            }
            // Any other unit is converted to volts per metre and returned as the general type.
            return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricFieldIntensityUnit.VoltPerMetre);
        }

        public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
        {
            return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Decides only from the two unit ids; the value itself does not matter.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns the converted DimValue boxed as IDimValue.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Ignores preferredSystem and returns this value boxed as it is.
            return this;
        }
        #endregion Unit conversion

        #region Comparison
        public int CompareTo(object other)
        {
            // Null or any object that is not an IDimValue gives 0, so it is treated as equal.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Puts the other operand into a DimValue so that DimValue's ordering compares both
            // sides.
            var otherValue = new DimValue((IDimValue)other);

            if ((DimValue)this < otherValue)
            {
                return -1;
            }
            if ((DimValue)this > otherValue)
            {
                return 1;
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both delegate to DimValue, which keeps them in agreement.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
        #endregion Comparison

        #region Formatting
        public override string ToString()
        {
            // Every ToString overload forwards the same trailing true argument to DimValue's
            // matching overload.
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // The SerValue getter writes this string when the value is serialized.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion Formatting

        #region IConvertible
        TypeCode IConvertible.GetTypeCode()
        {
            // Reported as Object, so it is not handled as a primitive by System.Convert.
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
            // Formats with the supplied provider and no preferences.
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
            // Returns the stored number in kilovolts per metre, unconverted.
            return Value;
        }

        /// <summary>
        /// Fixed target types are checked first, then types registered in UnitsByType for this
        /// dimension; every other type throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricFieldIntensityValue))
            {
                return (ElectricFieldIntensityValue)this;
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
                // Asking for the interface yields a boxed DimValue.
                return (DimValue)this;
            }

            IDimUnit targetUnit;
            // Accepts a requested type only if the repository maps it to a unit of the
            // electric-field-intensity dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetUnit) && targetUnit.Dimension == Dimension.ElectricFieldIntensity)
            {
                // Converts into that unit and builds the target through a constructor that takes a
                // single double.
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, targetUnit.Id).Value });
            }

            throw new NotSupportedException();
        }
        #endregion IConvertible
    }
}
