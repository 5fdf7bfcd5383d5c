/*
 * Defines two pressure value types that each store a single double in a fixed unit, terapascal or
 * millibar, and route most work through DimValue. Comparisons, equality, hashing, formatting,
 * addition and subtraction convert both operands to DimValue, run the general operation, and cast
 * the result back. The explicit cast from DimValue checks the dimension and converts to the
 * struct's own unit, so every result returned as one of these structs is re-expressed in that
 * unit. Parsing and data-contract deserialization accept text in any pressure unit and convert it
 * on the way in. Serialization writes the value as an invariant string.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    // =======================
    //  Derived Units - Common
    // =======================
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureTerapascalValueTypeConverter))]
    public partial struct PressureTerapascalValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion Operators

        /// <summary>
        /// Pairs the stored number with the fixed terapascal unit id, so no conversion happens
        /// here; most other members depend on this step.
        /// </summary>
        public static implicit operator DimValue(PressureTerapascalValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// The conversion to terapascal changes the number whenever the source unit differs. A
        /// DimValue of another dimension throws InvalidCastException and is never converted.
        /// </summary>
        public static explicit operator PressureTerapascalValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));

            // With SI factors, a DimValue of 1e12 Pa becomes 1 TPa here.
            return new PressureTerapascalValue((value.ConvertTo((DimUnitId)PressureUnit.Terapascal)).Value);
        }
        
        /// <summary>
        /// Keeps the number and labels it terapascal; the result carries the unit with it rather
        /// than converting to a standard unit.
        /// </summary>
        public static implicit operator PressureValue(PressureTerapascalValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Implicit even though it rescales: a PressureValue in any pressure unit is converted to
        /// terapascal before its number is stored.
        /// </summary>
        public static implicit operator PressureTerapascalValue(PressureValue value)
        {
            return new PressureTerapascalValue((value.ConvertTo(PressureUnit.Terapascal)).Value);
        }
        
        /// <summary>
        /// Drops the unit: the result is the raw terapascal number, so 1 TPa becomes 1.0, not a
        /// pascal count.
        /// </summary>
        public static implicit operator double(PressureTerapascalValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// Treats the double as already being in terapascal; no conversion or validation is
        /// applied.
        /// </summary>
        public static implicit operator PressureTerapascalValue(double value)
        {
            return new PressureTerapascalValue(value);
        }
        
        #endregion

        #region Arithmetic Operators

        /// <summary>
        /// Equality is decided by DimValue, the same rule used by Equals and GetHashCode below, so
        /// the operator and those methods agree.
        /// </summary>
        public static bool operator ==(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        
        public static bool operator >(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negates the stored number directly; it needs no DimValue round trip because the unit
        /// cannot change.
        /// </summary>
        public static PressureTerapascalValue operator -(PressureTerapascalValue dv)
        {
            return new PressureTerapascalValue(-dv.Value);
        }

        /// <summary>
        /// The sum is computed as DimValue and then passes back through the explicit cast, which
        /// checks the dimension and returns the result in terapascal.
        /// </summary>
        public static PressureTerapascalValue operator +(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (PressureTerapascalValue)((DimValue)left + (DimValue)right);
        }
        
        public static PressureTerapascalValue operator -(PressureTerapascalValue left, PressureTerapascalValue right)
        {
            return (PressureTerapascalValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Scaling by a plain number keeps the unit, so the number is multiplied in place, e.g. 2
        /// TPa * 3 gives 6 TPa.
        /// </summary>
        public static PressureTerapascalValue operator *(PressureTerapascalValue left, double right)
        {
            return new PressureTerapascalValue(left.Value * right);
        }
        
        public static PressureTerapascalValue operator *(double left, PressureTerapascalValue right)
        {
            return new PressureTerapascalValue(left * right.Value);
        }

        /// <summary>
        /// Returns DimValue because multiplying by an arbitrary dimensional value generally yields
        /// another dimension, such as pressure times area.
        /// </summary>
        public static DimValue operator *(PressureTerapascalValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        
        /// <summary>
        /// Unlike multiplication, the quotient is wrapped as DimValue and cast back, so it passes
        /// through the dimension check. Division by zero follows double rules and gives infinity or
        /// NaN.
        /// </summary>
        public static PressureTerapascalValue operator /(PressureTerapascalValue left, double right)
        {
            return (PressureTerapascalValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        
        /// <summary>
        /// The double is first made a dimensionless DimValue so the division yields an
        /// inverse-pressure DimValue, e.g. 1 / 2 TPa is 0.5 per terapascal.
        /// </summary>
        public static DimValue operator /(double left, PressureTerapascalValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressureTerapascalValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region ParseAndTryParse
        
        /// <summary>
        /// Terapascal is passed as the fallback unit for the parse. On failure the out value is
        /// default, which is zero terapascal. On success the explicit cast runs, so a parsed value
        /// of another dimension would throw instead of returning false.
        /// </summary>
        public static bool TryParse(string s, out PressureTerapascalValue dv)
        {
            bool ret = DimValue.TryParse(s, PressureTerapascalUnit.Instance.Id, out DimValue val);
            if(ret)
                dv = (PressureTerapascalValue)val;
            else
                dv = default;
            return ret;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out PressureTerapascalValue dv)
        {
            bool ret = DimValue.TryParse(s, provider, preferences, PressureTerapascalUnit.Instance.Id, out DimValue val);
            if (ret)
                dv = (PressureTerapascalValue)val;
            else
                dv = default;
            return ret;
        }
        
        /// <summary>
        /// Any parse error comes from DimValue.Parse; the cast then enforces the pressure dimension
        /// and converts to terapascal.
        /// </summary>
        public static PressureTerapascalValue Parse(string s)
        {
            return (PressureTerapascalValue)DimValue.Parse(s, PressureTerapascalUnit.Instance.Id);
        }

        public static PressureTerapascalValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (PressureTerapascalValue)DimValue.Parse(s, PressureTerapascalUnit.Instance.Id, provider, preferences);
        }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Stores the number as-is in terapascal; the struct's whole state is this one double.
        /// </summary>
        public PressureTerapascalValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// As with Parse, the text may carry any pressure unit; it is converted to terapascal.
        /// Text of another dimension throws from the parse.
        /// </summary>
        public PressureTerapascalValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // Terapascal is given as the unit to use when the text names none; the ConvertTo on
            // the next line rescales text written in other pressure units.
            DimValue tmp = DimValue.Parse(s, (DimUnitId)PressureUnit.Terapascal, provider, preferences);
            Value = (tmp.ConvertTo((DimUnitId)PressureUnit.Terapascal)).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Settable, so the struct is mutable. Copies taken before a change, for example in
        /// collections, keep the old number.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Always the same unit; this constant is what makes every instance terapascal regardless
        /// of how it was built.
        /// </summary>
        public PressureUnit Unit
        {
            get
            {
                return PressureUnit.Terapascal;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                // Looks the unit up in the shared repository on each access, which throws if
                // terapascal is not registered there.
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        #endregion

        #region Methods

        public PressureTerapascalValue Abs()
        {
            return new PressureTerapascalValue(Math.Abs(Value));
        }

        /// <summary>
        /// If terapascal is marked standard, the value is returned unchanged; otherwise it is
        /// converted to pascal. Both paths return PressureValue.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (PressureValue)this;

            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        /// <summary>
        /// The converter works on DimValue, and its result is cast to PressureValue. For a pressure
        /// target unit the dimension always matches.
        /// </summary>
        public PressureValue ConvertTo(PressureUnit unit)
        {
            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// The preferred system is ignored and the value comes back unchanged, boxed as IDimValue.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Null and any object that does not implement IDimValue compare as equal (0) instead of
        /// throwing. Other IDimValue instances are compared by DimValue's ordering operators.
        /// </summary>
        public int CompareTo(object? other)
        {
            if (!(other is IDimValue otherValue))
                return 0;

            DimValue otherDim = new DimValue(otherValue);
            if ((DimValue)this < otherDim)
                return -1;
            if ((DimValue)this > otherDim)
                return 1;
            return 0;
        }

        public override bool Equals(object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Every ToString overload formats through the DimValue form of this value, passing true as
        /// DimValue's trailing argument.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string? format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Produces the culture-invariant text used by the SerValue data member, so it must remain
        /// parseable by DimValue.Parse.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the terapascal number without conversion, matching the implicit double operator.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// The checks run in order: wrapper and general types first, then any CLR type registered
        /// as a pressure unit. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(PressureValue))
                return (PressureValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // For a registered pressure type, the value is converted to that type's unit and
            // passed to its constructor, which must take a single double. If PressureMillibarValue
            // is registered, 1 TPa becomes a PressureMillibarValue of 1e10 under SI factors.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? unit) && unit.Dimension == Dimension.Pressure)
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, unit.Id).Value })!;

            throw new NotSupportedException();
        }

        #endregion

        #region Static Fields

        /// <summary>
        /// Shared zero in terapascal; default(PressureTerapascalValue) has the same Value.
        /// </summary>
        public static readonly PressureTerapascalValue Zero = new PressureTerapascalValue(0d);

        #endregion
    }
    
    // =======================
    //  Derived Units - ASCII
    // =======================
    public partial struct PressureTerapascalValue
    {
        #region Properties

        /// <summary>
        /// Serialization stores this string under the name "Value". The numeric Value property has
        /// no DataMember, so this is the only field written to the contract.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Parses with the invariant culture and requires the pressure dimension. Data
                // written in another pressure unit is accepted and rescaled to terapascal by the
                // next line.
                DimValue tmp = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                Value = (tmp.ConvertTo(PressureTerapascalUnit.Instance.Id)).Value;
            }
        }
        #endregion
    }
    
    // =======================
    //  Derived Units - Common
    // =======================
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(PressureMillibarValueTypeConverter))]
    public partial struct PressureMillibarValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion Operators

        /// <summary>
        /// Wraps the stored number with the millibar unit id and does no scaling; the operators and
        /// formatting below use it.
        /// </summary>
        public static implicit operator DimValue(PressureMillibarValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Anything that is not pressure fails with InvalidCastException. Pressure in another unit
        /// is converted, e.g. 100 Pa becomes 1 mbar under SI factors.
        /// </summary>
        public static explicit operator PressureMillibarValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Pressure)
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Pressure));

            return new PressureMillibarValue((value.ConvertTo((DimUnitId)PressureUnit.Millibar)).Value);
        }
        
        public static implicit operator PressureValue(PressureMillibarValue value)
        {
            return new PressureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This implicit conversion rescales: a PressureValue of 1 bar becomes 1000 here, because
        /// the number is converted to millibar before it is stored.
        /// </summary>
        public static implicit operator PressureMillibarValue(PressureValue value)
        {
            return new PressureMillibarValue((value.ConvertTo(PressureUnit.Millibar)).Value);
        }
        
        /// <summary>
        /// Yields the millibar number and discards the unit, so 1013.25 mbar becomes 1013.25.
        /// </summary>
        public static implicit operator double(PressureMillibarValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// The double is taken to be millibar as-is.
        /// </summary>
        public static implicit operator PressureMillibarValue(double value)
        {
            return new PressureMillibarValue(value);
        }
        
        #endregion

        #region Arithmetic Operators

        /// <summary>
        /// Delegates to DimValue equality, which also backs Equals and GetHashCode, so the three
        /// stay consistent.
        /// </summary>
        public static bool operator ==(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        
        public static bool operator >(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static PressureMillibarValue operator -(PressureMillibarValue dv)
        {
            return new PressureMillibarValue(-dv.Value);
        }

        /// <summary>
        /// The DimValue sum is cast back through the checked explicit operator, which leaves the
        /// result in millibar.
        /// </summary>
        public static PressureMillibarValue operator +(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (PressureMillibarValue)((DimValue)left + (DimValue)right);
        }
        
        public static PressureMillibarValue operator -(PressureMillibarValue left, PressureMillibarValue right)
        {
            return (PressureMillibarValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary>
        /// Scales the number directly, e.g. 500 mbar * 2 gives 1000 mbar; no unit handling is
        /// needed.
        /// </summary>
        public static PressureMillibarValue operator *(PressureMillibarValue left, double right)
        {
            return new PressureMillibarValue(left.Value * right);
        }
        
        public static PressureMillibarValue operator *(double left, PressureMillibarValue right)
        {
            return new PressureMillibarValue(left * right.Value);
        }

        public static DimValue operator *(PressureMillibarValue left, DimValue right)
        {
            return (DimValue)left * right;
        }
        
        /// <summary>
        /// The result is rebuilt as millibar DimValue and cast back; a zero divisor yields infinity
        /// or NaN per double arithmetic.
        /// </summary>
        public static PressureMillibarValue operator /(PressureMillibarValue left, double right)
        {
            return (PressureMillibarValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        
        /// <summary>
        /// Produces an inverse-pressure DimValue rather than this struct, e.g. 1 / 4 mbar is 0.25
        /// per millibar.
        /// </summary>
        public static DimValue operator /(double left, PressureMillibarValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(PressureMillibarValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region ParseAndTryParse
        
        /// <summary>
        /// Millibar is the fallback unit for unlabelled text. A failed parse yields default, which
        /// is zero millibar. A successful parse still goes through the dimension-checking cast.
        /// </summary>
        public static bool TryParse(string s, out PressureMillibarValue dv)
        {
            bool ret = DimValue.TryParse(s, PressureMillibarUnit.Instance.Id, out DimValue val);
            if(ret)
                dv = (PressureMillibarValue)val;
            else
                dv = default;
            return ret;
        }
        
        public static bool TryParse(string s, IFormatProvider? provider, IDimPreferences? preferences, out PressureMillibarValue dv)
        {
            bool ret = DimValue.TryParse(s, provider, preferences, PressureMillibarUnit.Instance.Id, out DimValue val);
            if (ret)
                dv = (PressureMillibarValue)val;
            else
                dv = default;
            return ret;
        }
        
        public static PressureMillibarValue Parse(string s)
        {
            return (PressureMillibarValue)DimValue.Parse(s, PressureMillibarUnit.Instance.Id);
        }

        public static PressureMillibarValue Parse(string s, IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return (PressureMillibarValue)DimValue.Parse(s, PressureMillibarUnit.Instance.Id, provider, preferences);
        }
        
        #endregion

        #region Constructors

        /// <summary>
        /// The whole state of the struct is this single millibar number.
        /// </summary>
        public PressureMillibarValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// As with Parse, the text may carry any pressure unit; it is converted to millibar. Text
        /// of another dimension throws from the parse.
        /// </summary>
        public PressureMillibarValue(string s, IFormatProvider? provider = null, IDimPreferences? preferences = null)
        {
            // Millibar is the default for text without a unit; the conversion that follows
            // rescales text in other pressure units to millibar.
            DimValue tmp = DimValue.Parse(s, (DimUnitId)PressureUnit.Millibar, provider, preferences);
            Value = (tmp.ConvertTo((DimUnitId)PressureUnit.Millibar)).Value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Mutable property; changes affect only the copy being modified.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Fixed at millibar for every instance, including default.
        /// </summary>
        public PressureUnit Unit
        {
            get
            {
                return PressureUnit.Millibar;
            }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get
            {
                return (DimUnitId)Unit;
            }
        }

        IDimUnit IDimValue.DimUnit
        {
            get
            {
                return DimUnitRepository.Units[(DimUnitId)Unit];
            }
        }

        #endregion

        #region Methods

        public PressureMillibarValue Abs()
        {
            return new PressureMillibarValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns millibar unchanged if that unit is flagged standard; otherwise converts to
        /// pascal, e.g. 5 mbar gives 500 Pa under SI factors.
        /// </summary>
        public PressureValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
                return (PressureValue)this;

            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)PressureUnit.Pascal);
        }

        public PressureValue ConvertTo(PressureUnit unit)
        {
            return (PressureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Returns the value in millibar whatever system is requested.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Returns 0 for null or any non-IDimValue argument. IDimValue arguments are wrapped as
        /// DimValue, so values in other units are compared after conversion.
        /// </summary>
        public int CompareTo(object? other)
        {
            if (!(other is IDimValue otherValue))
                return 0;

            DimValue otherDim = new DimValue(otherValue);
            if ((DimValue)this < otherDim)
                return -1;
            if ((DimValue)this > otherDim)
                return 1;
            return 0;
        }

        public override bool Equals(object? obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// The overloads differ only in which formatting inputs they forward to DimValue.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        public string ToString(IFormatProvider? provider, IDimPreferences? preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        public string ToString(string? format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        public string ToString(string? format, IFormatProvider? provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        public string ToString(string? format, IFormatProvider? provider, IDimPreferences? preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        byte IConvertible.ToByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        char IConvertible.ToChar(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        decimal IConvertible.ToDecimal(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        short IConvertible.ToInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        int IConvertible.ToInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        long IConvertible.ToInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        float IConvertible.ToSingle(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        string IConvertible.ToString(IFormatProvider? provider)
        {
            return ToString(provider, null);
        }

        ushort IConvertible.ToUInt16(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        uint IConvertible.ToUInt32(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider? provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The raw millibar number; no conversion to pascal is made.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider? provider)
        {
            return Value;
        }

        /// <summary>
        /// PressureValue, double, DimValue and IDimValue are handled directly. Other types must be
        /// registered in the repository with the pressure dimension and have a constructor that
        /// takes a double.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider? provider)
        {
            if (conversionType == typeof(PressureValue))
                return (PressureValue)this;
            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);
            if (conversionType == typeof(DimValue))
                return (DimValue)this;
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            // If PressureTerapascalValue is registered, 1e10 mbar converts to a
            // PressureTerapascalValue of 1 under SI factors.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit? unit) && unit.Dimension == Dimension.Pressure)
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert((DimValue)this, unit.Id).Value })!;

            throw new NotSupportedException();
        }

        #endregion

        #region Static Fields

        /// <summary>
        /// Shared zero in millibar, equal in Value to default(PressureMillibarValue).
        /// </summary>
        public static readonly PressureMillibarValue Zero = new PressureMillibarValue(0d);

        #endregion
    }
    
    // =======================
    //  Derived Units - ASCII
    // =======================
    public partial struct PressureMillibarValue
    {
        #region Properties

        /// <summary>
        /// This private string is the only member written to the data contract, under the name
        /// "Value".
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }
            set
            {
                // Uses the invariant culture, so the stored text reads back the same in any
                // current culture. Any pressure unit is accepted and converted to millibar on the
                // next line.
                DimValue tmp = DimValue.Parse(value, Dimension.Pressure, CultureInfo.InvariantCulture);
                Value = (tmp.ConvertTo(PressureMillibarUnit.Instance.Id)).Value;
            }
        }
        #endregion
    }
}
