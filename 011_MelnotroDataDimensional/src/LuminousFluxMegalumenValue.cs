/*
 * Holds a double that is always read as megalumen, with the unit implied by the type instead of
 * stored per value. Operations that could involve other units widen the value to DimValue, do the
 * work there, and come back through the explicit cast, which checks the luminous flux dimension
 * and converts the number into megalumen. Negation and scaling by a double leave the unit alone
 * and act on the raw number. Parsing, data contract serialization and IConvertible all finish in
 * that same cast or conversion, so stored numbers are in megalumen.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensional value representing luminous flux in megalumen units.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensions.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminousFluxMegalumenValueTypeConverter))]
    public struct LuminousFluxMegalumenValue
        : IDimValue
        , IComparable
        , IFormattable
        , IConvertible
    {
        #region Constants

        /// <summary>
        /// A default-initialized instance equals this as well, since Value is the only data the
        /// struct stores.
        /// </summary>
        public static readonly LuminousFluxMegalumenValue Zero = new LuminousFluxMegalumenValue(0d);

        #endregion

        #region Conversion Operators

        #region Strong To/From DimValue

        /// <summary>
        /// Pairs the raw number with the fixed megalumen unit; the comparisons and most arithmetic
        /// below depend on this widening.
        /// </summary>
        public static implicit operator DimValue(LuminousFluxMegalumenValue value) => new DimValue(value.Value, value.Unit);
        public static explicit operator LuminousFluxMegalumenValue(DimValue value)
        {
            // Values from any other dimension throw InvalidCastException here, so no operator
            // casting a DimValue result back can store a number in the wrong dimension.
            if (value.DimUnit.Dimension != Dimension.LuminousFlux)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));

            // Whatever luminous flux unit the source holds, ConvertTo rescales it so the stored
            // number is in megalumen.
            return new LuminousFluxMegalumenValue(value.ConvertTo(LuminousFluxUnit.Megalumen).Value);
        }

        #endregion

        #region Special Core Type Conversions

        /// <summary>
        /// The general flux value keeps megalumen as its unit, so no rescaling occurs going out.
        /// </summary>
        public static implicit operator LuminousFluxValue(LuminousFluxMegalumenValue value) => new LuminousFluxValue(value.Value, value.Unit);
        /// <summary>
        /// The general value may carry another flux unit, so it is converted into megalumen before
        /// being stored.
        /// </summary>
        public static implicit operator LuminousFluxMegalumenValue(LuminousFluxValue value) => new LuminousFluxMegalumenValue(value.ConvertTo(LuminousFluxUnit.Megalumen).Value);

        #endregion

        #region Value to and from double

        /// <summary>
        /// Both double conversions are implicit with no checks: a plain number counts as megalumen,
        /// so assigning 7 gives 7 megalumen and converting back gives 7.
        /// </summary>
        public static implicit operator double(LuminousFluxMegalumenValue value) => value.Value;
        public static implicit operator LuminousFluxMegalumenValue(double value) => new LuminousFluxMegalumenValue(value);

        #endregion

        #endregion

        #region Perform Comparisons

        /// <summary>
        /// All comparisons widen both operands to DimValue and use its operators, so equality and
        /// ordering follow DimValue's rules.
        /// </summary>
        public static bool operator == (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => ((DimValue)left) == ((DimValue)right);
        public static bool operator != (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => ((DimValue)left) != ((DimValue)right);
        public static bool operator < (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => ((DimValue)left) < ((DimValue)right);
        public static bool operator <= (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => ((DimValue)left) <= ((DimValue)right);
        public static bool operator > (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => ((DimValue)left) > ((DimValue)right);
        public static bool operator >= (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => ((DimValue)left) >= ((DimValue)right);

        #endregion

        #region Perform Arithmetic

        #region Unary Arithmetic

        /// <summary>
        /// The unit cannot change under negation, so the stored number is flipped directly; 2.5
        /// becomes -2.5.
        /// </summary>
        public static LuminousFluxMegalumenValue operator - (LuminousFluxMegalumenValue dv) => new LuminousFluxMegalumenValue(-dv.Value);

        #endregion

        #region Binary Arithmetic with LuminousFluxMegalumenValue

        /// <summary>
        /// Sum and difference run on DimValue and are cast back, so the result is dimension-checked
        /// again and converted into megalumen.
        /// </summary>
        public static LuminousFluxMegalumenValue operator + (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => (LuminousFluxMegalumenValue)(((DimValue)left) + ((DimValue)right));
        public static LuminousFluxMegalumenValue operator - (LuminousFluxMegalumenValue left, LuminousFluxMegalumenValue right) => (LuminousFluxMegalumenValue)(((DimValue)left) - ((DimValue)right));

        #endregion

        #region Binary Arithmetic with Double

        /// <summary>
        /// Scaling leaves the unit alone and multiplies the raw number: 5 megalumen times 0.5 is
        /// 2.5 megalumen, with either operand first.
        /// </summary>
        public static LuminousFluxMegalumenValue operator * (LuminousFluxMegalumenValue left, double right) => new LuminousFluxMegalumenValue(left.Value * right);
        public static LuminousFluxMegalumenValue operator * (double left, LuminousFluxMegalumenValue right) => new LuminousFluxMegalumenValue(left * right.Value);

        #region Division

        /// <summary>
        /// Division wraps the quotient in a megalumen DimValue and casts it back, giving it the
        /// same check and conversion as addition; the quotient follows double rules, so dividing by
        /// zero yields infinity or NaN before the cast instead of throwing.
        /// </summary>
        public static LuminousFluxMegalumenValue operator / (LuminousFluxMegalumenValue left, double right) => (LuminousFluxMegalumenValue)new DimValue(left.Value / right, left.Unit);

        #endregion

        #endregion

        #region Binary Arithmetic with DimValue

        /// <summary>
        /// A DimValue is returned because the product's unit is decided by DimValue multiplication
        /// and may not be luminous flux.
        /// </summary>
        public static DimValue operator * (LuminousFluxMegalumenValue left, DimValue right) => ((DimValue)left) * right;

        #region Division

        /// <summary>
        /// Wrapping the double as dimensionless lets DimValue perform the whole division; 8 divided
        /// by 4 megalumen runs as 8 dimensionless over 4 megalumen.
        /// </summary>
        public static DimValue operator / (double left, LuminousFluxMegalumenValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right);
        public static DimValue operator / (LuminousFluxMegalumenValue left, DimValue right) => ((DimValue)left) / right;

        #endregion

        #endregion

        #endregion

        #region Parsing

        #region TryParse

        /// <summary>
        /// The parser receives the megalumen unit id with the text; when it succeeds the explicit
        /// cast converts the result into megalumen.
        /// </summary>
        public static bool TryParse(string s, out LuminousFluxMegalumenValue dv)
        {
            if (DimValue.TryParse(s, LuminousFluxMegalumenUnit.Instance.Id, out var tmpDv))
            {
                dv = (LuminousFluxMegalumenValue)tmpDv;
                return true;
            }
            else
            {
                // On failure the out value is the default, equal to Zero, and false is returned.
                dv = default;
                return false;
            }
        }

        /// <summary>
        /// Follows the shorter overload, passing the caller's format provider and preferences on to
        /// DimValue.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxMegalumenValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, LuminousFluxMegalumenUnit.Instance.Id, out var tmpDv))
            {
                dv = (LuminousFluxMegalumenValue)tmpDv;
                return true;
            }
            else
            {
                dv = default;
                return false;
            }
        }

        #endregion

        #region Parse

        /// <summary>
        /// Returns the cast result directly, so a failure in DimValue.Parse or in the dimension
        /// check reaches the caller rather than giving false.
        /// </summary>
        public static LuminousFluxMegalumenValue Parse(string s) => (LuminousFluxMegalumenValue)DimValue.Parse(s, LuminousFluxMegalumenUnit.Instance.Id);
        public static LuminousFluxMegalumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = default) => (LuminousFluxMegalumenValue)DimValue.Parse(s, LuminousFluxMegalumenUnit.Instance.Id, provider, preferences);

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the number as given, read as megalumen; no validation is done, so NaN and
        /// infinities are stored.
        /// </summary>
        public LuminousFluxMegalumenValue(double value)
        {
            Value = value;
        }

        public LuminousFluxMegalumenValue(string s, IFormatProvider provider = default, IDimPreferences preferences = default)
        {
            // Parses with megalumen passed as the unit id and then converts into megalumen, so
            // text in another flux unit is rescaled before storage.
            var tmpDv = DimValue.Parse(s, (DimUnitId)LuminousFluxUnit.Megalumen, provider, preferences);
            Value = tmpDv.ConvertTo(LuminousFluxUnit.Megalumen).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The single piece of stored state; since it is settable and the type is a struct, setting
        /// it on a copy does not affect the original.
        /// </summary>
        public double Value { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Serialized under the name Value as text instead of the double, so the unit is written
        /// with the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The invariant string form keeps written text independent of the current culture.
            get => ToInvariantAsIsString();
            set
            {
                // Any luminous flux unit is accepted in invariant culture with no preferences and
                // converted into megalumen, so text saved in another flux unit still loads.
                var tmpDv = DimValue.Parse(value, Dimension.LuminousFlux, CultureInfo.InvariantCulture, null);
                Value = tmpDv.ConvertTo(LuminousFluxUnit.Megalumen).Value;
            }
        }

        #endregion

        #region Instance Members

        /// <summary>
        /// Fixed by the type instead of stored, so the struct holds only one double.
        /// </summary>
        public LuminousFluxUnit Unit => LuminousFluxUnit.Megalumen;

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Fetched from the repository each time it is read, not cached.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public LuminousFluxMegalumenValue Abs() => new LuminousFluxMegalumenValue(Math.Abs(Value));

        /// <summary>
        /// If the repository marks megalumen as standard the value comes back in megalumen;
        /// otherwise it is converted to lumen.
        /// </summary>
        public LuminousFluxValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? this : (LuminousFluxValue)DimUnitConverter.Convert(this, LuminousFluxUnit.Lumen);

        /// <summary>
        /// The result is the general flux type because the requested unit is only known at run
        /// time.
        /// </summary>
        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit) => (LuminousFluxValue)DimUnitConverter.Convert(this, unit);

        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert(Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// No unit selection happens: the value stays in megalumen regardless of the preferred
        /// system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// An IDimValue is copied into a DimValue and ordered with the less-than and greater-than
        /// operators; if neither is true the result is 0.
        /// </summary>
        public int CompareTo(object other)
        {
            switch (other)
            {
                case IDimValue dimValue:
                    var dv = new DimValue(dimValue);
                    if (((DimValue)this) < dv)
                        return -1;
                    else if (((DimValue)this) > dv)
                        return 1;
                    else
                        return 0;

                // Non-IDimValue arguments, null included, are treated as equal and return 0
                // without throwing.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Equals and GetHashCode both go through the DimValue form, keeping them consistent with
        /// each other.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        #region Formatting

        /// <summary>
        /// Each formatting overload hands off to DimValue with true as the final argument.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);

        public string ToString(IFormatProvider provider, IDimPreferences preferences = default) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion

        #region Interface Implementations

        #region IConvertible

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// Gives the megalumen number with no conversion to another unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// The tests are tried in order and the first one that matches returns.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(LuminousFluxValue))
            {
                return (LuminousFluxValue)this;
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
                // Asking for the interface yields a DimValue.
                return (DimValue)this;
            }
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.LuminousFlux)
            {
                // Any other type is looked up in the repository by CLR type; if its unit is
                // luminous flux, the value is converted to that unit and passed to the type's
                // constructor taking a double.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            else
            {
                // Reached for unknown types and for types mapped to a different dimension.
                throw new NotSupportedException();
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
