/*
 * Represents a noise current density whose unit is fixed to ampere per square root hertz, so the
 * struct stores only a double Value and Unit is a constant. Almost every operation converts to the
 * general DimValue and lets DimValue or DimUnitConverter do the comparison, arithmetic, parsing,
 * formatting or unit conversion. Where a typed result is needed, it casts back through the
 * explicit operator, which checks the dimension and rescales into ampere per square root hertz.
 * Implicit conversions to and from double and NoiseCurrentDensityValue let it mix with plain
 * numbers and with the unit-carrying struct. For data contracts the quantity travels as one
 * invariant string through the private SerValue property.
 */
using Melnotro.Data.Dimensional.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A Data Transfer Object (DTO) that represents NoiseCurrentDensity value expressed in default NoiseCurrentDensity unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.NoiseCurrentDensityAmperePerSquareRootHertzValueTypeConverter))]
    public struct NoiseCurrentDensityAmperePerSquareRootHertzValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Widening to DimValue pairs Value with the fixed unit id. Most operators and all
        /// formatting below go through this conversion, so its result decides equality, ordering
        /// and text.
        /// </summary>
        public static implicit operator DimValue(NoiseCurrentDensityAmperePerSquareRootHertzValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Narrowing from DimValue throws InvalidCastException when the unit belongs to another
        /// dimension. Otherwise the quantity is converted into ampere per square root hertz, so a
        /// DimValue in another noise current density unit is rescaled rather than copied, while one
        /// already in that unit with Value 2 yields Value 2.
        /// </summary>
        public static explicit operator NoiseCurrentDensityAmperePerSquareRootHertzValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.NoiseCurrentDensity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseCurrentDensity));
            }
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(value.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz).Value);
        }

        /// <summary>
        /// Keeps the number and tags it with the fixed unit, so no conversion takes place in this
        /// direction.
        /// </summary>
        public static implicit operator NoiseCurrentDensityValue(NoiseCurrentDensityAmperePerSquareRootHertzValue value)
        {
            return new NoiseCurrentDensityValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts the unit-carrying value into ampere per square root hertz before taking its
        /// number, so the quantity is kept even though the source unit is dropped.
        /// </summary>
        public static implicit operator NoiseCurrentDensityAmperePerSquareRootHertzValue(NoiseCurrentDensityValue value)
        {
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(value.ConvertTo(NoiseCurrentDensityUnit.AmperePerSquareRootHertz).Value);
        }

        /// <summary>
        /// Drops the unit; the double returned is always the number in ampere per square root
        /// hertz.
        /// </summary>
        public static implicit operator double(NoiseCurrentDensityAmperePerSquareRootHertzValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is read as ampere per square root hertz, so 3 becomes a value of 3 in that
        /// unit.
        /// </summary>
        public static implicit operator NoiseCurrentDensityAmperePerSquareRootHertzValue(double value)
        {
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(value);
        }
      
        /// <summary>
        /// Equality and ordering compare the DimValue forms, so the result follows DimValue's
        /// operators rather than a direct comparison of the doubles.
        /// </summary>
        public static bool operator ==(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negation stays inside this struct, because with a fixed unit only the sign of Value
        /// changes.
        /// </summary>
        public static NoiseCurrentDensityAmperePerSquareRootHertzValue operator -(NoiseCurrentDensityAmperePerSquareRootHertzValue dv)
        {
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference are computed by DimValue and cast back, so the result passes the
        /// dimension check and conversion of the explicit operator.
        /// </summary>
        public static NoiseCurrentDensityAmperePerSquareRootHertzValue operator +(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (NoiseCurrentDensityAmperePerSquareRootHertzValue)((DimValue)left + (DimValue)right);
        }

        public static NoiseCurrentDensityAmperePerSquareRootHertzValue operator -(NoiseCurrentDensityAmperePerSquareRootHertzValue left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return (NoiseCurrentDensityAmperePerSquareRootHertzValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the dimension, so Value is multiplied directly; 2 times
        /// 1.5 gives 3.
        /// </summary>
        public static NoiseCurrentDensityAmperePerSquareRootHertzValue operator *(NoiseCurrentDensityAmperePerSquareRootHertzValue left, double right)
        {
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(left.Value * right);
        }

        public static NoiseCurrentDensityAmperePerSquareRootHertzValue operator *(double left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the product stays a
        /// DimValue and is not cast back.
        /// </summary>
        public static DimValue operator *(NoiseCurrentDensityAmperePerSquareRootHertzValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        public static NoiseCurrentDensityAmperePerSquareRootHertzValue operator /(NoiseCurrentDensityAmperePerSquareRootHertzValue left, double right)
        {
            // The division itself happens in double before DimValue sees it, so 6 divided by 2
            // gives 3. Dividing by zero follows double rules and gives infinity or NaN. The result
            // then goes through DimValue and the explicit cast back.
            return (NoiseCurrentDensityAmperePerSquareRootHertzValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, NoiseCurrentDensityAmperePerSquareRootHertzValue right)
        {
            // Wraps the scalar as a dimensionless DimValue so that DimValue division yields the
            // reciprocal quantity, which cannot be this struct and therefore stays a DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// A quotient by any DimValue stays general, since its dimension depends on the divisor.
        /// </summary>
        public static DimValue operator /(NoiseCurrentDensityAmperePerSquareRootHertzValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

      
        #endregion

        #region Parsing


        /// <summary>
        /// Passes this struct's unit id to DimValue.TryParse and, on success, casts the result,
        /// which converts it into ampere per square root hertz. The explicit cast would throw if
        /// the parsed unit belonged to another dimension.
        /// </summary>
        public static bool TryParse(string s, out NoiseCurrentDensityAmperePerSquareRootHertzValue dv)
        {
            bool result = DimValue.TryParse(s, NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance.Id, out var value);
            if (result)
            {
                dv = (NoiseCurrentDensityAmperePerSquareRootHertzValue)value;
                return result;
            }
            else
            {
                // On failure the out value is the default struct, whose Value is 0, and false is
                // returned.
                dv = default(NoiseCurrentDensityAmperePerSquareRootHertzValue);
                return result;
            }
        }


        /// <summary>
        /// Follows the same flow as the short overload, with the format provider and preferences
        /// handed to DimValue.TryParse unchanged.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseCurrentDensityAmperePerSquareRootHertzValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance.Id, out var value);
            if (result)
            {
                dv = (NoiseCurrentDensityAmperePerSquareRootHertzValue) value;
                return result;
            }
            else
            {
                dv = default(NoiseCurrentDensityAmperePerSquareRootHertzValue);
                return result;
            }
        }

        /// <summary>
        /// Has no failure result: any error raised by DimValue.Parse or by the explicit cast
        /// propagates to the caller.
        /// </summary>
        public static NoiseCurrentDensityAmperePerSquareRootHertzValue Parse(string s)
        {
            return (NoiseCurrentDensityAmperePerSquareRootHertzValue) DimValue.Parse(s, NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance.Id);
        }

        public static NoiseCurrentDensityAmperePerSquareRootHertzValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (NoiseCurrentDensityAmperePerSquareRootHertzValue) DimValue.Parse(s, NoiseCurrentDensityAmperePerSquareRootHertzUnit.Instance.Id, provider, preferences);
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Chaining to this() zero-initializes the struct before the auto-property Value is
        /// assigned.
        /// </summary>
        public NoiseCurrentDensityAmperePerSquareRootHertzValue(double value)
            : this()
        {
            Value = value;
        }     

        /// <summary>
        /// Passes the fixed unit id to DimValue.Parse and then converts the parsed result into
        /// ampere per square root hertz, so only the number in that unit is kept.
        /// </summary>
        public NoiseCurrentDensityAmperePerSquareRootHertzValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parseResult = DimValue.Parse(s, (DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz, provider, preferences);
            Value = parseResult.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz).Value;
        }
        #endregion

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
		/// Gets the unit in which this NoiseCurrentDensity value is expressed. This value is fixed and cannot be changed.
		/// </summary>
		/// <value>The unit in which this NoiseCurrentDensity value is expressed.</value>
		public NoiseCurrentDensityUnit Unit => NoiseCurrentDensityUnit.AmperePerSquareRootHertz;
        /// <summary>
        /// Exposes the constant unit to the interface as a DimUnitId; Value is the struct's only
        /// state.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Looks the unit object up in DimUnitRepository on every access rather than caching it.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

        /// <summary>
        /// Return a new NoiseCurrentDensityAmperePerSquareRootHertzValue whose value is the absolute value of this NoiseCurrentDensityAmperePerSquareRootHertzValue.
        /// </summary>
        public NoiseCurrentDensityAmperePerSquareRootHertzValue Abs()
        {
            return new NoiseCurrentDensityAmperePerSquareRootHertzValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns this value, implicitly widened to NoiseCurrentDensityValue, when the repository
        /// flags its unit as standard. Otherwise it goes through DimUnitConverter into ampere per
        /// square root hertz.
        /// </summary>
        public NoiseCurrentDensityValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz);
        }

        /// <summary>
        /// The result is the unit-carrying struct because the target unit may differ from the fixed
        /// one; the cast back keeps the target unit.
        /// </summary>
        public NoiseCurrentDensityValue ConvertTo(NoiseCurrentDensityUnit unit)
        {
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only asks the converter whether the fixed unit converts to the given id; nothing is
        /// converted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Ignores the preferred system and returns the value as it is, since this struct cannot
        /// hold any other unit.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #region IComparable Members

        /// <summary>
        /// Anything that is not an IDimValue, null included, ranks as equal and returns 0.
        /// Otherwise the other value is wrapped in DimValue, and DimValue's &lt; and &gt; decide
        /// the order: 1 against 2 gives -1, and equal quantities give 0.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }

            DimValue otherV2 = new DimValue((IDimValue)other);
            if (this < otherV2)
            {
                return -1;
            }
            else if (this > otherV2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #endregion

        #region IFormattable Members


        /// <summary>
        /// Every formatting overload converts to DimValue and passes true as DimValue's last
        /// argument, whereas NoiseCurrentDensityValue passes false or omits it.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Equals and GetHashCode both come from the DimValue form, so a change to one has to be
        /// matched in the other.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            return ((DimValue) this).ToString(true);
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
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        #endregion

        /// <summary>
        /// Produces the invariant text that SerValue writes and later parses back.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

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

        /// <summary>
        /// Returns Value directly, always in ampere per square root hertz; the provider is ignored.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Targets are tried in this order: the unit-carrying struct, double, DimValue, IDimValue
        /// (answered with a DimValue), then any type registered in DimUnitRepository.UnitsByType
        /// whose unit has this dimension. Any other target throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(NoiseCurrentDensityValue))
            {
                return (NoiseCurrentDensityValue) this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue) this;
            }
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit))
            {
                if (unit.Dimension == Dimension.NoiseCurrentDensity)
                {
                    // Converts into the registered unit, then builds the target through Activator
                    // by passing the converted number. The target type therefore needs a public
                    // constructor that accepts a single double.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }
        #endregion

        #region DataMember

        /// <summary>
        /// Data contracts see one string member named Value instead of the double, so the unit text
        /// travels together with the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => this.ToInvariantAsIsString();
            set
            {
                // Parses by dimension with the invariant culture, so text in any noise current
                // density unit is accepted and then converted into ampere per square root hertz
                // before being stored.
                var result = DimValue.Parse(value, Dimension.NoiseCurrentDensity, CultureInfo.InvariantCulture);
                this.Value = result.ConvertTo((DimUnitId)NoiseCurrentDensityUnit.AmperePerSquareRootHertz).Value;
            }
        }
        #endregion

        /// <summary>
        /// Shared zero in the fixed unit.
        /// </summary>
        public static readonly NoiseCurrentDensityAmperePerSquareRootHertzValue Zero = new NoiseCurrentDensityAmperePerSquareRootHertzValue(0);
    }
}
