using System;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using SR=System.Reflection;
namespace Melnotro.Data.Dimensional
{
/// <summary>
/// EnergyMillijouleValue value type.
///<para>
/// Value type representing a value in energy in millijoule unit. 
///</para>
/// </summary>
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(EnergyMillijouleValueTypeConverter))]
[Serializable]
public struct EnergyMillijouleValue : IDimValue, IComparable, IFormattable, IConvertible
{
	/// <summary>
	/// This field represents a value of zero in energy in millijoule unit.
	/// </summary>
	public static readonly EnergyMillijouleValue Zero = new EnergyMillijouleValue(0);

	#region Implicit/Explicit operators
	/// <summary>
	/// Implicitly converts an EnergyMillijouleValue instance to a DimValue instance.
	/// </summary>
	/// <param name="value">EnergyMillijouleValue to convert.</param>
	public static implicit operator DimValue(EnergyMillijouleValue value)
	{
		// The number is stored already in millijoules, so pairing it with the fixed unit gives an
		// exact DimValue without any conversion step.
		return new DimValue(value.Value, value.Unit);
	}
	
	/// <summary>
	/// Casts (explicit)  a DimValue instance to a EnergyMillijouleValue instance.
	/// </summary>
	/// <param name="value">DimValue to convert.</param>
	public static explicit operator EnergyMillijouleValue(DimValue value)
	{
		// Only the dimension is checked here; any energy unit is accepted and rescaled to
		// millijoules, and any other dimension throws instead of being reinterpreted.
		if (value.DimUnit.Dimension != Dimension.Energy)
			throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
		// A DimValue of 2 joules becomes 2000 here, because the stored number is always in
		// millijoules.
		return new EnergyMillijouleValue(value.ConvertTo(EnergyUnit.Millijoule).Value);
	}
	

	/// <summary>
	/// Implicitly converts an EnergyMillijouleValue instance to a EnergyValue instance.
	/// </summary>
	/// <param name="value">EnergyMillijouleValue to convert.</param>
	public static implicit operator EnergyValue(EnergyMillijouleValue value)
    {
        // The unit travels with the number, so an EnergyValue built here keeps millijoules rather
        // than being rescaled to joules.
        return new EnergyValue(value.Value, value.Unit);
    }
    

    /// <summary>
    /// Implicitly converts a EnergyValue instance to a EnergyMillijouleValue instance.
    /// </summary>
    /// <param name="value">EnergyValue to convert.</param>

    public static implicit operator EnergyMillijouleValue(EnergyValue value)
    {
        // This conversion is implicit even though it may rescale, for example 0.5 joule arrives as
        // 500 millijoules.
        return new EnergyMillijouleValue(value.ConvertTo(EnergyUnit.Millijoule).Value);
    }


	/// <summary>
	/// Implicitly converts an EnergyMillijouleValue instance to a double.
	/// </summary>
	/// <param name="value">EnergyMillijouleValue to convert.</param>
	public static implicit operator double (EnergyMillijouleValue value)
    {
        // The unit is dropped here, so the double is a bare millijoule count, for example 1.5 for
        // 1.5 mJ.
        return value.Value;
    }


    /// <summary>
    /// Implicitly converts a double to an EnergyMillijouleValue instance.
    /// </summary>
    /// <param name="value">Value to convert.</param>
    public static implicit operator EnergyMillijouleValue(double value)
    {
        // The double is taken as millijoules with no scaling, so 3.0 becomes 3 mJ and never 3 J.
        return new EnergyMillijouleValue(value);
    }


    #endregion

	#region operators
	/// <summary>
    /// Compares two EnergyMillijouleValues.
	/// </summary>
	public static bool operator ==(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        // Comparisons go through DimValue so that equality follows the shared DimValue rules
        // instead of a raw double compare.
        return (DimValue)left == right;
    }

	/// <summary>
	/// Compares two EnergyMillijouleValues.
	/// </summary>
	public static bool operator !=(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        return (DimValue)left != right;
    }

	/// <summary>
	/// Compares two EnergyMillijouleValues.
	/// </summary>
	public static bool operator <(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        return (DimValue)left < right;
    }

	/// <summary>
	/// Compares two EnergyMillijouleValues.
	/// </summary>
	public static bool operator <=(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        return (DimValue)left <= right;
    }

	/// <summary>
	/// Compares two EnergyMillijouleValues.
	/// </summary>
	public static bool operator >(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        return (DimValue)left > right;
    }

	/// <summary>
	/// Compares two EnergyMillijouleValues.
	/// </summary>
	public static bool operator >=(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        return (DimValue)left >= right;
    }

