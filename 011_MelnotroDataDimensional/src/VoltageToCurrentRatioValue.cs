using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using JetBrains.Annotations;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Providing a value and unit for a <see cref="VoltageToCurrentRatioUnit"/> based dimensional value
    /// </summary>
    [TypeConverter(typeof(VoltageToCurrentRatioValueTypeConverter))]
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct VoltageToCurrentRatioValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero valued VoltageToCurrentRatioValue
        /// </summary>
        public static readonly VoltageToCurrentRatioValue Zero = new VoltageToCurrentRatioValue(0.0, VoltageToCurrentRatioUnit.VoltPerAmpere);

        /// <summary>
        /// An implicit cast for a <see cref="VoltageToCurrentRatioValue"/> to a <see cref="DimValue"/>
        /// </summary>
        /// <param name="value">The <see cref="VoltageToCurrentRatioValue"/> to cast</param>
        /// <returns>A <see cref="DimValue"/> as a result of the cast operation</returns>
        public static implicit operator DimValue(VoltageToCurrentRatioValue value) => new DimValue(value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// An explicit cast for a <see cref="DimValue"/> to a <see cref="VoltageToCurrentRatioValue"/>
        /// </summary>
        /// <param name="value">The <see cref="DimValue"/> to cast</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>A <see cref="VoltageToCurrentRatioValue"/> as a result of the cast operation</returns>
        public static explicit operator VoltageToCurrentRatioValue(DimValue value)
        {
            // Only the dimension is checked, not the exact unit, so any unit of the
            // voltage-to-current-ratio dimension is accepted and kept as it stands; a value in
            // another dimension throws instead of being converted.
            if (value.DimUnit.Dimension != Dimension.VoltageToCurrentRatio)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToCurrentRatio));
            }
            // The unit id is cast straight to the enum without conversion, so the numeric value
            // stays in the unit it arrived in.
            return new VoltageToCurrentRatioValue(value.Value, (VoltageToCurrentRatioUnit) value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Checks if two <see cref="VoltageToCurrentRatioValue"/>s are equal
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if the two <see cref="VoltageToCurrentRatioValue"/>s are equal</returns>
        public static bool operator ==(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => (DimValue) left == (DimValue) right;

        /// <summary>
        /// Checks if two <see cref="VoltageToCurrentRatioValue"/>s are not equal
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if the two <see cref="VoltageToCurrentRatioValue"/>s are not equal</returns>
        public static bool operator !=(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => (DimValue) left != (DimValue) right;

        /// <summary>
        /// Checks if left is less than right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is less than right</returns>
        public static bool operator <(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => (DimValue) left < (DimValue) right;

        /// <summary>
        /// Checks if left is less than or equal to right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is less than or equal to right</returns>
        public static bool operator <=(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => (DimValue) left <= (DimValue) right;

        /// <summary>
        /// Checks if left is greater than right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is greater than right</returns>
        public static bool operator >(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => (DimValue) left > (DimValue) right;

        /// <summary>
        /// Checks if left is greater than or equal to right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is greater than or equal to right</returns>
        public static bool operator >=(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => (DimValue) left >= (DimValue) right;

        /// <summary>
        /// Negates the value for a given <see cref="VoltageToCurrentRatioValue"/>
        /// </summary>
        /// <param name="dv">The dim value to negate</param>
        /// <returns>The negated <see cref="VoltageToCurrentRatioValue"/></returns>
        public static VoltageToCurrentRatioValue operator -(VoltageToCurrentRatioValue dv) => new VoltageToCurrentRatioValue(-dv.Value, dv.Unit);

        /// <summary>
        /// Performs the addition of two compatible <see cref="VoltageToCurrentRatioValue"/>s
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioValue"/> of this addition</returns>
        public static VoltageToCurrentRatioValue operator +(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => 
            (VoltageToCurrentRatioValue) ((DimValue) left + (DimValue) right);

        /// <summary>
        /// Performs the subtraction of two compatible <see cref="VoltageToCurrentRatioValue"/>s
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioValue"/> of this subtraction</returns>
        public static VoltageToCurrentRatioValue operator -(VoltageToCurrentRatioValue left, VoltageToCurrentRatioValue right) => 
            (VoltageToCurrentRatioValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Performs the multiplication of a <see cref="VoltageToCurrentRatioValue"/> with a constant number
        /// </summary>
        /// <param name="left">A <see cref="VoltageToCurrentRatioValue"/> number</param>
        /// <param name="right">A constant double number</param>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioValue"/></returns>
        public static VoltageToCurrentRatioValue operator *(VoltageToCurrentRatioValue left, double right) => new VoltageToCurrentRatioValue(left.Value * right, left.Unit);

        /// <summary>
        /// Performs the multiplication of a constant double number with a <see cref="VoltageToCurrentRatioValue"/>
        /// </summary>
       /// <param name="left">A constant double number</param>
        /// <param name="right">A <see cref="VoltageToCurrentRatioValue"/> number</param>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioValue"/></returns>
        public static VoltageToCurrentRatioValue operator *(double left, VoltageToCurrentRatioValue right) => new VoltageToCurrentRatioValue(left * right.Value, right.Unit);

        /// <summary>
        /// Performs the multiplication of a given <see cref="DimValue"/> by a given <see cref="VoltageToCurrentRatioValue"/>
        /// </summary>
        /// <param name="left">The left side of the multiplication as a <see cref="VoltageToCurrentRatioValue"/></param>
        /// <param name="right">The right side of the multiplication as a <see cref="DimValue"/></param>
        /// <returns>The resulting <see cref="DimValue"/></returns>
        public static DimValue operator *(VoltageToCurrentRatioValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Performs the division of a given <see cref="VoltageToCurrentRatioValue"/> by a given constant double number
        /// </summary>
        /// <param name="left">The left side of the division as a <see cref="VoltageToCurrentRatioValue"/></param>
        /// <param name="right">The right side of the division as a constant double number</param>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioValue"/></returns>
        public static VoltageToCurrentRatioValue operator /(VoltageToCurrentRatioValue left, double right) => 
            (VoltageToCurrentRatioValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Performs the division of a constant dimensionless double number with a <see cref="VoltageToCurrentRatioValue"/>
        /// </summary>
        /// <param name="left">A constant dimensionless double number</param>
        /// <param name="right">A <see cref="VoltageToCurrentRatioValue"/> number</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>The resulting <see cref="DimValue"/></returns>
        /// <exception cref="ArgumentException">On an unsupported dimension of the resulting unit of measure</exception>
        public static DimValue operator /(double left, VoltageToCurrentRatioValue right) =>
            new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Performs the division of a given <see cref="VoltageToCurrentRatioValue"/> by a given <see cref="DimValue"/>
        /// </summary>
        /// <param name="left">The left side of the division as a <see cref="VoltageToCurrentRatioValue"/></param>
        /// <param name="right">The right side of the division as a <see cref="DimValue"/></param>
        /// <exception cref="ArgumentException">On an unsupported dimension of the resulting unit of measure</exception>
        /// <returns>The resulting <see cref="DimValue"/></returns>
        public static DimValue operator /(VoltageToCurrentRatioValue left, DimValue right) => (DimValue) left / right;

        /// <summary>
        /// Tries to parse a string representation of the dim value
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="dv">The out value in case of success</param>
        /// <returns>True in case of success</returns>
        public static bool TryParse([CanBeNull]string s, out VoltageToCurrentRatioValue dv)
        {
            // Parsing is limited to this dimension, so a string in another dimension fails here
            // rather than later at the cast.
            var ret = DimValue.TryParse(s, Dimension.VoltageToCurrentRatio, out var innerDv);
            // On failure the out value is the default struct, with value zero and whatever unit
            // the enum's zero member is, which need not be the same as Zero.
            dv = ret ? (VoltageToCurrentRatioValue) innerDv : new VoltageToCurrentRatioValue();
            return ret;
        }

        /// <summary>
        /// Tries to parse a string representation of the dim value for a given <see cref="VoltageToCurrentRatioUnit"/>
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="unit">The target unit</param>
        /// <param name="dv">The out value in case of success</param>
        /// <returns>True in case of success</returns>
        public static bool TryParse([CanBeNull]string s, VoltageToCurrentRatioUnit unit, out VoltageToCurrentRatioValue dv)
        {
            // Here the target unit is passed in, so the parse reads the number relative to that
            // unit rather than only checking the dimension.
            var ret = DimValue.TryParse(s, (DimUnitId) unit, out var innerDv);
            dv = ret ? (VoltageToCurrentRatioValue) innerDv : new VoltageToCurrentRatioValue();
            return ret;
        }

        /// <summary>
        /// Tries to parse a string representation of the dim value with a given preferences
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control parse behaviour</param>
        /// <param name="dv">The out value in case of success</param>
        /// <returns>True in case of success</returns>
        public static bool TryParse([CanBeNull]string s, [CanBeNull] IFormatProvider provider, [CanBeNull] IDimPreferences preferences, out VoltageToCurrentRatioValue dv)
        {
            // Provider and preferences may both be null; they are passed on unchanged to the
            // shared parser.
            var ret = DimValue.TryParse(s, provider, preferences, Dimension.VoltageToCurrentRatio, out var innerDv);
            dv = ret ? (VoltageToCurrentRatioValue) innerDv : new VoltageToCurrentRatioValue();
            return ret;
        }

        /// <summary>
        /// Tries to parse a string representation of the dim value with a given unit of measure
        /// and with a given preferences
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control parse behaviour</param>
        /// <param name="unit">The target unit</param>
        /// <param name="dv">The out value in case of success</param>
        /// <returns>True in case of success</returns>
        public static bool TryParse([CanBeNull]string s, [CanBeNull] IFormatProvider provider, [CanBeNull] IDimPreferences preferences, VoltageToCurrentRatioUnit unit, out VoltageToCurrentRatioValue dv)
        {
            // This overload combines a fixed target unit with provider and preferences; failure
            // yields the default struct, just as in the other overloads.
            var ret = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out var innerDv);
            dv = ret ? (VoltageToCurrentRatioValue) innerDv : new VoltageToCurrentRatioValue();
            return ret;
        }

        /// <summary>
        /// Parses a string representation of a dim value and outputs the result dim value
        /// As an option a preferred parse unit can be specified or parse preferences
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <returns>A resulting <see cref="DimValue"/></returns>
        public static VoltageToCurrentRatioValue Parse([NotNull] string s) => 
            (VoltageToCurrentRatioValue) DimValue.Parse(s, Dimension.VoltageToCurrentRatio);

        /// <summary>
        /// Parses a string representation of a dim value in a specific unit of measure and outputs the result dim value
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="unit">The target unit</param>
        /// <returns>A resulting <see cref="DimValue"/></returns>
        public static VoltageToCurrentRatioValue Parse([NotNull] string s, VoltageToCurrentRatioUnit unit) 
            => (VoltageToCurrentRatioValue) DimValue.Parse(s, (DimUnitId) unit);

        /// <summary>
        /// Parses a string representation of a dim value with a given format provider and outputs the result dim value
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control the parse behaviour</param>
        /// <returns>A resulting <see cref="DimValue"/></returns>
        public static VoltageToCurrentRatioValue Parse([NotNull] string s, [CanBeNull] IFormatProvider provider, [CanBeNull] IDimPreferences preferences = null) => 
            (VoltageToCurrentRatioValue) DimValue.Parse(s, Dimension.VoltageToCurrentRatio, provider, preferences);

        /// <summary>
        /// Parses a string representation of a dim value with a given format provider and outputs the result dim value
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="unit">The target unit</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control the parse behaviour</param>
        /// <returns>A resulting <see cref="DimValue"/></returns>
        public static VoltageToCurrentRatioValue Parse([NotNull] string s, VoltageToCurrentRatioUnit unit, [CanBeNull] IFormatProvider provider, [CanBeNull] IDimPreferences preferences = null) =>
            (VoltageToCurrentRatioValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);

        /// <summary>
        /// Initializes a <see cref="VoltageToCurrentRatioValue"/> with a given raw <paramref name="value"/> and a given <see cref="VoltageToCurrentRatioUnit"/>
        /// </summary>
        /// <param name="value">The raw value</param>
        /// <param name="unit">The unit</param>
        public VoltageToCurrentRatioValue(double value, VoltageToCurrentRatioUnit unit)
        {
            // No validation is done: NaN, infinities and any enum value, even an undefined one,
            // are stored as given.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Initializes a <see cref="VoltageToCurrentRatioValue"/> by parsing the given string using the constructor-specified parameters.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control parse behaviour</param>
        public VoltageToCurrentRatioValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parse throws on bad input instead of returning false, so this constructor never
            // leaves a half-set value.
            var dv = DimValue.Parse(s, Dimension.VoltageToCurrentRatio, provider, preferences);
            Value = dv.Value;
            // The parsed unit is kept as it is, with no normalisation to volts per ampere.
            Unit = (VoltageToCurrentRatioUnit) dv.DimUnitId.UnitId;
        }

        /// <summary>
        /// The numeric value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of measurement.
        /// </summary>
        public VoltageToCurrentRatioUnit Unit { get; set; }

        //*** IDimValue *** //
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
        /// <summary>
        /// This indexer lookup needs the unit to be registered in the repository; an enum value
        /// with no entry fails here and in everything built on it, such as ToStandardUnit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns a new <see cref="VoltageToCurrentRatioValue"/> that is the absolute value of the current <see cref="VoltageToCurrentRatioValue"/>.
        /// </summary>
        /// <returns>A new <see cref="VoltageToCurrentRatioValue"/> that is the absolute value of the current <see cref="VoltageToCurrentRatioValue"/>.</returns>
        public VoltageToCurrentRatioValue Abs() => new VoltageToCurrentRatioValue(System.Math.Abs(Value), Unit);

        /// <summary>
        /// If current unit is not a standard one, converts the value to a standard one and returns the result
        /// </summary>
        /// <returns>The <see cref="VoltageToCurrentRatioValue"/> in the standard unit</returns>
        public VoltageToCurrentRatioValue ToStandardUnit()
        {
            // When the unit is already standard, the same instance comes back unconverted, so the
            // result keeps its original unit.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            // A non-standard unit is always converted to volts per ampere, for example 2 in a unit
            // worth 1000 volts per ampere becomes 2000 volts per ampere.
            return (VoltageToCurrentRatioValue)DimUnitConverter.Convert(this, (DimUnitId)VoltageToCurrentRatioUnit.VoltPerAmpere);
        }

        /// <summary>
        /// Converts the current value to the one in the target unit
        /// </summary>
        /// <param name="unit">The target unit</param>
        /// <returns>Converted value</returns>
        public VoltageToCurrentRatioValue ConvertTo(VoltageToCurrentRatioUnit unit) => (VoltageToCurrentRatioValue)DimUnitConverter.Convert(this, (DimUnitId) unit);

        /// <summary>
        /// Checks if can convert a value to a given unit
        /// </summary>
        /// <param name="dimUnitId">The unit to convert to</param>
        /// <returns><c>true</c> if can convert, <c>false</c> otherwise</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId) this.Unit, dimUnitId);

        /// <summary>
        /// Conversion to an id from another dimension is left to the converter to handle; no
        /// dimension check is made here.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// The choice of unit is left to the converter, so the unit that comes back may differ from
        /// the current one.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) =>
            DimUnitConverter.AutoSelectUnit(this, preferredSystem);

        /// <summary>
        /// Compares this value with another object
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>-1 if this value is less, 1 if it is greater, 0 otherwise</returns>
        public int CompareTo(object other)
        {
            // Anything that is not a dimensional value, null included, counts as equal rather than
            // throwing; this makes the ordering partial, so sort results with mixed objects are
            // not well defined.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other object is wrapped as a DimValue so that mixed units and types are compared
            // through the shared operators.
            var otherDv = new DimValue((IDimValue) other);
            // Here this is implicitly cast to DimValue, so comparison across units depends on the
            // DimValue operators.
            if (this < otherDv)
            {
                return -1;
            }
            if (this > otherDv)
            {
                return 1;
            }
            // Zero is also returned when neither side is smaller nor larger, for example when NaN
            // is involved.
            return 0;
        }

        //*** System Object ***//

        /// <summary>
        /// Compares this <see cref="VoltageToCurrentRatioValue"/> with another object for equality
        /// </summary>
        /// <param name="obj">The other object</param>
        /// <returns>If this value is equal to the other one</returns>
        public override bool Equals(object obj) => ((DimValue) this).Equals(obj);

        /// <summary>
        /// Returns a hash code of the value
        /// </summary>
        /// <returns>A hash code</returns>
        public override int GetHashCode() => ((DimValue) this).GetHashCode();

        /// <summary>
        /// Returns a string that represents the current dim value
        /// </summary>
        /// <returns>A string that represents the current dim value</returns>
        public override string ToString() => ((DimValue) this).ToString();

        /// <summary>
        /// Returns a string that represents the current dim value in a specific format
        /// </summary>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The presentation preferences</param>
        /// <returns>A string that represents the current dim value in a specific format</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, false);

        /// <summary>
        /// Returns a string that represents the current dim value with a specific preferred unit
        /// </summary>
        /// <param name="format">The preferred unit</param>
        /// <returns>A string that represents the current dim value with a specific preferred unit</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, false);

        /// <summary>
        /// Returns a string that represents the current dim value with a specific format and a specific preferred unit
        /// </summary>
        /// <param name="format">The preferred unit</param>
        /// <param name="provider">The format provider</param>
        /// <returns>A string that represents the current dim value with a specific format and a specific preferred unit</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider);

        /// <summary>
        /// Returns a string that represents the current dim value with a specific format and a specific preferred unit
        /// </summary>
        /// <param name="format">The preferred unit</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The presentation preferences</param>
        /// <returns>A string that represents the current dim value with a specific format and a specific preferred unit</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, false);

        /// <summary>
        /// Returns a string like <c>"10.0 mm"</c> for use in data export.
        /// </summary>
        /// <returns>A string representation of the <see cref="VoltageToCurrentRatioValue"/>.</returns>
        public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();

        /// <summary>
        /// Object is reported because the value carries a unit and has no single primitive type
        /// code.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Every primitive conversion throws, so that a number is never quietly pulled out without
        /// its unit.
        /// </summary>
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

        /// <summary>
        /// This goes to the provider overload with default preferences, so the unit is written into
        /// the text.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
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

        /// <summary>
        /// This throws here even though the value is a double, because the unit may vary; ToType's
        /// double branch therefore throws as well.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks run in order: own type, then double, then DimValue and IDimValue, and last a
        /// registered unit-specific value type.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VoltageToCurrentRatioValue))
            {
                return this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }

            if (conversionType == typeof(IDimValue))
            {
                // A DimValue is returned for IDimValue requests, so callers get the general value
                // type and not this struct.
                return (DimValue) this;
            }

            // Only registered types of this same dimension are built, by passing the value
            // converted into that type's unit to a single-double constructor.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
                dimUnit.Dimension == Dimension.VoltageToCurrentRatio)
            {
                // This needs conversionType to have a public constructor that takes one double;
                // without one, Activator throws.
                return Activator.CreateInstance(conversionType, 
                    DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            // Any other target type is refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The data contract stores a single text field holding the number and the unit, written in
        /// invariant form, so the unit survives a round trip.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The unit is written with the number in invariant form, which the setter's
                // invariant parse reads back.
                return ToInvariantAsIsString();
            }
            set
            {
                // Invariant culture is used so that stored text does not depend on the machine's
                // culture; text in a bad format throws while deserialising.
                var dv = DimValue.Parse(value, Dimension.VoltageToCurrentRatio,
                    CultureInfo.InvariantCulture, null);
                // Unit and value are both taken from the parsed text, so the stored unit is
                // restored exactly.
                Unit = (VoltageToCurrentRatioUnit) dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
    }
}
