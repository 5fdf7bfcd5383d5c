/*
 * Represents an amount of luminous flux whose unit is fixed at lumens: it stores only a double and
 * always reports LuminousFluxUnit.Lumen as its unit. Nearly every operation casts the struct to
 * DimValue and lets DimValue do the work: comparison, arithmetic, parsing, formatting, hashing and
 * equality. Results come back through the explicit cast from DimValue, which rejects other
 * dimensions and converts to lumens, so any luminous flux result ends up as a lumen number.
 * Conversions link it to LuminousFluxValue, which carries its own unit, and to plain double, which
 * is read as lumens. Serialization stores one invariant string under the name Value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// DataContract serializes only members marked DataMember, so the Value property itself is not
    /// written and the number travels only through the private SerValue string.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(LuminousFluxLumenValueTypeConverter))]
    public struct LuminousFluxLumenValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        public static implicit operator DimValue(LuminousFluxLumenValue value)
        {
            // The unit id always comes from Unit, which is lumens, so 5 becomes a DimValue of 5 in
            // the lumen unit.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        public static explicit operator LuminousFluxLumenValue(DimValue value)
        {
            // Any unit of the LuminousFlux dimension is accepted and converted to lumens before
            // the number is stored; a DimValue of another dimension throws InvalidCastException
            // with the IncompatibleUnits message naming the unit and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.LuminousFlux) throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));
            return new LuminousFluxLumenValue(value.ConvertTo((DimUnitId)LuminousFluxUnit.Lumen).Value);
        }

        public static implicit operator LuminousFluxValue(LuminousFluxLumenValue value)
        {
            // Widening to LuminousFluxValue keeps the number and tags it with Lumen, so nothing is
            // converted.
            return new LuminousFluxValue(value.Value, value.Unit);
        }

        public static implicit operator LuminousFluxLumenValue(LuminousFluxValue value)
        {
            // Although implicit, this conversion rescales: a LuminousFluxValue in another flux
            // unit is converted to lumens first, and only the lumen number is kept while its
            // original unit is dropped.
            return new LuminousFluxLumenValue(value.ConvertTo(LuminousFluxUnit.Lumen).Value);
        }

        public static implicit operator double(LuminousFluxLumenValue value)
        {
            // Both conversions with double treat the number as lumens, so (double)x returns
            // x.Value and assigning 3.0 yields 3 lumens.
            return value.Value;
        }

        public static implicit operator LuminousFluxLumenValue(double value)
        {
            return new LuminousFluxLumenValue(value);
        }

        #region operators
        public static bool operator ==(LuminousFluxLumenValue left,
                      LuminousFluxLumenValue right)
        {
            // All six comparisons cast both operands to lumen DimValues and return DimValue's
            // result unchanged.
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(LuminousFluxLumenValue left,
                      LuminousFluxLumenValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(LuminousFluxLumenValue left,
                     LuminousFluxLumenValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(LuminousFluxLumenValue left,
                      LuminousFluxLumenValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(LuminousFluxLumenValue left,
                     LuminousFluxLumenValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(LuminousFluxLumenValue left,
                      LuminousFluxLumenValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static LuminousFluxLumenValue operator -(LuminousFluxLumenValue dv)
        {
            // Negation works on the raw number because the unit cannot change: -(4 lm) is -4 lm.
            return new LuminousFluxLumenValue(-dv.Value);
        }

        public static LuminousFluxLumenValue operator +(LuminousFluxLumenValue left,
                                       LuminousFluxLumenValue right)
        {
            // The sum goes through DimValue addition, and the explicit cast back re-checks the
            // dimension and converts the result to lumens.
            return (LuminousFluxLumenValue)((DimValue)left + (DimValue)right);
        }

        public static LuminousFluxLumenValue operator -(LuminousFluxLumenValue left,
                                   LuminousFluxLumenValue right)
        {
            return (LuminousFluxLumenValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplication of this DimValue with double
        /// </summary>
        public static LuminousFluxLumenValue operator *(LuminousFluxLumenValue left, double right)
        {
            // Scaling multiplies the stored lumen number directly without DimValue, e.g. 2.5 lm *
            // 4 = 10 lm.
            return new LuminousFluxLumenValue(left.Value * right);
        }

        /// <summary>
        /// Multiplication of this DimValue with double
        /// </summary>
        public static LuminousFluxLumenValue operator *(double left, LuminousFluxLumenValue right)
        {
            return new LuminousFluxLumenValue(left * right.Value);
        }

        public static DimValue operator *(LuminousFluxLumenValue left, DimValue right)
        {
            // A product with an arbitrary DimValue can change the dimension, so the result stays a
            // DimValue rather than being cast back.
            return (DimValue)left * right;
        }

        public static LuminousFluxLumenValue operator /(LuminousFluxLumenValue left, double right)
        {
            // The quotient is rebuilt as a lumen DimValue and cast back; since this is plain
            // double division, dividing by 0 gives an infinity or NaN rather than an exception.
            return (LuminousFluxLumenValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, LuminousFluxLumenValue right)
        {
            // The left number is wrapped as a dimensionless DimValue so DimValue division can
            // derive the reciprocal unit; the result stays a DimValue because it is no longer
            // luminous flux.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(LuminousFluxLumenValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        /// <summary>
        /// Zero lumens, the same as default(LuminousFluxLumenValue), since the unit is fixed and
        /// the default number is 0.
        /// </summary>
        public static readonly LuminousFluxLumenValue Zero = new LuminousFluxLumenValue(0);

        #endregion operators

        #region Parse, ToString

        public static bool TryParse(string s, out LuminousFluxLumenValue dv)
        {
            // The lumen unit id is passed as the default unit, and the cast below converts any
            // other flux unit found in the string to lumens.
            bool b = DimValue.TryParse(s, LuminousFluxLumenUnit.Instance.Id, out var dimValue);
            if (b)
            {
                // The cast throws InvalidCastException, rather than returning false, if the parsed
                // unit is not of the LuminousFlux dimension.
                dv = (LuminousFluxLumenValue)dimValue;
                return b;
            }
            // On failure the out value is zero lumens.
            dv = default;
            return b;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxLumenValue dv)
        {
            // Provider and preferences are handed to DimValue's parser together with the lumen
            // default unit.
            bool b = DimValue.TryParse(s, provider, preferences, LuminousFluxLumenUnit.Instance.Id, out var dimValue);
            if (b)
            {
                dv = (LuminousFluxLumenValue)dimValue;
                return b;
            }
            dv = default;
            return b;
        }

        public static LuminousFluxLumenValue Parse(string s)
        {
            // Bad text surfaces as whatever DimValue.Parse throws; a parsed value of another
            // dimension throws InvalidCastException from the cast.
            return (LuminousFluxLumenValue)DimValue.Parse(s, LuminousFluxLumenUnit.Instance.Id);
        }

        public static LuminousFluxLumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (LuminousFluxLumenValue)DimValue.Parse(s, LuminousFluxLumenUnit.Instance.Id, provider, preferences);
        }

        #endregion Parse, ToString

        /// <summary>
        /// No unit argument exists because the unit is always lumens; the number is taken as
        /// lumens.
        /// </summary>
        public LuminousFluxLumenValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Constructs LuminousFluxLumenValue from string
        /// </summary>
        public LuminousFluxLumenValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Like Parse, the string constructor takes lumens as the default unit and converts
            // any other unit in the string.
            DimValue dv = DimValue.Parse(s, (Melnotro.Data.Dimensional.DimUnitId)Melnotro.Data.Dimensional.LuminousFluxUnit.Lumen, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)LuminousFluxUnit.Lumen).Value;
        }

        /// <summary>
        /// Settable number in lumens; it is the only stored state of the struct.
        /// </summary>
        public double Value
        {
            get; set;
        }

        public LuminousFluxUnit Unit
        {
            // Computed rather than stored, so it cannot be changed and every instance reports
            // lumens.
            get => LuminousFluxUnit.Lumen;
        }

        DimUnitId IDimValue.DimUnitId
        {
            get => (DimUnitId)Unit;
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // Unit metadata comes from a DimUnitRepository lookup keyed by the lumen id on
                // every access.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        public LuminousFluxLumenValue Abs()
        {
            return new LuminousFluxLumenValue(Math.Abs(Value));
        }

        public LuminousFluxValue ToStandardUnit()
        {
            // Either branch returns a LuminousFluxValue in lumens: if the lumen unit is marked
            // standard the value is just relabelled, otherwise DimUnitConverter converts it to
            // lumens.
            if (((IDimValue)this).DimUnit.IsStandard) return (LuminousFluxValue)this;
            return (LuminousFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)LuminousFluxUnit.Lumen);
        }

        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit)
        {
            // The result is a LuminousFluxValue because this struct can only hold lumens; asking
            // for Lumen returns the same number tagged Lumen.
            return (LuminousFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns whatever IDimValue DimUnitConverter produces for the requested unit id.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Automatic unit selection does nothing here: the value is returned as is, whatever
            // the preferred system, so it stays in lumens.
            return this;
        }

        public int CompareTo(object other)
        {
            IDimValue dv = other as IDimValue;
            // Anything that is not an IDimValue, including null, compares as equal, e.g.
            // CompareTo("abc") returns 0.
            if (dv == null) return 0;

            // The other value is wrapped as a DimValue, so any IDimValue is compared through
            // DimValue's operators.
            DimValue dvl = new DimValue(dv);
            if ((DimValue)this < dvl) return -1;
            if ((DimValue)this > dvl) return 1;

            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equality and hash both defer to the lumen DimValue, keeping them consistent with
            // each other and with ==.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            // Every ToString overload here passes true to the matching DimValue.ToString, a flag
            // the LuminousFluxValue overloads leave out.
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
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Written under the data-member name Value as the invariant string of the DimValue, so the
        /// number round-trips regardless of the current culture.
        /// </summary>
        [DataMember(Name = nameof(Value))]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Incoming text is parsed with the invariant culture and limited to the
                // LuminousFlux dimension, then converted, so a value stored in another flux unit
                // is read back as lumens.
                DimValue dimValue = DimValue.Parse(value, Melnotro.Data.Dimensional.Dimension.LuminousFlux, CultureInfo.InvariantCulture, default(IDimPreferences));
                Value = dimValue.ConvertTo((DimUnitId)LuminousFluxUnit.Lumen).Value;
            }
        }

        //IConvertible

        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        /// <summary>
        /// Conversions to primitive types other than double and string throw NotSupportedException.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
        byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
        char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
        short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
        float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider, null); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
        /// <summary>
        /// The only numeric IConvertible result, and it is the lumen number; LuminousFluxValue
        /// throws for the same call.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) { return Value; }
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Requests are matched by exact type in this order; IDimValue is answered with a boxed
            // DimValue.
            if (conversionType == typeof(LuminousFluxValue)) return (LuminousFluxValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue)this;
            if (conversionType == typeof(IDimValue)) return (DimValue)this;

            // Any other type registered in DimUnitRepository.UnitsByType for a LuminousFlux unit
            // is built through Activator from the value converted to that unit, so that type needs
            // a constructor taking one double; unregistered types or types of another dimension
            // throw NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.LuminousFlux)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }
    }
}
