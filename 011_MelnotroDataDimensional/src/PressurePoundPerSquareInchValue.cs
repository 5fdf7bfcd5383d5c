/*
 * Represents a pressure in pounds per square inch (psi) as a single double, with the unit fixed by
 * the type rather than stored. Conversions, comparisons, addition, parsing and text output all
 * widen the value to DimValue with the psi unit id and rely on DimValue, DimUnitConverter and
 * DimUnitRepository. Results are narrowed back through an explicit cast that checks the dimension
 * and rescales to psi. Multiplying or dividing by a double and negating work on Value alone. In
 * data contracts the quantity travels as one invariant string, and any pressure unit found there
 * is converted to psi when read.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// The data contract has one member, the SerValue string named Value. The public Value property
    /// is not marked, so its number reaches the wire only inside that string.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressurePoundPerSquareInchValueTypeConverter))]
    public struct PressurePoundPerSquareInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Widening keeps the number as it is and tags it with the psi unit id: 14.7 becomes a
        /// DimValue of 14.7 in psi.
        /// </summary>
        public static implicit operator DimValue(PressurePoundPerSquareInchValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Explicit narrowing rejects any DimValue whose unit is not a pressure with
        /// InvalidCastException, and rescales other pressure units to psi.
        /// </summary>
        public static explicit operator PressurePoundPerSquareInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }

            return new PressurePoundPerSquareInchValue(value.ConvertTo((DimUnitId)PressureUnit.PoundPerSquareInch).Value);
        }

        public static implicit operator PressureValue(PressurePoundPerSquareInchValue value) => new PressureValue(value.Value, value.Unit);
        /// <summary>
        /// Unlike the double conversion below, this one rescales: the PressureValue is converted to
        /// psi before its number is kept.
        /// </summary>
        public static implicit operator PressurePoundPerSquareInchValue(PressureValue value) => new(value.ConvertTo(PressureUnit.PoundPerSquareInch).Value);
        public static implicit operator double(PressurePoundPerSquareInchValue value) => value.Value;
        /// <summary>
        /// A double is assumed to be psi already: 14.7 turns into 14.7 psi.
        /// </summary>
        public static implicit operator PressurePoundPerSquareInchValue(double value) => new(value);

        /// <summary>
        /// The comparison operators defer to DimValue's operators on the widened values.
        /// </summary>
        public static bool operator ==(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (DimValue)left == (DimValue)right;
        public static bool operator !=(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (DimValue)left < (DimValue)right;
        public static bool operator <=(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >=(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (DimValue)left >= (DimValue)right;
        public static PressurePoundPerSquareInchValue operator -(PressurePoundPerSquareInchValue dv) => new(-dv.Value);

        /// <summary>
        /// Addition and subtraction round-trip through DimValue and the checked narrowing cast, so
        /// the answer is expressed in psi.
        /// </summary>
        public static PressurePoundPerSquareInchValue operator +(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (PressurePoundPerSquareInchValue)((DimValue)left + (DimValue)right);
        public static PressurePoundPerSquareInchValue operator -(PressurePoundPerSquareInchValue left, PressurePoundPerSquareInchValue right) => (PressurePoundPerSquareInchValue)((DimValue)left - (DimValue)right);
        /// <summary>
        /// Scaling multiplies the stored number only: 10 psi * 0.5 gives 5 psi.
        /// </summary>
        public static PressurePoundPerSquareInchValue operator *(PressurePoundPerSquareInchValue left, double right) => new(left.Value * right);
        public static PressurePoundPerSquareInchValue operator *(double left, PressurePoundPerSquareInchValue right) => new(left * right.Value);
        public static DimValue operator *(PressurePoundPerSquareInchValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// Dividing by a double divides Value before re-wrapping: 10 psi / 4 gives 2.5 psi. A zero
        /// divisor gives infinity, or NaN for 0 psi, by double arithmetic.
        /// </summary>
        public static PressurePoundPerSquareInchValue operator /(PressurePoundPerSquareInchValue left, double right) => (PressurePoundPerSquareInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The double is wrapped as a dimensionless DimValue and divided by the pressure, leaving
        /// the resulting unit to DimValue.
        /// </summary>
        public static DimValue operator /(double left, PressurePoundPerSquareInchValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(PressurePoundPerSquareInchValue left, DimValue right) => (DimValue)left / right;

        #endregion Operators

        #region Methods

        /// <summary>
        /// A failed parse leaves dv at its default of 0 psi, which cannot be told apart from a real
        /// zero without the returned flag.
        /// </summary>
        public static bool TryParse(string s, out PressurePoundPerSquareInchValue dv)
        {
            bool b = DimValue.TryParse(s, PressurePoundPerSquareInchUnit.Instance.Id, out DimValue value);
            if (b)
            {
                dv = (PressurePoundPerSquareInchValue)value;
            }
            else
            {
                dv = new PressurePoundPerSquareInchValue();
            }

            return b;
        }

        /// <summary>
        /// Provider and preferences are forwarded unchanged; the result is handled the same way as
        /// in the shorter overload.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressurePoundPerSquareInchValue dv)
        {
            bool b = DimValue.TryParse(s, provider, preferences, PressurePoundPerSquareInchUnit.Instance.Id, out DimValue value);
            if (b)
            {
                dv = (PressurePoundPerSquareInchValue)value;
            }
            else
            {
                dv = new PressurePoundPerSquareInchValue();
            }

            return b;
        }

        /// <summary>
        /// Parse failures surface as exceptions from DimValue.Parse, and a parsed non-pressure
        /// value fails the explicit cast with InvalidCastException.
        /// </summary>
        public static PressurePoundPerSquareInchValue Parse(string s)
        {
            return (PressurePoundPerSquareInchValue)DimValue.Parse(s, PressurePoundPerSquareInchUnit.Instance.Id);
        }

        public static PressurePoundPerSquareInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressurePoundPerSquareInchValue)DimValue.Parse(s, PressurePoundPerSquareInchUnit.Instance.Id, provider, preferences);
        }

        public PressurePoundPerSquareInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The psi id is passed to the parser and the result is converted to psi, so text in
        /// another pressure unit is stored as its psi equivalent.
        /// </summary>
        public PressurePoundPerSquareInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var result = DimValue.Parse(s, (DimUnitId)PressureUnit.PoundPerSquareInch, provider, preferences);
            Value = result.ConvertTo((DimUnitId)PressureUnit.PoundPerSquareInch).Value;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Because Value is a settable property on a struct, it can be changed in place, but only
        /// on the variable itself, not on a copy returned from a property or collection.
        /// </summary>
        public double Value { get; set; }

        public PressureUnit Unit => PressureUnit.PoundPerSquareInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// The unit object is fetched from DimUnitRepository.Units using the psi id on every
        /// access.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

        #endregion Properties

        public PressurePoundPerSquareInchValue Abs() => new(Math.Abs(Value));

        /// <summary>
        /// If the repository flags psi as standard, the value comes back as it is; otherwise it is
        /// converted to pascals.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard
                ? (PressureValue)this
                : (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        public PressureValue ConvertTo(PressureUnit unit) => (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

        /// <summary>
        /// Asks DimUnitConverter whether psi can be converted to the given unit id.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// Ignores the preferred system and returns this value in psi.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Non-IDimValue arguments, null among them, yield 0. Otherwise the result is -1 or 1 from
        /// DimValue's less-than and greater-than operators, and 0 if neither holds.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is not IDimValue)
            {
                return 0;
            }

            var otherDv = new DimValue((IDimValue)other);

            if ((DimValue)this < otherDv)
            {
                return -1;
            }

            return (DimValue)this > otherDv ? 1 : 0;
        }

        /// <summary>
        /// Equals and GetHashCode both go through the DimValue form; keep them paired so hashed
        /// collections keep finding entries.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// All ToString overloads forward to DimValue with true as the last argument. The
        /// two-argument string overload also implements IFormattable.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// This is the text that SerValue writes when serializing.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        //IConvertible interface implementation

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
            // Calls the public ToString(IFormatProvider, IDimPreferences) overload with default
            // preferences. The explicit interface member cannot be reached unqualified, so this
            // does not recurse.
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the psi number as stored, without conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // PressureValue, double, DimValue and IDimValue are answered directly. The IDimValue
            // request is satisfied with a boxed DimValue.
            if (conversionType == typeof(PressureValue))
            {
                return (PressureValue)this;
            }
            else if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            else if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            else if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            else
            {
                // Other types need a repository entry that is a pressure unit. The value is
                // converted to that unit and the type is instantiated with the converted double as
                // its only constructor argument, so asking for the ksi struct yields that struct
                // holding the rescaled number.
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var toUnit) && toUnit.Dimension == Dimension.Pressure)
                {

                    var convertedDv = DimUnitConverter.Convert((DimValue)this, toUnit.Id);
                    return Activator.CreateInstance(conversionType, convertedDv.Value);
                }
                else
                {
                    // A type the repository does not know, or one mapped to another dimension,
                    // throws NotSupportedException.
                    throw new NotSupportedException();
                }
            }
        }

        #region DataMember Support

        [DataMember(Name = "Value")]
        string SerValue
        {
            // Serialization writes the full quantity as text via ToInvariantAsIsString.
            get => ToInvariantAsIsString();
            set
            {
                // Deserialization accepts any pressure unit in invariant culture and stores the
                // psi equivalent.
                var result = DimValue.Parse(value, Dimension.Pressure, System.Globalization.CultureInfo.InvariantCulture);
                Value = result.ConvertTo((DimUnitId)PressureUnit.PoundPerSquareInch).Value;
            }
        }

        #endregion DataMember Support

        /// <summary>
        /// Zero is 0 psi and equals the default struct value.
        /// </summary>
        public static readonly PressurePoundPerSquareInchValue Zero = new(0);
    }
}
