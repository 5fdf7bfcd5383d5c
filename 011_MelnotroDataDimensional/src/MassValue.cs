/*
 * Represents a mass as a number together with its own MassUnit, both stored and both settable, so
 * the value keeps whatever unit it was built, parsed or cast with. Casting from DimValue, parsing,
 * the string constructor and deserialization all take the unit from the source and do not convert.
 * Negation, Abs and multiplication by a double keep the current unit. Addition, subtraction,
 * comparisons, equality, hashing and formatting delegate to a DimValue built from Value and Unit,
 * with results cast back without conversion. ToStandardUnit returns the value itself when its unit
 * is flagged standard and otherwise converts to kilograms, while AutoSelectUnit leaves the choice
 * of unit to DimUnitConverter.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensional value with Mass dimension and Mass unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(MassValueTypeConverter))]
    public struct MassValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Represent and convert

        /// <summary>
        /// Data-contract surrogate serialized under the member name Value; it carries the unit too,
        /// through the invariant text of the DimValue built from Value and Unit.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The string is the single serialized member, so Value and Unit are written and
            // restored together through it.
            get => ToInvariantAsIsString();
            set
            {
                // Parses by the Mass dimension in the invariant culture, so the stored text reads
                // the same whatever the current culture is.
                var dv = DimValue.Parse(value, Dimension.Mass, CultureInfo.InvariantCulture);
                // The parsed unit id is cast straight to MassUnit. This relies on MassUnit's
                // numeric values matching the mass unit ids, the same mapping that the
                // (DimUnitId)Unit casts use in reverse.
                Unit = (MassUnit)dv.DimUnitId.UnitId;
                // Stored as parsed with no conversion: a value read as 500 grams keeps Value 500
                // and Unit Gram.
                Value = dv.Value;
            }
        }

        /// <inheritdoc />
        public static implicit operator DimValue(MassValue value) => new(value.Value, (DimUnitId)value.Unit);

        /// <inheritdoc />
        public static explicit operator MassValue(DimValue value)
        {
            // Only the dimension is checked, so any mass unit passes. Other dimensions raise
            // InvalidCastException with the IncompatibleUnits resource filled with the source unit
            // and Mass.
            if (value.DimUnit.Dimension != Dimension.Mass)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Mass));
            }

            // Keeps the source unit: a DimValue of 0.5 kilogram becomes Value 0.5 with Unit
            // Kilogram. Addition, subtraction, division by a double and every Parse and TryParse
            // overload return through this cast, so their results carry whatever unit the DimValue
            // had.
            return new MassValue(value.Value, (MassUnit)value.DimUnitId.UnitId);
        }

        /// <inheritdoc />
        public static bool operator ==(MassValue left, MassValue right) => (DimValue)left == (DimValue)right;
        /// <inheritdoc />
        public static bool operator !=(MassValue left, MassValue right) => (DimValue)left != (DimValue)right;
        /// <inheritdoc />
        public static bool operator <(MassValue left, MassValue right) => (DimValue)left < (DimValue)right;
        /// <inheritdoc />
        public static bool operator <=(MassValue left, MassValue right) => (DimValue)left <= (DimValue)right;
        /// <inheritdoc />
        public static bool operator >(MassValue left, MassValue right) => (DimValue)left > (DimValue)right;
        /// <inheritdoc />
        public static bool operator >=(MassValue left, MassValue right) => (DimValue)left >= (DimValue)right;

        /// <inheritdoc />
        public static MassValue operator -(MassValue dv) => new(-dv.Value, dv.Unit);

        /// <inheritdoc />
        public static MassValue operator +(MassValue left, MassValue right) => (MassValue)((DimValue)left + (DimValue)right);
        /// <inheritdoc />
        public static MassValue operator -(MassValue left, MassValue right) => (MassValue)((DimValue)left - (DimValue)right);

        /// <inheritdoc />
        public static MassValue operator *(MassValue left, double right) => new(left.Value * right, left.Unit);
        /// <inheritdoc />
        public static MassValue operator *(double left, MassValue right) => new(left * right.Value, right.Unit);
        /// <inheritdoc />
        public static DimValue operator *(MassValue left, DimValue right) => (DimValue)left * right;

        /// <inheritdoc />
        public static MassValue operator /(MassValue left, double right) => (MassValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <inheritdoc />
        public static DimValue operator /(double left, MassValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        /// <inheritdoc />
        public static DimValue operator /(MassValue left, DimValue right) => (DimValue)left / right;

        /// <inheritdoc />
        public static bool TryParse(string s, out MassValue dv)
        {
            // Parses by dimension rather than by unit, so the resulting unit is the one
            // DimValue.TryParse assigns to the text, kept by the cast.
            var success = DimValue.TryParse(s, Dimension.Mass, out var vdv);
            if (success)
            {
                dv = (MassValue)vdv;
                return success;
            }

            // On failure dv is default, with Value 0 and Unit set to default(MassUnit), not
            // assigned Kilogram as Zero is. Callers must check the returned flag.
            dv = default;
            return success;
        }

        /// <inheritdoc />
        public static bool TryParse(string s, MassUnit unit, out MassValue dv)
        {
            // Forwards the unit as a DimUnitId. The result carries the unit of the parsed
            // DimValue, because the cast does not convert to the requested unit.
            var success = DimValue.TryParse(s, (DimUnitId)unit, out var vdv);
            if (success)
            {
                dv = (MassValue)vdv;
                return success;
            }

            dv = default;
            return success;
        }

        /// <inheritdoc />
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MassValue dv)
        {
            // Like the dimension-based overload, with provider and preferences forwarded unchanged
            // to DimValue.TryParse.
            var success = DimValue.TryParse(s, provider, preferences, Dimension.Mass, out var vdv);
            if (success)
            {
                dv = (MassValue)vdv;
                return success;
            }

            dv = default;
            return success;
        }

        /// <inheritdoc />
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, MassUnit unit, out MassValue dv)
        {
            // Combines the unit-based lookup with the caller's provider and preferences. The cast
            // again keeps the parsed unit.
            var success = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out var vdv);
            if (success)
            {
                dv = (MassValue)vdv;
                return success;
            }

            dv = default;
            return success;
        }

        /// <inheritdoc />
        public static MassValue Parse(string s) => (MassValue)DimValue.Parse(s, Dimension.Mass);
        /// <inheritdoc />
        public static MassValue Parse(string s, MassUnit unit) => (MassValue)DimValue.Parse(s, (DimUnitId)unit);
        /// <inheritdoc />
        public static MassValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (MassValue)DimValue.Parse(s, Dimension.Mass, provider, preferences);
        /// <inheritdoc />
        public static MassValue Parse(string s, MassUnit unit, IFormatProvider provider, IDimPreferences preferences = null) => (MassValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);

        #endregion


        #region Data represent

        /// <summary>
        /// Get zero value of Mass 
        /// </summary>
        public static readonly MassValue Zero = new(0.0, MassUnit.Kilogram);

        /// <summary>
        /// Mass value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Mass value Unit
        /// </summary>
        public MassUnit Unit { get; set; }

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <inheritdoc />
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion


        #region Constructors

        /// <summary> Construct Mass value </summary>
        public MassValue(double value, MassUnit unit)
        {
            // No check is made on the unit. Any MassUnit value is stored as given and later used
            // to look up DimUnitRepository.Units.
            Value = value;
            Unit = unit;
        }

        /// <summary> Construct Mass parsed from string </summary>
        public MassValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses by the Mass dimension with the caller's provider and preferences, which
            // default to null, rather than with the invariant culture used by the serialization
            // setter.
            var dv = DimValue.Parse(s, Dimension.Mass, provider, preferences);
            Value = dv.Value;
            // Keeps the parsed unit, cast from its unit id the same way as in the SerValue setter.
            Unit = (MassUnit)dv.DimUnitId.UnitId;
        }

        #endregion


        #region Calculating methods

        /// <summary>
        /// By analogy with Math.Abs 
        /// </summary>
        public MassValue Abs() => new(Math.Abs(Value), Unit);

        #endregion


        #region Unit conversion

        /// <inheritdoc />
        public MassValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? this : (MassValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MassUnit.Kilogram);
        /// <inheritdoc />
        public MassValue ConvertTo(MassUnit unit) => (MassValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);
        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);

        #endregion


        #region Object overrides

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // Null or any object that is not an IDimValue compares as equal (0) instead of
            // throwing an ArgumentException.
            if (!(other is IDimValue)) return 0;

            // Copies the other value into a DimValue so DimValue's < and > decide the order; the
            // raw Value numbers of two different units are never compared directly here.
            var dv = new DimValue((IDimValue)other);

            if ((DimValue)this < dv)
            {
                return -1;
            }
            if ((DimValue)this > dv)
            {
                return 1;
            }

            // Returned only when neither DimValue comparison holds.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        /// <inheritdoc />
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <inheritdoc />
        public override string ToString() => ((DimValue)this).ToString();
        /// <inheritdoc />
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, false);
        /// <inheritdoc />
        public string ToString(string format) => ((DimValue)this).ToString(format, false);
        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);
        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, false);
        /// <inheritdoc />
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion


        #region IConvertible implementation

        /// <inheritdoc />
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        /// <inheritdoc />
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        /// <inheritdoc />
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

        /// <inheritdoc />
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Tries MassValue, double, DimValue, IDimValue and then a registered mass unit type,
            // in that order. Any other target throws NotSupportedException.
            if (conversionType == typeof(MassValue))
            {
                // Returns a boxed copy of this value, unit unchanged.
                return this;
            }
            else
            {
                if (conversionType == typeof(double))
                {
                    return ((IConvertible)this).ToDouble(provider);
                }
                else
                {
                    if (conversionType == typeof(DimValue))
                    {
                        return (DimValue)this;
                    }

                    if (conversionType == typeof(IDimValue))
                    {
                        // IDimValue requests get a boxed DimValue rather than this struct.
                        return (DimValue)this;
                    }
                    else
                    {
                        // The target type must be a key in DimUnitRepository.UnitsByType whose
                        // unit belongs to the Mass dimension.
                        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && (unit.Dimension == Dimension.Mass))
                        {
                            // Converts from the current unit to the found one and passes the
                            // number as the only constructor argument. For example, 3 kilograms
                            // targeting a gram-based type passes 3000. Activator throws
                            // MissingMethodException when no public constructor accepts it.
                            return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
                        }
                        else
                        {
                            // Reached for types not registered in UnitsByType or registered with a
                            // unit of another dimension.
                            throw new NotSupportedException();
                        }
                    }
                }
            }
        }

        #endregion
    }
}
