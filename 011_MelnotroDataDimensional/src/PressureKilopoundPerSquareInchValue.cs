/*
 * Wraps a double as a pressure whose unit, kilopounds per square inch (ksi), is fixed by the type
 * and never stored. Most operations widen the struct to a DimValue carrying the ksi unit id and
 * let DimValue or DimUnitConverter do the work. Results come back through the explicit cast, which
 * rejects non-pressure values and rescales other pressure units to ksi. Parsing, formatting,
 * equality and hashing follow that same route, while negation and scaling by a double act on Value
 * directly. For data contracts the value is written as one invariant string, and any pressure unit
 * is read back as ksi.
 */
namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Melnotro.Data.Dimensional.TypeConverters;

    /// <summary>
    /// Only SerValue is marked as a data member, so the contract carries a single string named
    /// Value; the public Value property is not itself serialized.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureKilopoundPerSquareInchValueTypeConverter))]
    public struct PressureKilopoundPerSquareInchValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Widening pairs Value with the ksi unit id without rescaling, so 2.5 becomes a DimValue
        /// of 2.5 in that unit.
        /// </summary>
        public static implicit operator DimValue(PressureKilopoundPerSquareInchValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Narrowing accepts any DimValue. A non-pressure unit throws InvalidCastException with the
        /// IncompatibleUnits message, and a pressure in another unit is converted to ksi first.
        /// </summary>
        public static explicit operator PressureKilopoundPerSquareInchValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));
            }

            return new PressureKilopoundPerSquareInchValue(value.ConvertTo((DimUnitId)PressureUnit.KilopoundPerSquareInch).Value);
        }

        public static implicit operator PressureValue(PressureKilopoundPerSquareInchValue value) => new PressureValue(value.Value, value.Unit);
        /// <summary>
        /// This conversion rescales: the PressureValue is converted to ksi from whatever pressure
        /// unit it carries, so the number may change while the quantity stays the same.
        /// </summary>
        public static implicit operator PressureKilopoundPerSquareInchValue(PressureValue value) => new(value.ConvertTo(PressureUnit.KilopoundPerSquareInch).Value);
        public static implicit operator double(PressureKilopoundPerSquareInchValue value) => value.Value;
        /// <summary>
        /// A bare double is taken as already being in ksi, with no conversion: 2.5 becomes 2.5 ksi.
        /// </summary>
        public static implicit operator PressureKilopoundPerSquareInchValue(double value) => new(value);

        /// <summary>
        /// Equality and ordering compare the widened DimValue forms, so these operators follow
        /// DimValue's rules rather than comparing the Value fields directly.
        /// </summary>
        public static bool operator ==(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (DimValue)left == (DimValue)right;
        public static bool operator !=(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (DimValue)left != (DimValue)right;
        public static bool operator <(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (DimValue)left < (DimValue)right;
        public static bool operator <=(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (DimValue)left <= (DimValue)right;
        public static bool operator >(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (DimValue)left > (DimValue)right;
        public static bool operator >=(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (DimValue)left >= (DimValue)right;
        /// <summary>
        /// Negation only flips the sign of Value: 3 ksi becomes -3 ksi.
        /// </summary>
        public static PressureKilopoundPerSquareInchValue operator -(PressureKilopoundPerSquareInchValue dv) => new(-dv.Value);

        /// <summary>
        /// Sum and difference are computed by DimValue and narrowed back through the checked cast,
        /// so the result is returned in ksi.
        /// </summary>
        public static PressureKilopoundPerSquareInchValue operator +(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (PressureKilopoundPerSquareInchValue)((DimValue)left + (DimValue)right);
        public static PressureKilopoundPerSquareInchValue operator -(PressureKilopoundPerSquareInchValue left, PressureKilopoundPerSquareInchValue right) => (PressureKilopoundPerSquareInchValue)((DimValue)left - (DimValue)right);
        /// <summary>
        /// Scaling by a double multiplies Value directly: 2 ksi * 3 gives 6 ksi.
        /// </summary>
        public static PressureKilopoundPerSquareInchValue operator *(PressureKilopoundPerSquareInchValue left, double right) => new(left.Value * right);
        public static PressureKilopoundPerSquareInchValue operator *(double left, PressureKilopoundPerSquareInchValue right) => new(left * right.Value);
        /// <summary>
        /// Multiplying by a DimValue of any dimension gives a DimValue, because DimValue decides
        /// the product's unit.
        /// </summary>
        public static DimValue operator *(PressureKilopoundPerSquareInchValue left, DimValue right) => (DimValue)left * right;
        /// <summary>
        /// Value is divided first, then wrapped and narrowed through DimValue: 9 ksi / 3 gives 3
        /// ksi. A zero divisor follows double rules, giving infinity, or NaN when Value is 0.
        /// </summary>
        public static PressureKilopoundPerSquareInchValue operator /(PressureKilopoundPerSquareInchValue left, double right) => (PressureKilopoundPerSquareInchValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The double is built as a dimensionless DimValue and divided by the pressure, so the
        /// result carries whatever unit DimValue produces.
        /// </summary>
        public static DimValue operator /(double left, PressureKilopoundPerSquareInchValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        public static DimValue operator /(PressureKilopoundPerSquareInchValue left, DimValue right) => (DimValue)left / right;

        #endregion Operators

        #region Methods

        /// <summary>
        /// On failure dv is the default struct, whose Value is 0, so callers must check the
        /// returned flag rather than dv.
        /// </summary>
        public static bool TryParse(string s, out PressureKilopoundPerSquareInchValue dv)
        {
            // The ksi unit id is handed to DimValue.TryParse, and a successful result is narrowed
            // through the explicit cast.
            bool b = DimValue.TryParse(s, PressureKilopoundPerSquareInchUnit.Instance.Id, out DimValue value);
            if (b)
            {
                dv = (PressureKilopoundPerSquareInchValue)value;
            }
            else
            {
                dv = new PressureKilopoundPerSquareInchValue();
            }

            return b;
        }

        /// <summary>
        /// Same flow as the overload above, with the provider and preferences passed through to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out PressureKilopoundPerSquareInchValue dv)
        {
            bool b = DimValue.TryParse(s, provider, preferences, PressureKilopoundPerSquareInchUnit.Instance.Id, out DimValue value);
            if (b)
            {
                dv = (PressureKilopoundPerSquareInchValue)value;
            }
            else
            {
                dv = new PressureKilopoundPerSquareInchValue();
            }

            return b;
        }

        /// <summary>
        /// A parse error surfaces as an exception from DimValue.Parse. A parsed non-pressure value
        /// fails the explicit cast with InvalidCastException.
        /// </summary>
        public static PressureKilopoundPerSquareInchValue Parse(string s)
        {
            return (PressureKilopoundPerSquareInchValue)DimValue.Parse(s, PressureKilopoundPerSquareInchUnit.Instance.Id);
        }

        public static PressureKilopoundPerSquareInchValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (PressureKilopoundPerSquareInchValue)DimValue.Parse(s, PressureKilopoundPerSquareInchUnit.Instance.Id, provider, preferences);
        }

        public PressureKilopoundPerSquareInchValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with the ksi unit id as an argument, then converts the result to ksi, so text in
        /// another pressure unit is stored rescaled.
        /// </summary>
        public PressureKilopoundPerSquareInchValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var result = DimValue.Parse(s, (DimUnitId)PressureUnit.KilopoundPerSquareInch, provider, preferences);
            Value = result.ConvertTo((DimUnitId)PressureUnit.KilopoundPerSquareInch).Value;
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Value is settable on a struct, so assigning it on a copy, such as one read from a
        /// collection, leaves the original unchanged.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit is a constant rather than a field, which is why only the number needs storing.
        /// </summary>
        public PressureUnit Unit => PressureUnit.KilopoundPerSquareInch;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Looks the unit up in DimUnitRepository.Units by the ksi id each time the property is
        /// read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[((IDimValue)this).DimUnitId];

        #endregion Properties

        public PressureKilopoundPerSquareInchValue Abs() => new(Math.Abs(Value));

        /// <summary>
        /// Returns this value unchanged in ksi when the repository marks the unit as standard;
        /// otherwise it converts to pascals.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard
                ? (PressureValue)this
                : (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        public PressureValue ConvertTo(PressureUnit unit) => (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);

        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);

        /// <summary>
        /// Unit auto-selection ignores preferredSystem and always returns this value in ksi.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Any object that is not an IDimValue, including null, compares as 0. Otherwise both sides
        /// are compared as DimValue, giving -1, 1, or 0 when neither is less nor greater.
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
        /// Equals and GetHashCode both delegate to the DimValue form. Changing one without the
        /// other would break lookups in dictionaries and sets.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <summary>
        /// Every ToString overload forwards to the matching DimValue overload with a trailing true
        /// argument.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// This overload also implements IFormattable.
        /// </summary>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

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
            // Resolves to the public ToString(IFormatProvider, IDimPreferences) overload with null
            // preferences, not back to this explicit interface member.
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
            // Returns the stored ksi number without conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known wrapper types are produced directly. Requests for both DimValue and IDimValue
            // return a boxed DimValue.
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
                // Any other type is accepted only if the repository maps it to a pressure unit.
                // The value is converted to that unit and the type is built through a constructor
                // taking the converted double, so asking for the psi struct yields one holding the
                // rescaled number.
                if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var toUnit) && toUnit.Dimension == Dimension.Pressure)
                {

                    var convertedDv = DimUnitConverter.Convert((DimValue)this, toUnit.Id);
                    return Activator.CreateInstance(conversionType, convertedDv.Value);
                }
                else
                {
                    // Types unknown to the repository, and types mapped to another dimension, both
                    // end in NotSupportedException.
                    throw new NotSupportedException();
                }
            }
        }

        #region DataMember Support

        /// <summary>
        /// The data contract stores the whole quantity as one invariant string produced by
        /// ToInvariantAsIsString.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Reading parses the text for any pressure unit in invariant culture and converts
                // it to ksi, so the stored text need not be in ksi.
                var result = DimValue.Parse(value, Dimension.Pressure, System.Globalization.CultureInfo.InvariantCulture);
                Value = result.ConvertTo((DimUnitId)PressureUnit.KilopoundPerSquareInch).Value;
            }
        }

        #endregion DataMember Support

        /// <summary>
        /// Zero is 0 ksi, the same as the default struct value.
        /// </summary>
        public static readonly PressureKilopoundPerSquareInchValue Zero = new(0);
    }
}
