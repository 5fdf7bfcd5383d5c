/*
 * Treats a double as an electric field intensity in femtovolts per metre, since the unit is fixed
 * and only the number is stored. Most comparison, arithmetic, parsing, formatting, equality and
 * hashing work turns the struct into a DimValue tagged with this unit's id and hands it to
 * DimValue. Results come back through the explicit DimValue cast, which checks the
 * electric-field-intensity dimension and rescales to femtovolts per metre. Unit changes go through
 * DimUnitConverter and the DimUnitRepository lookups. Data-contract serialization stores the
 * quantity as an invariant string through a private property.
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
    /// The only instance data is the Value property, and Unit is a constant getter, so a default
    /// instance has Value 0 and matches Zero in value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricFieldIntensityFemtovoltPerMetreValueTypeConverter))]
    public struct ElectricFieldIntensityFemtovoltPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A ready-made zero quantity, built through the double constructor with no parsing or
        /// conversion.
        /// </summary>
        public static readonly ElectricFieldIntensityFemtovoltPerMetreValue Zero = new ElectricFieldIntensityFemtovoltPerMetreValue(0d);

        /// <summary>
        /// Stores the number as given with no rescaling, so 2.5 means 2.5 femtovolts per metre.
        /// </summary>
        public ElectricFieldIntensityFemtovoltPerMetreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The femtovolt-per-metre unit id is passed to DimValue.Parse, and the parsed result is
        /// then converted to that same unit. Value therefore ends up in femtovolts per metre
        /// whatever unit the parse produced. The provider and preferences default to null and are
        /// passed on unchanged.
        /// </summary>
        public ElectricFieldIntensityFemtovoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsed = DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.FemtovoltPerMetre, provider, preferences);
            Value = parsed.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.FemtovoltPerMetre).Value;
        }

        /// <summary>
        /// The public setter lets callers change the number in place on a copy; the unit cannot
        /// change, so any number assigned here is read in femtovolts per metre.
        /// </summary>
        public double Value { get; set; }

        public ElectricFieldIntensityUnit Unit
        {
            get { return ElectricFieldIntensityUnit.FemtovoltPerMetre; }
        }

        /// <summary>
        /// The enum member is cast straight to DimUnitId, and every (DimUnitId)Unit cast in this
        /// struct relies on that cast to reach the library's unit id.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Indexes DimUnitRepository.Units by the unit id; ToStandardUnit reads IsStandard from the
        /// unit object returned here.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// The only data-contract member, stored under the name "Value" as text, so the serialized
        /// form carries the unit along with the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes the invariant, unscaled text form produced by ToInvariantAsIsString.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parses against the dimension rather than a fixed unit, with the invariant
                // culture and no preferences, so stored text in any electric-field-intensity unit
                // can be read back.
                var parsed = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture, null);
                // Rescales whatever unit was read into femtovolts per metre before storing the
                // number.
                Value = parsed.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.FemtovoltPerMetre).Value;
            }
        }

        /// <summary>
        /// The bridge that almost every operator and method below uses to reach DimValue's logic.
        /// </summary>
        public static implicit operator DimValue(ElectricFieldIntensityFemtovoltPerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// This cast is how DimValue results become this struct again, so every operator that casts
        /// back inherits this check and this rescaling.
        /// </summary>
        public static explicit operator ElectricFieldIntensityFemtovoltPerMetreValue(DimValue value)
        {
            // Any other dimension is rejected with an InvalidCastException that carries the
            // formatted IncompatibleUnits resource message.
            if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
            }
            return new ElectricFieldIntensityFemtovoltPerMetreValue(value.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.FemtovoltPerMetre).Value);
        }

		/// <summary>
		/// Widens to the general electric-field-intensity type, keeping the number and the unit as
		/// they are.
		/// </summary>
		public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityFemtovoltPerMetreValue value)
		{
			return new ElectricFieldIntensityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts the general value into femtovolts per metre before wrapping it, so this
		/// conversion is implicit even though it rescales.
		/// </summary>
		public static implicit operator ElectricFieldIntensityFemtovoltPerMetreValue(ElectricFieldIntensityValue value)
		{
			return new ElectricFieldIntensityFemtovoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.FemtovoltPerMetre).Value);
		}

        /// <summary>
        /// Drops the unit, so the caller gets the bare number in femtovolts per metre.
        /// </summary>
        public static implicit operator double(ElectricFieldIntensityFemtovoltPerMetreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as femtovolts per metre, so assigning 4.0 gives Value 4.
        /// </summary>
        public static implicit operator ElectricFieldIntensityFemtovoltPerMetreValue(double value)
        {
            return new ElectricFieldIntensityFemtovoltPerMetreValue(value);
        }

        #region Comparison operators
        /// <summary>
        /// Both sides share one unit, but the comparison is still done by DimValue's operators, and
        /// these six operators follow whatever rules those operators apply.
        /// </summary>
        public static bool operator ==(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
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
        public static ElectricFieldIntensityFemtovoltPerMetreValue operator -(ElectricFieldIntensityFemtovoltPerMetreValue dv)
        {
            // Negates the number directly without going through DimValue; for example, Value 3
            // becomes -3.
            return new ElectricFieldIntensityFemtovoltPerMetreValue(-dv.Value);
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue operator +(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            // The sum is computed by DimValue and then cast back, which applies the dimension
            // check and rescales to femtovolts per metre.
            return (ElectricFieldIntensityFemtovoltPerMetreValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue operator -(ElectricFieldIntensityFemtovoltPerMetreValue left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return (ElectricFieldIntensityFemtovoltPerMetreValue)((DimValue)left - (DimValue)right);
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue operator *(ElectricFieldIntensityFemtovoltPerMetreValue left, double right)
        {
            // Scales the number directly; for example, Value 2 times 3 gives Value 6 in the same
            // unit.
            return new ElectricFieldIntensityFemtovoltPerMetreValue(left.Value * right);
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue operator *(double left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            return new ElectricFieldIntensityFemtovoltPerMetreValue(left * right.Value);
        }

        /// <summary>
        /// Returns a DimValue because multiplying by an arbitrary quantity can change the
        /// dimension.
        /// </summary>
        public static DimValue operator *(ElectricFieldIntensityFemtovoltPerMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue operator /(ElectricFieldIntensityFemtovoltPerMetreValue left, double right)
        {
            // Wraps the quotient in a DimValue and casts it back, so the explicit cast's check and
            // conversion still apply. For example, Value 10 divided by 4 gives 2.5. Division by
            // zero follows double rules and yields infinity or NaN instead of throwing.
            return (ElectricFieldIntensityFemtovoltPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, ElectricFieldIntensityFemtovoltPerMetreValue right)
        {
            // The scalar is wrapped as a dimensionless DimValue so that DimValue division decides
            // the resulting unit.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricFieldIntensityFemtovoltPerMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        #endregion Conversion operators

        #region Parsing
        /// <summary>
        /// On failure, dv is set to the default instance, which has Value 0, and the method returns
        /// false.
        /// </summary>
        public static bool TryParse(string s, out ElectricFieldIntensityFemtovoltPerMetreValue dv)
        {
            DimValue temp;

            // Uses the unit singleton's Id as the unit, where the constructors use the enum cast.
            var success = DimValue.TryParse(s, ElectricFieldIntensityFemtovoltPerMetreUnit.Instance.Id, out temp);

            if (success)
            {
                // A successful parse still goes through the explicit cast, so its dimension check
                // applies here too.
                dv = (ElectricFieldIntensityFemtovoltPerMetreValue)temp;
                return success;
            }

            dv = default(ElectricFieldIntensityFemtovoltPerMetreValue);
            return success;
        }

        /// <summary>
        /// The provider and preferences come before the unit id here, in a different order from the
        /// Parse overload below.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityFemtovoltPerMetreValue dv)
        {
            DimValue temp;

            var success = DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityFemtovoltPerMetreUnit.Instance.Id, out temp);

            if (success)
            {
                dv = (ElectricFieldIntensityFemtovoltPerMetreValue)temp;
                return success;
            }

            dv = default(ElectricFieldIntensityFemtovoltPerMetreValue);
            return success;
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue Parse(string s)
        {
            // Nothing is caught, so any exception from DimValue.Parse or from the cast reaches the
            // caller.
            return (ElectricFieldIntensityFemtovoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityFemtovoltPerMetreUnit.Instance.Id);
        }

        public static ElectricFieldIntensityFemtovoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricFieldIntensityFemtovoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityFemtovoltPerMetreUnit.Instance.Id, provider, preferences);
        }
        #endregion Parsing

        #region Unit conversion
        public ElectricFieldIntensityFemtovoltPerMetreValue Abs()
        {
            // Keeps the unit and takes the absolute value of the number; for example, -3 becomes
            // 3.
            return new ElectricFieldIntensityFemtovoltPerMetreValue(Math.Abs(Value));
        }

        public ElectricFieldIntensityValue ToStandardUnit()
        {
            // If the repository marks this unit as standard, the value is only widened, with no
            // conversion.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricFieldIntensityValue)this;
            }
            // Otherwise the value is converted to volts per metre and cast to the general type.
            return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricFieldIntensityUnit.VoltPerMetre);
        }

        public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
        {
            return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only the unit ids are checked, not the value.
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
            // Returns this value boxed, unchanged, whatever preferredSystem is.
            return this;
        }
        #endregion Unit conversion

        #region Comparison
        public int CompareTo(object other)
        {
            // Null or any object that is not an IDimValue returns 0, so it compares as equal.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // Wraps the other value in a DimValue so that both sides are compared by DimValue's
            // ordering.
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
            // Equals and GetHashCode both go through DimValue, so they stay consistent with each
            // other.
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
            // Each ToString overload passes the same trailing true argument to the matching
            // DimValue overload.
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
            // This is the text that the SerValue getter writes during serialization.
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #endregion Formatting

        #region IConvertible
        TypeCode IConvertible.GetTypeCode()
        {
            // Reports Object, so System.Convert does not treat this struct as a primitive type.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // The integer, boolean, char, date, decimal and single conversions all throw
            // NotSupportedException; only the string, double and ToType paths work.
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
            // Formats with the given provider and no preferences.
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
            // Returns the raw number in femtovolts per metre, with no conversion.
            return Value;
        }

        /// <summary>
        /// Known target types are tried in order. After those, any type registered in
        /// DimUnitRepository.UnitsByType with this dimension is handled. Anything else throws
        /// NotSupportedException.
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
                // A request for the interface is answered with a boxed DimValue.
                return (DimValue)this;
            }

            IDimUnit targetUnit;
            // Looks the requested type up in UnitsByType and accepts it only if its unit has the
            // electric-field-intensity dimension.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetUnit) && targetUnit.Dimension == Dimension.ElectricFieldIntensity)
            {
                // Converts the value into the target unit and passes the number to a constructor
                // taking one double, which the target type must provide.
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, targetUnit.Id).Value });
            }

            throw new NotSupportedException();
        }
        #endregion IConvertible
    }
}
