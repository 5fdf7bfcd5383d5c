/*
 * Holds one double, Value, as a luminous flux whose unit is fixed at kilolumen, and connects it to
 * the general DimValue and LuminousFluxValue types. Comparison, addition, subtraction, division,
 * equality, hashing, parsing and formatting convert the value to a DimValue with the kilolumen
 * unit and let DimValue do the work. Results return through the explicit DimValue cast, which
 * rejects other dimensions and converts to kilolumen. Unary minus and multiplication by a double
 * change Value directly. Unit changes use DimUnitConverter, and data-contract serialization keeps
 * only an invariant-culture string.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a luminous flux in Kilolumen.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(LuminousFluxKilolumenValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    public struct LuminousFluxKilolumenValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// default(LuminousFluxKilolumenValue) equals this too, because Value is the only stored
        /// state and starts at 0.
        /// </summary>
        public static readonly LuminousFluxKilolumenValue Zero = new LuminousFluxKilolumenValue(0);

        /// <summary>
        /// The value expressed as an implicit conversion to a non-specific DimValue.
        /// </summary>
        public static implicit operator DimValue(LuminousFluxKilolumenValue value)
        {
            // The fixed Unit means the DimValue always carries the kilolumen unit id, which every
            // DimValue-based operator below depends on.
            return new DimValue(value.Value, value.Unit);
        }

        /// <summary>
        /// A non-specific DimValue expressed as an explicit conversion to a specific LuminousFluxValue unit.
        /// </summary>
        public static explicit operator LuminousFluxKilolumenValue(DimValue value)
        {
            // A value of another dimension fails here, with a message naming its unit and the flux
            // dimension, before conversion is attempted.
            if (value.DimUnit.Dimension != Dimension.LuminousFlux)
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousFlux));
            // A flux value in any other flux unit is rescaled to kilolumen, so the struct never
            // holds an amount in another unit.
            return new LuminousFluxKilolumenValue(value.ConvertTo(LuminousFluxUnit.Kilolumen).Value);
        }

        /// <summary>
        /// The value expressed as an implicit conversion to a non-specific LuminousFluxValue.
        /// </summary>
        public static implicit operator LuminousFluxValue(LuminousFluxKilolumenValue value)
        {
            return new LuminousFluxValue(value.Value, value.Unit);
        }

        /// <summary>
        /// A non-specific LuminousFluxValue expressed as an implicit conversion to a specific LuminousFluxKilolumenValue unit.
        /// </summary>
        public static implicit operator LuminousFluxKilolumenValue(LuminousFluxValue value)
        {
            // Implicit, with no dimension check of its own; the incoming value is converted to
            // kilolumen before it is stored.
            return new LuminousFluxKilolumenValue(value.ConvertTo(LuminousFluxUnit.Kilolumen).Value);
        }

        /// <summary>
        /// Yields the kilolumen number unconverted, whatever unit the receiving code assumes.
        /// </summary>
        public static implicit operator double(LuminousFluxKilolumenValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// The double is read as kilolumen: 1.5 becomes Value 1.5.
        /// </summary>
        public static implicit operator LuminousFluxKilolumenValue(double value)
        {
            return new LuminousFluxKilolumenValue(value);
        }

        public static bool operator ==(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            // The right operand converts to DimValue implicitly too, so both sides share the
            // kilolumen unit and DimValue's equality decides.
            return (DimValue)left == right;
        }

        public static bool operator !=(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            return (DimValue)left != right;
        }

        /// <summary>
        /// The four relational operators follow the same route, so ordering here always matches
        /// DimValue's ordering.
        /// </summary>
        public static bool operator <(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            return (DimValue)left >= right;
        }

        /// <summary>
        /// Unary Minus Operator.
        /// </summary>
        public static LuminousFluxKilolumenValue operator -(LuminousFluxKilolumenValue dv)
        {
            // Negation acts on Value alone: Value 2 gives -2.
            return new LuminousFluxKilolumenValue(-dv.Value);
        }

        public static LuminousFluxKilolumenValue operator +(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            // DimValue computes the sum, and the explicit cast back re-checks the flux dimension
            // and restates the result in kilolumen.
            return (LuminousFluxKilolumenValue)((DimValue)left + right);
        }

        public static LuminousFluxKilolumenValue operator -(LuminousFluxKilolumenValue left, LuminousFluxKilolumenValue right)
        {
            return (LuminousFluxKilolumenValue)((DimValue)left - right);
        }

        public static LuminousFluxKilolumenValue operator *(LuminousFluxKilolumenValue left, double right)
        {
            // Scales Value directly: Value 3 times 2 gives 6, still in kilolumen.
            return new LuminousFluxKilolumenValue(left.Value * right);
        }

        public static LuminousFluxKilolumenValue operator *(double left, LuminousFluxKilolumenValue right)
        {
            return new LuminousFluxKilolumenValue(left * right.Value);
        }

        public static DimValue operator *(LuminousFluxKilolumenValue left, DimValue right)
        {
            // The product stays a DimValue whose unit DimValue's multiplication decides; it is not
            // cast back to this struct.
            return (DimValue)left * right;
        }

        public static LuminousFluxKilolumenValue operator /(LuminousFluxKilolumenValue left, double right)
        {
            // Unlike multiplication by a double, division goes through DimValue and the explicit
            // cast, so the quotient passes the dimension check: Value 9 divided by 3 gives 3.
            return (LuminousFluxKilolumenValue)new DimValue(left.Value / right, left.Unit);
        }

        public static DimValue operator /(double left, LuminousFluxKilolumenValue right)
        {
            // The double is wrapped as a dimensionless DimValue, so the quotient's unit is
            // whatever DimValue's division gives for dimensionless over kilolumen.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(LuminousFluxKilolumenValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        public static bool TryParse(string s, out LuminousFluxKilolumenValue dv)
        {
            // The kilolumen unit id goes to DimValue.TryParse with the string; after success the
            // explicit cast still runs, so a parsed value of another dimension throws
            // InvalidCastException rather than returning false.
            bool result = DimValue.TryParse(s, LuminousFluxKilolumenUnit.Instance.Id, out DimValue dv2);
            if (result)
                dv = (LuminousFluxKilolumenValue)dv2;
            else
                dv = default;
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousFluxKilolumenValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, LuminousFluxKilolumenUnit.Instance.Id, out DimValue dv2);
            if (result)
                dv = (LuminousFluxKilolumenValue)dv2;
            else
                dv = default;
            return result;
        }

        public static LuminousFluxKilolumenValue Parse(string s)
        {
            // Through the explicit cast, a non-flux result throws InvalidCastException and any
            // flux unit is converted to kilolumen.
            var dv = DimValue.Parse(s, LuminousFluxKilolumenUnit.Instance.Id);
            return (LuminousFluxKilolumenValue)dv;
        }

        public static LuminousFluxKilolumenValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, LuminousFluxKilolumenUnit.Instance.Id, provider, preferences);
            return (LuminousFluxKilolumenValue)dv;
        }

        public LuminousFluxKilolumenValue(double value)
        {
            Value = value;
        }

        public LuminousFluxKilolumenValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parsed value is converted to kilolumen directly, without the dimension check the
            // explicit cast performs.
            var dv = DimValue.Parse(s, (DimUnitId)LuminousFluxUnit.Kilolumen, provider, preferences);
            Value = dv.ConvertTo(LuminousFluxUnit.Kilolumen).Value;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Force unit structure implicit conversions.
        /// </summary>
        public LuminousFluxUnit Unit
        {
            // Unit is computed rather than stored, so every instance, default included, reports
            // kilolumen.
            get { return LuminousFluxUnit.Kilolumen; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The IDimUnit is fetched from DimUnitRepository.Units by the fixed unit on every
            // call.
            get { return DimUnitRepository.Units[Unit]; }
        }

        public LuminousFluxKilolumenValue Abs()
        {
            return new LuminousFluxKilolumenValue(Math.Abs(Value));
        }

        public LuminousFluxValue ToStandardUnit()
        {
            // If the kilolumen unit is registered as standard, the value is returned unchanged as
            // a LuminousFluxValue; otherwise DimUnitConverter converts it to lumen.
            if (((IDimValue)this).DimUnit.IsStandard)
                return this;
            return (LuminousFluxValue)DimUnitConverter.Convert(this, LuminousFluxUnit.Lumen);
        }

        public LuminousFluxValue ConvertTo(LuminousFluxUnit unit)
        {
            // The result keeps the requested unit and is not narrowed back to kilolumen.
            return (LuminousFluxValue)DimUnitConverter.Convert(this, unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only unit ids are checked; Value has no effect.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No unit is chosen: the same kilolumen value comes back boxed, whatever
            // preferredSystem is.
            return this;
        }

        /// <summary>
        /// Compares to any object instance.
        /// </summary>
        public int CompareTo(object other) // IComparable
        {
            if (!(other is IDimValue idv))
                return 0;
            // The other value is copied into a DimValue so a value in any unit can be ordered
            // against this one using DimValue's < and >, giving -1, 1 or 0.
            var dv = new DimValue(idv);
            if ((DimValue)this < dv) return -1;
            else if ((DimValue)this > dv) return 1;
            else return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode come from the same kilolumen DimValue, so they match
            // DimValue's behaviour for that value and unit.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
        /// <summary>
        /// All five formatting overloads pass preventUnitConversion: true and differ only in the
        /// format, provider and preferences they forward.
        /// </summary>
        public override string ToString()
        {
            // show unit string unless we are serializing to string using an invariant culture-relative formatting
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // show unit string unless we are serializing to string using an invariant culture-relative formatting
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        public string ToString(string format)
        {
            // show unit string unless we are serializing to string using an invariant culture-relative formatting
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            // show unit string unless we are serializing to string using an invariant culture-relative formatting
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            // show unit string unless we are serializing to string using an invariant culture-relative formatting
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        public string ToInvariantAsIsString()
        {
            // The SerValue getter writes this string, so its format must remain readable by the
            // SerValue setter.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        TypeCode IConvertible.GetTypeCode() // IConvertible
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider) // IConvertible
        {
            // Forwards to the public ToString(IFormatProvider, IDimPreferences) with no
            // preferences.
            return ToString(provider);
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider) // IConvertible
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble(IFormatProvider provider) // IConvertible
        {
            // Returns the kilolumen number as stored, with no unit conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider) // IConvertible
        {
            // An IDimValue target receives a boxed DimValue, not this struct.
            if (conversionType == typeof(LuminousFluxValue))
                return (LuminousFluxValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // A flux type registered in UnitsByType is created by Activator.CreateInstance from
            // the converted double, so it needs a constructor taking one double; a registered
            // LuminousFluxFemtolumenValue, for example, would be built from the femtolumen number.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.LuminousFlux)
                {
                    var value = DimUnitConverter.Convert((DimValue)this, unit.Id);
                    return Activator.CreateInstance(conversionType, value.Value);
                }
            }

            // Reached for unregistered types and for registered types of another dimension.
            throw new NotSupportedException();
        }

        #region Serialization

        // The 'SerValue' getter/setter is only used in serialization scenarios.
        // It is not otherwise used by this class.
        // For typical cross-language serialization compatilibility (e.g., .NET XmlSerializer and XmlReader/XmlWriter), the returned value must be independent of the output media (i.e., independent output culture).
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing by dimension rather than by the kilolumen unit lets a stored string in
                // any flux unit load; the next line converts it to kilolumen before setting Value.
                var dv = DimValue.Parse(value, Dimension.LuminousFlux, CultureInfo.InvariantCulture);    // For typical cross-language serialization compatilibility, the parse format must be independent of the input media (i.e., independent input culture).
                Value = dv.ConvertTo(LuminousFluxUnit.Kilolumen).Value;
            }
        }

        #endregion

    }
}
