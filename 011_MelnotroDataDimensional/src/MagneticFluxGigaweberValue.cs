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
    /// Represents a value of <b>magnetic flux</b> measured in <b>gigaweber</b> units.
    /// </summary>
    [Serializable,
     DataContract(Namespace="http://melnotro.com/ns/Data/Dimensional"),
     TypeConverter(typeof (MagneticFluxGigaweberValueTypeConverter))]
    public struct MagneticFluxGigaweberValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Casting operator from MagneticFluxGigaweberValue to DimValue type.
        /// </summary>
        /// <param name="value">MagneticFluxGigaweberValue composite value</param>
        /// <returns>Value of type DimValue</returns>
        public static implicit operator DimValue(MagneticFluxGigaweberValue value)
        {
            // The number is tagged with the gigaweber unit id and passed through unchanged.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Casting operator from DimValue to MagneticFluxGigaweberValue type.
        /// </summary>
        /// <param name="value">DimValue composite value</param>
        /// <returns>Value of type MagneticFluxGigaweberValue</returns>
        public static explicit operator MagneticFluxGigaweberValue(DimValue value)
        {
            // A DimValue of another dimension throws InvalidCastException here, before any unit
            // conversion is tried.
            if(value.DimUnit.Dimension != Dimension.MagneticFlux)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));

            // Any magnetic flux unit is accepted and rescaled into gigawebers; 500 megawebers
            // becomes 0.5.
            return new MagneticFluxGigaweberValue(value.ConvertTo((DimUnitId)MagneticFluxUnit.Gigaweber).Value);
        }

        /// <summary>
        /// Casting operator from MagneticFluxGigaweberValue to MagneticFluxValue type.
        /// </summary>
        /// <param name="value">MagneticFluxGigaweberValue composite value</param>
        /// <returns>Value of type MagneticFluxValue</returns>
        public static implicit operator MagneticFluxValue(MagneticFluxGigaweberValue value)
        {
            // The unit stays gigaweber, so the MagneticFluxValue holds the same number.
            return new MagneticFluxValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Casting operator from MagneticFluxValue to MagneticFluxGigaweberValue type.
        /// </summary>
        /// <param name="value">MagneticFluxValue composite value</param>
        /// <returns>Value of type MagneticFluxGigaweberValue</returns>
        public static implicit operator MagneticFluxGigaweberValue(MagneticFluxValue value)
        {
            // The source may be in any flux unit; 2,000,000,000 webers becomes 2 gigawebers.
            return new MagneticFluxGigaweberValue(value.ConvertTo(MagneticFluxUnit.Gigaweber).Value);
        }

        /// <summary>
        /// Casting operator from MagneticFluxGigaweberValue to its double value type.
        /// </summary>
        /// <param name="value">MagneticFluxGigaweberValue composite value</param>
        /// <returns>Double value of <b>magnetic flux</b> in <b>gigaweber</b> units</returns>
        public static implicit operator double(MagneticFluxGigaweberValue value)
        {
            // Only the bare number in gigawebers is returned, so the unit is lost when this is
            // mixed with doubles in other units.
            return value.Value;
        }

        /// <summary>
        /// Casting operator from double value to MagneticFluxGigaweberValue type.
        /// </summary>
        /// <param name="value">Double value of <b>magnetic flux</b> in <b>gigaweber</b> units</param>
        /// <returns>MagneticFluxGigaweberValue composite value</returns>
        public static implicit operator MagneticFluxGigaweberValue(double value)
        {
            // The double is always taken to be in gigawebers; 1.0 means one gigaweber.
            return new MagneticFluxGigaweberValue(value);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxGigaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is equal to right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            // Equality follows DimValue's rules, and both sides carry the gigaweber unit.
            return ((DimValue)left) == ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxGigaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is not equal to right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            return ((DimValue)left) != ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxGigaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is less than the right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            return ((DimValue)left) < ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxGigaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is less than or equal to right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator <=(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            return ((DimValue)left) <= ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxGigaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is greater than right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            return ((DimValue)left) > ((DimValue)right);
        }

        /// <summary>
        /// Operator for comparing two MagneticFluxGigaweberValue values.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>
        /// <c>true</c> if left operand is greater than
        /// or equal to the right operand,
        /// otherwise, <c>false</c>.
        /// </returns>
        public static bool operator >=(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            return ((DimValue)left) >= ((DimValue)right);
        }

        /// <summary>
        /// Unary minus operator.
        /// </summary>
        /// <param name="dv">Input operand</param>
        /// <returns>Negative value of input operand</returns>
        public static MagneticFluxGigaweberValue operator -(MagneticFluxGigaweberValue dv)
        {
            // Negation works on the raw number, since the unit cannot change.
            return new MagneticFluxGigaweberValue(-dv.Value);
        }

        /// <summary>
        /// Add operator.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>New instance of MagneticFluxGigaweberValue with added values</returns>
        public static MagneticFluxGigaweberValue operator +(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            // The sum goes through DimValue and is cast back, so it passes the dimension check and
            // conversion into gigawebers again.
            return (MagneticFluxGigaweberValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtract operator.
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns>New instance of MagneticFluxGigaweberValue with difference of values</returns>
        public static MagneticFluxGigaweberValue operator -(MagneticFluxGigaweberValue left, MagneticFluxGigaweberValue right)
        {
            return (MagneticFluxGigaweberValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiply operator (right operand is a constant).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>MagneticFluxGigaweberValue</b> composite instance</returns>
        public static MagneticFluxGigaweberValue operator *(MagneticFluxGigaweberValue left, double right)
        {
            // Scaling keeps the unit: 0.5 GWb times 3 gives 1.5 GWb.
            return new MagneticFluxGigaweberValue(left.Value * right);
        }

        /// <summary>
        /// Multiply operator (left operand is a constant).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>MagneticFluxGigaweberValue</b> composite instance</returns>
        public static MagneticFluxGigaweberValue operator *(double left, MagneticFluxGigaweberValue right)
        {
            return new MagneticFluxGigaweberValue(left * right.Value);
        }

        /// <summary>
        /// Multiply operator (left operand is a <b>magnetic flux</b> value).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>DimValue</b> product instance</returns>
        public static DimValue operator *(MagneticFluxGigaweberValue left, DimValue right)
        {
            // The product stays a DimValue because multiplying by a dimensional value can change
            // the dimension.
            return ((DimValue)left) * right;
        }

        /// <summary>
        /// Division operator (right operand is a constant).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>MagneticFluxGigaweberValue</b> composite instance</returns>
        public static MagneticFluxGigaweberValue operator /(MagneticFluxGigaweberValue left, double right)
        {
            // This is plain double division, so dividing by zero gives infinity or NaN rather than
            // an exception from this line.
            return (MagneticFluxGigaweberValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Division operator (left operand is a constant).<br/>
        /// Given operands must be together dimensionless,
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>DimValue</b> dimensionless quotient instance</returns>
        public static DimValue operator /(double left, MagneticFluxGigaweberValue right)
        {
            // The constant is wrapped as dimensionless, so the result has the inverse of the flux
            // dimension.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Division operator (left operand is a <b>magnetic flux</b> value).
        /// </summary>
        /// <param name="left">Left operand</param>
        /// <param name="right">Right operand</param>
        /// <returns><b>DimValue</b> quotient instance</returns>
        public static DimValue operator /(MagneticFluxGigaweberValue left, DimValue right)
        {
            // The quotient stays a DimValue because its dimension depends on the divisor.
            return ((DimValue)left) / right;
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux in gigaweber units.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="dv">DimValue of magnetic flux gigaweber value</param>
        /// <returns>Result of parsing given DimValue</returns>
        public static bool TryParse(string s, out MagneticFluxGigaweberValue dv)
        {
            DimValue resultDv;
            // The gigaweber unit id goes to DimValue.TryParse together with the text.
            var valid = DimValue.TryParse(s, MagneticFluxGigaweberUnit.Instance.Id, out resultDv);
            if(valid)
            {
                // The cast checks the dimension again, so a successful parse of another dimension
                // throws InvalidCastException here instead of returning false.
                dv = (MagneticFluxGigaweberValue)resultDv;
                return valid;
            }

            // When parsing fails, the out value is the default struct, which holds 0 gigawebers.
            dv = default(MagneticFluxGigaweberValue);
            return valid;
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux in gigaweber units.
        /// </summary>
        /// <param name="s">String to parse</param>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Preferences for parsing and formatting</param>
        /// <param name="dv">DimValue of magnetic flux gigaweber value</param>
        /// <returns>Result of parsing given DimValue</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxGigaweberValue dv)
        {
            DimValue resultDv;
            // The culture and preferences are passed through in the order DimValue.TryParse
            // expects.
            var valid = DimValue.TryParse(s, provider, preferences, MagneticFluxGigaweberUnit.Instance.Id, out resultDv);
            if(valid)
            {
                dv = (MagneticFluxGigaweberValue)resultDv;
                return valid;
            }

            dv = default(MagneticFluxGigaweberValue);
            return valid;
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux in gigaweber units.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <returns>Resulting magnetic flux value.</returns>
        public static MagneticFluxGigaweberValue Parse(string s)
        {
            // Parse failures and dimension mismatches both reach the caller as exceptions.
            return (MagneticFluxGigaweberValue)DimValue.Parse(s, MagneticFluxGigaweberUnit.Instance.Id);
        }

        /// <summary>
        /// Method for parsing string value for magnetic flux
        /// in gigaweber units with preferences and default unit.
        /// </summary>
        /// <param name="s">String to parse.</param>
        /// <param name="provider">Format provider.</param>
        /// <param name="preferences"> Dim preferences instance with default units settings. </param>
        /// <returns>Resulting magnetic flux value.</returns>
        public static MagneticFluxGigaweberValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (MagneticFluxGigaweberValue)DimValue.Parse(s, MagneticFluxGigaweberUnit.Instance.Id, provider,
                preferences);
        }

        /// <summary>
        /// Constructor of MagneticFluxGigaweberValue type.
        /// </summary>
        /// <param name="value">Double value of <b>magnetic flux</b> in <b>gigaweber</b> units</param>
        public MagneticFluxGigaweberValue(double value) : this()
        {
            // The call to this() zero-initialises the struct before the auto-property is assigned.
            Value = value;
        }

        /// <summary>
        /// Constructor of MagneticFluxGigaweberValue type.
        /// </summary>
        /// <param name="s">String representation</param>
        /// <param name="provider">Format provider</param>
        /// <param name="preferences">Preferences for parsing and formatting</param>
        public MagneticFluxGigaweberValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            var dv = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Gigaweber, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Gigaweber).Value;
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
            get { return MagneticFluxUnit.Gigaweber; }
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
        /// <returns>Absolute value of this MagneticFluxGigaweberValue</returns>
        public MagneticFluxGigaweberValue Abs()
        {
            return new MagneticFluxGigaweberValue(Math.Abs(Value));
        }

        /// <summary>
        /// Method for converting to standard unit of measure.
        /// </summary>
        public MagneticFluxValue ToStandardUnit()
        {
            // If gigaweber is not the standard unit, the value is rescaled to webers; 2 GWb
            // becomes 2,000,000,000 Wb.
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
            // Only unit ids are checked; the stored number plays no part.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // The target may be any unit the converter accepts, so the result comes back through
            // the interface.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is never switched automatically; this type always stays in gigawebers.
            return this;
        }

        /// <summary>
        /// Method for comparing two magnetic flux gigaweber values.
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
            // Null and any object that is not an IDimValue compare as equal (0).
            if(!(other is IDimValue))
                return 0;

            // The other value keeps its own unit, so values in different flux units are compared
            // through the DimValue operators.
            var otherVal = new DimValue((IDimValue)other);
            if(this < otherVal)
                return -1;
            if(this > otherVal)
                return 1;

            // Zero is returned when neither less nor greater holds.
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
            // rules.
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
            // The hash comes from the same DimValue that Equals uses, so equal values hash alike.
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
            // The number stays in gigawebers with no suffix.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode()
        {
            // Returning Object makes Convert.ChangeType go through ToType.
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
            // The default (null) preferences are used, because IConvertible cannot pass them.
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
            // The raw gigaweber number is returned with no rescaling.
            return Value;
        }

        /// <summary>
        /// Converts the value of this instance of <b>MagneticFlux(Gigaweber)Value</b> structure
        /// to a value of a specified <paramref name="conversionType"/>
        /// type, using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="conversionType">Type</param>
        /// <param name="provider">Format provider</param>
        /// <returns>An <b>Object</b> instance of type <paramref name="conversionType"/>
        /// whose value is the result of the conversion.</returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact target types are handled before the unit repository lookup.
            if(conversionType == typeof(MagneticFluxValue))
                return (MagneticFluxValue)this;

            if(conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if(conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface gets a boxed DimValue, not this struct.
            if(conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // Other registered flux value types are built from the rescaled number, so they need a
            // constructor taking a single double.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
               unit.Dimension == Dimension.MagneticFlux)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

            // Both unregistered types and registered types of another dimension end here.
            throw new NotSupportedException();
        }
        #endregion


        #region Serialization Members
        /// <summary>
        /// Only this private string is a data member; the double Value property is not serialized
        /// by itself.
        /// </summary>
        [DataMember(Name = "Value")]
        string SerValue
        {
            // The value is written in invariant form, in gigawebers, with no suffix.
            get { return ToInvariantAsIsString(); }

            set
            {
                // The invariant culture matches the writer, and parsing by dimension rescales text
                // written in another flux unit into gigawebers.
                var dv = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Gigaweber).Value;
            }
        }
        #endregion

        /// <summary>
        /// Returns the zero value of MagneticFluxGigaweberValue.
        /// </summary>
        public static readonly MagneticFluxGigaweberValue Zero = new MagneticFluxGigaweberValue(0);
    }
}
