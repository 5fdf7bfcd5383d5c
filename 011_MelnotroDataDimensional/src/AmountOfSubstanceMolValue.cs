/*
 * Represents an amount of substance in moles as one double, with the mole unit fixed by the type
 * instead of stored per instance. Comparison, equality, hashing, formatting, sums and differences
 * all convert to DimValue tagged with the mol unit id. Operations that return DimValue are
 * narrowed back through the explicit cast, which refuses other dimensions and converts into moles.
 * Parse, TryParse, the string constructor and the DataContract setter all parse to a DimValue
 * first and then convert to moles. IConvertible reaches only double, string and a few dimensional
 * target types.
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
    /// The contract exposes only SerValue, a string holding number and unit, so the Value double
    /// itself is never a separate data member.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(AmountOfSubstanceMolValueTypeConverter))]
    public struct AmountOfSubstanceMolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the zero DimValue instance.
        /// </summary>
        public static readonly AmountOfSubstanceMolValue Zero = new AmountOfSubstanceMolValue(0);


        #region Operator overloads
        #region Cast operators

        /// <summary>
        /// Every comparison, equality check, hash and formatted string goes through this widening,
        /// which attaches the mol unit id to Value.
        /// </summary>
        public static implicit operator DimValue(AmountOfSubstanceMolValue value) => new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Any amount-of-substance unit is accepted and converted to moles; a DimValue of another
        /// dimension throws InvalidCastException built from the IncompatibleUnits resource.
        /// </summary>
        public static explicit operator AmountOfSubstanceMolValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            
            return new AmountOfSubstanceMolValue(value.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Mol).Value);
        }

        /// <summary>
        /// Widening to the general type keeps the number with the Mol tag, while narrowing from it
        /// converts whichever unit it holds into moles.
        /// </summary>
        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceMolValue value) => new AmountOfSubstanceValue(value.Value, value.Unit);
        public static implicit operator AmountOfSubstanceMolValue(AmountOfSubstanceValue value) => new AmountOfSubstanceMolValue(value.ConvertTo(AmountOfSubstanceUnit.Mol).Value);

        /// <summary>
        /// The double conversions are implicit and unchecked, so assigning 0.4 yields 0.4 mol and
        /// reading the struct as double drops the unit.
        /// </summary>
        public static implicit operator double(AmountOfSubstanceMolValue value) => value.Value;
        public static implicit operator AmountOfSubstanceMolValue(double value) => new AmountOfSubstanceMolValue(value);

        #endregion
        /// <summary>
        /// Both operands become DimValue, the right one implicitly, so these operators rely on
        /// DimValue comparison rather than on Value.
        /// </summary>
        public static bool operator ==(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (DimValue)left == right;
        public static bool operator !=(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (DimValue)left != right;

        public static bool operator <(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (DimValue)left < right;
        public static bool operator <=(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (DimValue)left <= right;
        public static bool operator >(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (DimValue)left > right;
        public static bool operator >=(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (DimValue)left >= right;


        /// <summary>
        /// Negation and multiplying by a scalar touch only Value, e.g. 1.5 mol * 4 gives a Value of
        /// 6 in moles.
        /// </summary>
        public static AmountOfSubstanceMolValue operator -(AmountOfSubstanceMolValue dv) => new AmountOfSubstanceMolValue(-dv.Value);


        /// <summary>
        /// Adding or subtracting happens on DimValue, and the explicit cast then verifies the
        /// dimension and converts back into moles.
        /// </summary>
        public static AmountOfSubstanceMolValue operator +(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (AmountOfSubstanceMolValue)((DimValue)left + right);
        public static AmountOfSubstanceMolValue operator -(AmountOfSubstanceMolValue left, AmountOfSubstanceMolValue right) => (AmountOfSubstanceMolValue)((DimValue)left - right);

        public static AmountOfSubstanceMolValue operator *(AmountOfSubstanceMolValue left, double right) => new AmountOfSubstanceMolValue(left.Value * right);
        public static AmountOfSubstanceMolValue operator *(double left, AmountOfSubstanceMolValue right) => new AmountOfSubstanceMolValue(left * right.Value);
        /// <summary>
        /// A product or quotient with an arbitrary DimValue stays a DimValue, since its dimension
        /// depends on the other operand.
        /// </summary>
        public static DimValue operator *(AmountOfSubstanceMolValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Scalar division builds DimValue(left.Value / right, Mol) and narrows it through the
        /// explicit cast; 9 mol / 3 gives DimValue(3, Mol) and therefore 3 mol. A zero divisor
        /// gives double infinity or NaN before the cast.
        /// </summary>
        public static AmountOfSubstanceMolValue operator /(AmountOfSubstanceMolValue left, double right) => (AmountOfSubstanceMolValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <summary>
        /// The number is made a dimensionless DimValue so that DimValue division determines the
        /// unit of the reciprocal result.
        /// </summary>
        public static DimValue operator /(double left, AmountOfSubstanceMolValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(AmountOfSubstanceMolValue left, DimValue right) => (DimValue)left / right;
        #endregion operator overloads

        #region Parsings
        public static bool TryParse(string s, out AmountOfSubstanceMolValue dv)
        {
             // Moles are only the fallback unit for DimValue.TryParse; a successful parse in
             // another amount unit is converted to moles by the explicit cast.
             bool success = DimValue.TryParse(s, AmountOfSubstanceMolUnit.Instance.Id, out DimValue value);
            // A failed parse leaves dv as the default struct, with Value 0.
            if (success)
                dv = (AmountOfSubstanceMolValue)value;
            else
                dv = new AmountOfSubstanceMolValue();
            return success;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceMolValue dv)
        {
             // Culture and preferences go straight to DimValue.TryParse; otherwise this overload
             // behaves like the two-argument one.
             bool success = DimValue.TryParse(s, provider, preferences, AmountOfSubstanceMolUnit.Instance.Id, out DimValue value);
            if (success)
                dv = (AmountOfSubstanceMolValue)value;
            else
                dv = new AmountOfSubstanceMolValue();
            return success;
        }

        /// <summary>
        /// Failures surface as exceptions here, and the explicit cast puts the parsed result into
        /// moles.
        /// </summary>
        public static AmountOfSubstanceMolValue Parse(string s) => (AmountOfSubstanceMolValue)DimValue.Parse(s, AmountOfSubstanceMolUnit.Instance.Id);
        public static AmountOfSubstanceMolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (AmountOfSubstanceMolValue)DimValue.Parse(s, AmountOfSubstanceMolUnit.Instance.Id, provider, preferences);
        #endregion Parsings

        #region ctor

        /// <summary>
        /// No validation is done; any double, including negative, infinite or NaN, is stored as
        /// moles.
        /// </summary>
        public AmountOfSubstanceMolValue(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Like Parse, this parses with moles as the default unit, then converts to moles.
        /// </summary>
        public AmountOfSubstanceMolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Text with no unit is read as moles, and the conversion that follows makes Value
            // moles in every case.
            DimValue srcValue = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Mol, provider, preferences);
            Value = srcValue.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Mol).Value;
        }
        #endregion ctor

        /// <summary>
        /// Value is the sole field-backed state and is settable, so changing it on a copy leaves
        /// the original struct untouched.
        /// </summary>
        public double Value { get; set; }
        public AmountOfSubstanceUnit Unit => AmountOfSubstanceUnit.Mol;

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// DimUnitRepository is consulted by id every time the unit object is requested.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        public AmountOfSubstanceMolValue Abs() => new AmountOfSubstanceMolValue(Math.Abs(Value));
        /// <summary>
        /// If the registry reports mol as standard, the value is simply rewrapped as
        /// AmountOfSubstanceValue; otherwise DimUnitConverter converts it to Mol.
        /// </summary>
        public AmountOfSubstanceValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (AmountOfSubstanceValue)this : ((AmountOfSubstanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)AmountOfSubstanceUnit.Mol));

        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit) 
            => (AmountOfSubstanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// This reports whether DimUnitConverter has a route from moles to the given unit, without
        /// converting anything.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);
        /// <summary>
        /// Because the unit is fixed by the type, automatic unit selection returns this value
        /// unchanged whatever system is preferred.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #region IComparable
        public int CompareTo(object other)
        {
            // A non-IDimValue argument, null included, is treated as equal and yields 0.
            if (!(other is IDimValue))
                return 0;

            // The other value is wrapped as DimValue so that both sides are ordered by the
            // DimValue < and > operators.
            var otherValue = new DimValue((IDimValue)other);
            if ((DimValue)this < otherValue)
                return -1;
            else if ((DimValue)this > otherValue)
                return 1;
            else
                return 0;
        }
        #endregion IComparable

        /// <summary>
        /// Equals and GetHashCode both defer to the mol DimValue form of this value.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        public override int GetHashCode() => ((DimValue)this).GetHashCode();
        #region Conversions to string

        /// <summary>
        /// All string overloads format the mol DimValue, each passing true as the final argument.
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// SerValue writes exactly this invariant as-is text when serializing.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion Conversions to string

        #region IConvertible members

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

        string IConvertible.ToString(IFormatProvider provider) => this.ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();

        /// <summary>
        /// The double is returned as moles with no conversion.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => this.Value;

        /// <summary>
        /// Targets are checked in order: the general amount type, double, DimValue and IDimValue
        /// (both returning DimValue), then any registered unit type of the amount dimension;
        /// unmatched types throw NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(AmountOfSubstanceValue))
                return (AmountOfSubstanceValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit targetUnit) &&
                targetUnit.Dimension == Dimension.AmountOfSubstance)
            { 
                // Activator builds the registered type from the converted number, so that type
                // must expose a public constructor taking it.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, targetUnit.Id).Value);
            }
            
            throw new NotSupportedException();
        }

        #region Serialization

        /// <summary>
        /// Helper for the DataContractSerializer to serialize the value.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            // Writing uses the invariant as-is text, so the stored string carries the mol unit
            // with the number.
            get => this.ToInvariantAsIsString();
            set
            {
                // Reading limits parsing to the amount-of-substance dimension under the invariant
                // culture, then converts whatever unit was found into moles.
                DimValue dv = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Mol).Value;
            }
        }
        #endregion Serialization
        #endregion IConvertible members
    }

}
