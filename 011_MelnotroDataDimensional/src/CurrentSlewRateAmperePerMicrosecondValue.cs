using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// The value of a quantity expressed in <see cref="CurrentSlewRateAmperePerMicrosecondUnit"/>.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(CurrentSlewRateAmperePerMicrosecondValueTypeConverter))]
    public struct CurrentSlewRateAmperePerMicrosecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversions

        /// <summary>
        /// The value keeps its unit here, so a 2 A/µs value becomes a DimValue of 2 in
        /// AmperePerMicrosecond, not a value rescaled to the standard unit.
        /// </summary>
        public static implicit operator DimValue([NotNull] CurrentSlewRateAmperePerMicrosecondValue value) =>
            new DimValue(value.Value, value.Unit);

        /// <summary>
        /// Any unit of the current slew rate dimension is accepted and rescaled. For example, 1
        /// A/ns becomes 1000 A/µs.
        /// </summary>
        public static explicit operator CurrentSlewRateAmperePerMicrosecondValue([NotNull] DimValue value)
        {
            // Other dimensions are rejected before ConvertTo runs. Casting a value in another
            // dimension fails here with InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.CurrentSlewRate)
            {
                throw new InvalidCastException(
                    string.Format(
                        Resources.IncompatibleUnits,
                        value.DimUnit,
                        Dimension.CurrentSlewRate));
            }
            // Only the number is stored. The unit is fixed by the type, so the number must already
            // be rescaled to A/µs.
            return new CurrentSlewRateAmperePerMicrosecondValue(value.ConvertTo(CurrentSlewRateUnit.AmperePerMicrosecond).Value);
        }

        /// <summary>
        /// The value is widened without scaling. The general value carries the same number and the
        /// A/µs unit.
        /// </summary>
        public static implicit operator CurrentSlewRateValue(CurrentSlewRateAmperePerMicrosecondValue value)
            => new CurrentSlewRateValue(value.Value, value.Unit);

        /// <summary>
        /// This conversion is implicit but still rescales. A general value of 1 A/ns arrives as
        /// 1000 A/µs.
        /// </summary>
        public static implicit operator CurrentSlewRateAmperePerMicrosecondValue(CurrentSlewRateValue value)
            => new CurrentSlewRateAmperePerMicrosecondValue(value.ConvertTo(CurrentSlewRateUnit.AmperePerMicrosecond).Value);

        /// <summary>
        /// The unit is dropped. Callers get the raw A/µs number, so mixing it with numbers in other
        /// units gives wrong results silently.
        /// </summary>
        public static implicit operator double(CurrentSlewRateAmperePerMicrosecondValue value) => value.Value;

        /// <summary>
        /// A bare double is taken to be in A/µs. 2.5 becomes 2.5 A/µs.
        /// </summary>
        public static implicit operator CurrentSlewRateAmperePerMicrosecondValue(double value) => new CurrentSlewRateAmperePerMicrosecondValue(value);

        #endregion

        #region Comparision

        /// <summary>
        /// Equality and ordering are delegated to DimValue, so this type follows the same rules as
        /// any other DimValue comparison.
        /// </summary>
        public static bool operator ==(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right)
            => (DimValue)left == (DimValue)right;

        public static bool operator !=(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right)
            => (DimValue)left != (DimValue)right;

        public static bool operator <(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right) =>
            (DimValue)left < (DimValue)right;

        public static bool operator <=(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right) =>
            (DimValue)left <= (DimValue)right;

        public static bool operator >(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right) =>
            (DimValue)left > (DimValue)right;

        public static bool operator >=(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right)
            => (DimValue)left >= (DimValue)right;

        #endregion

        #region Arithmetic

        /// <summary>
        /// Negation keeps the unit and only flips the sign of the stored number.
        /// </summary>
        public static CurrentSlewRateAmperePerMicrosecondValue operator -(CurrentSlewRateAmperePerMicrosecondValue dv)
            => new CurrentSlewRateAmperePerMicrosecondValue(-dv.Value);

        /// <summary>
        /// The sum is computed as DimValues and cast back. The cast rescales to A/µs and rechecks
        /// the dimension.
        /// </summary>
        public static CurrentSlewRateAmperePerMicrosecondValue operator +(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right)
            => (CurrentSlewRateAmperePerMicrosecondValue)((DimValue)left + (DimValue)right);

        public static CurrentSlewRateAmperePerMicrosecondValue operator -(
                CurrentSlewRateAmperePerMicrosecondValue left, CurrentSlewRateAmperePerMicrosecondValue right)
            => (CurrentSlewRateAmperePerMicrosecondValue)((DimValue)left - (DimValue)right);

        /// <summary>
        /// Scaling by a plain factor works on the raw number, so the unit is kept. 3 A/µs * 2 gives
        /// 6 A/µs.
        /// </summary>
        public static CurrentSlewRateAmperePerMicrosecondValue operator *(CurrentSlewRateAmperePerMicrosecondValue left, double right)
            => new CurrentSlewRateAmperePerMicrosecondValue(left.Value * right);

        public static CurrentSlewRateAmperePerMicrosecondValue operator *(double left, CurrentSlewRateAmperePerMicrosecondValue right)
            => new CurrentSlewRateAmperePerMicrosecondValue(left * right.Value);

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// general DimValue.
        /// </summary>
        public static DimValue operator *(CurrentSlewRateAmperePerMicrosecondValue left, DimValue right) => (DimValue)left * right;

        /// <summary>
        /// Unlike multiplication, division goes through DimValue and the checked cast back to this
        /// type.
        /// </summary>
        public static CurrentSlewRateAmperePerMicrosecondValue operator /(CurrentSlewRateAmperePerMicrosecondValue left, double right)
            => (CurrentSlewRateAmperePerMicrosecondValue) new DimValue(left.Value / right, left.Unit);

        /// <summary>
        /// The number is made dimensionless first, so the result has the inverse dimension of a
        /// slew rate and cannot be this type.
        /// </summary>
        public static DimValue operator /(double left, CurrentSlewRateAmperePerMicrosecondValue right)
            => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;

        public static DimValue operator /(CurrentSlewRateAmperePerMicrosecondValue left, DimValue right) => (DimValue)left / right;

        #endregion

        #region Creation

        /// <summary>
        /// Parses a dimensional value from a <see cref="string">string</see>.
        /// </summary>
        /// <param name="s">A <see cref="string">string</see>.</param>
        /// <param name="dv">When the method returns, contains the parsed <see cref="CurrentSlewRateAmperePerMicrosecondValue">CurrentSlewRateAmperePerMicrosecondValue</see> object, 
        /// or the default value of the type if the operation failed.</param>
        /// <returns>true if s was successfully  parsed; otherwise, false.</returns>
        public static bool TryParse([NotNull] string s, out CurrentSlewRateAmperePerMicrosecondValue dv)
        {
            DimValue value;
            // This unit's id is passed along with the string to DimValue.TryParse.
            var result = DimValue.TryParse(s, CurrentSlewRateAmperePerMicrosecondUnit.Instance.Id, out value);
            if (result)
            {
                // The cast rescales to A/µs. It throws InvalidCastException instead of returning
                // false if the parsed unit belongs to another dimension.
                dv = (CurrentSlewRateAmperePerMicrosecondValue)value;
            }
            else
            {
                // On failure the out value is zero A/µs, the struct default.
                dv = default(CurrentSlewRateAmperePerMicrosecondValue);
            }
            return result;
        }

        /// <summary>
        /// Tries to parse a dimensional value from a <see cref="string">string</see> / format / <see cref="IDimPreferences"/>.
        /// </summary>
        /// <param name="s">A <see cref="string">string</see>.</param>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> instance which defines the number format (can be <see langword="null"/>).</param>
        /// <param name="preferences">The <see cref="IDimPreferences"/> defining the unit system and number of significant digits (can be <see langword="null"/>).</param>
        /// <param name="dv">When the method returns, contains the parsed <see cref="CurrentSlewRateAmperePerMicrosecondValue">CurrentSlewRateAmperePerMicrosecondValue</see> object, 
        /// or the default value of the type if the operation failed.</param>
        /// <returns>true if s was successfully  parsed; otherwise, false.</returns>
        public static bool TryParse([NotNull] string s, IFormatProvider provider, IDimPreferences preferences, out CurrentSlewRateAmperePerMicrosecondValue dv)
        {
            DimValue value;
            // Same as the simpler overload, with the number format and preferences also passed to
            // the parser.
            var result = DimValue.TryParse(s, provider, preferences, CurrentSlewRateAmperePerMicrosecondUnit.Instance.Id, out value);
            if (result)
            {
                // The cast can throw here too, for a parsed unit outside this dimension.
                dv = (CurrentSlewRateAmperePerMicrosecondValue)value;
            }
            else
            {
                dv = default(CurrentSlewRateAmperePerMicrosecondValue);
            }
            return result;
        }

        /// <summary>
        /// Parses a dimensional value from a <see cref="string">string</see>.
        /// </summary>
        /// <param name="s">A <see cref="string">string</see>.</param>
        /// <returns>A <see cref="CurrentSlewRateAmperePerMicrosecondValue">CurrentSlewRateAmperePerMicrosecondValue</see> object.</returns>
        /// <exception cref="FormatException">The format is invalid. </exception>
        /// <remarks>Aside from the number, the string must contain a valid unit (e.g. "1 ns").</remarks>
        public static CurrentSlewRateAmperePerMicrosecondValue Parse([NotNull] string s)
            => (CurrentSlewRateAmperePerMicrosecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerMicrosecondUnit.Instance.Id);

        /// <summary>
        /// Parses a dimensional value from a <see cref="string">string</see> containing format and <see cref="IDimPreferences">preferences</see>.
        /// </summary>
        /// <param name="s">A <see cref="string">string</see>.</param>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> instance which defines the number format (can be <see langword="null"/>).</param>
        /// <param name="preferences">The <see cref="IDimPreferences"/> defining the unit system and number of significant digits (can be <see langword="null"/>).</param>
        /// <returns>A <see cref="CurrentSlewRateAmperePerMicrosecondValue">CurrentSlewRateAmperePerMicrosecondValue</see> object.</returns>
        /// <exception cref="FormatException">The format is invalid. </exception>
        /// <remarks>Aside from the number, the string must contain a valid unit (e.g. "1 ns").</remarks>
        public static CurrentSlewRateAmperePerMicrosecondValue Parse([NotNull] string s, IFormatProvider provider, IDimPreferences preferences = null)
            => (CurrentSlewRateAmperePerMicrosecondValue)DimValue.Parse(s, CurrentSlewRateAmperePerMicrosecondUnit.Instance.Id, provider, preferences);

        public CurrentSlewRateAmperePerMicrosecondValue(double value) => Value = value;

        /// <summary>
        /// Like Parse, this constructor parses with A/µs as the default unit, then rescales
        /// whatever unit was found into A/µs.
        /// </summary>
        public CurrentSlewRateAmperePerMicrosecondValue([NotNull] string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // The parse result is converted before it is stored, because Value always holds A/µs.
            var val = DimValue.Parse(s, (DimUnitId)CurrentSlewRateUnit.AmperePerMicrosecond, provider, preferences);
            Value = val.ConvertTo(CurrentSlewRateUnit.AmperePerMicrosecond).Value;
        }

        #endregion

        #region Member fields

        /// <summary>
        /// This equals default(CurrentSlewRateAmperePerMicrosecondValue), since both hold 0.
        /// </summary>
        public static readonly CurrentSlewRateAmperePerMicrosecondValue Zero = new CurrentSlewRateAmperePerMicrosecondValue(0);

        /// <summary>
        /// Gets or sets the amount of quantity.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit the value is expressed in.
        /// </summary>
        public CurrentSlewRateUnit Unit => CurrentSlewRateUnit.AmperePerMicrosecond;

        /// <summary>
        /// Gets the ID of the unit the value is represented in (IDimValue.DimUnitID).
        /// </summary>
        DimUnitId IDimValue.DimUnitId => Unit;

        /// <summary>
        /// Returns the <see cref="IDimUnit"/> the value is represented in.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[Unit];
        #endregion

        /// <summary>
        /// Returns a new instance of <see cref="CurrentSlewRateAmperePerMicrosecondValue"/> with the same unit but a positive value.
        /// </summary>
        public CurrentSlewRateAmperePerMicrosecondValue Abs() => new CurrentSlewRateAmperePerMicrosecondValue(Math.Abs(Value));

        /// <summary>
        /// Returns the value expressed in the standard unit of its dimension.
        /// </summary>
        public CurrentSlewRateValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (CurrentSlewRateValue) this : (CurrentSlewRateValue)DimUnitConverter.Convert(this, CurrentSlewRateUnit.AmperePerSecond);

        /// <summary>
        /// Converts the value to the specified unit.
        /// </summary>
        /// <exception cref="InvalidCastException">The value cannot be converted to the specified unit.</exception>
        /// <param name="unit">The <see cref="CurrentSlewRateUnit"/>to convert the value to.</param>
        /// <returns>The value expressed in the specified unit.</returns>
        public CurrentSlewRateValue ConvertTo(CurrentSlewRateUnit unit) => (CurrentSlewRateValue)DimUnitConverter.Convert(this, unit);

        /// <summary>
        /// Determines whether this value can be converted to the specified unit.
        /// </summary>
        /// <param name="dimUnitId">The <see cref="IDimUnit.Id"/> of the dimension to convert to.</param>
        /// <returns><c>true</c> if the specified to unit does is convertible to the unit represented by this instance; otherwise false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert(Unit, dimUnitId);

        /// <summary>
        /// The result's unit is chosen by dimUnitId, so it may be any IDimValue type, not this
        /// struct.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// The preferred system is ignored, and the value is returned unchanged in A/µs.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        /// <summary>
        /// The other operand is wrapped in a DimValue, so it is compared through the DimValue
        /// operators.
        /// </summary>
        public int CompareTo(object other)
        {
            // Null and any object that is not an IDimValue give 0, the same result as equal
            // values.
            if (!(other is IDimValue))
            {
                return 0;
            }

            // this is converted implicitly to DimValue by the mixed comparisons below.
            var v = new DimValue((IDimValue)other);

            if (this < v)
            {
                return -1;
            }
            if (this > v)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj"></param>
        public override bool Equals(object obj) => ((DimValue) this).Equals(obj);

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode() => ((DimValue) this).GetHashCode();

        /// <summary>
        /// Converts the current object to a <see cref="string"/> representation. 
        /// </summary>
        public override string ToString() => ((DimValue)this).ToString(true);
        /// <summary>
        /// Converts the current object to a <see cref="string"/> representation. 
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> instance which defines the number format (can be null).</param>
        /// <param name="preferences">The <see cref="IDimPreferences"/> defining the unit system and number of significant digits (can be null).</param>
        public string ToString([NotNull] IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        /// <summary>
        /// Converts the current object to a <see cref="string"/> representation. 
        /// </summary>
        /// <param name="format">Numeric format code.</param>
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        /// <summary>
        /// Converts the current object to a <see cref="string"/> representation. 
        /// </summary>
        /// <param name="format">Numeric format code.</param>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> instance which defines the number format (can be null).</param>
        public string ToString(string format, [NotNull] IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        /// <summary>
        /// Converts the current object to a <see cref="string"/> representation. 
        /// </summary>
        /// <param name="format">Numeric format.</param>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> instance which defines the number format (can be null).</param>
        /// <param name="preferences">The <see cref="IDimPreferences"/> defining the unit system and number of significant digits (can be null).</param>
        public string ToString(string format, IFormatProvider provider, [NotNull] IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);

        /// <summary>
        /// Converts the current object to an invariant <see cref="string"/> representation.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;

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

        /// <summary>
        /// The string includes the unit text. Preferences are passed as null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) { return this.ToString(provider, null); }

        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }

        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }

        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        /// <summary>
        /// This returns the raw A/µs number with no rescaling.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) { return Value; }

        /// <summary>
        /// Exact type matches are checked first. After that, a unit-specific value type of the same
        /// dimension is built from the rescaled number.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The value is widened unchanged, keeping its number and unit.
            if (conversionType == typeof(CurrentSlewRateValue)) return (CurrentSlewRateValue)this;
            if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue)) return (DimValue)this;
            IDimUnit unit;
            // Only types registered in DimUnitRepository.UnitsByType for this dimension are
            // constructed. Anything else falls through to the exception.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.CurrentSlewRate)
            {
                // Activator needs the target type to have a constructor taking the converted
                // double. For example, 1000 A/µs becomes 1 for an A/ns target.
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
            }
            throw new NotSupportedException();
        }
        #region Property serialization

        /// <summary>
        /// This private string is serialized under the name "Value", so the wire form is the
        /// invariant text with its unit, not the bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The number and unit are written in invariant form, so the text does not depend on
            // the current culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Invariant culture must match the getter. Any slew rate unit in the text is
                // accepted.
                DimValue dv = DimValue.Parse(value, Dimension.CurrentSlewRate, CultureInfo.InvariantCulture);
                // The result is rescaled into A/µs before it is stored, so data written in another
                // unit round-trips correctly.
                Value = dv.ConvertTo(CurrentSlewRateUnit.AmperePerMicrosecond).Value;
            }
        }

        #endregion
    }
}
