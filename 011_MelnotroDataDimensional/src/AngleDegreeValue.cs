/*
 * Wraps a double as an angle that is always in degrees and lets it act as a general dimensional
 * value. Most operations cast to DimValue and do the work there. Where an angle must come back,
 * the result passes through the explicit DimValue conversion, which rejects non-angle units and
 * rescales other angle units to degrees. Parsing, formatting, equality and hashing also delegate
 * to DimValue, with degrees as the unit handed to the parser. Serialization stores a unit-bearing
 * invariant string instead of the raw double, and IConvertible exposes the number plus conversions
 * to other angle types.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Melnotro.Data.Dimensional;

[Serializable]
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter (typeof (AngleDegreeValueTypeConverter))]
public partial struct AngleDegreeValue 
    : IDimValue
    , IComparable
    , IFormattable
    , IConvertible
{
    /// <summary>
    /// Zero degrees; equal to default, since Unit is computed rather than stored.
    /// </summary>
    public static readonly AngleDegreeValue Zero = new (0.0);

    /// <summary>
    /// Pairs the raw number with the degree unit id, so nothing is rescaled here; the operators and
    /// formatting below all build on this cast.
    /// </summary>
    public static implicit operator DimValue (AngleDegreeValue value) => new (
        value.Value, (DimUnitId) value.Unit);
    /// <summary>
    /// Accepts any angle unit and rescales it to degrees; a DimValue of another dimension throws
    /// InvalidCastException with the IncompatibleUnits message.
    /// </summary>
    public static explicit  operator AngleDegreeValue (DimValue value) => value.DimUnit.Dimension != Dimension.Angle ? 
            throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Angle)) :
            new AngleDegreeValue (value.ConvertTo ((DimUnitId) AngleUnit.Degree).Value);
    public static implicit operator AngleValue (AngleDegreeValue value) => new (value.Value, value.Unit);
    public static implicit operator AngleDegreeValue (AngleValue value) => new (value.ConvertTo (AngleUnit.Degree).Value);
    /// <summary>
    /// Both double conversions are implicit and treat the number as degrees with no scaling, e.g.
    /// assigning 1.5 gives 1.5 degrees, and reading 90 degrees as double gives 90.
    /// </summary>
    public static implicit operator double (AngleDegreeValue value) => value.Value;
    public static implicit operator AngleDegreeValue (double value) => new (value);

    /// <summary>
    /// Equality and ordering are decided by DimValue on the degree-tagged values, so they match the
    /// order CompareTo reports.
    /// </summary>
    public static bool operator == (AngleDegreeValue left, AngleDegreeValue right) => (DimValue) left == (DimValue) right;
    public static bool operator != (AngleDegreeValue left, AngleDegreeValue right) => (DimValue) left != (DimValue) right;

    public static bool operator < (AngleDegreeValue left, AngleDegreeValue right) => (DimValue) left < (DimValue) right;
    public static bool operator <= (AngleDegreeValue left, AngleDegreeValue right) => (DimValue) left <= (DimValue) right;
    public static bool operator > (AngleDegreeValue left, AngleDegreeValue right) => (DimValue) left > (DimValue) right;
    public static bool operator >= (AngleDegreeValue left, AngleDegreeValue right) => (DimValue) left >= (DimValue) right;
    
    /// <summary>
    /// Negation and scaling by a double act on Value directly, e.g. 30 degrees times 2 is 60
    /// degrees, while sum and difference use DimValue arithmetic and are cast back to degrees.
    /// </summary>
    public static AngleDegreeValue operator - (AngleDegreeValue dv) => new (- dv.Value);
    public static AngleDegreeValue operator + (AngleDegreeValue left, AngleDegreeValue right) => (AngleDegreeValue) ((DimValue) left + (DimValue) right);
    public static AngleDegreeValue operator - (AngleDegreeValue left, AngleDegreeValue right) => (AngleDegreeValue) ((DimValue) left - (DimValue) right);
    
    public static AngleDegreeValue operator * (AngleDegreeValue left, double right) => new (left.Value * right);
    public static AngleDegreeValue operator * (double left, AngleDegreeValue right) => new (left * right.Value);
    /// <summary>
    /// Combining with an arbitrary DimValue returns a DimValue rather than an angle, carrying
    /// whatever unit DimValue arithmetic produces.
    /// </summary>
    public static DimValue operator * (AngleDegreeValue left, DimValue right) => (DimValue) left * right;

    /// <summary>
    /// The quotient is rebuilt as a degree DimValue and cast back, so it passes through the
    /// explicit conversion's dimension check.
    /// </summary>
    public static AngleDegreeValue operator / (AngleDegreeValue left, double right) => (AngleDegreeValue) new DimValue ( left.Value / right, (DimUnitId) left.Unit);
    /// <summary>
    /// The number first becomes a dimensionless DimValue so that DimValue divides two unit-bearing
    /// values.
    /// </summary>
    public static DimValue operator / (double left, AngleDegreeValue right) => new DimValue (left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
    public static DimValue operator / (AngleDegreeValue left, DimValue right) => (DimValue) left / right;
    
    /// <summary>
    /// Degree is passed to the parser as the unit id. On success the explicit cast runs, so text
    /// that parses to a non-angle unit throws InvalidCastException instead of returning false. On
    /// failure dv is default, 0 degrees.
    /// </summary>
    public static bool TryParse(string s, out AngleDegreeValue dv)
    {
        var success = DimValue.TryParse (s, AngleDegreeUnit.Instance.Id, out var dimDv);
        if (success)
        {
            dv = (AngleDegreeValue) dimDv;
            return success;
        }
        dv = default;
        return success;
    }
    /// <summary>
    /// Same flow as the overload above, with the caller's culture and preferences forwarded to the
    /// parser.
    /// </summary>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AngleDegreeValue dv)
    {
        var success = DimValue.TryParse (s, provider, preferences, AngleDegreeUnit.Instance.Id, out var dimDv);
        if (success)
        {
            dv = (AngleDegreeValue) dimDv;
            return success;
        }
        dv = default;
        return success;
    }
    /// <summary>
    /// Errors from DimValue.Parse propagate, and a non-angle result makes the cast throw.
    /// </summary>
    public static AngleDegreeValue Parse(string s) => (AngleDegreeValue) DimValue.Parse (s, AngleDegreeUnit.Instance.Id);
    public static AngleDegreeValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (AngleDegreeValue) DimValue.Parse (s, AngleDegreeUnit.Instance.Id, provider, preferences);
    
    public AngleDegreeValue(double value)
    {
        Value = value;
    }
    /// <summary>
    /// The parsed text may carry any unit; ConvertTo rescales it to degrees before it is stored.
    /// </summary>
    public AngleDegreeValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
    {
        var dimValue = DimValue.Parse (s, (DimUnitId)AngleUnit.Degree, provider, preferences);
        Value = dimValue.ConvertTo ((DimUnitId) AngleUnit.Degree).Value;
    }

    /// <summary>
    /// Always degrees; the public setter makes the struct mutable, so setting it on a copy leaves
    /// the original unchanged.
    /// </summary>
    public double Value { get; set; }
    public AngleUnit Unit => AngleUnit.Degree;
    DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
    IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
    public AngleDegreeValue Abs() => new (Math.Abs (Value));
    /// <summary>
    /// Returns the value as is when the repository marks degree as standard; otherwise converts it
    /// to radians.
    /// </summary>
    public AngleValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (AngleValue) this :
        (AngleValue) DimUnitConverter.Convert (this, (DimUnitId) AngleUnit.Radian);
    public AngleValue ConvertTo(AngleUnit unit) => (AngleValue) DimUnitConverter.Convert (this, (DimUnitId) unit);
    public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert ((DimUnitId) Unit, dimUnitId);
    IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert (this, dimUnitId);
    /// <summary>
    /// Ignores the preferred system and returns the value unchanged, still in degrees.
    /// </summary>
    IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;
}

// IComparable, IFormattable
partial struct AngleDegreeValue
{
    /// <summary>
    /// Null and anything that is not an IDimValue compare as equal and return 0. Otherwise the
    /// other value becomes a DimValue and the result is -1, 1 or 0 from DimValue's &lt; and &gt;
    /// operators.
    /// </summary>
    public int CompareTo(object other)
    {
        if (other is not IDimValue otherDv)
        {
            return 0;
        }
        var otherValue = new DimValue (otherDv);
        if ((DimValue) this < otherValue)
            return -1;
        if ((DimValue) this > otherValue)
            return 1;
        return 0;
    }
    public override bool Equals(object obj) => ((DimValue) this).Equals (obj);
    public override int GetHashCode() => ((DimValue) this).GetHashCode();
    /// <summary>
    /// Every string form delegates to DimValue with an extra true argument.
    /// </summary>
    public override string ToString() => ((DimValue) this).ToString (true);

    public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString (provider, preferences, true);
    public string ToString(string format) => ((DimValue) this).ToString (format, true);
    public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString (format, provider, true);
    public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue) this).ToString (format, provider, preferences, true);
    public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
}

// serialization
partial struct AngleDegreeValue
{
    /// <summary>
    /// With DataContract only DataMember members are serialized, so this private string, named
    /// Value in the contract, carries the number and unit instead of the double property.
    /// </summary>
    [DataMember (Name="Value")]
    string SerValue 
    { 
        get => this.ToInvariantAsIsString();
        set
        {
            // Reads text in any angle unit under the invariant culture and converts the result to
            // degrees before storing it.
            var dimValue = DimValue.Parse (value, Dimension.Angle, CultureInfo.InvariantCulture, null);
            Value = dimValue.ConvertTo ((DimUnitId) AngleUnit.Degree).Value;
        }
    }
}

// IConvertible
partial struct AngleDegreeValue
{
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
    /// <summary>
    /// Formats with the given provider and no preferences.
    /// </summary>
    string IConvertible.ToString(IFormatProvider provider) => ToString (provider, (IDimPreferences) null);
    ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
    uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
    ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
    /// <summary>
    /// Among the numeric To members only this one succeeds, returning the raw degree number.
    /// </summary>
    double IConvertible.ToDouble(IFormatProvider provider) => Value;
    /// <summary>
    /// AngleValue, double, DimValue and IDimValue are handled directly, the last returned as a
    /// boxed DimValue. Any other type must be registered in DimUnitRepository.UnitsByType with an
    /// angle unit; the value is converted to that unit and passed to Activator.CreateInstance, so
    /// the type needs a constructor taking that number. Unregistered types and registered non-angle
    /// types throw NotSupportedException.
    /// </summary>
    object IConvertible.ToType(Type conversionType, IFormatProvider provider)
    {
        if (conversionType == typeof (AngleValue))
            return (AngleValue) this;
        if (conversionType == typeof (double))
            return ((IConvertible) this).ToDouble(provider);
        if (conversionType == typeof (DimValue))
            return (DimValue) this;
        if (conversionType == typeof (IDimValue))
            return (DimValue) this;
        if (DimUnitRepository.UnitsByType.TryGetValue (conversionType, out var dimUnit))
            if (dimUnit.Dimension == Dimension.Angle)
                return Activator.CreateInstance (conversionType, DimUnitConverter.Convert (this, dimUnit.Id).Value);
        
        throw new NotSupportedException();
    }
}
