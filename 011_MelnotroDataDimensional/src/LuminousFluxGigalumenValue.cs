/*
 * Wraps a double that is always read as a count of gigalumen, so the unit is implied by the type
 * and never stored. Most operations that could cross units go through DimValue: the value is
 * widened to DimValue, the work is done there, and the explicit cast back checks for the luminous
 * flux dimension and converts the number into gigalumen. Operations that cannot change the unit,
 * such as negation and scaling by a double, work on the raw number instead. Parsing, data contract
 * serialization and IConvertible all end in the same cast or conversion, so whatever comes in is
 * stored in gigalumen.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensional value representing luminous flux in gigalumen units.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://dimensions.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminousFluxGigalumenValueTypeConverter))]
    public struct LuminousFluxGigalumenValue
        : IDimValue
        , IComparable
        , IFormattable
        , IConvertible
    {
        #region Constants

        /// <summary>
        /// Default-initialized instances equal this too, since Value is the struct's only stored
        /// data.
        /// </summary>
        public static readonly LuminousFluxGigalumenValue Zero = new LuminousFluxGigalumenValue(0d);

        #endregion

        #region Conversion Operators

        #region Strong To/From DimValue

        /// <summary>
        /// Carries the raw number with the fixed gigalumen unit; every comparison and most of the
        /// arithmetic below rely on this widening.
        /// </summary>
        public static implicit operator DimValue(LuminousFluxGigalumenValue value) => new DimValue(value.Value, value.Unit);
        public static explicit operator LuminousFluxGigalumenValue(DimValue value)
        {
            // A unit from any other dimension is rejected with InvalidCastException, so each
            // operator that casts a DimValue result back cannot store a number in the wrong
            // dimension.
            if (value.DimUnit.Dimension != Dimension.LuminousFlux)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));

            // The source may be in any luminous flux unit; ConvertTo rescales it so the stored
            // number is in gigalumen.
            return new LuminousFluxGigalumenValue(value.ConvertTo(LuminousFluxUnit.Gigalumen).Value);
        }

        #endregion

        #region Special Core Type Conversions

        /// <summary>
        /// The general flux value keeps gigalumen as its unit, so nothing is rescaled on the way
        /// out.
        /// </summary>
        public static implicit operator LuminousFluxValue(LuminousFluxGigalumenValue value) => new LuminousFluxValue(value.Value, value.Unit);
        /// <summary>
        /// Coming back, the general value may hold another flux unit, so it is converted into
        /// gigalumen first.
        /// </summary>
        public static implicit operator LuminousFluxGigalumenValue(LuminousFluxValue value) => new LuminousFluxGigalumenValue(value.ConvertTo(LuminousFluxUnit.Gigalumen).Value);

        #endregion

        #region Value to and from double

        /// <summary>
        /// Both double conversions are implicit and unchecked: a bare number is taken as gigalumen,
        /// so assigning 1.5 gives 1.5 gigalumen and reading it back gives 1.5.
        /// </summary>
        public static implicit operator double(LuminousFluxGigalumenValue value) => value.Value;
        public static implicit operator LuminousFluxGigalumenValue(double value) => new LuminousFluxGigalumenValue(value);

        #endregion

        #endregion

        #region Perform Comparisons

        /// <summary>
        /// Every comparison widens both sides to DimValue and uses its operators, so equality and
        /// ordering follow whatever rules DimValue applies.
        /// </summary>
        public static bool operator == (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => ((DimValue)left) == ((DimValue)right);
        public static bool operator != (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => ((DimValue)left) != ((DimValue)right);
        public static bool operator < (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => ((DimValue)left) < ((DimValue)right);
        public static bool operator <= (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => ((DimValue)left) <= ((DimValue)right);
        public static bool operator > (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => ((DimValue)left) > ((DimValue)right);
        public static bool operator >= (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => ((DimValue)left) >= ((DimValue)right);

        #endregion

        #region Perform Arithmetic

        #region Unary Arithmetic

        /// <summary>
        /// Negation cannot change the unit, so it flips the stored number directly; 4 becomes -4.
        /// </summary>
        public static LuminousFluxGigalumenValue operator - (LuminousFluxGigalumenValue dv) => new LuminousFluxGigalumenValue(-dv.Value);

        #endregion

        #region Binary Arithmetic with LuminousFluxGigalumenValue

        /// <summary>
        /// Sum and difference are computed on DimValue and cast back, which reruns the dimension
        /// check and converts the result into gigalumen.
        /// </summary>
        public static LuminousFluxGigalumenValue operator + (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => (LuminousFluxGigalumenValue)(((DimValue)left) + ((DimValue)right));
        public static LuminousFluxGigalumenValue operator - (LuminousFluxGigalumenValue left, LuminousFluxGigalumenValue right) => (LuminousFluxGigalumenValue)(((DimValue)left) - ((DimValue)right));

        #endregion

        #region Binary Arithmetic with Double

        /// <summary>
        /// Scaling keeps the unit, so it multiplies the raw number: 3 gigalumen times 2 is 6
        /// gigalumen, in either operand order.
        /// </summary>
        public static LuminousFluxGigalumenValue operator * (LuminousFluxGigalumenValue left, double right) => new LuminousFluxGigalumenValue(left.Value * right);
        public static LuminousFluxGigalumenValue operator * (double left, LuminousFluxGigalumenValue right) => new LuminousFluxGigalumenValue(left * right.Value);

        #region Division

        /// <summary>
        /// Division builds a gigalumen DimValue and casts it back, so it passes through the same
        /// check and conversion as addition; the quotient itself follows double rules, so a zero
        /// divisor gives infinity or NaN before the cast rather than an exception.
        /// </summary>
        public static LuminousFluxGigalumenValue operator / (LuminousFluxGigalumenValue left, double right) => (LuminousFluxGigalumenValue)new DimValue(left.Value / right, left.Unit);

        #endregion

        #endregion

        #region Binary Arithmetic with DimValue

        /// <summary>
        /// The product is returned as a DimValue because its unit comes from DimValue
        /// multiplication and need not be luminous flux.
        /// </summary>
        public static DimValue operator * (LuminousFluxGigalumenValue left, DimValue right) => ((DimValue)left) * right;

        #region Division

        /// <summary>
        /// The double is wrapped as a dimensionless value so the whole division can be done by
        /// DimValue; 10 divided by 2 gigalumen runs as 10 dimensionless over 2 gigalumen.
        /// </summary>
        public static DimValue operator / (double left, LuminousFluxGigalumenValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / ((DimValue)right);
        public static DimValue operator / (LuminousFluxGigalumenValue left, DimValue right) => ((DimValue)left) / right;

        #endregion

        #endregion

        #endregion

        #region Parsing

        #region TryParse

        /// <summary>
        /// The gigalumen unit id is handed to the parser along with the text; on success the
        /// explicit cast converts the parsed result into gigalumen.
        /// </summary>
        public static bool TryParse(string s, out LuminousFluxGigalumenValue dv)
        {
            if (DimValue.TryParse(s, LuminousFluxGigalumenUnit.Instance.Id, out var tmpDv))
            {
                dv = (LuminousFluxGigalumenValue)tmpDv;
                return true;
            }
            else
            {
                // On failure the out value is the default, which equals Zero, and false is
                // returned.
                dv = default;
                return false;
            }
        }

        /// <summary>
        /// Same flow as the shorter overload, with the caller's format provider and preferences
        /// passed through to DimValue.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxGigalumenValue dv)
        {
            if (DimValue.TryParse(s, provider, preferences, LuminousFluxGigalumenUnit.Instance.Id, out var tmpDv))
            {
                dv = (LuminousFluxGigalumenValue)tmpDv;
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
        /// The cast result is returned directly, so any failure in DimValue.Parse or in the
        /// dimension check reaches the caller instead of producing false.
        /// </summary>
        public static LuminousFluxGigalumenValue Parse(string s) => (LuminousFluxGigalumenValue)DimValue.Parse(s, LuminousFluxGigalumenUnit.Instance.Id);
        public static LuminousFluxGigalumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = default) => (LuminousFluxGigalumenValue)DimValue.Parse(s, LuminousFluxGigalumenUnit.Instance.Id, provider, preferences);

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the number unchanged as gigalumen; nothing is validated, so NaN and infinities
        /// are kept.
        /// </summary>
        public LuminousFluxGigalumenValue(double value)
        {
            Value = value;
        }

        public LuminousFluxGigalumenValue(string s, IFormatProvider provider = default, IDimPreferences preferences = default)
        {
            // The text is parsed with gigalumen passed as the unit id and then converted into
            // gigalumen, so a string in another flux unit is rescaled before it is stored.
            var tmpDv = DimValue.Parse(s, (DimUnitId)LuminousFluxUnit.Gigalumen, provider, preferences);
            Value = tmpDv.ConvertTo(LuminousFluxUnit.Gigalumen).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The only stored state; it has a setter and the type is a struct, so changing it on a
        /// copy leaves the original untouched.
        /// </summary>
        public double Value { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// The data contract member is named Value but carries text rather than the double, so the
        /// unit travels with the number.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // Uses the invariant string form so the written text does not depend on the current
            // culture.
            get => ToInvariantAsIsString();
            set
            {
                // Reading accepts any luminous flux unit in invariant culture with no preferences,
                // then converts into gigalumen, so text written in another flux unit can still be
                // loaded here.
                var tmpDv = DimValue.Parse(value, Dimension.LuminousFlux, CultureInfo.InvariantCulture, null);
                Value = tmpDv.ConvertTo(LuminousFluxUnit.Gigalumen).Value;
            }
        }

        #endregion

        #region Instance Members

        /// <summary>
        /// The unit is fixed by the type rather than stored, which keeps the struct to a single
        /// double.
        /// </summary>
        public LuminousFluxUnit Unit => LuminousFluxUnit.Gigalumen;

        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Looked up in the repository on each access rather than cached.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];

        public LuminousFluxGigalumenValue Abs() => new LuminousFluxGigalumenValue(Math.Abs(Value));

        /// <summary>
        /// When the repository marks gigalumen as standard the value is returned in gigalumen;
        /// otherwise it is converted to lumen.
        /// </summary>
        public LuminousFluxValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? this : (LuminousFluxValue)DimUnitConverter.Convert(this, LuminousFluxUnit.Lumen);

        /// <summary>
        /// Returns the general flux type because the target unit is only known at run time.
        /// </summary>
        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit) => (LuminousFluxValue)DimUnitConverter.Convert(this, unit);

        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert(Unit, dimUnitId);

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// No unit is chosen: the value is returned in gigalumen whatever system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// Any IDimValue is copied into a DimValue and ordered with the less-than and greater-than
        /// operators; when neither holds the result is 0.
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

                // Anything that is not an IDimValue, including null, compares as equal and returns
                // 0 rather than throwing.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Equals and GetHashCode both use the DimValue form, so the two stay consistent with each
        /// other.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);

        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        #region Formatting

        /// <summary>
        /// Every formatting overload delegates to DimValue and passes true as its last argument.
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
        /// Returns the gigalumen number with no conversion to another unit.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <summary>
        /// The checks run in this order and the first match wins.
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
                // A request for the interface is answered with a DimValue.
                return (DimValue)this;
            }
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.LuminousFlux)
            {
                // Other types are looked up in the repository by CLR type; when the mapped unit is
                // luminous flux, the value is converted into it and passed to that type's
                // constructor taking a double.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            else
            {
                // Any unrecognised type, or one mapped to another dimension, ends here.
                throw new NotSupportedException();
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
