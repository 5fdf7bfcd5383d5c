/*
 * Holds a propagation delay whose unit is fixed at seconds per metre, so each instance stores only
 * a double. Nearly every operator, comparison, equality, hashing and formatting call converts the
 * value to DimValue and lets DimValue do the work. Results come back through the explicit cast,
 * which rejects other dimensions and converts the quantity into SecondPerMetre. Implicit
 * conversions to and from double and PropagationDelayValue let it stand in for plain numbers and
 * for the general unit-carrying struct. Serialization writes the invariant as-is string; on read
 * it accepts any propagation-delay unit and converts it.
 */
namespace Melnotro.Data.Dimensional
{
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [global::System.ComponentModel.TypeConverter(typeof(Melnotro.Data.Dimensional.TypeConverters.PropagationDelaySecondPerMetreValueTypeConverter))]
    public struct PropagationDelaySecondPerMetreValue : IDimValue, global::System.IComparable, global::System.IFormattable, global::System.IConvertible
    {
        /// <summary>
        /// Zero needs no unit argument, because Unit is a computed property that always yields
        /// SecondPerMetre.
        /// </summary>
        public static readonly PropagationDelaySecondPerMetreValue Zero = new PropagationDelaySecondPerMetreValue(0.0);
        /// <summary>
        /// Carries Value with the fixed SecondPerMetre unit id, so the DimValue needs no
        /// conversion, e.g. 4.0 becomes DimValue(4.0, SecondPerMetre).
        /// </summary>
        public static implicit operator DimValue (PropagationDelaySecondPerMetreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        public static explicit operator PropagationDelaySecondPerMetreValue (DimValue value)
        {
            // Only the dimension is checked here, so a value in any propagation-delay unit is
            // accepted and rescaled below; values of any other dimension throw
            // InvalidCastException.
            if (value.DimUnit.Dimension != Dimension.PropagationDelay)
                throw new global::System.InvalidCastException(string.Format(global::Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.PropagationDelay));
            // ConvertTo rescales into SecondPerMetre before the bare double is kept, because the
            // struct has no field for the unit and would otherwise misread the number.
            return new PropagationDelaySecondPerMetreValue(value.ConvertTo((DimUnitId)global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre).Value);
        }
        /// <summary>
        /// Copies Value together with the fixed unit into the general struct, so no numeric change
        /// takes place.
        /// </summary>
        public static implicit operator PropagationDelayValue (PropagationDelaySecondPerMetreValue value)
        {
            return new PropagationDelayValue(value.Value, value.Unit);
        }
        /// <summary>
        /// Implicit although it may rescale: a PropagationDelayValue in another unit is converted
        /// to SecondPerMetre first, and ConvertTo's exceptions surface from this assignment.
        /// </summary>
        public static implicit operator PropagationDelaySecondPerMetreValue (PropagationDelayValue value)
        {
            return new PropagationDelaySecondPerMetreValue(value.ConvertTo(global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre).Value);
        }
        /// <summary>
        /// Yields the raw number in seconds per metre, dropping the unit; callers must know the
        /// scale.
        /// </summary>
        public static implicit operator double (PropagationDelaySecondPerMetreValue value)
        {
            return value.Value;
        }
        /// <summary>
        /// The double is read as seconds per metre without any conversion, e.g. 0.5 becomes 0.5
        /// s/m.
        /// </summary>
        public static implicit operator PropagationDelaySecondPerMetreValue (double value)
        {
            return new PropagationDelaySecondPerMetreValue(value);
        }
        /// <summary>
        /// Equality and ordering defer to DimValue; both operands carry the same unit here, so the
        /// comparison comes down to the two Value numbers.
        /// </summary>
        public static bool operator ==(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }
        public static bool operator !=(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        public static bool operator <(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        public static bool operator <=(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        public static bool operator >(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        public static bool operator >=(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }
        /// <summary>
        /// Negates only the number, because the unit cannot change.
        /// </summary>
        public static PropagationDelaySecondPerMetreValue operator -(PropagationDelaySecondPerMetreValue dv)
        {
            return new PropagationDelaySecondPerMetreValue(-dv.Value);
        }
        /// <summary>
        /// The sum is formed in DimValue and cast back, which converts it into SecondPerMetre, e.g.
        /// 2 + 3 gives DimValue 5 s/m and then 5.
        /// </summary>
        public static PropagationDelaySecondPerMetreValue operator +(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (PropagationDelaySecondPerMetreValue)((DimValue)left + (DimValue)right);
        }
        public static PropagationDelaySecondPerMetreValue operator -(PropagationDelaySecondPerMetreValue left, PropagationDelaySecondPerMetreValue right)
        {
            return (PropagationDelaySecondPerMetreValue)((DimValue)left - (DimValue)right);
        }
        /// <summary>
        /// Scaling by a plain double stays in the same unit, so the product is built directly
        /// without passing through DimValue.
        /// </summary>
        public static PropagationDelaySecondPerMetreValue operator *(PropagationDelaySecondPerMetreValue left, double right)
        {
            return new PropagationDelaySecondPerMetreValue(left.Value * right);
        }
        public static PropagationDelaySecondPerMetreValue operator *(double left, PropagationDelaySecondPerMetreValue right)
        {
            return new PropagationDelaySecondPerMetreValue(left * right.Value);
        }
        /// <summary>
        /// A product with an arbitrary DimValue can change the dimension, so the result stays a
        /// DimValue rather than this struct.
        /// </summary>
        public static DimValue operator*(PropagationDelaySecondPerMetreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        /// <summary>
        /// Goes through DimValue and the explicit cast, which checks the dimension and converts
        /// into SecondPerMetre, leaving the quotient unchanged here, e.g. 6 / 2 gives 3.
        /// </summary>
        public static PropagationDelaySecondPerMetreValue operator /(PropagationDelaySecondPerMetreValue left, double right)
        {
            return (PropagationDelaySecondPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        /// <summary>
        /// The double becomes a dimensionless DimValue, so the quotient takes the reciprocal of
        /// propagation delay as its dimension, which is why DimValue is returned.
        /// </summary>
        public static DimValue operator /(double left, PropagationDelaySecondPerMetreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        public static DimValue operator /(PropagationDelaySecondPerMetreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }
        public static bool TryParse(string s, out PropagationDelaySecondPerMetreValue dv)
        {
            // Parses against the single SecondPerMetre unit id instead of the whole dimension,
            // unlike PropagationDelayValue.TryParse(string, out), which passes
            // Dimension.PropagationDelay.
            if (DimValue.TryParse(
                s, 
                global::Melnotro.Data.Dimensional.PropagationDelaySecondPerMetreUnit.Instance.Id, 
                out var dvbase))
            {
                // The explicit cast converts whatever unit DimValue returned into SecondPerMetre
                // before Value is stored.
                dv = (PropagationDelaySecondPerMetreValue)dvbase;
                return true;
            }
            // On failure dv is the default struct with Value 0, and Unit still reports
            // SecondPerMetre.
            dv = default;
            return false;
        }
        public static bool TryParse(string s, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences, out PropagationDelaySecondPerMetreValue dv)
        {
            // The same as the overload above, with provider and preferences passed through to
            // DimValue.TryParse.
            if (DimValue.TryParse(
                s, 
                provider, preferences, 
                global::Melnotro.Data.Dimensional.PropagationDelaySecondPerMetreUnit.Instance.Id, 
                out DimValue dvbase))
            {
                dv = (PropagationDelaySecondPerMetreValue)dvbase;
                return true;
            }
            dv = default;
            return false;
        }

        /// <summary>
        /// Parse throws FormatException where TryParse returns false, then converts the result into
        /// SecondPerMetre through the explicit cast.
        /// </summary>
        public static PropagationDelaySecondPerMetreValue Parse(string s)
        {
            return (PropagationDelaySecondPerMetreValue)DimValue.Parse(s, global::Melnotro.Data.Dimensional.PropagationDelaySecondPerMetreUnit.Instance.Id);
        }
        public static PropagationDelaySecondPerMetreValue Parse(string s, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            return (PropagationDelaySecondPerMetreValue)DimValue.Parse(s, global::Melnotro.Data.Dimensional.PropagationDelaySecondPerMetreUnit.Instance.Id, provider, preferences);
        }
        /// <summary>
        /// The only stored state is Value; Unit has no backing field.
        /// </summary>
        public PropagationDelaySecondPerMetreValue(double value)
        {
            Value = value;
        }
        public PropagationDelaySecondPerMetreValue(string s, global::System.IFormatProvider provider = null, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            // The expected unit here is taken from the PropagationDelayUnit enum, while Parse and
            // TryParse use PropagationDelaySecondPerMetreUnit.Instance.Id.
            var dv = DimValue.Parse(s, (DimUnitId)PropagationDelayUnit.SecondPerMetre, provider, preferences);
            // ConvertTo makes sure the stored number is in seconds per metre, even if the parsed
            // text used another compatible unit.
            Value = dv.ConvertTo((DimUnitId)global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre).Value;
        }
        public double Value { get; set; }

        /// <summary>
        /// Gets the <see cref="PropagationDelayUnit" />.
        /// </summary>
        public PropagationDelayUnit Unit => global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre;

        /// <summary>
        /// Gets the <see cref="DimUnitId" />.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit; 
        /// <summary>
        /// Gets the <see cref="IDimUnit" />.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        /// <summary>
        /// Returns a new instance with the absolute number; the unit needs no copying.
        /// </summary>
        public PropagationDelaySecondPerMetreValue Abs()
        {
            return new PropagationDelaySecondPerMetreValue(global::System.Math.Abs(Value));
        }
        /// <summary>
        /// Both branches yield a PropagationDelayValue in SecondPerMetre: the first copies the
        /// value as-is, the second converts into that same unit.
        /// </summary>
        public PropagationDelayValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (PropagationDelayValue)this;
            return (PropagationDelayValue)Melnotro.Data.Dimensional.DimUnitConverter.Convert((DimValue)this, (DimUnitId)global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre);
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelaySecondPerMetreValue" /> to a different <see cref="DimUnitId" />.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <param name="unit">Unit of the quantity withing to be converted. Must be compatible.</param>
        /// <returns>Converted <see cref="PropagationDelayValue" />.</returns>
        public PropagationDelayValue ConvertTo(PropagationDelayUnit unit)
        {
            // The returned value is the general type, because the target unit may differ from the
            // fixed one this struct can hold.
            return (PropagationDelayValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks if the <see cref="PropagationDelaySecondPerMetreValue" /> is convertible to the <see cref="IDimUnit" /> of <paramref name="dimUnitId" />.
        /// </summary>
        /// <param name="dimUnitId"><see cref="DimUnitId" /> to convert to.</param>
        /// <returns><c>True</c> if the unit of <paramref name="dimUnitId" /> is convertible; otherwise <c>false</c>.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The source unit is always SecondPerMetre, so the result depends only on dimUnitId.
            return DimUnitConverter.CanConvert((DimUnitId)this.Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the <see cref="PropagationDelaySecondPerMetreValue" /> to a different <see cref="DimUnitId" />.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <param name="dimUnitId"><see cref="DimUnitId" /> the <see cref="PropagationDelaySecondPerMetreValue" /> is to be converted to.</param>
        /// <returns>Converted <see cref="IDimValue" />.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Returns the boxed DimValue from the converter, not an instance of this struct, since
            // the target may be any unit.
            return (IDimValue)DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the most appropriate <see cref="DimUnitId" /> based on the scale of the value. The selected <paramref name="preferredSystem" /> is the first used for determining the most appropriate among the units of the target <see cref="Dimension" />.
        /// </summary>
        /// <param name="preferredSystem">First <see cref="UnitSystem" /> used for determining the most appropriate unit. If a match is found, the seach is over. Otherwise continue with the next most probable system.</param>
        /// <returns>The <see cref="DimValue" /> in an appropriate <see cref="IDimUnit" />.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Returns the current value boxed and unconverted, because this struct can only
            // express SecondPerMetre; the preferred system is ignored.
            return (IDimValue)this;
        }

        /// <summary>
        /// Compares <paramref name="other" /> to the current instance.
        /// </summary>
        /// <exception cref="ArgumentException"/>
        /// <param name="other">An <see cref="IDimValue" /> to be compared against.</param>
        /// <returns>A signed number indicating the relative values of this instance and the <paramref name="other" />.
        /// Value Less than zero indicates that the current value of this instance is less than the value of the <paramref name="other" />.
        /// Zero indicates that the current value of this instance is equal to the value of the <paramref name="other" />.
        /// Greater than zero indicates that the current value of this instance is greater than the value of the <paramref name="other" />.</returns>
        public int CompareTo(global::System.Object other)
        {
            // Any object that is not an IDimValue, null included, compares as equal and returns 0
            // instead of throwing.
            if (!(other is IDimValue))
                return 0;

            // Wrapping the other value in DimValue lets DimValue's operators compare across units
            // or throw ArgumentException.
            var dimOther = new DimValue((IDimValue)other);

            // Uses both strict comparisons, so equal values fall through to 0.
            if ((DimValue)this < dimOther)
                return -1;
            if ((DimValue)this > dimOther)
                return +1;
            return 0;
        }
        /// <summary>
        /// Delegates to DimValue.Equals, so equality follows DimValue's rules for obj rather than a
        /// field-by-field struct comparison.
        /// </summary>
        public override bool Equals(global::System.Object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Hashes through DimValue, matching Equals, so equal values produce equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }
        /// <summary>
        /// Each ToString overload passes true as the last argument to DimValue, where the general
        /// PropagationDelayValue passes false.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }
        public string ToString (global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        public string ToString(string format, global::System.IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        public string ToString(string format, global::System.IFormatProvider provider, global::Melnotro.Data.Dimensional.IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        /// <summary>
        /// The invariant as-is string is also the serialized form read back by the SerValue setter.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
        #region IConvertible implementations
        global::System.TypeCode global::System.IConvertible.GetTypeCode()
        {
            return global::System.TypeCode.Object;
        }

        /// <summary>
        /// Numeric and other primitive targets are rejected.
        /// </summary>
        bool global::System.IConvertible.ToBoolean(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        byte global::System.IConvertible.ToByte(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        char global::System.IConvertible.ToChar(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        global::System.DateTime global::System.IConvertible.ToDateTime(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        decimal global::System.IConvertible.ToDecimal(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        short global::System.IConvertible.ToInt16(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        int global::System.IConvertible.ToInt32(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        long global::System.IConvertible.ToInt64(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        sbyte global::System.IConvertible.ToSByte(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        float global::System.IConvertible.ToSingle(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Formats with the provider and no explicit preferences.
        /// </summary>
        string global::System.IConvertible.ToString(global::System.IFormatProvider provider)
        {
            return ToString(provider, null);
        }

        ushort global::System.IConvertible.ToUInt16(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        uint global::System.IConvertible.ToUInt32(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        ulong global::System.IConvertible.ToUInt64(global::System.IFormatProvider provider)
        {
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Unlike PropagationDelayValue, which throws here, this returns the raw seconds-per-metre
        /// number, and ToType relies on it for double.
        /// </summary>
        double global::System.IConvertible.ToDouble(global::System.IFormatProvider provider)
        {
            return Value;
        }

        /// <summary>
        /// Known targets are checked in order: the general struct, double, DimValue, IDimValue,
        /// then any registered unit type of the same dimension.
        /// </summary>
        object global::System.IConvertible.ToType(global::System.Type conversionType, global::System.IFormatProvider provider)
        {
            if (conversionType == typeof (PropagationDelayValue))
                return (PropagationDelayValue)this;
            else if (conversionType == typeof (double))
                return ((global::System.IConvertible)this).ToDouble(provider);
            else if (conversionType == typeof(DimValue))
                return (DimValue)this;
            else if (conversionType == typeof(IDimValue))
                return (DimValue)this;
            else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.PropagationDelay)
                return global::System.Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);

            // Reached when no target matched, including registered unit types of other dimensions.
            throw new global::System.NotSupportedException();
        }
        #endregion
        #region Serialization
        /// <summary>
        /// The value is serialized as one string under the name Value, so the number and the unit
        /// text travel together.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember(Name = "Value")]
        private string SerValue
        {
            // Writes with invariant culture, so the text reads back the same on any machine.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Any propagation-delay unit in the text is accepted; a different dimension makes
                // DimValue.Parse fail.
                var dv = DimValue.Parse(value, Dimension.PropagationDelay, global::System.Globalization.CultureInfo.InvariantCulture);
                // Converts into SecondPerMetre before storing, so text written in another
                // compatible unit keeps its meaning.
                Value = dv.ConvertTo((DimUnitId)global::Melnotro.Data.Dimensional.PropagationDelayUnit.SecondPerMetre).Value;
            }
        }
        #endregion
    }
}