	/// <summary>
	/// Changes the sign of an EnergyMillijouleValue instance.
	/// </summary>
	/// <param name="dv">EnergyMillijouleValue operand.</param>
	public static EnergyMillijouleValue operator -(EnergyMillijouleValue dv)
    {
        // Negation works on the stored number directly; the unit cannot change, so no DimValue
        // round trip is needed.
        return new EnergyMillijouleValue(-dv.Value);
    }

	/// <summary>
	/// Adds EnergyMillijouleValue instances.
	/// </summary>
	/// <param name="left">An EnergyMillijouleValue left operand.</param>
	/// <param name="right">An EnergyMillijouleValue right operand.</param>
	public static EnergyMillijouleValue operator +(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        // The sum is computed as DimValue and cast back, so the result is brought to millijoules
        // again through the explicit cast.
        return (EnergyMillijouleValue)((DimValue)left + (DimValue)right);
    }

	/// <summary>
	/// Subtracts EnergyMillijouleValue instances.
	/// </summary>
	/// <param name="left">An EnergyMillijouleValue left operand.</param>
	/// <param name="right">An EnergyMillijouleValue right operand.</param>
	public static EnergyMillijouleValue operator -(EnergyMillijouleValue left, EnergyMillijouleValue right)
    {
        return (EnergyMillijouleValue)((DimValue)left - (DimValue)right);
    }


	/// <summary>
	/// Multiplies an EnergyMillijouleValue instance by a double.
	/// </summary>
	/// <param name="left">An EnergyMillijouleValue left operand.</param>
	/// <param name="right">Double right operand.</param>
	public static EnergyMillijouleValue operator *(EnergyMillijouleValue left, double right)
    {
        // Scaling by a plain number keeps the unit, so the stored value is multiplied directly.
        return new EnergyMillijouleValue(left.Value * right);
    }

	/// <summary>
	/// Multiplies a EnergyMillijouleValue instance by a double.
	/// </summary>
	/// <param name="left">Double left operand.</param>
	/// <param name="right">An EnergyMillijouleValue right operand.</param>
	public static EnergyMillijouleValue operator *(double left, EnergyMillijouleValue right)
    {
        return new EnergyMillijouleValue(left * right.Value);
    }

	/// <summary>
	/// Multiplies EnergyMillijouleValue and DimValue instances.
	/// </summary>
	/// <param name="left">An EnergyMillijouleValue left operand.</param>
	/// <param name="right">An DimValue right operand.</param>
	public static DimValue operator *(EnergyMillijouleValue left, DimValue right)
    {
        // Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        // DimValue and is not cast back.
        return (DimValue)left * right;
    }

	/// <summary>
	/// Divides an EnergyMillijouleValue instance with a double.
	/// </summary>
	/// <param name="left">An EnergyMillijouleValue left operand.</param>
	/// <param name="right">Double right operand.</param>
	public static EnergyMillijouleValue operator /(EnergyMillijouleValue left, double right)
    {
        // The quotient is wrapped in a millijoule DimValue and cast back, which passes the energy
        // dimension check before it is stored.
        return (EnergyMillijouleValue)new DimValue(left.Value / right, left.Unit);
    }

	/// <summary>
	/// Divides a double by an EnergyMillijouleValue instance.
	/// </summary>
	/// <param name="left">Double left operand.</param>
	/// <param name="right">An EnergyMillijouleValue right operand.</param>
	public static DimValue operator /(double left, EnergyMillijouleValue right)
    {
        // The number is made a dimensionless DimValue first so that the division yields a
        // reciprocal energy rather than an energy.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
    }

	/// <summary>
	/// Divides an EnergyMillijouleValue instance with another DimValue.
	/// </summary>
	/// <param name="left">An EnergyMillijouleValue left operand.</param>
	/// <param name="right">DimValue right operand.</param>
	public static DimValue operator /(EnergyMillijouleValue left, DimValue right)
    {
        // The result dimension depends on the divisor, so it stays a DimValue.
        return (DimValue)left / right;
    }
	#endregion operators

	#region Static Methods

	/// <summary>
	/// Initializes EnergyMillijouleValue from string input.
	/// </summary>
	/// <param name="s">String input.</param>
	/// <param name="dv">dv.</param>
	/// <returns>true if s was converted successfully; otherwise false.</returns>
	public static bool TryParse(string s, out EnergyMillijouleValue dv)
	{
		// The parsed value may come back in any unit; the cast below converts it to millijoules.
		DimValue intDv;
		// Millijoule is passed as the unit to assume when the text carries no unit of its own.
		bool ret = DimValue.TryParse(s, EnergyMillijouleUnit.Instance.Id, out intDv);
		// On failure the out value is set to the default struct, whose Value is zero.
		if (ret)
			dv = (EnergyMillijouleValue)intDv;
		else
			dv = new EnergyMillijouleValue();
		return ret;
    }

