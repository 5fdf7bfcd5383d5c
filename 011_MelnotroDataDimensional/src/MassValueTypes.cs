/*
 * Two mass types, each fixed to a single unit (micrograms, then nanograms), that store only a
 * double magnitude and borrow the rest of their behaviour from the general DimValue type.
 * Comparison, most arithmetic, equality, hashing and formatting widen the value to a DimValue
 * tagged with the fixed unit and delegate to it. Any result that should stay a mass is cast back
 * through the explicit DimValue conversion, which checks that the dimension is mass and rescales
 * to the fixed unit. Parsing, the string constructor and the DataContract setter follow the same
 * route, so input in any mass unit ends up as a magnitude in the struct's own unit.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;

/// <summary>
/// A mass always expressed in micrograms: only Value is stored and Unit is constant, so every
/// conversion in or out rescales the number rather than relabelling it. Value has a public setter,
/// so the struct is mutable, and changing a copy leaves the original untouched.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof (MassMicrogramValueTypeConverter))]
public struct MassMicrogramValue : IDimValue, IComparable, IFormattable, IConvertible
{
    public static readonly MassMicrogramValue Zero = new MassMicrogramValue(0);

    /// <summary>
    /// Tags the bare number with the microgram unit id; this widening lets the operators, Equals,
    /// GetHashCode and ToString below reuse DimValue's logic.
    /// </summary>
    public static implicit operator DimValue(MassMicrogramValue value) {
        return new DimValue(value.Value, (DimUnitId) value.Unit);
    }
    
    /// <summary>
    /// Rejects any non-mass unit with InvalidCastException, then rescales to micrograms; for
    /// example, a DimValue of 3 milligrams becomes Value 3000.
    /// </summary>
    public static explicit operator MassMicrogramValue(DimValue value) {
        if (value.DimUnit.Dimension != Dimension.Mass) {
            throw new InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Mass));
        }
        return new MassMicrogramValue(value.ConvertTo((DimUnitId) MassUnit.Microgram).Value);
    }
    
    /// <summary>
    /// Keeps both the magnitude and the microgram unit, so no rescaling happens when widening to
    /// the general mass type.
    /// </summary>
    public static implicit operator MassValue(MassMicrogramValue value) {
        return new MassValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit because every MassValue is a mass; it is rescaled, e.g. a MassValue of 1 gram
    /// becomes Value 1000000.
    /// </summary>
    public static implicit operator MassMicrogramValue(MassValue value) {
        return new MassMicrogramValue(value.ConvertTo(MassUnit.Microgram).Value);
    }

    /// <summary>
    /// Drops the unit: the caller gets the microgram magnitude and must know that it is in
    /// micrograms.
    /// </summary>
    public static implicit operator double(MassMicrogramValue value) {
        return value.Value;
    }
    
    /// <summary>
    /// Any double is read as micrograms, so assigning 2.5 yields 2.5 µg whatever unit the caller
    /// had in mind.
    /// </summary>
    public static implicit operator MassMicrogramValue(double value) {
        return new MassMicrogramValue(value);
    }
    
    #region Comparison operators

    /// <summary>
    /// Each comparison widens both operands to DimValue and uses its operator, so the rules for
    /// equality and ordering live in DimValue.
    /// </summary>
    public static bool operator ==(MassMicrogramValue left, MassMicrogramValue right) {
        return (DimValue)left == (DimValue)right;
    }
    
    public static bool operator !=(MassMicrogramValue left, MassMicrogramValue right) {
        return (DimValue)left != (DimValue)right;
    }
    
    public static bool operator <(MassMicrogramValue left, MassMicrogramValue right) {
        return (DimValue)left < (DimValue)right;
    }
    
    public static bool operator <=(MassMicrogramValue left, MassMicrogramValue right) {
        return (DimValue)left <= (DimValue)right;
    }
    
    public static bool operator >(MassMicrogramValue left, MassMicrogramValue right) {
        return (DimValue)left > (DimValue)right;
    }
    
    public static bool operator >=(MassMicrogramValue left, MassMicrogramValue right) {
        return (DimValue)left >= (DimValue)right;
    }
    #endregion
    
    #region Arithmethic operators

    /// <summary>
    /// Negation needs no unit handling because the unit is fixed, so it flips the sign of Value
    /// directly.
    /// </summary>
    public static MassMicrogramValue operator -(MassMicrogramValue dv) {
        return new MassMicrogramValue(-dv.Value);
    }
    
    /// <summary>
    /// Sum and difference are computed by DimValue and then cast back, which checks the mass
    /// dimension again; e.g. 3 µg + 4 µg gives a 7 µg DimValue and then Value 7.
    /// </summary>
    public static MassMicrogramValue operator +(MassMicrogramValue left, MassMicrogramValue right) {
        return (MassMicrogramValue) ((DimValue)left + (DimValue)right);
    }

    public static MassMicrogramValue operator -(MassMicrogramValue left, MassMicrogramValue right) {
        return (MassMicrogramValue) ((DimValue)left - (DimValue)right);
    }
    
    /// <summary>
    /// Scaling by a plain number keeps the dimension, so it multiplies Value directly without going
    /// through DimValue.
    /// </summary>
    public static MassMicrogramValue operator *(MassMicrogramValue left, double right) {
        return new MassMicrogramValue(left.Value * right);
    }

    public static MassMicrogramValue operator *(double left, MassMicrogramValue right) {
        return new MassMicrogramValue(left*right.Value);
    }
        
    /// <summary>
    /// Returns a DimValue rather than a mass because multiplying by another dimensioned value
    /// generally changes the dimension.
    /// </summary>
    public static DimValue operator *(MassMicrogramValue left, DimValue right) {
        return (DimValue) left * right;
    }
    
    /// <summary>
    /// Divides the magnitude, wraps it in a microgram DimValue and casts back; the cast only
    /// re-checks the dimension, so the result is left.Value / right.
    /// </summary>
    public static MassMicrogramValue operator /(MassMicrogramValue left, double right) {
        return (MassMicrogramValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
    }
    
    /// <summary>
    /// The number becomes a dimensionless DimValue before dividing, so the unit of the result is
    /// decided by DimValue division, not by this type.
    /// </summary>
    public static DimValue operator / (double left, MassMicrogramValue right) {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    public static DimValue operator /(MassMicrogramValue left, DimValue right) {
        return (DimValue) left / right;
    }
    #endregion

    #region Parse methods

    /// <summary>
    /// Text without a unit is read as micrograms. On success the explicit cast still enforces the
    /// mass dimension and rescales, so a mass in another unit is converted into micrograms.
    /// </summary>
    public static bool TryParse(string /*? extnull */ s, out MassMicrogramValue dv)
    {
        var parsed = DimValue.TryParse(s, MassMicrogramUnit.Instance.Id, out var dv2);
        if (parsed) {
            dv = (MassMicrogramValue) dv2;
            return parsed;
        }
        // On failure the out value is the default struct, i.e. Value 0.
        dv = default;
        return false;
    }

    public static bool TryParse(string /*? extnull */ s, IFormatProvider provider,
        IDimPreferences preferences, out MassMicrogramValue dv) 
    {
        var parsed = DimValue.TryParse(s, provider, preferences, MassMicrogramUnit.Instance.Id, out var dv2);
        if (parsed) {
            dv = (MassMicrogramValue) dv2;
            return parsed;
        }
        dv = default;
        return false;
    }

    /// <summary>
    /// Like TryParse, but failures surface from DimValue.Parse or from the mass check in the
    /// explicit cast instead of a false return.
    /// </summary>
    public static MassMicrogramValue Parse(string s)
    {
        return (MassMicrogramValue) DimValue.Parse(s, MassMicrogramUnit.Instance.Id);
    }

    public static MassMicrogramValue Parse(string s, IFormatProvider provider, IDimPreferences /*? extnull */ preferences = null)
    {
        return (MassMicrogramValue) DimValue.Parse(s, MassMicrogramUnit.Instance.Id, provider, preferences);
    }
    #endregion

    #region Constructors

    public MassMicrogramValue(double value) : this() {
        Value = value;
    }

    /// <summary>
    /// Parses any mass text with micrograms as the default unit and then rescales it to
    /// micrograms. Text in another unit is therefore accepted, but only its magnitude is kept.
    /// </summary>
    public MassMicrogramValue(string s, IFormatProvider /*? extnull */ provider = null,
        IDimPreferences /*? extnull */ preferences = null) : this() {
      var dv = DimValue.Parse(s, (DimUnitId)MassUnit.Microgram, provider, preferences);
      // For example, text parsed as 2 milligrams yields Value 2000.
      this.Value = dv.ConvertTo((DimUnitId) MassUnit.Microgram).Value;
    }

    #endregion // Constructors

    #region Instance members and properties

    /// <summary>
    /// Magnitude in micrograms; it is the only stored state, and Unit is derived, not stored.
    /// </summary>
    public double Value { get; set; }

    public MassUnit Unit {
        get { return MassUnit.Microgram; }
    }

    DimUnitId IDimValue.DimUnitId {
        get { return (DimUnitId) Unit; }
    }
    
    IDimUnit IDimValue.DimUnit {
        // Resolves the unit object from the shared repository on every call, keyed by the
        // microgram id.
        get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
    }

    public MassMicrogramValue Abs() {
        return new MassMicrogramValue(Math.Abs(Value));
    }

    /// <summary>
    /// If the repository marks micrograms as the standard unit, the value is returned unchanged as
    /// a MassValue; otherwise it is converted to kilograms.
    /// </summary>
    public MassValue ToStandardUnit() {
        return ((IDimValue) this).DimUnit.IsStandard
            ? (MassValue) this
            : (MassValue) DimUnitConverter.Convert(this, (DimUnitId) MassUnit.Kilogram);
    }

    public MassValue ConvertTo(MassUnit unit) {
        return (MassValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
    }

    /// <summary>
    /// Depends only on the unit pair, not on Value, so the answer is the same for every instance.
    /// </summary>
    public bool CanConvertTo(DimUnitId dimUnitId) {
        return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    /// <summary>
    /// Ignores preferredSystem and returns this value unchanged, so the unit stays micrograms.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
        return this;
    }
    #endregion
    #region IComparable members

    /// <summary>
    /// Anything that is not an IDimValue, including null, compares as 0. Otherwise the other value
    /// is wrapped in a DimValue and this struct is widened to match, so the ordering uses
    /// DimValue's operators across units.
    /// </summary>
    public int CompareTo(object other) {
        if (!(other is IDimValue)) {
            return 0;
        }
        var dv = new DimValue((IDimValue) other);
        if (this < dv) {
            return -1;
        }

        return this > dv ? 1 : 0;
    }
    #endregion

    #region Overriden methods

    /// <summary>
    /// Equality and hashing both come from the widened DimValue, so the two stay consistent with
    /// each other.
    /// </summary>
    public override bool Equals(object /*? extnull */ obj) {
        return ((DimValue) this).Equals(obj);
    }

    public override int GetHashCode() {
        return ((DimValue) this).GetHashCode();
    }

    #endregion

    #region ToString()

    /// <summary>
    /// Output depends entirely on DimValue's formatting of the value in micrograms; the overloads
    /// below only choose which DimValue overload receives the provider, format and preferences.
    /// </summary>
    public override string ToString() {
        return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider /*? extnull */ provider, IDimPreferences /*? extnull */ preferences = null) {
        return ((DimValue)this).ToString(provider, preferences, true);
    }
    
    public string ToString(string /*? extnull */ format) {
        return ((DimValue)this).ToString(format, true);
    }

    public string ToString(string /*? extnull */ format, IFormatProvider /*? extnull */ provider) {
        return ((DimValue)this).ToString(format, provider, true);
    }

    public string ToString(string /*? extnull */ format, IFormatProvider /*? extnull */ provider,
        IDimPreferences /*? extnull */ preferences) {
        return ((DimValue) this).ToString(format, provider, preferences, true);
    }

    public string ToInvariantAsIsString() {
        return ((DimValue) this).ToInvariantAsIsString();
    }
    #endregion

    #region IConvertible members
    TypeCode IConvertible.GetTypeCode() {
        return TypeCode.Object;
    }

    bool IConvertible.ToBoolean(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    byte IConvertible.ToByte(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }


    char IConvertible.ToChar(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    DateTime IConvertible.ToDateTime(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    decimal IConvertible.ToDecimal(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    short IConvertible.ToInt16(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    int IConvertible.ToInt32(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    long IConvertible.ToInt64(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    sbyte IConvertible.ToSByte(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    float IConvertible.ToSingle(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Forwards to the public overload with preferences left null.
    /// </summary>
    string IConvertible.ToString(IFormatProvider /*? extnull */ provider) {
        return ToString(provider);
    }

    ushort IConvertible.ToUInt16(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    uint IConvertible.ToUInt32(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    ulong IConvertible.ToUInt64(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns the raw microgram magnitude without rescaling.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider /*? extnull */ provider) {
        return Value;
    }


    /// <summary>
    /// Checks known target types in order. A request for IDimValue gets a boxed DimValue, not this
    /// struct.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider /*? extnull */ provider) {
        if (conversionType == typeof(MassValue)) {
            return (MassValue) this;
        }
        if (conversionType == typeof (double)) {
            return ((IConvertible) this).ToDouble(provider);
        }
        if (conversionType == typeof (DimValue)) {
            return (DimValue) this;
        }
        if (conversionType == typeof (IDimValue)) {
            return (DimValue) this;
        }
        // A type registered in the unit repository is built through its constructor that takes a
        // double, after converting into that type's unit. Non-mass registrations and unregistered
        // types fall through to NotSupportedException.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)) {
            if (unit.Dimension == Dimension.Mass){
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this,  unit.Id).Value);
            }
        }
        throw new NotSupportedException();
    }
    #endregion

    #region Serialization

    /// <summary>
    /// DataContract serialization reads and writes this private string under the member name Value,
    /// and the public Value property is not a data member.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        set {
            // Parsing with the invariant culture and requiring the mass dimension accepts a stored
            // mass in any unit and rescales it into micrograms.
            var dv = DimValue.Parse(value, Dimension.Mass, CultureInfo.InvariantCulture);
            this.Value = dv.ConvertTo((DimUnitId) MassUnit.Microgram).Value;
        }

        get {
            // Writes culture-invariant text, so output from one culture can be read back by the
            // setter in another.
            return ToInvariantAsIsString();
        }
    }
    #endregion
}

/// <summary>
/// Same design as the microgram struct, fixed to nanograms: Value is the only stored state, and
/// every conversion in or out rescales into nanograms.
/// </summary>
[Serializable]
[DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
[TypeConverter(typeof (MassNanogramValueTypeConverter))]
public struct MassNanogramValue : IDimValue, IComparable, IFormattable, IConvertible
{
    public static readonly MassNanogramValue Zero = new MassNanogramValue(0);

    public static implicit operator DimValue(MassNanogramValue value) {
        return new DimValue(value.Value, (DimUnitId) value.Unit);
    }
    
    /// <summary>
    /// Rejects non-mass units; otherwise it rescales, e.g. 2 micrograms becomes Value 2000.
    /// </summary>
    public static explicit operator MassNanogramValue(DimValue value) {
        if (value.DimUnit.Dimension != Dimension.Mass) {
            throw new InvalidCastException(
                string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Mass));
        }
        return new MassNanogramValue(value.ConvertTo((DimUnitId) MassUnit.Nanogram).Value);
    }
    
    public static implicit operator MassValue(MassNanogramValue value) {
        return new MassValue(value.Value, value.Unit);
    }

    /// <summary>
    /// Implicit rescaling from the general mass type; a 1 gram MassValue becomes Value 1000000000.
    /// </summary>
    public static implicit operator MassNanogramValue(MassValue value) {
        return new MassNanogramValue(value.ConvertTo(MassUnit.Nanogram).Value);
    }

    public static implicit operator double(MassNanogramValue value) {
        return value.Value;
    }
    
    /// <summary>
    /// A bare double is taken as nanograms.
    /// </summary>
    public static implicit operator MassNanogramValue(double value) {
        return new MassNanogramValue(value);
    }
    
    #region Comparison operators

    public static bool operator ==(MassNanogramValue left, MassNanogramValue right) {
        return (DimValue)left == (DimValue)right;
    }
    
    public static bool operator !=(MassNanogramValue left, MassNanogramValue right) {
        return (DimValue)left != (DimValue)right;
    }
    
    public static bool operator <(MassNanogramValue left, MassNanogramValue right) {
        return (DimValue)left < (DimValue)right;
    }
    
    public static bool operator <=(MassNanogramValue left, MassNanogramValue right) {
        return (DimValue)left <= (DimValue)right;
    }
    
    public static bool operator >(MassNanogramValue left, MassNanogramValue right) {
        return (DimValue)left > (DimValue)right;
    }
    
    public static bool operator >=(MassNanogramValue left, MassNanogramValue right) {
        return (DimValue)left >= (DimValue)right;
    }
    #endregion
    
    #region Arithmethic operators

    public static MassNanogramValue operator -(MassNanogramValue dv) {
        return new MassNanogramValue(-dv.Value);
    }
    
    /// <summary>
    /// Computed by DimValue and cast back, so the result is re-checked as mass and expressed in
    /// nanograms.
    /// </summary>
    public static MassNanogramValue operator +(MassNanogramValue left, MassNanogramValue right) {
        return (MassNanogramValue) ((DimValue)left + (DimValue)right);
    }

    public static MassNanogramValue operator -(MassNanogramValue left, MassNanogramValue right) {
        return (MassNanogramValue) ((DimValue)left - (DimValue)right);
    }
    
    public static MassNanogramValue operator *(MassNanogramValue left, double right) {
        return new MassNanogramValue(left.Value * right);
    }

    public static MassNanogramValue operator *(double left, MassNanogramValue right) {
        return new MassNanogramValue(left*right.Value);
    }
        
    public static DimValue operator *(MassNanogramValue left, DimValue right) {
        return (DimValue) left * right;
    }
    
    /// <summary>
    /// Wrapped and cast back only for the dimension check; the magnitude is left.Value / right.
    /// </summary>
    public static MassNanogramValue operator /(MassNanogramValue left, double right) {
        return (MassNanogramValue) new DimValue(left.Value / right, (DimUnitId) left.Unit);
    }
    
    public static DimValue operator / (double left, MassNanogramValue right) {
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    }

    public static DimValue operator /(MassNanogramValue left, DimValue right) {
        return (DimValue) left / right;
    }
    #endregion

    #region Parse methods

    /// <summary>
    /// Unitless text is read as nanograms, and the out value is Value 0 when parsing fails.
    /// </summary>
    public static bool TryParse(string /*? extnull */ s, out MassNanogramValue dv)
    {
        var parsed = DimValue.TryParse(s, MassNanogramUnit.Instance.Id, out var dv2);
        if (parsed) {
            dv = (MassNanogramValue) dv2;
            return parsed;
        }
        dv = default;
        return false;
    }

    public static bool TryParse(string /*? extnull */ s, IFormatProvider provider,
        IDimPreferences preferences, out MassNanogramValue dv) 
    {
        var parsed = DimValue.TryParse(s, provider, preferences, MassNanogramUnit.Instance.Id, out var dv2);
        if (parsed) {
            dv = (MassNanogramValue) dv2;
            return parsed;
        }
        dv = default;
        return false;
    }

    public static MassNanogramValue Parse(string s)
    {
        return (MassNanogramValue) DimValue.Parse(s, MassNanogramUnit.Instance.Id);
    }

    public static MassNanogramValue Parse(string s, IFormatProvider provider, IDimPreferences /*? extnull */ preferences = null)
    {
        return (MassNanogramValue) DimValue.Parse(s, MassNanogramUnit.Instance.Id, provider, preferences);
    }
    #endregion

    #region Constructors

    public MassNanogramValue(double value) : this() {
        Value = value;
    }

    /// <summary>
    /// Any mass text is accepted and rescaled into nanograms, so text parsed as 1 microgram gives
    /// Value 1000.
    /// </summary>
    public MassNanogramValue(string s, IFormatProvider /*? extnull */ provider = null,
        IDimPreferences /*? extnull */ preferences = null) : this() {
      var dv = DimValue.Parse(s, (DimUnitId)MassUnit.Nanogram, provider, preferences);
      this.Value = dv.ConvertTo((DimUnitId) MassUnit.Nanogram).Value;
    }

    #endregion // Constructors

    #region Instance members and properties

    public double Value { get; set; }

    public MassUnit Unit {
        get { return MassUnit.Nanogram; }
    }

    DimUnitId IDimValue.DimUnitId {
        get { return (DimUnitId) Unit; }
    }
    
    IDimUnit IDimValue.DimUnit {
        get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
    }

    public MassNanogramValue Abs() {
        return new MassNanogramValue(Math.Abs(Value));
    }

    /// <summary>
    /// Returns itself if nanograms is the standard unit, otherwise converts to kilograms.
    /// </summary>
    public MassValue ToStandardUnit() {
        return ((IDimValue) this).DimUnit.IsStandard
            ? (MassValue) this
            : (MassValue) DimUnitConverter.Convert(this, (DimUnitId) MassUnit.Kilogram);
    }

    public MassValue ConvertTo(MassUnit unit) {
        return (MassValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
    }

    public bool CanConvertTo(DimUnitId dimUnitId) {
        return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
    }

    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
        return DimUnitConverter.Convert(this, dimUnitId);
    }

    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
        return this;
    }
    #endregion
    #region IComparable members

    /// <summary>
    /// Non-IDimValue arguments, including null, compare as 0; other values are ordered through
    /// DimValue.
    /// </summary>
    public int CompareTo(object other) {
        if (!(other is IDimValue)) {
            return 0;
        }
        var dv = new DimValue((IDimValue) other);
        if (this < dv) {
            return -1;
        }

        return this > dv ? 1 : 0;
    }
    #endregion

    #region Overriden methods

    public override bool Equals(object /*? extnull */ obj) {
        return ((DimValue) this).Equals(obj);
    }

    public override int GetHashCode() {
        return ((DimValue) this).GetHashCode();
    }

    #endregion

    #region ToString()

    public override string ToString() {
        return ((DimValue)this).ToString(true);
    }

    public string ToString(IFormatProvider /*? extnull */ provider, IDimPreferences /*? extnull */ preferences = null) {
        return ((DimValue)this).ToString(provider, preferences, true);
    }
    
    public string ToString(string /*? extnull */ format) {
        return ((DimValue)this).ToString(format, true);
    }

    public string ToString(string /*? extnull */ format, IFormatProvider /*? extnull */ provider) {
        return ((DimValue)this).ToString(format, provider, true);
    }

    public string ToString(string /*? extnull */ format, IFormatProvider /*? extnull */ provider,
        IDimPreferences /*? extnull */ preferences) {
        return ((DimValue) this).ToString(format, provider, preferences, true);
    }

    public string ToInvariantAsIsString() {
        return ((DimValue) this).ToInvariantAsIsString();
    }
    #endregion

    #region IConvertible members
    TypeCode IConvertible.GetTypeCode() {
        return TypeCode.Object;
    }

    bool IConvertible.ToBoolean(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    byte IConvertible.ToByte(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }


    char IConvertible.ToChar(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    DateTime IConvertible.ToDateTime(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    decimal IConvertible.ToDecimal(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    short IConvertible.ToInt16(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    int IConvertible.ToInt32(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    long IConvertible.ToInt64(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    sbyte IConvertible.ToSByte(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    float IConvertible.ToSingle(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    string IConvertible.ToString(IFormatProvider /*? extnull */ provider) {
        return ToString(provider);
    }

    ushort IConvertible.ToUInt16(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    uint IConvertible.ToUInt32(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    ulong IConvertible.ToUInt64(IFormatProvider /*? extnull */ provider) {
        throw new NotSupportedException();
    }

    double IConvertible.ToDouble(IFormatProvider /*? extnull */ provider) {
        return Value;
    }


    /// <summary>
    /// Targets are checked in the same order as in the microgram struct, with the dimensioned
    /// result taken from a nanogram-tagged DimValue.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider /*? extnull */ provider) {
        if (conversionType == typeof(MassValue)) {
            return (MassValue) this;
        }
        if (conversionType == typeof (double)) {
            return ((IConvertible) this).ToDouble(provider);
        }
        if (conversionType == typeof (DimValue)) {
            return (DimValue) this;
        }
        if (conversionType == typeof (IDimValue)) {
            return (DimValue) this;
        }
        // For a registered mass type, the value is converted into that type's unit and passed to
        // its constructor that takes a double.
        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit)) {
            if (unit.Dimension == Dimension.Mass){
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this,  unit.Id).Value);
            }
        }
        throw new NotSupportedException();
    }
    #endregion

    #region Serialization

    /// <summary>
    /// The serialized text may carry any mass unit; the setter rescales it into nanograms.
    /// </summary>
    [DataMember(Name = "Value")]
    private string SerValue
    {
        set {
            var dv = DimValue.Parse(value, Dimension.Mass, CultureInfo.InvariantCulture);
            this.Value = dv.ConvertTo((DimUnitId) MassUnit.Nanogram).Value;
        }

        get {
            return ToInvariantAsIsString();
        }
    }
    #endregion
}
