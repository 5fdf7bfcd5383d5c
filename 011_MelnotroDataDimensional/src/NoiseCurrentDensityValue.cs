/*
 * Carries a noise current density as a double Value together with the NoiseCurrentDensityUnit it
 * is expressed in, and both can be set. Operators, parsing, formatting, equality and unit
 * conversion turn the struct into a DimValue and let DimValue or DimUnitConverter do the work.
 * Results come back through the explicit operator, which rejects other dimensions but keeps
 * whatever noise current density unit the result carries. Negation and scalar multiplication keep
 * the operand's unit without any conversion. For data contracts the number and its unit travel as
 * one invariant string.
 */
using Melnotro.Data.Dimensional.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// A Data Transfer Object (DTO) that represents NoiseCurrentDensity value together with the NoiseCurrentDensity unit it is expressed in.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(TypeConverters.NoiseCurrentDensityValueTypeConverter))]
    public struct NoiseCurrentDensityValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Widening to DimValue pairs Value with the stored unit; equality, ordering, arithmetic
        /// and text all go through this form.
        /// </summary>
        public static implicit operator DimValue(NoiseCurrentDensityValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Throws InvalidCastException for a unit of another dimension. Otherwise the unit id is
        /// cast straight to NoiseCurrentDensityUnit and the number is kept, so no rescaling happens
        /// here.
        /// </summary>
        public static explicit operator NoiseCurrentDensityValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.NoiseCurrentDensity)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.NoiseCurrentDensity));
            }
            return new NoiseCurrentDensityValue(value.Value, (NoiseCurrentDensityUnit) value.DimUnitId.UnitId);
        }
      
        /// <summary>
        /// Comparisons are made on the DimValue forms, so how two values in different units compare
        /// is decided by DimValue's operators.
        /// </summary>
        public static bool operator ==(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negation and scalar multiplication keep the operand's unit: 2 in some unit times 3 gives
        /// 6 in that same unit.
        /// </summary>
        public static NoiseCurrentDensityValue operator -(NoiseCurrentDensityValue dv)
        {
            return new NoiseCurrentDensityValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Sum and difference come from DimValue; the result carries whatever unit DimValue gives
        /// it, and the cast back keeps that unit.
        /// </summary>
        public static NoiseCurrentDensityValue operator +(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (NoiseCurrentDensityValue)((DimValue)left + (DimValue)right);
        }

        public static NoiseCurrentDensityValue operator -(NoiseCurrentDensityValue left, NoiseCurrentDensityValue right)
        {
            return (NoiseCurrentDensityValue)((DimValue)left - (DimValue)right);
        }

        public static NoiseCurrentDensityValue operator *(NoiseCurrentDensityValue left, double right)
        {
            return new NoiseCurrentDensityValue(left.Value * right, left.Unit);
        }

        public static NoiseCurrentDensityValue operator *(double left, NoiseCurrentDensityValue right)
        {
            return new NoiseCurrentDensityValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue may change the dimension, so the product remains a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(NoiseCurrentDensityValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Scalar division is computed in double in the left operand's unit, then passes through
        /// DimValue and the explicit cast, which keeps that unit; 6 divided by 2 gives 3 in the
        /// same unit.
        /// </summary>
        public static NoiseCurrentDensityValue operator /(NoiseCurrentDensityValue left, double right)
        {
            return (NoiseCurrentDensityValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// Wraps the scalar as dimensionless so that DimValue division yields the reciprocal
        /// quantity, which cannot be this struct.
        /// </summary>
        public static DimValue operator /(double left, NoiseCurrentDensityValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        public static DimValue operator /(NoiseCurrentDensityValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

      
        #endregion

        #region Parsing


        /// <summary>
        /// Parses against the dimension rather than a unit, and the cast keeps whichever noise
        /// current density unit DimValue reports. On failure dv is the default struct and false is
        /// returned.
        /// </summary>
        public static bool TryParse(string s, out NoiseCurrentDensityValue dv)
        {
            bool result = DimValue.TryParse(s, Dimension.NoiseCurrentDensity, out var value);
            if (result)
            {
                dv = (NoiseCurrentDensityValue)value;
                return result;
            }
            else
            {
                dv = default(NoiseCurrentDensityValue);
                return result;
            }
        }


        /// <summary>
        /// Overloads that take a NoiseCurrentDensityUnit pass that unit's id to DimValue instead of
        /// the dimension; the result is still cast without conversion.
        /// </summary>
        public static bool TryParse(string s, NoiseCurrentDensityUnit unit, out NoiseCurrentDensityValue dv)
        {
            bool result = DimValue.TryParse(s, (DimUnitId) unit, out var value);
            if (result)
            {
                dv = (NoiseCurrentDensityValue) value;
                return result;
            }
            else
            {
                dv = default(NoiseCurrentDensityValue);
                return result;
            }
        }


        /// <summary>
        /// The provider and preferences are handed to DimValue.TryParse unchanged; the success and
        /// failure paths match the simpler overloads.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out NoiseCurrentDensityValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, Dimension.NoiseCurrentDensity, out var value);
            if (result)
            {
                dv = (NoiseCurrentDensityValue) value;
                return result;
            }
            else
            {
                dv = default(NoiseCurrentDensityValue);
                return result;
            }
        }


        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, NoiseCurrentDensityUnit unit, out NoiseCurrentDensityValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out var value);
            if (result)
            {
                dv = (NoiseCurrentDensityValue) value;
                return result;
            }
            else
            {
                dv = default(NoiseCurrentDensityValue);
                return result;
            }
        }

        /// <summary>
        /// The Parse overloads mirror TryParse but have no failure result: errors from
        /// DimValue.Parse or from the explicit cast propagate to the caller.
        /// </summary>
        public static NoiseCurrentDensityValue Parse(string s)
        {
            return (NoiseCurrentDensityValue) DimValue.Parse(s, Dimension.NoiseCurrentDensity);
        }

        public static NoiseCurrentDensityValue Parse(string s, NoiseCurrentDensityUnit unit)
        {
            return (NoiseCurrentDensityValue) DimValue.Parse(s, (DimUnitId) unit);
        }

        public static NoiseCurrentDensityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (NoiseCurrentDensityValue) DimValue.Parse(s, Dimension.NoiseCurrentDensity, provider, preferences);
        }

        public static NoiseCurrentDensityValue Parse(string s, NoiseCurrentDensityUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (NoiseCurrentDensityValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);
        }
        #endregion


        #region Constructors

        /// <summary>
        /// Chaining to this() zero-initializes the struct so that both auto-properties can be
        /// assigned.
        /// </summary>
        public NoiseCurrentDensityValue(double value, NoiseCurrentDensityUnit unit)
            : this()
        {
            Value = value;
            Unit = unit;
        }     

        /// <summary>
        /// Parses by dimension and keeps the parsed unit as it is, unlike the fixed-unit struct,
        /// which converts.
        /// </summary>
        public NoiseCurrentDensityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parseResult = DimValue.Parse(s, Dimension.NoiseCurrentDensity, provider, preferences);
            Value = parseResult.Value;
            Unit = (NoiseCurrentDensityUnit)parseResult.DimUnitId.UnitId;
        }

        #endregion

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
		/// Gets or sets the unit in which this NoiseCurrentDensity value is expressed.
		/// </summary>
		/// <value>The unit in which this NoiseCurrentDensity value is expressed.</value>
		public NoiseCurrentDensityUnit Unit { get; set; }


        /// <summary>
        /// Casts the stored enum to the DimUnitId key that DimUnitRepository is indexed by.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

        /// <summary>
        /// Return a new NoiseCurrentDensityValue whose value is the absolute value of this NoiseCurrentDensityValue.
        /// </summary>
        public NoiseCurrentDensityValue Abs()
        {
            return new NoiseCurrentDensityValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Returns the value unchanged when its current unit is flagged as standard; any other unit
        /// is converted to ampere per square root hertz.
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
        /// Returns a new value; this struct's Value and Unit are left unmodified.
        /// </summary>
        public NoiseCurrentDensityValue ConvertTo(NoiseCurrentDensityUnit unit)
        {
            return (NoiseCurrentDensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The choice of unit for the preferred system is left entirely to DimUnitConverter.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }

        #region IComparable Members

        /// <summary>
        /// Arguments that are not an IDimValue, null included, compare as equal and return 0.
        /// Otherwise the other value is wrapped in DimValue and DimValue's &lt; and &gt; decide, so
        /// a smaller quantity here gives -1.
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
        /// Formatting delegates to DimValue with the stored unit; some overloads pass false as the
        /// last argument and the others omit it.
        /// </summary>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue form, so changing one calls for changing
        /// the other.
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
            return ((DimValue) this).ToString();
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        #endregion

        /// <summary>
        /// Gives the invariant text, unit included, that SerValue writes.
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
        /// Throws rather than returning Value, which on its own would lose Unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Targets are tried in this order: this struct, double, DimValue, IDimValue (answered with
        /// a DimValue), then a type registered in DimUnitRepository.UnitsByType for this dimension.
        /// Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(NoiseCurrentDensityValue))
            {
                return this;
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
                    // Converts into the registered unit first, then hands the converted number to
                    // the target's constructor through Activator. The target must therefore expose
                    // a public constructor that takes a single double.
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
                }
            }

            throw new NotSupportedException();
        }
        #endregion

        #region DataMember

        /// <summary>
        /// Data contracts see one string member named Value that holds both the number and the
        /// unit, so the unit survives a round trip.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => this.ToInvariantAsIsString();
            set
            {
                // Parses by dimension with the invariant culture and stores both the parsed unit
                // and its number without conversion.
                var result = DimValue.Parse(value, Dimension.NoiseCurrentDensity, CultureInfo.InvariantCulture);
                this.Unit = (NoiseCurrentDensityUnit)result.DimUnitId.UnitId;
                this.Value = result.Value;
            }
        }
        #endregion

        /// <summary>
        /// Shared zero expressed in ampere per square root hertz.
        /// </summary>
        public static readonly NoiseCurrentDensityValue Zero = new NoiseCurrentDensityValue(0, NoiseCurrentDensityUnit.AmperePerSquareRootHertz);
    }
}
