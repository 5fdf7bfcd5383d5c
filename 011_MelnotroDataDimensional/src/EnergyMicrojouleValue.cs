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
/// EnergyMicrojouleValue value type.
///<para>
/// Value type representing a value in energy in microjoule unit. 
///</para>
/// </summary>
[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
[TypeConverter(typeof(EnergyMicrojouleValueTypeConverter))]
[Serializable]
public struct EnergyMicrojouleValue : IDimValue, IComparable, IFormattable, IConvertible
{
	/// <summary>
	/// This field represents a value of zero in energy in microjoule unit.
	/// </summary>
	public static readonly EnergyMicrojouleValue Zero = new EnergyMicrojouleValue(0);

	#region Implicit/Explicit operators
	/// <summary>
	/// Implicitly converts an EnergyMicrojouleValue instance to a DimValue instance.
	/// </summary>
	/// <param name="value">EnergyMicrojouleValue to convert.</param>
	public static implicit operator DimValue(EnergyMicrojouleValue value)
	{
		// The number is stored already in microjoules, so pairing it with the fixed unit gives an
		// exact DimValue without any conversion step.
		return new DimValue(value.Value, value.Unit);
	}
	
	/// <summary>
	/// Casts (explicit)  a DimValue instance to a EnergyMicrojouleValue instance.
	/// </summary>
	/// <param name="value">DimValue to convert.</param>
	public static explicit operator EnergyMicrojouleValue(DimValue value)
	{
		// Only the dimension is checked here; any energy unit is accepted and rescaled to
		// microjoules, and any other dimension throws.
		if (value.DimUnit.Dimension != Dimension.Energy)
			throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
		// A DimValue of 2 millijoules becomes 2000 here, because the stored number is always in
		// microjoules.
		return new EnergyMicrojouleValue(value.ConvertTo(EnergyUnit.Microjoule).Value);
	}
	

	/// <summary>
	/// Implicitly converts an EnergyMicrojouleValue instance to a EnergyValue instance.
	/// </summary>
	/// <param name="value">EnergyMicrojouleValue to convert.</param>
	public static implicit operator EnergyValue(EnergyMicrojouleValue value)
    {
        // The unit travels with the number, so an EnergyValue built here keeps microjoules rather
        // than being rescaled to joules.
        return new EnergyValue(value.Value, value.Unit);
    }
    

    /// <summary>
    /// Implicitly converts a EnergyValue instance to a EnergyMicrojouleValue instance.
    /// </summary>
    /// <param name="value">EnergyValue to convert.</param>

    public static implicit operator EnergyMicrojouleValue(EnergyValue value)
    {
        // This conversion is implicit even though it may rescale, for example 0.5 millijoule
        // arrives as 500 microjoules.
        return new EnergyMicrojouleValue(value.ConvertTo(EnergyUnit.Microjoule).Value);
    }


	/// <summary>
	/// Implicitly converts an EnergyMicrojouleValue instance to a double.
	/// </summary>
	/// <param name="value">EnergyMicrojouleValue to convert.</param>
	public static implicit operator double (EnergyMicrojouleValue value)
    {
        // The unit is dropped here, so the double is a bare microjoule count.
        return value.Value;
    }


    /// <summary>
    /// Implicitly converts a double to an EnergyMicrojouleValue instance.
    /// </summary>
    /// <param name="value">Value to convert.</param>
    public static implicit operator EnergyMicrojouleValue(double value)
    {
        // The double is taken as microjoules with no scaling, so 3.0 becomes 3 µJ.
        return new EnergyMicrojouleValue(value);
    }


    #endregion

	#region operators
	/// <summary>
    /// Compares two EnergyMicrojouleValues.
	/// </summary>
	public static bool operator ==(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        // Comparisons go through DimValue so that equality follows the shared DimValue rules
        // instead of a raw double compare.
        return (DimValue)left == right;
    }

	/// <summary>
	/// Compares two EnergyMicrojouleValues.
	/// </summary>
	public static bool operator !=(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        return (DimValue)left != right;
    }

	/// <summary>
	/// Compares two EnergyMicrojouleValues.
	/// </summary>
	public static bool operator <(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        return (DimValue)left < right;
    }

	/// <summary>
	/// Compares two EnergyMicrojouleValues.
	/// </summary>
	public static bool operator <=(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        return (DimValue)left <= right;
    }

	/// <summary>
	/// Compares two EnergyMicrojouleValues.
	/// </summary>
	public static bool operator >(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        return (DimValue)left > right;
    }

	/// <summary>
	/// Compares two EnergyMicrojouleValues.
	/// </summary>
	public static bool operator >=(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        return (DimValue)left >= right;
    }

	/// <summary>
	/// Changes the sign of an EnergyMicrojouleValue instance.
	/// </summary>
	/// <param name="dv">EnergyMicrojouleValue operand.</param>
	public static EnergyMicrojouleValue operator -(EnergyMicrojouleValue dv)
    {
        // Negation works on the stored number directly, since the unit cannot change.
        return new EnergyMicrojouleValue(-dv.Value);
    }

	/// <summary>
	/// Adds EnergyMicrojouleValue instances.
	/// </summary>
	/// <param name="left">An EnergyMicrojouleValue left operand.</param>
	/// <param name="right">An EnergyMicrojouleValue right operand.</param>
	public static EnergyMicrojouleValue operator +(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        // The sum is computed as DimValue and cast back, so the result is brought to microjoules
        // again through the explicit cast.
        return (EnergyMicrojouleValue)((DimValue)left + (DimValue)right);
    }

	/// <summary>
	/// Subtracts EnergyMicrojouleValue instances.
	/// </summary>
	/// <param name="left">An EnergyMicrojouleValue left operand.</param>
	/// <param name="right">An EnergyMicrojouleValue right operand.</param>
	public static EnergyMicrojouleValue operator -(EnergyMicrojouleValue left, EnergyMicrojouleValue right)
    {
        return (EnergyMicrojouleValue)((DimValue)left - (DimValue)right);
    }


	/// <summary>
	/// Multiplies an EnergyMicrojouleValue instance by a double.
	/// </summary>
	/// <param name="left">An EnergyMicrojouleValue left operand.</param>
	/// <param name="right">Double right operand.</param>
	public static EnergyMicrojouleValue operator *(EnergyMicrojouleValue left, double right)
    {
        // Scaling by a plain number keeps the unit, so the stored value is multiplied directly.
        return new EnergyMicrojouleValue(left.Value * right);
    }

	/// <summary>
	/// Multiplies a EnergyMicrojouleValue instance by a double.
	/// </summary>
	/// <param name="left">Double left operand.</param>
	/// <param name="right">An EnergyMicrojouleValue right operand.</param>
	public static EnergyMicrojouleValue operator *(double left, EnergyMicrojouleValue right)
    {
        return new EnergyMicrojouleValue(left * right.Value);
    }

	/// <summary>
	/// Multiplies EnergyMicrojouleValue and DimValue instances.
	/// </summary>
	/// <param name="left">An EnergyMicrojouleValue left operand.</param>
	/// <param name="right">An DimValue right operand.</param>
	public static DimValue operator *(EnergyMicrojouleValue left, DimValue right)
    {
        // Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
        // DimValue.
        return (DimValue)left * right;
    }

	/// <summary>
	/// Divides an EnergyMicrojouleValue instance with a double.
	/// </summary>
	/// <param name="left">An EnergyMicrojouleValue left operand.</param>
	/// <param name="right">Double right operand.</param>
	public static EnergyMicrojouleValue operator /(EnergyMicrojouleValue left, double right)
    {
        // The quotient is wrapped in a microjoule DimValue and cast back, which passes the energy
        // dimension check before it is stored.
        return (EnergyMicrojouleValue)new DimValue(left.Value / right, left.Unit);
    }

	/// <summary>
	/// Divides a double by an EnergyMicrojouleValue instance.
	/// </summary>
	/// <param name="left">Double left operand.</param>
	/// <param name="right">An EnergyMicrojouleValue right operand.</param>
	public static DimValue operator /(double left, EnergyMicrojouleValue right)
    {
        // The number is made a dimensionless DimValue first so that the division yields a
        // reciprocal energy.
        return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
    }

	/// <summary>
	/// Divides an EnergyMicrojouleValue instance with another DimValue.
	/// </summary>
	/// <param name="left">An EnergyMicrojouleValue left operand.</param>
	/// <param name="right">DimValue right operand.</param>
	public static DimValue operator /(EnergyMicrojouleValue left, DimValue right)
    {
        // The result dimension depends on the divisor, so it stays a DimValue.
        return (DimValue)left / right;
    }
	#endregion operators

	#region Static Methods

	/// <summary>
	/// Initializes EnergyMicrojouleValue from string input.
	/// </summary>
	/// <param name="s">String input.</param>
	/// <param name="dv">dv.</param>
	/// <returns>true if s was converted successfully; otherwise false.</returns>
	public static bool TryParse(string s, out EnergyMicrojouleValue dv)
	{
		DimValue intDv;
		// Microjoule is the unit assumed when the text carries none; other energy units are
		// converted by the cast below.
		bool ret = DimValue.TryParse(s, EnergyMicrojouleUnit.Instance.Id, out intDv);
		// On failure the out value is set to the default struct, whose Value is zero.
		if (ret)
			dv = (EnergyMicrojouleValue)intDv;
		else
			dv = new EnergyMicrojouleValue();
		return ret;
    }

	/// <summary>
	/// Initializes EnergyMicrojouleValue from string input.
	/// </summary>
	/// <param name="s">String input.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	/// <param name="dv">dv.</param>
	/// <returns>true if s was converted successfully; otherwise false.</returns>
	public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyMicrojouleValue dv)
	{
		DimValue intDv;
		// Same as the plain TryParse, using the caller's format provider and unit preferences.
		bool ret = DimValue.TryParse(s, provider, preferences, EnergyMicrojouleUnit.Instance.Id, out intDv);
		if (ret)
			dv = (EnergyMicrojouleValue)intDv;
		else
			dv = new EnergyMicrojouleValue();
		return ret;
    }

    
    /// <summary>
    /// Initializes an EnergyMicrojouleValue instance form a string input.
    /// </summary>
    /// <param name="s">A string input.</param>
    public static EnergyMicrojouleValue Parse(string s)
    {
        // The explicit cast throws InvalidCastException if the text names a unit of another
        // dimension.
        return (EnergyMicrojouleValue)DimValue.Parse(s, EnergyMicrojouleUnit.Instance.Id);
    }

	/// <summary>
	/// Initializes an EnergyMicrojouleValue instance form a string input.
	/// </summary>
	/// <param name="s">A string input.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public static EnergyMicrojouleValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
        // Microjoule is the fallback unit when the text has none; a non-energy unit makes the cast
        // throw.
        return (EnergyMicrojouleValue)DimValue.Parse(s, EnergyMicrojouleUnit.Instance.Id, provider, preferences);
    }



	#endregion Static Methods

	#region Constructors
	/// <summary>
	/// EnergyMicrojouleValue constructor that initialize "the hidden double" Value with value.
	/// </summary>
	/// <param name="value">Value to assign to "the hidden double".</param>
	public EnergyMicrojouleValue (double value)
	{
        // The number is stored as given and read as microjoules.
        this.Value=value;
	}

	/// <summary>
	/// EnergyMicrojouleValue constructor.
	/// </summary>
	/// <param name="s">Input string.</param>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public EnergyMicrojouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
	{
        DimValue dv = DimValue.Parse(s, (DimUnitId)EnergyUnit.Microjoule, provider, preferences);
        Value = dv.ConvertTo(EnergyUnit.Microjoule).Value;
	}
	#endregion Constructors

	#region Methods

	/// <summary>
	/// Returns the absolute value of an EnergyMicrojouleValue.
	/// </summary>
	public EnergyMicrojouleValue Abs()
    {
        return new EnergyMicrojouleValue(Math.Abs(this.Value));
    }

    /// <summary>
    /// Converts an EnergyMicrojouleValue to its standard unit of Joule.
    /// </summary>
    public EnergyValue ToStandardUnit()
    {
        // When microjoule is not standard the value is converted to joules, so 1500000 µJ becomes
        // 1.5 J.
        if (((IDimValue)this).DimUnit.IsStandard)
            return this;
        else
            return (EnergyValue)DimUnitConverter.Convert((DimValue)this, EnergyUnit.Joule);
    }

    /// <summary>
    /// Converts an EnergyMicrojouleValue to unit.
    /// </summary>
    /// <param name="unit">Energy unit to convert to.</param>
    public EnergyValue ConvertTo(EnergyUnit unit)
    {
        // The result is an EnergyValue in the requested unit, not a microjoule value.
        return (EnergyValue)DimUnitConverter.Convert((DimValue)this, unit);
    }

	/// <summary>
	/// Determines whether an EnergyMicrojouleValue instance can be converted to the given unit.
	/// </summary>
	/// <param name="dimUnitId">Identifier of the unit to check.</param>
	public bool CanConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.CanConvert(Unit, dimUnitId);
	}


	IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
	{
		return DimUnitConverter.Convert((DimValue)this, dimUnitId);
	}


	/// <summary>
	/// This always returns the value unchanged in microjoules, whatever system is preferred.
	/// </summary>
	IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
	{
		// The *Value types are only used to store values internally without units loss, so "auto select unit" is not supported
		return this;
	}

	public int CompareTo(object other)
	{
		// Any object that is not an IDimValue, including null, compares as equal and returns zero.
		if (!(other is IDimValue)) return 0;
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
        return ((DimValue)this).ToString(true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given IFormatProvider and IDimPreferences to generate a string.
	/// </summary>
	/// <param name="provider">IFormatProvider.</param>
	/// <param name="preferences">IDimPreferences.</param>
	public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
	{
        return ((DimValue)this).ToString(provider, preferences, true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given format.
	/// </summary>
	/// <param name="format">String format.</param>
	public string ToString(string format)
	{
        return ((DimValue)this).ToString(format, true);
	}


	/// <summary>
	/// Provides the string representation for this instance, using a given format and IFormatProvider to generate a string.
	/// </summary>
	/// <param name="format">String format.</param>
	/// <param name="provider">IFormatProvider.</param>
	public string ToString(string format, IFormatProvider provider)
	{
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
	/// TypeCode.Object makes System.Convert use ToType for targets other than double and string.
	/// </summary>
	TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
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
	string IConvertible.ToString(IFormatProvider provider)
	{
		return this.ToString(provider);
	}
	ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
	uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
	ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
	/// <summary>
	/// The unit is dropped, and the double is the microjoule count.
	/// </summary>
	double IConvertible.ToDouble(IFormatProvider provider) { return Value; }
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
	public EnergyUnit Unit { get { return EnergyUnit.Microjoule; } }

	DimUnitId IDimValue.DimUnitId { get { return Unit; } }
	/// <summary>
	/// This looks up the repository on every call; it throws if the unit is not registered there.
	/// </summary>
	IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }

	#endregion Properties

	#region Serialization
	/// <summary>
	/// The stored form is invariant text with its unit, so reading back parses any energy unit and
	/// rescales it to microjoules.
	/// </summary>
	[DataMember(Name="Value")]
	string SerValue { get {return this.ToInvariantAsIsString(); }  set { var dv=DimValue.Parse(value,Dimension.Energy, CultureInfo.InvariantCulture);this.Value=dv.ConvertTo(EnergyUnit.Microjoule).Value; } }
	#endregion Serialization
} // EnergyMicrojouleValue
}// namespace
