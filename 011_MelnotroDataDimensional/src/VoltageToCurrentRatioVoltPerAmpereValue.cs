using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
using JetBrains.Annotations;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Providing a value and unit for a <see cref="VoltageToCurrentRatioVoltPerAmpereUnit"/> based dimensional value
    /// </summary>
    [TypeConverter(typeof(VoltageToCurrentRatioVoltPerAmpereValueTypeConverter))]
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct VoltageToCurrentRatioVoltPerAmpereValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// A zero valued VoltageToCurrentRatioVoltPerAmpereValue
        /// </summary>
        public static readonly VoltageToCurrentRatioVoltPerAmpereValue Zero = new VoltageToCurrentRatioVoltPerAmpereValue(0.0);

        /// <summary>
        /// An implicit cast for a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> to a <see cref="DimValue"/>
        /// </summary>
        /// <param name="value">The <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> to cast</param>
        /// <returns>A <see cref="DimValue"/> as a result of the cast operation</returns>
        public static implicit operator DimValue(VoltageToCurrentRatioVoltPerAmpereValue value) => new DimValue(value.Value, (DimUnitId) value.Unit);

        /// <summary>
        /// An explicit cast for a <see cref="DimValue"/> to a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>
        /// </summary>
        /// <param name="value">The <see cref="DimValue"/> to cast</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>A <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> as a result of the cast operation</returns>
        public static explicit operator VoltageToCurrentRatioVoltPerAmpereValue(DimValue value)
        {
            // Any unit of this dimension is accepted and then converted to volts per ampere,
            // unlike the selectable-unit type, which keeps the unit.
            if (value.DimUnit.Dimension != Dimension.VoltageToCurrentRatio)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.VoltageToCurrentRatio));
            }
            // The value is converted before storing, for example 3 in a unit worth 1000 volts per
            // ampere becomes 3000.
            return new VoltageToCurrentRatioVoltPerAmpereValue(value.ConvertTo((DimUnitId) VoltageToCurrentRatioUnit.VoltPerAmpere).Value);
        }

        /// <summary>
        /// An implicit cast for a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> to a <see cref="VoltageToCurrentRatioValue"/>
        /// </summary>
        /// <param name="value">The <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> to cast</param>
        /// <returns>A <see cref="VoltageToCurrentRatioValue"/> as a result of the cast operation</returns>
        public static implicit operator VoltageToCurrentRatioValue(VoltageToCurrentRatioVoltPerAmpereValue value) => new VoltageToCurrentRatioValue(value.Value, value.Unit);

        /// <summary>
        /// An implicit cast for a <see cref="VoltageToCurrentRatioValue"/> to a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>
        /// </summary>
        /// <param name="value">The <see cref="VoltageToCurrentRatioValue"/> to cast</param>
        /// <returns>A <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> as a result of the cast operation</returns>
        public static implicit operator VoltageToCurrentRatioVoltPerAmpereValue(VoltageToCurrentRatioValue value) => new VoltageToCurrentRatioVoltPerAmpereValue(value.ConvertTo(VoltageToCurrentRatioUnit.VoltPerAmpere).Value);

        /// <summary>
        /// The implicit casts both ways with double carry no unit; the double is always read as
        /// volts per ampere.
        /// </summary>
        public static implicit operator double(VoltageToCurrentRatioVoltPerAmpereValue value) => value.Value;
        /// <summary>
        /// Any double becomes a volts-per-ampere value with no conversion applied.
        /// </summary>
        public static implicit operator VoltageToCurrentRatioVoltPerAmpereValue(double value) => new VoltageToCurrentRatioVoltPerAmpereValue(value);

        /// <summary>
        /// Checks if two <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>s are equal
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if the two <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>s are equal</returns>
        public static bool operator ==(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => (DimValue) left == (DimValue) right;

        /// <summary>
        /// Checks if two <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>s are not equal
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if the two <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>s are not equal</returns>
        public static bool operator !=(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => (DimValue) left != (DimValue) right;

        /// <summary>
        /// Checks if left is less than right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is less than right</returns>
        public static bool operator <(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => (DimValue) left < (DimValue) right;

        /// <summary>
        /// Checks if left is less than or equal to right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is less than or equal to right</returns>
        public static bool operator <=(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => (DimValue) left <= (DimValue) right;

        /// <summary>
        /// Checks if left is greater than right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is greater than right</returns>
        public static bool operator >(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => (DimValue) left > (DimValue) right;

        /// <summary>
        /// Checks if left is greater than or equal to right
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <returns><c>true</c> if left is greater than or equal to right</returns>
        public static bool operator >=(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => (DimValue) left >= (DimValue) right;

        /// <summary>
        /// Negates the value for a given <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>
        /// </summary>
        /// <param name="dv">The dim value to negate</param>
        /// <returns>The negated <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue operator -(VoltageToCurrentRatioVoltPerAmpereValue dv) => new VoltageToCurrentRatioVoltPerAmpereValue(-dv.Value);

        /// <summary>
        /// Performs the addition of two compatible <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>s
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> of this addition</returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue operator +(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => 
            (VoltageToCurrentRatioVoltPerAmpereValue) ((DimValue) left + (DimValue) right);

        /// <summary>
        /// Performs the subtraction of two compatible <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>s
        /// </summary>
        /// <param name="left">The left hand operand</param>
        /// <param name="right">The right hand operand</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> of this subtraction</returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue operator -(VoltageToCurrentRatioVoltPerAmpereValue left, VoltageToCurrentRatioVoltPerAmpereValue right) => 
            (VoltageToCurrentRatioVoltPerAmpereValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Performs the multiplication of a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> with a constant number
        /// </summary>
        /// <param name="left">A <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> number</param>
        /// <param name="right">A constant double number</param>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue operator *(VoltageToCurrentRatioVoltPerAmpereValue left, double right) => new VoltageToCurrentRatioVoltPerAmpereValue(left.Value * right);

        /// <summary>
        /// Performs the multiplication of a constant double number with a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>
        /// </summary>
       /// <param name="left">A constant double number</param>
        /// <param name="right">A <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> number</param>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue operator *(double left, VoltageToCurrentRatioVoltPerAmpereValue right) => new VoltageToCurrentRatioVoltPerAmpereValue(left * right.Value);

        /// <summary>
        /// Performs the multiplication of a given <see cref="DimValue"/> by a given <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>
        /// </summary>
        /// <param name="left">The left side of the multiplication as a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></param>
        /// <param name="right">The right side of the multiplication as a <see cref="DimValue"/></param>
        /// <returns>The resulting <see cref="DimValue"/></returns>
        public static DimValue operator *(VoltageToCurrentRatioVoltPerAmpereValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Performs the division of a given <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> by a given constant double number
        /// </summary>
        /// <param name="left">The left side of the division as a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></param>
        /// <param name="right">The right side of the division as a constant double number</param>
        /// <returns>The resulting <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue operator /(VoltageToCurrentRatioVoltPerAmpereValue left, double right) => 
            (VoltageToCurrentRatioVoltPerAmpereValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);

        /// <summary>
        /// Performs the division of a constant dimensionless double number with a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>
        /// </summary>
        /// <param name="left">A constant dimensionless double number</param>
        /// <param name="right">A <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> number</param>
        /// <exception cref="InvalidCastException">On incompatible units of measure</exception>
        /// <returns>The resulting <see cref="DimValue"/></returns>
        /// <exception cref="ArgumentException">On an unsupported dimension of the resulting unit of measure</exception>
        public static DimValue operator /(double left, VoltageToCurrentRatioVoltPerAmpereValue right) =>
            new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Performs the division of a given <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> by a given <see cref="DimValue"/>
        /// </summary>
        /// <param name="left">The left side of the division as a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/></param>
        /// <param name="right">The right side of the division as a <see cref="DimValue"/></param>
        /// <exception cref="ArgumentException">On an unsupported dimension of the resulting unit of measure</exception>
        /// <returns>The resulting <see cref="DimValue"/></returns>
        public static DimValue operator /(VoltageToCurrentRatioVoltPerAmpereValue left, DimValue right) => (DimValue) left / right;

        /// <summary>
        /// Tries to parse a string representation of the dim value
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="dv">The out value in case of success</param>
        /// <returns>True in case of success</returns>
        public static bool TryParse([CanBeNull]string s, out VoltageToCurrentRatioVoltPerAmpereValue dv)
        {
            // Parsing targets the volts-per-ampere unit id, and the cast then converts whatever
            // unit was parsed into volts per ampere.
            var ret = DimValue.TryParse(s, VoltageToCurrentRatioVoltPerAmpereUnit.Instance.Id, out var innerDv);
            // On failure the out value is the default struct, which holds zero volts per ampere.
            dv = ret ? (VoltageToCurrentRatioVoltPerAmpereValue) innerDv : new VoltageToCurrentRatioVoltPerAmpereValue();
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
        public static bool TryParse([CanBeNull]string s, [CanBeNull] IFormatProvider provider, [CanBeNull] IDimPreferences preferences, out VoltageToCurrentRatioVoltPerAmpereValue dv)
        {
            // Provider and preferences may be null; the same volts-per-ampere target is used.
            var ret = DimValue.TryParse(s, provider, preferences, VoltageToCurrentRatioVoltPerAmpereUnit.Instance.Id, out var innerDv);
            dv = ret ? (VoltageToCurrentRatioVoltPerAmpereValue) innerDv : new VoltageToCurrentRatioVoltPerAmpereValue();
            return ret;
        }

        /// <summary>
        /// Parses a string representation of a dim value and outputs the result dim value
        /// As an option a preferred parse unit can be specified or parse preferences
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <returns>A resulting <see cref="DimValue"/></returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue Parse([NotNull] string s) => 
            (VoltageToCurrentRatioVoltPerAmpereValue) DimValue.Parse(s, VoltageToCurrentRatioVoltPerAmpereUnit.Instance.Id);

        /// <summary>
        /// Parses a string representation of a dim value with a given format provider and outputs the result dim value
        /// </summary>
        /// <param name="s">The string representation</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control the parse behaviour</param>
        /// <returns>A resulting <see cref="DimValue"/></returns>
        public static VoltageToCurrentRatioVoltPerAmpereValue Parse([NotNull] string s, [CanBeNull] IFormatProvider provider, [CanBeNull] IDimPreferences preferences = null) => 
            (VoltageToCurrentRatioVoltPerAmpereValue) DimValue.Parse(s, VoltageToCurrentRatioVoltPerAmpereUnit.Instance.Id, provider, preferences);

        /// <summary>
        /// Initializes a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> with a given raw <paramref name="value"/> in volts per ampere
        /// </summary>
        /// <param name="value">The raw value</param>
        public VoltageToCurrentRatioVoltPerAmpereValue(double value)
        {
            // Only the number is stored; the unit is fixed by the Unit property and is never held
            // in a field.
            Value = value;
        }

        /// <summary>
        /// Initializes a <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> by parsing the given string using the constructor-specified parameters.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The dim value preferences that control parse behaviour</param>
        public VoltageToCurrentRatioVoltPerAmpereValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var dv = DimValue.Parse(s, (DimUnitId)VoltageToCurrentRatioUnit.VoltPerAmpere, provider, preferences);
            Value = dv.ConvertTo((DimUnitId) VoltageToCurrentRatioUnit.VoltPerAmpere).Value;
        }

        /// <summary>
        /// The numeric value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// The unit of measurement.
        /// </summary>
        public VoltageToCurrentRatioUnit Unit => VoltageToCurrentRatioUnit.VoltPerAmpere;

        //*** IDimValue *** //
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
        /// <summary>
        /// This relies on volts per ampere being registered in the repository.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];

        /// <summary>
        /// Returns a new <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> that is the absolute value of the current <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>.
        /// </summary>
        /// <returns>A new <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> that is the absolute value of the current <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>.</returns>
        public VoltageToCurrentRatioVoltPerAmpereValue Abs() => new VoltageToCurrentRatioVoltPerAmpereValue(System.Math.Abs(Value));

        /// <summary>
        /// If current unit is not a standard one, converts the value to a standard one and returns the result
        /// </summary>
        /// <returns>The <see cref="VoltageToCurrentRatioValue"/> in the standard unit</returns>
        public VoltageToCurrentRatioValue ToStandardUnit()
        {
            // The unit is fixed, so this branch decides every call the same way, according to
            // whether volts per ampere is flagged standard.
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                // The value is returned as the selectable-unit type through the implicit cast,
                // keeping volts per ampere.
                return this;
            }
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
        /// The result has the general interface type, so the fixed-unit struct is not preserved
        /// after conversion.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// This returns itself and never changes the unit, since the type can only hold volts per
        /// ampere.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) =>
            this;

        /// <summary>
        /// Compares this value with another object
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>-1 if this value is less, 1 if it is greater, 0 otherwise</returns>
        public int CompareTo(object other)
        {
            // Objects that are not dimensional values compare as equal, which matches the
            // selectable-unit type.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value is wrapped so that values in other units of the dimension compare
            // after conversion by the DimValue operators.
            var otherDv = new DimValue((IDimValue) other);
            if (this < otherDv)
            {
                return -1;
            }
            if (this > otherDv)
            {
                return 1;
            }
            // Zero is also the result when the order cannot be decided, for example with NaN.
            return 0;
        }

        //*** System Object ***//

        /// <summary>
        /// Compares this <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/> with another object for equality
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
        public override string ToString() => ((DimValue) this).ToString(true);

        /// <summary>
        /// Returns a string that represents the current dim value in a specific format
        /// </summary>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The presentation preferences</param>
        /// <returns>A string that represents the current dim value in a specific format</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);

        /// <summary>
        /// Returns a string that represents the current dim value with a specific preferred unit
        /// </summary>
        /// <param name="format">The preferred unit</param>
        /// <returns>A string that represents the current dim value with a specific preferred unit</returns>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);

        /// <summary>
        /// Returns a string that represents the current dim value with a specific format and a specific preferred unit
        /// </summary>
        /// <param name="format">The preferred unit</param>
        /// <param name="provider">The format provider</param>
        /// <returns>A string that represents the current dim value with a specific format and a specific preferred unit</returns>
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);

        /// <summary>
        /// Returns a string that represents the current dim value with a specific format and a specific preferred unit
        /// </summary>
        /// <param name="format">The preferred unit</param>
        /// <param name="provider">The format provider</param>
        /// <param name="preferences">The presentation preferences</param>
        /// <returns>A string that represents the current dim value with a specific format and a specific preferred unit</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString(format, provider, preferences, true);

        /// <summary>
        /// Returns a string like <c>"10.0 mm"</c> for use in data export.
        /// </summary>
        /// <returns>A string representation of the <see cref="VoltageToCurrentRatioVoltPerAmpereValue"/>.</returns>
        public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();

        /// <summary>
        /// Object is reported because the type is not a primitive, even though it holds a plain
        /// double.
        /// </summary>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Conversions other than to double and to string throw; only the double conversion makes
        /// sense with a fixed unit.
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
        /// The formatting uses the fixed-unit overload, which passes true to the shared formatter.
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
        /// The stored number is returned directly; it is always in volts per ampere, so no unit is
        /// lost.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Checks run in order; unlike the selectable-unit type, a double request succeeds here.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(VoltageToCurrentRatioValue))
            {
                // The value is cast to the selectable-unit type, which carries volts per ampere as
                // its unit.
                return (VoltageToCurrentRatioValue) this;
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
                return (DimValue) this;
            }

            // Registered value types of this dimension get the value converted into their own
            // unit.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit) &&
                dimUnit.Dimension == Dimension.VoltageToCurrentRatio)
            {
                // This needs a public constructor on conversionType that takes one double.
                return Activator.CreateInstance(conversionType, 
                    DimUnitConverter.Convert(this, dimUnit.Id).Value);
            }

            // Any other target type is refused.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The same text layout as the selectable-unit type is used, so stored data can be read by
        /// either type.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                // The invariant text always holds volts per ampere, because that is the only unit
                // this type holds.
                return ToInvariantAsIsString();
            }
            set
            {
                // Text in any unit of this dimension is accepted, so data written by the
                // selectable-unit type loads here too.
                var dv = DimValue.Parse(value, Dimension.VoltageToCurrentRatio,
                    CultureInfo.InvariantCulture, null);
                // The parsed value is converted to volts per ampere before it is stored, for
                // example a stored 2 in a unit worth 1000 volts per ampere loads as 2000.
                Value = dv.ConvertTo((DimUnitId) VoltageToCurrentRatioUnit.VoltPerAmpere).Value;
            }
        }
    }
}