	/// <summary>
	/// Initializes EnergyMillijouleValue from string input.
	/// </summary>
	/// <param name="s">String input.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	/// <param name="dv">dv.</param>
	/// <returns>true if s was converted successfully; otherwise false.</returns>
	public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyMillijouleValue dv)
	{
		// Same as the plain TryParse, with the caller's format provider and unit preferences used
		// while reading the text.
		DimValue intDv;
		bool ret = DimValue.TryParse(s, provider, preferences, EnergyMillijouleUnit.Instance.Id, out intDv);
		if (ret)
			dv = (EnergyMillijouleValue)intDv;
		else
			dv = new EnergyMillijouleValue();
		return ret;
    }

    
    /// <summary>
    /// Initializes an EnergyMillijouleValue instance form a string input.
    /// </summary>
    /// <param name="s">A string input.</param>
    public static EnergyMillijouleValue Parse(string s)
    {
        // The explicit cast throws InvalidCastException if the text names a unit of another
        // dimension.
        return (EnergyMillijouleValue)DimValue.Parse(s, EnergyMillijouleUnit.Instance.Id);
    }

	/// <summary>
	/// Initializes an EnergyMillijouleValue instance form a string input.
	/// </summary>
	/// <param name="s">A string input.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public static EnergyMillijouleValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // Millijoule is the fallback unit when the text has none; a non-energy unit makes the cast
        // throw.
        return (EnergyMillijouleValue)DimValue.Parse(s, EnergyMillijouleUnit.Instance.Id, provider, preferences);
    }



	#endregion Static Methods

	#region Constructors
	/// <summary>
	/// EnergyMillijouleValue constructor that initialize "the hidden double" Value with value.
	/// </summary>
	/// <param name="value">Value to assign to "the hidden double".</param>
	public EnergyMillijouleValue (double value)
	{
        // The number is stored as given and read as millijoules.
        this.Value=value;
	}

	/// <summary>
	/// EnergyMillijouleValue constructor.
	/// </summary>
	/// <param name="s">Input string.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public EnergyMillijouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
	{
        DimValue dv = DimValue.Parse(s, (DimUnitId)EnergyUnit.Millijoule, provider, preferences);
        Value = dv.ConvertTo(EnergyUnit.Millijoule).Value;
	}
	#endregion Constructors

	#region Methods

	/// <summary>
	/// Returns the absolute value of an EnergyMillijouleValue.
	/// </summary>
	public EnergyMillijouleValue Abs()
    {
        // Only the sign changes, for example -4 mJ becomes 4 mJ.
        return new EnergyMillijouleValue(Math.Abs(this.Value));
    }

    /// <summary>
    /// Converts an EnergyMillijouleValue to its standard unit of Joule.
    /// </summary>
    public EnergyValue ToStandardUnit()
    {
        // Millijoule is checked against the standard flag; when it is not standard the value is
        // converted to joules, so 1500 mJ becomes 1.5 J.
        if (((IDimValue)this).DimUnit.IsStandard)
            return this;
        else
            return (EnergyValue)DimUnitConverter.Convert((DimValue)this, EnergyUnit.Joule);
    }

    /// <summary>
    /// Converts an EnergyMillijouleValue to unit.
    /// </summary>
    /// <param name="unit">Energy unit to convert to.</param>
    public EnergyValue ConvertTo(EnergyUnit unit)
    {
        // The result is an EnergyValue in the requested unit, not a millijoule value.
        return (EnergyValue)DimUnitConverter.Convert((DimValue)this, unit);
    }

	/// <summary>
	/// Determines whether an EnergyMillijouleValue instance can be converted to the given unit.
	/// </summary>
	/// <param name="dimUnitId">Identifier of the unit to check.</param>
	public bool CanConvertTo(DimUnitId dimUnitId)
	{
		// The answer depends only on the unit pair, not on the stored number.
		return DimUnitConverter.CanConvert(Unit, dimUnitId);
	}


	/// <summary>
	/// Explicit interface form; it goes through DimValue so any reachable unit id may be requested.
	/// </summary>
	IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.Convert((DimValue)this, dimUnitId);
	}


	/// <summary>
	/// This always returns the value unchanged in millijoules, whatever system is preferred.
	/// </summary>
	IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
	{
		// The *Value types are only used to store values internally without units loss, so "auto select unit" is not supported
		return this;
	}

	/// <summary>
	/// Any object that is not an IDimValue, including null, compares as equal and returns zero.
	/// </summary>
	public int CompareTo(object other)
	{
		if (!(other is IDimValue)) return 0;
		// The other value is wrapped in a DimValue so that the two compare through DimValue
		// ordering.
		DimValue dv = new DimValue((IDimValue)other);
		if ((DimValue)this < dv)
			return -1;
		if ((DimValue)this > dv)
			return 1;
		return 0; 
	}


	/// <summary>
	/// Equality is delegated to DimValue, so the result follows DimValue equality for the object
	/// passed in.
	/// </summary>
	public override bool Equals(Object obj)
	{
        return ((DimValue)this).Equals(obj);
	}

	
	/// <summary>
	/// The hash comes from the same DimValue as Equals, which keeps the two consistent.
	/// </summary>
	public override int GetHashCode()
	{
        return ((DimValue)this).GetHashCode();
	}

	/// <summary>
	/// Provides the string representation for this instance. This method provides the string representation with units.
	/// </summary>
	public override string ToString()
	{
        // The true flag requests output with units.
        return ((DimValue)this).ToString(true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given IFormatProvider and IDimPreferences to generate a string.
	/// </summary>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
	{
        // The unit is always written; preferences may be null.
        return ((DimValue)this).ToString(provider, preferences, true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given format.
	/// </summary>
	/// <param name="format">String format.</param>
	public string ToString(string format)
	{
        // The format string applies to the number, and the unit is still appended.
        return ((DimValue)this).ToString(format, true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given format and IFormatProvider to generate a string.
	/// </summary>
	/// <param name="format">String format.</param>
	/// <param name="provider">IFormatProvider.</param>
	public string ToString(string format, IFormatProvider provider)
	{
        // This overload also serves IFormattable callers, since the struct declares that
        // interface.
        return ((DimValue)this).ToString(format, provider, true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given format, IFormatProvider and IDimPreferences to generate a string.
	/// </summary>
	/// <param name="format">String format.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
	{
        // This is the most specific formatting overload; all the others pass true to include
        // units.
        return ((DimValue)this).ToString(format, provider, preferences, true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using invariant culture and ignoring units preferences.
	/// </summary>
	public string ToInvariantAsIsString()
	{
        // This text is used by the serialized member, so changing its layout changes the stored
        // data.
        return ((DimValue)this).ToInvariantAsIsString();
	}


	#endregion //Methods

	#region IConvertible Members
	
	/// <summary>
	/// TypeCode.Object signals that the value is not a primitive, so System.Convert uses ToType for
	/// targets other than double and string.
	/// </summary>
	TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
	/// <summary>
	/// Conversions to boolean, integer, char, date, decimal and single all throw; only double and
	/// string are supported.
	/// </summary>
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
	/// The unit is included in the text, and a null provider is passed through unchanged.
	/// </summary>
	string IConvertible.ToString(IFormatProvider provider)
	{
		return this.ToString(provider);
	}
	ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
	uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
	ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
	/// <summary>
	/// The unit is dropped, and the double is the millijoule count.
	/// </summary>
	double IConvertible.ToDouble(IFormatProvider provider) { return Value; }
	/// <summary>
	/// EnergyValue, double, DimValue and IDimValue are handled directly before any repository
	/// lookup.
	/// </summary>
	object IConvertible.ToType(Type conversionType, IFormatProvider provider)
	{
		// Support special conversions to double, EnergyValue and DimValue
		if (conversionType == typeof(EnergyValue))
			return (EnergyValue)this;
		else if (conversionType == typeof(double))
			return ((IConvertible)this).ToDouble(provider);
		else if (conversionType == typeof(DimValue))
			return (DimValue)this;
        else if (conversionType == typeof(IDimValue))
            return (DimValue)this;
		// Other targets must be registered in UnitsByType; an unregistered type throws
		// NotSupportedException.
		IDimUnit dimUnit;
		if (!DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit))
			throw new NotSupportedException();
		// A registered energy type is built through its constructor that takes a double, holding
		// the value converted into that type's unit.
		if (dimUnit.Dimension == Dimension.Energy)
			return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
		// A registered type of another dimension cannot hold an energy value, so it throws.
		throw new NotSupportedException();
	}
	#endregion

	// Simple properties and field
	#region Properties
	/// <summary>
	/// The "hidden" double property that holds the value.
	/// </summary>
	public double Value{get;set;}

    /// <summary>
    /// Represents energy unit type.
    /// </summary>
	public EnergyUnit Unit { get { return EnergyUnit.Millijoule; } }

	/// <summary>
	/// The unit id is fixed by the type, so two instances always share it.
	/// </summary>
	DimUnitId IDimValue.DimUnitId { get { return Unit; } }
	/// <summary>
	/// This looks up the repository on every call; it throws if the unit is not registered there.
	/// </summary>
	IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }

	#endregion Properties

	#region Serialization
	/// <summary>
	/// The stored form is invariant text with its unit, so reading back parses any energy unit and
	/// rescales it to millijoules.
	/// </summary>
	[DataMember(Name="Value")]
	string SerValue { get {return this.ToInvariantAsIsString(); }  set { var dv=DimValue.Parse(value,Dimension.Energy, CultureInfo.InvariantCulture);this.Value=dv.ConvertTo(EnergyUnit.Millijoule).Value; } }
	#endregion Serialization
} // EnergyMillijouleValue
}// namespace
