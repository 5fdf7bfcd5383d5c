/*
 * Wraps a single double that is always read as a force in millinewtons and lets it mix with the
 * general DimValue and ForceValue types. Most operators, comparisons, equality, hashing and
 * formatting first turn the struct into a DimValue tagged with the millinewton unit id and let
 * DimValue do the work. Results that come back as DimValue are cast back through the explicit
 * operator, which checks the dimension and rescales to millinewtons. Parsing, the string
 * constructor and the data-contract setter follow the same path: parse to a DimValue, then convert
 * to millinewtons.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a physical value with an accompanying unit of measure.
    /// You should use this structure instead of double
    /// every time you need to specify a physical dimension. 
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ForceMillinewtonValueTypeConverter))]
    public struct ForceMillinewtonValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs the stored number with the millinewton unit id without changing it; most members
        /// below reach DimValue through this conversion.
        /// </summary>
        public static implicit operator DimValue(ForceMillinewtonValue value)
        {
            return new DimValue(value.Value, (DimUnitId) (value.Unit));
        }

        /// <summary>
        /// Rejects any DimValue whose unit is not a force with InvalidCastException. Otherwise the
        /// number is rescaled by the converter, so 1.5 given in newtons would be stored as 1500
        /// under the SI prefix.
        /// </summary>
        public static explicit operator  ForceMillinewtonValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Force)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Force)
                );
            }
            else
            {
                return new ForceMillinewtonValue( value.ConvertTo((DimUnitId)ForceUnit.Millinewton).Value);
            }
        }

        /// <summary>
        /// Keeps the number as is and tags it with the millinewton unit, so nothing is rescaled on
        /// the way out.
        /// </summary>
        public static implicit operator ForceValue(ForceMillinewtonValue value)
        {
            return new ForceValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Goes the other way: whatever force unit the ForceValue carries is converted to
        /// millinewtons before the number is stored.
        /// </summary>
        public static implicit operator ForceMillinewtonValue(ForceValue value)
        {
            return new ForceMillinewtonValue( value.ConvertTo(ForceUnit.Millinewton).Value);
        }

        /// <summary>
        /// Drops the unit, so the caller gets the raw millinewton count. In the opposite direction,
        /// any double assigned to this type is taken to be millinewtons without any check.
        /// </summary>
        public static implicit operator double (ForceMillinewtonValue value)
        {
            return value.Value;
        }

        public static implicit operator ForceMillinewtonValue(double value)
        {
            return new ForceMillinewtonValue(value);
        }

        /// <summary>
        /// Comparisons and equality go through DimValue, so both sides are compared as
        /// millinewton-tagged values rather than as bare doubles.
        /// </summary>
        public static bool operator ==(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negation, scaling by a double and Abs work directly on the number, since none of them
        /// can change the unit.
        /// </summary>
        public static ForceMillinewtonValue operator -(ForceMillinewtonValue dv)
        {
            return new ForceMillinewtonValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed as a DimValue and comes back through the explicit cast, which checks
        /// that it is still a force and rescales it to millinewtons.
        /// </summary>
        public static ForceMillinewtonValue operator +(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (ForceMillinewtonValue)((DimValue)left + (DimValue)right);
        }

        public static ForceMillinewtonValue operator -(ForceMillinewtonValue left, ForceMillinewtonValue right)
        {
            return (ForceMillinewtonValue)((DimValue)left - (DimValue)right);
        }

        public static ForceMillinewtonValue operator *(ForceMillinewtonValue left, double right)
        {
            return new ForceMillinewtonValue(left.Value * right);
        }

        public static ForceMillinewtonValue operator *(double left, ForceMillinewtonValue right)
        {
            return new ForceMillinewtonValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by an arbitrary DimValue generally changes the dimension, so the result
        /// stays a DimValue instead of being cast back.
        /// </summary>
        public static DimValue operator *(ForceMillinewtonValue left, DimValue right)
        {
            return (DimValue) left * right;
        }

        /// <summary>
        /// Unlike multiplication by a double, the quotient is wrapped in a DimValue and passed
        /// through the explicit cast, so it goes through the dimension check and the millinewton
        /// conversion.
        /// </summary>
        public static ForceMillinewtonValue operator /(ForceMillinewtonValue left, double right)
        {
            return (ForceMillinewtonValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// The number is wrapped as a dimensionless value and divided by the force. The quotient is
        /// not a force, so it is returned as a DimValue.
        /// </summary>
        public static DimValue operator /(double left, ForceMillinewtonValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ForceMillinewtonValue left, DimValue right)
        {
            return (DimValue) left / right;
        }

        /// <summary>
        /// Millinewtons are passed as the default unit for text without one, and on failure dv
        /// becomes default, which is zero millinewtons. A successful parse still goes through the
        /// explicit cast, so if DimValue.TryParse accepts a unit of another dimension, the cast
        /// throws InvalidCastException instead of returning false.
        /// </summary>
        public static bool TryParse(string s, out ForceMillinewtonValue dv)
        {
            bool result = DimValue.TryParse(s, ForceMillinewtonUnit.Instance.Id, out DimValue extValue);
            if (result)
            {
                dv = (ForceMillinewtonValue)extValue;
                return result;
            }
            else
            {
                dv = default;
                return result;
            }
        }

        /// <summary>
        /// Follows the same flow as the short overload, with provider and preferences handed to
        /// DimValue.TryParse; its argument order puts them before the default unit id, unlike
        /// DimValue.Parse below.
        /// </summary>
        public static bool TryParse(string s, 
            IFormatProvider? provider, 
            IDimPreferences? preferences, 
            out ForceMillinewtonValue dv)
        {
            bool result = DimValue.TryParse(s, provider, preferences, ForceMillinewtonUnit.Instance.Id, out DimValue extValue);
            if (result)
            {
                dv = (ForceMillinewtonValue)extValue;
                return result;
            }
            else
            {
                dv = default;
                return result;
            }
        }

        /// <summary>
        /// Throws whatever DimValue.Parse throws on bad text, and InvalidCastException from the
        /// cast when the parsed unit is not a force.
        /// </summary>
        public static ForceMillinewtonValue Parse(string s)
        {
            return (ForceMillinewtonValue)DimValue.Parse(s, ForceMillinewtonUnit.Instance.Id);
        }
    
        public static ForceMillinewtonValue Parse(string s, IFormatProvider? provider, [AllowNull] IDimPreferences preferences = null)
        {
            return (ForceMillinewtonValue)DimValue.Parse(s, ForceMillinewtonUnit.Instance.Id, provider, preferences);
        }

        public ForceMillinewtonValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Parses with millinewtons as the default unit, then converts, so text given in another
        /// force unit is rescaled rather than taken as millinewtons.
        /// </summary>
        public ForceMillinewtonValue(string s, [AllowNull] IFormatProvider provider = null, [AllowNull] IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ForceUnit.Millinewton, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ForceUnit.Millinewton).Value;
        }


        /// <summary>
        /// This is the only instance state. Unit is fixed, so every value of this struct, default
        /// included, is in millinewtons.
        /// </summary>
        public double Value { get; set; }
        public ForceUnit Unit => ForceUnit.Millinewton;
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <summary>
        /// Looks the unit up in DimUnitRepository.Units each time it is read.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        public ForceMillinewtonValue Abs()
        {
            return new ForceMillinewtonValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns the value unchanged as a ForceValue when the repository marks millinewtons as
        /// standard; otherwise it converts to newtons.
        /// </summary>
        public ForceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ForceValue)this;
            }

            return (ForceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ForceUnit.Newton);
        }

        /// <summary>
        /// Returns a new ForceValue in the requested unit and leaves this value unchanged.
        /// </summary>
        public ForceValue ConvertTo(ForceUnit unit)
        {
            return (ForceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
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
        /// Returns this value as is; the preferred unit system is not consulted.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Any argument that is not an IDimValue, null included, compares as 0. Otherwise it is
        /// copied into a DimValue and compared with the DimValue operators, and when neither
        /// less-than nor greater-than holds, 0 is returned.
        /// </summary>
        public int CompareTo(object? other)
        {
            if (!(other is IDimValue dimValue))
            {
                return 0;
            }

            DimValue other2 = new(dimValue);
            if ((DimValue)this < other2)
            {
                return -1;
            }
            if ((DimValue)this > other2)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the same DimValue conversion, so a change to one
        /// should be mirrored in the other.
        /// </summary>
        public override bool Equals([NotNullWhen(true)] object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Each overload formats through DimValue and passes true as its last argument. The
        /// IConvertible string conversion also routes here, with no preferences.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider provider, [AllowNull] IDimPreferences preferences = null)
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

        /// <summary>
        /// The data-contract getter below uses this, so its output must stay readable by
        /// DimValue.Parse under invariant culture.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible

        /// <summary>
        /// Reported as Object because the value carries a unit. Only the string, double and ToType
        /// conversions are supported; the rest throw NotSupportedException.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the raw millinewton number; the provider is ignored.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks run in order: ForceValue, then double, then DimValue or IDimValue. Otherwise the
        /// target type is looked up in DimUnitRepository.UnitsByType, and if it maps to a force
        /// unit, the value is converted to that unit and the type is built by Activator with that
        /// number as its only argument, so such a type needs a public constructor taking a double.
        /// Every other target throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(ForceValue))
            {
                return (ForceValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }

            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit)
                &&
                unit.Dimension == Dimension.Force)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }

            throw new NotSupportedException();
        }

        #endregion
        
        /// <summary>
        /// The data contract stores only this string, under the name Value; the public Value
        /// property has no DataMember. The setter accepts text in any force unit, parses it with
        /// invariant culture and no preferences, and rescales it to millinewtons.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return this.ToInvariantAsIsString(); }
            set 
            { 
                DimValue dv = DimValue.Parse(value, Dimension.Force, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ForceUnit.Millinewton).Value;
            }
        }

        /// <summary>
        /// Zero millinewtons, the same number that default(ForceMillinewtonValue) holds.
        /// </summary>
        public static readonly ForceMillinewtonValue Zero = new ForceMillinewtonValue(0);
    }
}
