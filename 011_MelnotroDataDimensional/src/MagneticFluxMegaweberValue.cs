using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a value of <b>magnetic flux</b> measured in <b>megaweber</b> units.
    /// </summary>
    [Serializable,
     DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional"),
     TypeConverter(typeof (MagneticFluxMegaweberValueTypeConverter))]
    public struct MagneticFluxMegaweberValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Casting operator from MagneticFluxMegaweberValue to DimValue type.
        /// </summary>
        /// <param name="value">MagneticFluxMegaweberValue composite value</param>
        /// <returns>Value of type DimValue</returns>
        public static implicit operator DimValue(MagneticFluxMegaweberValue value)
        {
            // The number is passed through unchanged and tagged with the megaweber unit id, so no
            // scaling happens on the way to DimValue.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Casting operator from DimValue to MagneticFluxMegaweberValue type.
        /// </summary>
        /// <param name="value">DimValue composite value</param>
        /// <returns>Value of type MagneticFluxMegaweberValue</returns>
        public static explicit operator MagneticFluxMegaweberValue(DimValue value)
        {
            // The dimension is checked before any unit conversion, so a DimValue of another
            // dimension fails here with InvalidCastException instead of reaching the converter.
            if(value.DimUnit.Dimension != Dimension.MagneticFlux)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));

            // Any magnetic flux unit is accepted and rescaled into megawebers, so a DimValue of 2
            // gigawebers becomes a value of 2000.
            return new MagneticFluxMegaweberValue(value.ConvertTo((DimUnitId)MagneticFluxUnit.Megaweber).Value);
        }

        /// <summary>
        /// Casting operator from MagneticFluxMegaweberValue to MagneticFluxValue type.
        /// </summary>
        /// <param name="value">MagneticFluxMegaweberValue composite value</param>
        /// <returns>Value of type MagneticFluxValue</returns>
        public static implicit operator MagneticFluxValue(MagneticFluxMegaweberValue value)
        {
            // The unit stays megaweber, so the resulting MagneticFluxValue holds the same number
            // with no rescaling.
            return new MagneticFluxValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Casting operator from MagneticFluxValue to MagneticFluxMegaweberValue type.
        /// </summary>
        /// <param name="value">MagneticFluxValue composite value</param>
        /// <returns>Value of type MagneticFluxMegaweberValue</returns>
        public static implicit operator MagneticFluxMegaweberValue(MagneticFluxValue value)
        {
            // The source may be in any flux unit, so it is converted first; 5000 webers becomes
            // 0.005 megawebers.
            return new MagneticFluxMegaweberValue(value.ConvertTo(MagneticFluxUnit.Megaweber).Value);
        }

        /// <summary>
        /// Casting operator from MagneticFluxMegaweberValue to its double value type.
        /// </summary>
        /// <param name="value">MagneticFluxMegaweberValue composite value</param>
        /// <returns>Double value of <b>magnetic flux</b> in <b>megaweber</b> units</returns>
        public static implicit operator double(MagneticFluxMegaweberValue value)
        {
            // Only the bare number in megawebers is returned, so the unit is lost and a caller
            // mixing this with weber doubles gets a factor of a million wrong.
            return value.Value;
        }

        /// <summary>
        /// Casting operator from double value to MagneticFluxMegaweberValue type.
        /// </summary>
        /// <param name="value">Double value of <b>magnetic flux</b> in <b>megaweber</b> units</param>
        /// <returns>MagneticFluxMegaweberValue composite value</returns>
        public static implicit operator MagneticFluxMegaweberValue(double value)
        {
            // The double is always taken to be in megawebers; 1.0 means one megaweber, never one
            // weber.
            return new MagneticFluxMegaweberValue(value);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxMegaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is equal to right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            // Equality follows the rules of DimValue equality, because both sides are wrapped in
            // DimValue with the same megaweber unit first.
            return ((DimValue)left) == ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxMegaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is not equal to right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxMegaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is less than the right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxMegaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is less than or equal to right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <=(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxMegaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is greater than right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxMegaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is greater than
        /// or equal to the right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >=(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Unary minus operator.
        /// </summary>
        /// <param name="dv">Input operand</param>
        /// <returns>Negative value of input operand</returns>
        public static MagneticFluxMegaweberValue operator -(MagneticFluxMegaweberValue dv)
        {
            // Negation works on the raw number, since the unit cannot change.
            return new MagneticFluxMegaweberValue(-dv.Value);
        }

        /// <summary>
        /// Add operator.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>New instance of MagneticFluxMegaweberValue with added values</returns>
        public static MagneticFluxMegaweberValue operator +(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            // The sum is built as a DimValue and cast back, so the result again passes the
            // dimension check and conversion into megawebers.
            return (MagneticFluxMegaweberValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>New instance of MagneticFluxMegaweberValue with difference of values</returns>
        public static MagneticFluxMegaweberValue operator -(MagneticFluxMegaweberValue left, MagneticFluxMegaweberValue right)
        {
            return (MagneticFluxMegaweberValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply operator (right operand is a constant).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>MagneticFluxMegaweberValue</b> composite instance</returns>
        public static MagneticFluxMegaweberValue operator *(MagneticFluxMegaweberValue left, double right)
        {
            // Scaling by a plain number keeps the unit: 2.5 MWb times 4 gives 10 MWb.
            return new MagneticFluxMegaweberValue(left.Value * right);
        }

        /// <summary>
        /// Multiply operator (left operand is a constant).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>MagneticFluxMegaweberValue</b> composite instance</returns>
        public static MagneticFluxMegaweberValue operator *(double left, MagneticFluxMegaweberValue right)
        {
            return new MagneticFluxMegaweberValue(left * right.Value);
        }

        /// <summary>
        /// Multiply operator (left operand is a <b>magnetic flux</b> value).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>DimValue</b> product instance</returns>
        public static DimValue operator *(MagneticFluxMegaweberValue left, DimValue right)
        {
            // The product is left as DimValue because multiplying by another dimensional value
            // generally changes the dimension, so it cannot be cast back to flux.
            return ((DimValue)left) * right;
        }

        /// <summary>
        /// Division operator (right operand is a constant).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>MagneticFluxMegaweberValue</b> composite instance</returns>
        public static MagneticFluxMegaweberValue operator /(MagneticFluxMegaweberValue left, double right)
        {
            // Division uses plain double arithmetic first, so dividing by zero yields infinity or
            // NaN rather than an exception from this line.
            return (MagneticFluxMegaweberValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division operator (left operand is a constant).<br/>
        /// Given operands must be together dimensionless,
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>DimValue</b> dimensionless quotient instance</returns>
        public static DimValue operator /(double left, MagneticFluxMegaweberValue right)
        {
            // The constant is wrapped as a dimensionless value, so the quotient carries the
            // inverse of the flux dimension, as DimValue division produces it.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator (left operand is a <b>magnetic flux</b> value).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>DimValue</b> quotient instance</returns>
        public static DimValue operator /(MagneticFluxMegaweberValue left, DimValue right)
        {
            // The quotient stays a DimValue because its dimension depends on the divisor.
            return ((DimValue)left) / right;
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux in megaweber units.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="dv">DimValue of magnetic flux megaweber value</param>
        /// <returns>Result of parsing given DimValue</returns>
        public static bool TryParse(string s, out MagneticFluxMegaweberValue dv)
        {
            DimValue resultDv;
            // The megaweber unit id goes to DimValue.TryParse together with the text.
            var valid = DimValue.TryParse(s, MagneticFluxMegaweberUnit.Instance.Id, out resultDv);
            if(valid)
            {
                // The cast reruns the dimension check, so a parsed value of another dimension
                // throws InvalidCastException here instead of making TryParse return false.
                dv = (MagneticFluxMegaweberValue)resultDv;
                return valid;
            }

            // When parsing fails, the out value is the default struct, which holds 0 megawebers.
            dv = default(MagneticFluxMegaweberValue);
            return valid;
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux in megaweber units.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Preferences for parsing and formatting</param>
        /// <param name="dv">DimValue of magnetic flux megaweber value</param>
        /// <returns>Result of parsing given DimValue</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxMegaweberValue dv)
        {
            DimValue resultDv;
            // This overload passes the culture and the preferences through, in the argument order
            // that DimValue.TryParse expects.
            var valid = DimValue.TryParse(s, provider, preferences, MagneticFluxMegaweberUnit.Instance.Id, out resultDv);
            if(valid)
            {
                dv = (MagneticFluxMegaweberValue)resultDv;
                return valid;
            }

            dv = default(MagneticFluxMegaweberValue);
            return valid;
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux in megaweber units.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <returns>Resulting magnetic flux value.</returns>
        public static MagneticFluxMegaweberValue Parse(string s)
        {
            // Parse does not catch errors: a parse failure from DimValue or a dimension mismatch
            // on the cast both reach the caller as exceptions.
            return (MagneticFluxMegaweberValue)DimValue.Parse(s, MagneticFluxMegaweberUnit.Instance.Id);
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux
        /// in megaweber units with preferences and default unit.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider.</param>
        /// <param name="preferences"> Dim preferences instance with default units settings. </param>
        /// <returns>Resulting magnetic flux value.</returns>
        public static MagneticFluxMegaweberValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticFluxMegaweberValue)DimValue.Parse(s, MagneticFluxMegaweberUnit.Instance.Id, provider,
                preferences);
        }

        /// <summary>
        /// Constructor of MagneticFluxMegaweberValue type.
        /// </summary>
        /// <param name="value">Double value of <b>magnetic flux</b> in <b>megaweber</b> units</param>
        public MagneticFluxMegaweberValue(double value) : this()
        {
            // The call to this() zero-initialises the struct, so the auto-property can be assigned
            // inside the constructor.
            Value = value;
        }

        /// <summary>
        /// Constructor of MagneticFluxMegaweberValue type.
        /// </summary>
        /// <param name="s">String representation</param>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Preferences for parsing and formatting</param>
        public MagneticFluxMegaweberValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Megaweber, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Megaweber).Value;
        }

        /// <summary>
        /// Value member.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns corresponding <b>unit of measure</b> of magnetic flux value.
        /// </summary>
        public MagneticFluxUnit Unit
        {
            // The unit is fixed by the type and is not stored; the struct holds only the number.
            get { return MagneticFluxUnit.Megaweber; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        /// <summary>
        /// Returns absolute value.
        /// </summary>
        /// <returns>Absolute value of this MagneticFluxMegaweberValue</returns>
        public MagneticFluxMegaweberValue Abs()
        {
            return new MagneticFluxMegaweberValue(Math.Abs(Value));
        }

        /// <summary>
        /// Method for converting to standard unit of measure.
        /// </summary>
        public MagneticFluxValue ToStandardUnit()
        {
            // If megaweber is not the standard unit, the value is rescaled to webers; 3 MWb
            // becomes 3,000,000 Wb.
            return ((IDimValue)this).DimUnit.IsStandard ? (MagneticFluxValue)this : (MagneticFluxValue)DimUnitConverter.Convert(this, (DimUnitId)MagneticFluxUnit.Weber);
        }

        /// <summary>
        /// Method for converting magnetic flux value to another unit of measure.
        /// </summary>
        /// <param name="unit">Target magnetic flux unit of measure</param>
        public MagneticFluxValue ConvertTo(MagneticFluxUnit unit)
        {
            return (MagneticFluxValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Method for checking existence of conversion from the current unit of measure
        /// to the target one with specified dimUnitId value.
        ///
        /// This check can be used for any unit of measure,
        /// so it is not limited to dimensional value.
        ///
        /// This method can impact to performance, and it is better to use
        /// ToValueTypeStandardConverter and ToValueTypeConverter methods in the Convertibility class
        /// for the converter matching to the current and target unit of measure.
        /// This can provide better performance than this method check does.
        /// </summary>
        /// <param name="dimUnitId">DimUnitId instance of target unit of measure</param>
        /// <returns>True if conversion exists, otherwise - false</returns>
        [SuppressMessage("Naming", "CA1716:Identifiers should not match keywords", Justification = "However, we want this")]
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The check runs on unit ids only, so the stored number never affects the answer.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The target may be any unit the converter accepts, so the result is returned through
            // the interface rather than as this struct.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No unit is picked automatically; this type is fixed to megawebers whatever system is
            // preferred.
            return this;
        }

        /// <summary>
        /// Method for comparing two magnetic flux megaweber values.
        /// </summary>
        /// <param name="other">The right operand with which we compare our left one</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance
        /// and the given operand.
        /// Return value:<br/>
        /// less than zero: left operand is less than right one;<br/>
        /// zero: left operand is equal to right one;<br/>
        /// greater than zero: left operand is greater than right one.
        /// </returns>
        public int CompareTo(object other)
        {
            // Null and any object that is not an IDimValue compare as equal (0), not as greater or
            // less.
            if(!(other is IDimValue))
                return 0;

            // The other value keeps its own unit inside the DimValue, so a weber value can be
            // compared with this one through the DimValue operators.
            var otherVal = new DimValue((IDimValue)other);
            if(this < otherVal)
                return -1;
            if(this > otherVal)
                return 1;

            // Zero is returned when the values are neither less nor greater, which includes cases
            // where both comparisons are false.
            return 0;
        }

        /// <summary>
        /// Compare this object to another for equality.
        /// </summary>
        /// <param name="obj">Another object to test.</param>
        /// <returns>
        /// Returns <b>true</b> if this object is an equal instance; otherwise
        /// <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The comparison is delegated to DimValue, so obj is judged by DimValue's Equals
            // rules, not by the struct type.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// Returns the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue that Equals uses, so equal values give equal
            // hash codes.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Returns a string representation of
        /// this object using current formatting provider
        /// and parsing/formatting preferences.
        /// The <b>magnetic flux</b> unit of measure is displayed.
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // The unit suffix is always shown; formatting comes from the DimValue defaults.
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        /// <summary>
        /// Returns formatted representation of
        /// this object using custom format provider and parsing/formatting
        /// preferences.<br/>
        /// The unit of measure is displayed.
        /// </summary>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Preferences for parsing and formatting</param>
        /// <returns>String</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Returns formatted representation of
        /// this object using custom double value format.<br/>
        /// The unit of measure is displayed.
        /// </summary>
        /// <param name="format">Format string</param>
        /// <returns>String</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        /// <summary>
        /// Returns formatted representation of
        /// this object using custom double value format and format provider.<br/>
        /// The unit of measure is displayed.
        /// </summary>
        /// <param name="format">Format string</param>
        /// <param name="provider">Format provider</param>
        /// <returns>String</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Returns formatted representation of
        /// this object using custom double value format, format provider and
        /// preferences.<br/>
        /// The unit of measure is displayed.
        /// </summary>
        /// <param name="format">Format string</param>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Preferences for parsing and formatting</param>
        /// <returns>String</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Returns culture invariant string representation of
        /// this object without unit-suffix.
        ///
        /// Representation uses the current unit of measure, and it is not casted to standard unit
        /// of measure of current dimension.<br/>
        ///
        /// <b>NOTE:</b> Must be used only for reading and saving in CSON files.
        /// </summary>
        /// <returns>String</returns>
        public string ToInvariantAsIsString()
        {
            // The number stays in megawebers with no suffix; a reader has to know the unit to
            // interpret it.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            // Returning Object makes Convert.ChangeType go through ToType instead of the primitive
            // conversions.
            return TypeCode.Object;
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            // The default (null) preferences are used, because IConvertible gives no way to pass
            // them.
            return ToString(provider);
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws NotSupportedException exception.
        /// </summary>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The raw megaweber number is returned with no rescaling to webers.
            return Value;
        }

        /// <summary>
        /// Converts the value of this instance of <b>MagneticFlux(Megaweber)Value</b> structure
        /// to a value of a specified <paramref name="conversionType"/>
        /// type, using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="conversionType">Type</param>
        /// <param name="provider">Format provider</param>
        /// <returns>An <b>Object</b> instance of type <paramref name="conversionType"/>
        /// whose value is the result of the conversion.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact target types are checked before the unit repository lookup, so these cases
            // never need a registered unit.
            if(conversionType == typeof(MagneticFluxValue))
                return (MagneticFluxValue)this;

            if(conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            // A DimValue target receives the number tagged with the megaweber unit.
            if(conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface gets a boxed DimValue, not a boxed instance of this
            // struct.
            if(conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // Any other registered flux value type is built by passing the rescaled number to its
            // constructor, so that type needs a constructor taking a single double.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
               unit.Dimension == Dimension.MagneticFlux)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Both unregistered types and registered types of another dimension end here.
            throw new NotSupportedException();
        }
        #endregion


        #region Serialization Members
        /// <summary>
        /// Only this private string is a data member; the double Value property carries no
        /// DataMember attribute and is not serialized by itself.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The value is written in invariant form, in megawebers, with no suffix, so it does
            // not depend on culture.
            get { return ToInvariantAsIsString(); }

            set
            {
                // The read uses the invariant culture, matching the writer, and parses by
                // dimension, so text in another flux unit is rescaled into megawebers.
                var dv = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Megaweber).Value;
            }
        }
        #endregion

        /// <summary>
        /// Returns the zero value of MagneticFluxMegaweberValue.
        /// </summary>
        public static readonly MagneticFluxMegaweberValue Zero = new MagneticFluxMegaweberValue(0);
    }
}
