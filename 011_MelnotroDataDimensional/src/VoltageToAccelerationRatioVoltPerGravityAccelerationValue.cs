/*
 * Holds a voltage-to-acceleration-ratio quantity as a single double whose unit is always volt per
 * g, reported through a constant Unit property rather than stored. Comparisons, equality, hashing,
 * sums, differences and formatting all convert operands to DimValue, use its operators, and cast
 * back when a typed result is required. Dimension checking and rescaling happen in the explicit
 * DimValue cast, which parsing, addition, subtraction, division by a number and reading a data
 * contract rely on, alongside ConvertTo. Negation, Abs and multiplication by a double change Value
 * directly without leaving this unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a physical value with volt per g unit.
    /// </summary>
    [DataContract(Namespace = "http://units.example/ns/Data/Dimensional"), TypeConverter(typeof(TypeConverters.VoltageToAccelerationRatioVoltPerGravityAccelerationValueTypeConverter))]
    [Serializable]
    public struct VoltageToAccelerationRatioVoltPerGravityAccelerationValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Pairs Value with the volt per g unit id unchanged, so 7 becomes a DimValue of 7 volt per
        /// g; nearly every operator below starts with this cast.
        /// </summary>
        public static implicit operator DimValue(VoltageToAccelerationRatioVoltPerGravityAccelerationValue value)
        {
            return new DimValue(value.Value, (DimUnitId) value.Unit);
        }

        /// <summary>
        /// Accepts a DimValue in any unit of the same dimension and rescales its number to volt per
        /// g; a DimValue of another dimension throws InvalidCastException, its message formatted
        /// from the IncompatibleUnits resource with the source unit and the expected dimension.
        /// </summary>
        public static explicit operator VoltageToAccelerationRatioVoltPerGravityAccelerationValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.VoltageToAccelerationRatio)
            {
                throw new InvalidCastException(string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToAccelerationRatio));
            }
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(
                value.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration).Value);
        }

        /// <summary>
        /// Widening to the general ratio type keeps the number and the volt per g unit as they are.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioValue(VoltageToAccelerationRatioVoltPerGravityAccelerationValue value)
        {
            return new VoltageToAccelerationRatioValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Despite being implicit this can change the number: the general value is converted to
        /// volt per g first, so a source held in another unit arrives rescaled.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioVoltPerGravityAccelerationValue(VoltageToAccelerationRatioValue value)
        {
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(
                value.ConvertTo(VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration).Value);
        }

        /// <summary>
        /// Yields the bare number in volt per g; no conversion to the standard unit happens.
        /// </summary>
        public static implicit operator double(VoltageToAccelerationRatioVoltPerGravityAccelerationValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Interprets a bare double as volt per g without checks, so 0.8 becomes 0.8 volt per g.
        /// </summary>
        public static implicit operator VoltageToAccelerationRatioVoltPerGravityAccelerationValue(double value)
        {
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(value);
        }

        /// <summary>
        /// Equality and the four ordering operators below all compare the DimValue forms of both
        /// operands.
        /// </summary>
        public static bool operator ==(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Flips the sign of the stored number: 0.4 becomes -0.4 volt per g.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue operator -(VoltageToAccelerationRatioVoltPerGravityAccelerationValue dv)
        {
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed as DimValue and then passed through the explicit cast, so it is
        /// dimension-checked and expressed in volt per g again.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue operator +(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Subtraction takes the same DimValue round trip as addition and returns the difference in
        /// volt per g.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue operator -(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Multiplying by a number never leaves volt per g: 0.8 times 5 stores 4.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue operator *(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, double right)
        {
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(left.Value * right);
        }

        /// <summary>
        /// Scalar-first form; 5 times 0.8 stores 4 as well.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue operator *(double left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(left * right.Value);
        }

        /// <summary>
        /// Yields a DimValue because the product of two dimensional values can have a different
        /// dimension.
        /// </summary>
        public static DimValue operator *(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, DimValue right)
        {
            return ((DimValue) left) * right;
        }

        /// <summary>
        /// The quotient is wrapped in a volt per g DimValue and cast back through the explicit
        /// operator; 9 divided by 3 stores 3, while dividing by zero gives infinity or NaN per
        /// double arithmetic.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue operator /(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, double right)
        {
            return (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
        }

        /// <summary>
        /// The number is treated as a dimensionless DimValue, so the quotient has the inverse
        /// dimension and stays untyped.
        /// </summary>
        public static DimValue operator /(double left, VoltageToAccelerationRatioVoltPerGravityAccelerationValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Dividing by another dimensional value can change the dimension, so the DimValue result
        /// is not cast back.
        /// </summary>
        public static DimValue operator /(VoltageToAccelerationRatioVoltPerGravityAccelerationValue left, DimValue right)
        {
            return ((DimValue) left) / right;
        }

        /// <summary>
        /// Calls DimValue.TryParse with the volt per g unit id as its unit argument; a parsed
        /// result still passes through the explicit cast with its dimension check. When parsing
        /// fails, dv is left at default, Value 0.
        /// </summary>
        public static bool TryParse(string s, out VoltageToAccelerationRatioVoltPerGravityAccelerationValue dv)
        {
            DimValue temp;
            if (DimValue.TryParse(s, VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance.Id, out temp))
            {
                dv = (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) temp;
                return true;
            }
            dv = default(VoltageToAccelerationRatioVoltPerGravityAccelerationValue);
            return false;
        }

        /// <summary>
        /// This overload places provider and preferences before the unit id, unlike Parse; failure
        /// again leaves dv at default with Value 0.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider,
            IDimPreferences preferences, out VoltageToAccelerationRatioVoltPerGravityAccelerationValue dv)
        {
            DimValue temp;
            if (DimValue.TryParse(s, provider, preferences, VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance.Id, out temp))
            {
                dv = (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) temp;
                return true;
            }
            dv = default(VoltageToAccelerationRatioVoltPerGravityAccelerationValue);
            return false;
        }

        /// <summary>
        /// Errors from DimValue.Parse propagate, and a result in another dimension makes the
        /// explicit cast throw InvalidCastException.
        /// </summary>
        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue Parse(string s)
        {
            return (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) DimValue.Parse(s, VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance.Id);
        }

        public static VoltageToAccelerationRatioVoltPerGravityAccelerationValue Parse(string s,
            IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Forwards the culture and the optional preferences in addition to the unit id.
            return (VoltageToAccelerationRatioVoltPerGravityAccelerationValue) DimValue.Parse(s, VoltageToAccelerationRatioVoltPerGravityAccelerationUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VoltageToAccelerationRatioVoltPerGravityAccelerationValue"/> struct.
        /// </summary>
        /// <param name="value">Value.</param>
        public VoltageToAccelerationRatioVoltPerGravityAccelerationValue(double value)
        {
            // Only Value is stored; Unit is a constant property, so every instance is in volt per
            // g.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VoltageToAccelerationRatioVoltPerGravityAccelerationValue"/> struct.
        /// </summary>
        /// <param name="s">The string representation of the value.</param>
        /// <param name="provider">An object that supplies culture-specific information about the string.</param>
        /// <param name="preferences">Dimensional preferences.</param>
        /// <remarks>
        /// <para>String representation can be parsed in any unit of the dimension.</para>
        /// </remarks>
        public VoltageToAccelerationRatioVoltPerGravityAccelerationValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with the volt per g id as the unit argument and then converts, so input given
            // in another unit of the dimension is rescaled before it is kept.
            var temp = DimValue.Parse(s, (DimUnitId)VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration, provider, preferences);
            Value = temp.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration).Value;
        }

        /// <summary>
        /// Gets the numerical part of the value.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the dimensional unit.
        /// </summary>
        public VoltageToAccelerationRatioUnit Unit => VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration;

        /// <summary>
        /// Gets the physical unit of the value.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        /// <summary>
        /// Fetches the unit object from DimUnitRepository.Units each time it is read, using the
        /// constant unit id as key.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns an absolute value of this value.
        /// </summary>
        /// <returns>Absolute value.</returns>
        public VoltageToAccelerationRatioVoltPerGravityAccelerationValue Abs()
        {
            // Applies Math.Abs to the stored number: -0.2 becomes 0.2 volt per g.
            return new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this instance to standard unit value.
        /// </summary>
        /// <returns>Standard unit value.</returns>
        public VoltageToAccelerationRatioValue ToStandardUnit()
        {
            // A unit flagged standard by the repository is returned as is; otherwise the value is
            // converted to volt per metre per second squared.
            if (((IDimValue) this).DimUnit.IsStandard)
                return (VoltageToAccelerationRatioValue) this;
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) VoltageToAccelerationRatioUnit.VoltPerMetrePerSecond2);
        }

        /// <summary>
        /// Converts the physical value to the equivalent value in different dimension unit.
        /// </summary>
        /// <param name="unit">Target dimension unit.</param>
        /// <returns>Equivalent value in different dimension unit.</returns>
        public VoltageToAccelerationRatioValue ConvertTo(VoltageToAccelerationRatioUnit unit)
        {
            // The target may be any unit of the dimension, so the result is the general ratio type
            // rather than this struct.
            return (VoltageToAccelerationRatioValue) DimUnitConverter.Convert((DimValue) this, (DimUnitId) unit);
        }

        /// <summary>
        /// Determines whether the value supports conversions to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The unit in question.</param>
        /// <returns>True if the conversion is supported; false otherwise.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Decides from the unit pair alone through DimUnitConverter.CanConvert; Value plays no
            // part.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Interface form: any unit id is accepted and the converter's result is returned
            // directly.
            return DimUnitConverter.Convert((DimValue) this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Because the type fixes the unit, the preferred system is not used and the value is
            // returned unchanged.
            return this;
        }

        /// <summary>
        /// Compares this instance to another object.
        /// </summary>
        /// <param name="other">The object to compare with.</param>
        /// <returns>
        /// Less than zero if this instance is less than the other object.
        /// Zero if this instance is equal to other object.
        /// Greater than zero if this instance is greater than the other object.
        /// </returns>
        public int CompareTo(object other)
        {
            // Objects that are not IDimValue, null among them, compare as 0; an IDimValue is
            // copied into a new DimValue and compared with DimValue's operators, returning -1, 1
            // or 0.
            if (!(other is IDimValue))
                return 0;
            var right = new DimValue((IDimValue) other);
            if ((DimValue) this < right)
                return -1;
            if ((DimValue) this > right)
                return 1;
            return 0;
        }

        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both work on the DimValue form of this value.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // All ToString overloads format through DimValue, passing true as the final argument.
            return ((DimValue) this).ToString(true);
        }

        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            // The data-contract getter below serializes this text.
            return ((DimValue) this).ToInvariantAsIsString();
        }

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
            // Delegates to the public overload, leaving preferences null.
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
            // Gives the stored number in volt per g, the same figure the implicit double cast
            // returns.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Tried in order: the general ratio type, double, DimValue, IDimValue (returned as a
            // DimValue), and finally a unit-specific type found in DimUnitRepository.UnitsByType
            // whose dimension matches; that type is built with Activator.CreateInstance from the
            // number converted to its unit. Types matching none of these throw
            // NotSupportedException.
            if (conversionType == typeof(VoltageToAccelerationRatioValue))
                return (VoltageToAccelerationRatioValue) this;
            if (conversionType == typeof(double))
                return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue) this;
            if (conversionType == typeof(IDimValue))
                return (DimValue) this;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.VoltageToAccelerationRatio)
                    return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue) this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Serialized in place of the double, under the data member name Value.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The getter emits ToInvariantAsIsString's text.
            get { return ToInvariantAsIsString(); }
            set
            {
                // On read, the text is parsed with the invariant culture against the dimension
                // rather than a unit, then converted to volt per g, so any unit of the dimension
                // is accepted.
                var dimValue = DimValue.Parse(value, Dimension.VoltageToAccelerationRatio, provider: CultureInfo.InvariantCulture, preferences: null);
                Value = dimValue.ConvertTo((DimUnitId) VoltageToAccelerationRatioUnit.VoltPerGravityAcceleration).Value;
            }
        }

        /// <summary>
        /// A statically typed 0 value.
        /// </summary>
        public static readonly VoltageToAccelerationRatioVoltPerGravityAccelerationValue Zero = new VoltageToAccelerationRatioVoltPerGravityAccelerationValue(0);
    }
}
