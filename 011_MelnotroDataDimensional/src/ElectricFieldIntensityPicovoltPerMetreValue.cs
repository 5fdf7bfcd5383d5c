/*
 * Holds a single double magnitude that is always read as picovolts per metre; the unit comes from
 * the fixed Unit property and is not stored. Comparison, addition, subtraction, equality, hashing
 * and formatting all convert the struct into a general DimValue carrying the picovolt-per-metre
 * unit id. Values returned by DimValue come back through the explicit cast, which checks the
 * dimension and rescales to picovolts per metre. Parsing, the string constructor and the
 * data-contract setter follow the same route: parse into a DimValue, then convert to this unit.
 * Negation and scaling by a plain double act on the raw number without touching DimValue.
 */
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.Globalization;
using System.Runtime.Serialization;


namespace Melnotro.Data.Dimensional
{
    
        /// <summary>
        /// With DataContract only members marked DataMember are serialized, so the public Value
        /// property is left out and the private SerValue string carries the quantity under the name
        /// "Value".
        /// </summary>
        [Serializable]
        [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
        [System.ComponentModel.TypeConverter(typeof(ElectricFieldIntensityPicovoltPerMetreValueTypeConverter))]
        public struct ElectricFieldIntensityPicovoltPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
        {
            /// <summary>
            /// Because Value is the only state, this instance holds the same data as
            /// default(ElectricFieldIntensityPicovoltPerMetreValue): a magnitude of 0.
            /// </summary>
            public static readonly ElectricFieldIntensityPicovoltPerMetreValue Zero = new ElectricFieldIntensityPicovoltPerMetreValue(0);
            
			/// <summary>
			/// Attaches the fixed unit id to the raw number without rescaling; the comparison,
			/// arithmetic, equality, hashing and formatting members below depend on this bridge.
			/// </summary>
			public static implicit operator DimValue(ElectricFieldIntensityPicovoltPerMetreValue value)
            {
                return new DimValue(value.Value, (DimUnitId)value.Unit);
            }
            
            /// <summary>
            /// A DimValue from any other dimension raises InvalidCastException. Otherwise its
            /// magnitude is converted into picovolts per metre, so the stored number depends on the
            /// unit the DimValue carried.
            /// </summary>
            public static explicit operator ElectricFieldIntensityPicovoltPerMetreValue(DimValue value)
            {
                if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity)
                {
                    // The message comes from formatting the resource string with the rejected unit
                    // and the expected dimension.
                    throw new InvalidCastException(String.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
                }
                return new ElectricFieldIntensityPicovoltPerMetreValue(value.ConvertTo((DimUnitId) ElectricFieldIntensityUnit.PicovoltPerMetre).Value);
            }
            
            /// <summary>
            /// Widening hands over the number and the picovolt-per-metre unit unchanged; no
            /// rescaling takes place.
            /// </summary>
            public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityPicovoltPerMetreValue value)
            {
                return new ElectricFieldIntensityValue(value.Value, value.Unit);
            }
            
            /// <summary>
            /// Implicit, yet it may change the number: the general value is converted from whatever
            /// unit it holds to picovolts per metre before being stored.
            /// </summary>
            public static implicit operator ElectricFieldIntensityPicovoltPerMetreValue(ElectricFieldIntensityValue value)
            {
                return new ElectricFieldIntensityPicovoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.PicovoltPerMetre).Value);
            }

            /// <summary>
            /// Drops the unit and returns the bare number, which is meaningful only when read as
            /// picovolts per metre.
            /// </summary>
            public static implicit operator double(ElectricFieldIntensityPicovoltPerMetreValue value)
            {
                return value.Value;
            }

            /// <summary>
            /// Any double is taken as a count of picovolts per metre; because the conversion is
            /// implicit, a plain number in an expression can silently become this type.
            /// </summary>
            public static implicit operator ElectricFieldIntensityPicovoltPerMetreValue(double value)
            {
                return new ElectricFieldIntensityPicovoltPerMetreValue(value);
            }
            
            /// <summary>
            /// Equality is decided by DimValue, and Equals and GetHashCode below delegate there
            /// too, so all three follow one rule.
            /// </summary>
            public static bool operator ==(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return ((DimValue) left) == ((DimValue) right);
            }

            public static bool operator !=(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return ((DimValue) left) != ((DimValue) right);
            }

            /// <summary>
            /// Both operands carry the same unit, so the ordering reduces to whatever DimValue
            /// comparison does for two values in picovolts per metre.
            /// </summary>
            public static bool operator <(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return ((DimValue) left) < ((DimValue) right);
            }

            public static bool operator <=(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return ((DimValue) left) <= ((DimValue) right);
            }

            public static bool operator >(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return ((DimValue) left) > ((DimValue) right);
            }

            public static bool operator >=(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return ((DimValue) left) >= ((DimValue) right);
            }

            /// <summary>
            /// Negation acts on the number alone because the unit is fixed.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue operator -(ElectricFieldIntensityPicovoltPerMetreValue dv)
            {
                return new ElectricFieldIntensityPicovoltPerMetreValue(-dv.Value);
            }

            /// <summary>
            /// Adds in DimValue form and casts back; the cast re-checks the dimension and converts
            /// to picovolts per metre, which is already the operands' unit.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue operator +(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return (ElectricFieldIntensityPicovoltPerMetreValue) (((DimValue) left) + ((DimValue) right));
            }

            /// <summary>
            /// Same route as addition: subtract as DimValue, then cast back through the dimension
            /// check.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue operator -(ElectricFieldIntensityPicovoltPerMetreValue left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return (ElectricFieldIntensityPicovoltPerMetreValue) (((DimValue) left) - ((DimValue) right));
            }

            /// <summary>
            /// Scaling by a plain number keeps this unit, so the product is built straight from the
            /// raw magnitude; for example 3 times 4 gives 12.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue operator *(ElectricFieldIntensityPicovoltPerMetreValue left, double right)
            {
                return new ElectricFieldIntensityPicovoltPerMetreValue(left.Value * right);
            }

            public static ElectricFieldIntensityPicovoltPerMetreValue operator *(double left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return new ElectricFieldIntensityPicovoltPerMetreValue(left * right.Value);
            }

            /// <summary>
            /// The product with a general DimValue stays general, since its dimension depends on
            /// the right-hand operand.
            /// </summary>
            public static DimValue operator *(ElectricFieldIntensityPicovoltPerMetreValue left, DimValue right)
            {
                return ((DimValue) left) * right;
            }

            /// <summary>
            /// The quotient is wrapped in a DimValue and cast back, re-running the dimension check,
            /// unlike multiplication by a double. Division by zero follows double rules: 5 / 0
            /// gives positive infinity and 0 / 0 gives NaN.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue operator /(ElectricFieldIntensityPicovoltPerMetreValue left, double right)
            {
                return (ElectricFieldIntensityPicovoltPerMetreValue) (new DimValue(left.Value / right, (DimUnitId) left.Unit));
            }

            /// <summary>
            /// The left number becomes a dimensionless DimValue before dividing. The quotient's
            /// unit is left to DimValue division, and it is returned as a general DimValue rather
            /// than as this struct.
            /// </summary>
            public static DimValue operator /(double left, ElectricFieldIntensityPicovoltPerMetreValue right)
            {
                return (new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right);
            }

            /// <summary>
            /// Division by a general DimValue keeps the general result type, since the quotient's
            /// dimension depends on the divisor.
            /// </summary>
            public static DimValue operator /(ElectricFieldIntensityPicovoltPerMetreValue left, DimValue right)
            {
                return (((DimValue) left) / right);
            }
            
            /// <summary>
            /// Passes this unit's id to DimValue.TryParse. On success the parsed value goes through
            /// the explicit cast, which checks its dimension and rescales it to picovolts per
            /// metre.
            /// </summary>
            public static bool TryParse(string s, out ElectricFieldIntensityPicovoltPerMetreValue dv)
            {
                DimValue dimValue;
                var succeed = DimValue.TryParse(s, ElectricFieldIntensityPicovoltPerMetreUnit.Instance.Id, out dimValue);
                if (succeed)
                {
                    dv = (ElectricFieldIntensityPicovoltPerMetreValue)dimValue;
                    return succeed;
                }
                
                // On failure the out parameter still has to be assigned; it receives the default
                // instance with a magnitude of 0.
                dv = new ElectricFieldIntensityPicovoltPerMetreValue();
                return succeed;
            }

            /// <summary>
            /// Same flow as the simpler overload, with culture and unit preferences forwarded. Here
            /// the unit id comes after provider and preferences, while Parse passes it before them.
            /// </summary>
            public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityPicovoltPerMetreValue dv)
            {
                DimValue dimValue;
                var succeed = DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityPicovoltPerMetreUnit.Instance.Id, out dimValue);
                if (succeed)
                {
                    dv = (ElectricFieldIntensityPicovoltPerMetreValue)dimValue;
                    return succeed;
                }
                
                dv = new ElectricFieldIntensityPicovoltPerMetreValue();
                return succeed;
            }

            /// <summary>
            /// Errors from DimValue.Parse propagate unchanged, and the cast afterwards can throw
            /// InvalidCastException for a unit of another dimension.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue Parse(string s)
            {
                return (ElectricFieldIntensityPicovoltPerMetreValue) DimValue.Parse(s, ElectricFieldIntensityPicovoltPerMetreUnit.Instance.Id);
            }

            /// <summary>
            /// Preferences are optional; a null is forwarded as it stands to DimValue.Parse.
            /// </summary>
            public static ElectricFieldIntensityPicovoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
            {
                return (ElectricFieldIntensityPicovoltPerMetreValue) DimValue.Parse(s, ElectricFieldIntensityPicovoltPerMetreUnit.Instance.Id, provider, preferences);
            }

            /// <summary>
            /// Stores the number as given, read as picovolts per metre, with no validation; NaN and
            /// infinities are kept.
            /// </summary>
            public ElectricFieldIntensityPicovoltPerMetreValue(double value)
            {
                Value = value;
            }

            /// <summary>
            /// Parses with this unit's id, culture and preferences, then converts to picovolts per
            /// metre. Text in another unit of the same dimension is therefore stored rescaled.
            /// </summary>
            public ElectricFieldIntensityPicovoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            {
                var dv = DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.PicovoltPerMetre, provider, preferences);
                Value = dv.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.PicovoltPerMetre).Value;
            }
            
			/// <summary>
			/// A settable property on a struct: writing Value on a copy does not change the
			/// original.
			/// </summary>
			public double Value { get; set; }
            
            /// <summary>
            /// Computed on each read rather than stored, so every instance reports picovolts per
            /// metre whatever its number.
            /// </summary>
            public ElectricFieldIntensityUnit Unit => ElectricFieldIntensityUnit.PicovoltPerMetre;
            DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
            /// <summary>
            /// Looks the unit descriptor up in the repository on every access, keyed by the fixed
            /// unit id.
            /// </summary>
            IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

            /// <summary>
            /// Builds a new instance and leaves this one unchanged.
            /// </summary>
            public ElectricFieldIntensityPicovoltPerMetreValue Abs()
            {
                return new ElectricFieldIntensityPicovoltPerMetreValue(Math.Abs(Value));
            }
            
            /// <summary>
            /// If the repository flags picovolts per metre as standard, the value is just widened.
            /// Otherwise it is converted to volts per metre and cast to the general
            /// electric-field-intensity type.
            /// </summary>
            public ElectricFieldIntensityValue ToStandardUnit()
            {
                if (((IDimValue) this).DimUnit.IsStandard)
                {
                    return (ElectricFieldIntensityValue) this;
                }
                
                return (ElectricFieldIntensityValue) DimUnitConverter.Convert(this, (DimUnitId) ElectricFieldIntensityUnit.VoltPerMetre);
            }
            
            /// <summary>
            /// Returns the general type because the target unit is known only at run time; the
            /// converter's result is cast from its interface form.
            /// </summary>
            public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
            {
                return (ElectricFieldIntensityValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
            }
            
            /// <summary>
            /// Only asks the converter whether a path exists from picovolts per metre to the given
            /// unit; nothing is converted.
            /// </summary>
            public bool CanConvertTo(DimUnitId dimUnitId)
            {
                return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
            }

            IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
            {
                return DimUnitConverter.Convert(this, dimUnitId);
            }

            /// <summary>
            /// The preferred unit system is ignored and this value is returned unchanged, boxed
            /// through the interface.
            /// </summary>
            IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
            {
                return this;
            }

            /// <summary>
            /// An argument that is not an IDimValue, null included, returns 0 and so compares as
            /// equal; for example comparing 7 pV/m with a number boxed as an int returns 0. Other
            /// values are wrapped in a DimValue and compared with &lt; and &gt;.
            /// </summary>
            public int CompareTo(object other)
            {
                if (!(other is IDimValue))
                {
                    return 0;
                }

                var otherDV = new DimValue((IDimValue) other);
                if (((DimValue) this) < otherDV)
                {
                    return -1;
                }

                if (((DimValue) this) > otherDV)
                {
                    return 1;
                }

                return 0;
            }

            /// <summary>
            /// The argument is passed unchanged to DimValue.Equals, which decides which object
            /// types can compare equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return ((DimValue) this).Equals(obj);
            }

            /// <summary>
            /// Hashes the DimValue form, keeping the hash consistent with Equals above.
            /// </summary>
            public override int GetHashCode()
            {
                return ((DimValue) this).GetHashCode();
            }

            /// <summary>
            /// Every formatting overload builds the DimValue form and passes true as its last
            /// argument.
            /// </summary>
            public override String ToString()
            {
                return ((DimValue) this).ToString(true);
            }

            /// <summary>
            /// Preferences default to null and are forwarded to DimValue formatting unchanged.
            /// </summary>
            public String ToString(IFormatProvider provider, IDimPreferences preferences = null)
            {
                return ((DimValue) this).ToString(provider, preferences, true);
            }

            public String ToString(string format)
            {
                return ((DimValue) this).ToString(format, true);
            }

            public String ToString(string format, IFormatProvider provider)
            {
                return ((DimValue) this).ToString(format, provider, true);
            }

            public String ToString(string format, IFormatProvider provider, IDimPreferences preferences)
            {
                return ((DimValue) this).ToString(format, provider, preferences, true);
            }

            /// <summary>
            /// SerValue writes this invariant string during data-contract serialization.
            /// </summary>
            public string ToInvariantAsIsString()
            {
                return ((DimValue) this).ToInvariantAsIsString();
            }

            #region IConvertible implementation
            
            /// <summary>
            /// Returning TypeCode.Object makes generic conversion routines rely on ToType rather
            /// than on a primitive conversion.
            /// </summary>
            System.TypeCode IConvertible.GetTypeCode()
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

            /// <summary>
            /// Calls the two-argument ToString overload with null preferences.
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
            /// Returns the raw picovolt-per-metre number, with no rescaling.
            /// </summary>
            double IConvertible.ToDouble(IFormatProvider provider)
            {
                return Value;
            }

            /// <summary>
            /// Tests the target type in order: the general electric-field-intensity type, double,
            /// DimValue or IDimValue. Then it tries any unit-specific type the repository maps to a
            /// unit of this dimension, converting and constructing it through a one-double
            /// constructor. Every other type throws NotSupportedException.
            /// </summary>
            object IConvertible.ToType(Type conversionType, IFormatProvider provider)
            {
                if (conversionType == typeof(ElectricFieldIntensityValue))
                {
                    return (ElectricFieldIntensityValue)this;
                }

                if (conversionType == typeof(double))
                {
                    return ((IConvertible) this).ToDouble(provider);
                }

	            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
                {
                    return (DimValue) this;
                }
 
                IDimUnit targetDimUnit;
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out targetDimUnit) && targetDimUnit.Dimension == Dimension.ElectricFieldIntensity)
                {
                    var dimValue = DimUnitConverter.Convert(this, targetDimUnit.Id);
                    // Activator needs a constructor taking a single double on the target type;
                    // without one this call fails at run time.
                    return Activator.CreateInstance(conversionType, dimValue.Value);
                }

                throw new NotSupportedException();
            }
   
            #endregion


            /// <summary>
            /// The getter emits the invariant, unit-tagged text. The setter parses it with the
            /// invariant culture, limited to electric field intensity, and rescales it, so
            /// serialized data in another unit of this dimension is accepted.
            /// </summary>
            [System.Runtime.Serialization.DataMember(Name = "Value")]
            private string SerValue
            {
				get { return ToInvariantAsIsString(); }
                set
                {
                    var dv = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture);
                    Value = dv.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.PicovoltPerMetre).Value;
                }
            }
		}
}
