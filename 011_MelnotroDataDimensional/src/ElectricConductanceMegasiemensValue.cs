using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;


namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// DimValue representing a value in the unit ElectricConductanceMegasiemensUnit, but stored in the unit ElectricConductanceUnit.Megasiemens.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricConductanceMegasiemensValueTypeConverter))]
    public struct ElectricConductanceMegasiemensValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        public static implicit operator DimValue(ElectricConductanceMegasiemensValue value) { return new DimValue(value.Value, (DimUnitId)value.Unit ); }
        public static explicit operator ElectricConductanceMegasiemensValue(DimValue value)
        {
            // The dimension is checked before ConvertTo, so a mismatched unit fails with the
            // IncompatibleUnits message and not inside the converter.
            if (value.DimUnit.Dimension != Dimension.ElectricConductance)
                throw new InvalidCastException(String.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));

            // Any conductance unit is accepted and rescaled into megasiemens, so a DimValue of
            // 1500 siemens becomes 0.0015 here. Only a value of another dimension throws
            // InvalidCastException.
            return new ElectricConductanceMegasiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Megasiemens).Value);
        }

        public static implicit operator ElectricConductanceValue(ElectricConductanceMegasiemensValue value) { return new ElectricConductanceValue(value.Value, value.Unit ); }
        /// <summary>
        /// This cast is implicit even though it rescales. A general value of 2 kilosiemens arrives
        /// here as 0.002 megasiemens, and only double rounding can change it.
        /// </summary>
        public static implicit operator ElectricConductanceMegasiemensValue(ElectricConductanceValue value) { return new ElectricConductanceMegasiemensValue( value.ConvertTo(ElectricConductanceUnit.Megasiemens).Value ); }

        /// <summary>
        /// The number handed out is in megasiemens, so code that expects siemens gets a value a
        /// million times too small.
        /// </summary>
        public static implicit operator double(ElectricConductanceMegasiemensValue value) { return value.Value; }
        /// <summary>
        /// A bare double is taken as megasiemens without any check, so 3.0 means 3 MS, not 3 S.
        /// </summary>
        public static implicit operator ElectricConductanceMegasiemensValue(double value) { return new ElectricConductanceMegasiemensValue(value); }

        /// <summary>
        /// Equality and ordering are delegated to DimValue, so whatever unit handling DimValue's
        /// operators apply also applies here.
        /// </summary>
        public static bool operator == (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (DimValue)left == (DimValue)right; }
        public static bool operator != (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (DimValue)left != (DimValue)right; }
        public static bool operator <  (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (DimValue)left <  (DimValue)right; }
        public static bool operator <= (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (DimValue)left <= (DimValue)right; }
        public static bool operator >  (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (DimValue)left >  (DimValue)right; }
        public static bool operator >= (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (DimValue)left >= (DimValue)right; }
        public static ElectricConductanceMegasiemensValue operator - (ElectricConductanceMegasiemensValue dv) { return new ElectricConductanceMegasiemensValue(-dv.Value); }
        /// <summary>
        /// The sum goes through DimValue and comes back through the explicit cast, so it is
        /// rescaled into megasiemens and passes the dimension check.
        /// </summary>
        public static ElectricConductanceMegasiemensValue operator + (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (ElectricConductanceMegasiemensValue)((DimValue)left + (DimValue)right); }
        public static ElectricConductanceMegasiemensValue operator - (ElectricConductanceMegasiemensValue left, ElectricConductanceMegasiemensValue right) { return (ElectricConductanceMegasiemensValue)((DimValue)left - (DimValue)right); }
        /// <summary>
        /// Scaling by a plain number stays in this unit and never goes through DimValue.
        /// </summary>
        public static ElectricConductanceMegasiemensValue operator * (ElectricConductanceMegasiemensValue left, Double right) { return new ElectricConductanceMegasiemensValue(left.Value * right); }
        public static ElectricConductanceMegasiemensValue operator * (Double left, ElectricConductanceMegasiemensValue right) { return new ElectricConductanceMegasiemensValue(left * right.Value); }
        public static DimValue operator * (ElectricConductanceMegasiemensValue left, DimValue right) { return (DimValue)left*right; }
        /// <summary>
        /// The quotient is rebuilt in this unit and cast back. Division by zero follows double
        /// rules and gives infinity or NaN instead of throwing.
        /// </summary>
        public static ElectricConductanceMegasiemensValue operator / (ElectricConductanceMegasiemensValue left, Double right) { return (ElectricConductanceMegasiemensValue)new DimValue(left.Value / right, (DimUnitId)left.Unit ); }
        /// <summary>
        /// A number divided by a conductance lands in the inverse dimension, so the result is a
        /// DimValue and not this type. The numerator is tagged dimensionless for that reason.
        /// </summary>
        public static DimValue operator / (Double left, ElectricConductanceMegasiemensValue right) { return new DimValue(left ,DimensionlessGeneralUnit.Instance.Id ) / (DimValue)right; }
        public static DimValue operator / (ElectricConductanceMegasiemensValue left, DimValue right) { return (DimValue)left/right; }

        #endregion

        #region Parsing

        /// <summary>
        /// @see DimValue.TryParse()
        /// </summary>
        public static bool TryParse(string s, out ElectricConductanceMegasiemensValue dv)
        {
            DimValue dv2;
            // This unit's id is passed as the default, so text without a unit symbol is read as
            // megasiemens.
            bool res = DimValue.TryParse(s, ElectricConductanceMegasiemensUnit.Instance.Id, out dv2);

            if (res)
            {
                // Text in another conductance unit is converted here. If the parsed value has
                // another dimension, this cast throws and the method does not return false.
                dv = (ElectricConductanceMegasiemensValue)dv2;
                return res;
            }
            
            // On failure the out value is zero megasiemens, the same as Zero.
            dv = default(ElectricConductanceMegasiemensValue);
            return res;
        }

        /// <summary>
        /// @see DimValue.TryParse()
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceMegasiemensValue dv)
        {
            DimValue dv2;
            bool res = DimValue.TryParse(s, provider, preferences, ElectricConductanceMegasiemensUnit.Instance.Id, out dv2);

            if (res)
            {
                dv = (ElectricConductanceMegasiemensValue)dv2;
                return res;
            }
            
            dv = default(ElectricConductanceMegasiemensValue);
            return res;
        }

        /// <summary>
        /// @see DimValue.Parse()
        /// </summary>
        public static ElectricConductanceMegasiemensValue Parse(string s)
        {
            // Unitless text defaults to megasiemens here. The string constructor passes only the
            // dimension, so it may read such text differently.
            return (ElectricConductanceMegasiemensValue)DimValue.Parse(s, ElectricConductanceMegasiemensUnit.Instance.Id);
        }

        /// <summary>
        /// @see DimValue.Parse()
        /// </summary>
        public static ElectricConductanceMegasiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricConductanceMegasiemensValue)DimValue.Parse(s,ElectricConductanceMegasiemensUnit.Instance.Id, provider, preferences);
        }

        #endregion

        #region Construction

        /// <summary>
        /// Creates a DimValue with the specified double value.  Note that this will correspond to the value 
        /// in it's canonical unit, which is megasiemens.
        /// </summary>
        public ElectricConductanceMegasiemensValue(double value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Parses a string representing a DimValue.
        /// </summary>
        public ElectricConductanceMegasiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Megasiemens, provider, preferences);
            // Whatever unit was parsed is rescaled so that Value always holds megasiemens, for
            // example "500 kS" gives 0.5.
            Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Megasiemens).Value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new DimValue with a value guaranteed to be >= 0
        /// </summary>
        public ElectricConductanceMegasiemensValue Abs() { return new ElectricConductanceMegasiemensValue(Math.Abs(Value)); }

        /// <summary>
        /// Converts this DimValue to the standard unit bound to the Dimension (which is currently SI unit for all dimensions).
        /// @see IDimValue.ToStandardUnit()
        /// </summary>
        public ElectricConductanceValue ToStandardUnit()
        {
            // When the unit is not the standard one, the value is rescaled to siemens, so 0.003 MS
            // becomes 3000 S. Otherwise it is only rewrapped.
            if (!((IDimValue)this).DimUnit.IsStandard)
            {                
                return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricConductanceUnit.Siemens);
            }
            return (ElectricConductanceValue)this;
        }

        /// <summary>
        /// Converts this DimValue to another unit, which must have the same dimension.
        /// @see IDimValue.ConvertTo()
        /// </summary>
        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            return (ElectricConductanceValue)DimUnitConverter.Convert( (DimValue)this, (DimUnitId)unit );
        }

        /// <summary>
        /// Returns true if this dim value can be converted to a dim value of unit type dimUnitId.
        /// @see IDimValue.CanConvertTo()
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert( (DimUnitId)Unit, dimUnitId );
        }

        /// <summary>
        /// This method is a compatibility shim for the IDimValue interface.  Actual code should therefore
        /// use ConvertTo(ElectricConductanceUnit).
        /// @see IDimValue.ConvertTo()
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert( (DimValue)this, dimUnitId );
        }

        /// <summary>
        /// This dimension type is not part of the AutoSelectUnit convention so it returns itself.
        /// @see IDimValue.AutoSelectUnit()
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The value is returned boxed and unchanged, whatever system is preferred.
            return this;
        }

        /// <summary>
        /// @see IComparable.CompareTo()
        /// </summary>
        public int CompareTo(object other)
        {
            // Null or any object that is not an IDimValue compares as equal (0), so such items
            // keep no defined order in a sort.
            if ( !(other is IDimValue) )
                return 0;

            // The other value keeps its own unit, and any rescaling is left to DimValue's
            // comparison operators.
            DimValue o = new DimValue((IDimValue)other);
            if ((DimValue)this < o) return -1;
            else if ((DimValue)this > o) return 1;
            else return 0;
        }

        #endregion

        /// <summary>
        /// @see DimValue.Equals()
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equals and GetHashCode both go through DimValue, so they stay consistent with each
            // other and with ==.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// @see DimValue.GetHashCode()
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        #region Serialization Infrastructure

        /// <summary>
        /// Because the Value variable has been explicitly decorated with the Serializable attribute, we have to treat serialization as a special case
        /// and can no longer rely on it happening "automagically".  In this case, we serialize the value in the canonical units, and restore it
        /// (currently) as such.        
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The value is written as invariant text, so the stored form does not depend on the
            // current culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Reading uses the invariant culture and then converts, so stored text in any
                // conductance unit loads. Text that cannot be parsed, or text in another
                // dimension, throws during deserialization.
                DimValue dv = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Megasiemens).Value;
            }
        }

        /// <summary>
        /// This equals default(ElectricConductanceMegasiemensValue), because Value is the only
        /// state.
        /// </summary>
        static public readonly ElectricConductanceMegasiemensValue Zero = new ElectricConductanceMegasiemensValue(0);

        #endregion

        #region  Object Methods

        /// <summary>
        /// @see Object.ToString()
        /// </summary>
        public override string ToString()
        {
            // Every ToString overload passes true, and a new overload should do the same so that
            // output stays uniform.
            return ((DimValue)this).ToString( true );
        }

        #endregion

        #region  Object IFormattable Methods

        /// <summary>
        /// @see DimValue.ToString()
        /// </summary>
        public String ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true );
        }

        /// <summary>
        /// @see DimValue.ToString()
        /// </summary>
        public String ToString(string format)
        {
            return ((DimValue)this).ToString( format, true );
        }

        /// <summary>
        /// @see DimValue.ToString()
        /// </summary>
        public String ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString( format, provider, true );
        }

        /// <summary>
        /// @see DimValue.ToString()
        /// </summary>
        public String ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString( format, provider, preferences, true );
        }

        /// <summary>
        /// @see DimValue.ToInvariantAsIsString()
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible interface

        System.TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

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

        string IConvertible.ToString(IFormatProvider provider)
        {
            // Only the string, double and ToType conversions succeed. Every other IConvertible
            // member throws NotSupportedException.
            return ToString(provider, null);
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

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // The double returned is in megasiemens, not siemens.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Exact types are checked first, then any registered unit type of this dimension.
            if (conversionType == typeof(ElectricConductanceValue))
                return (ElectricConductanceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            // A request for the interface gets a DimValue and not this struct.
            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit unit;
            // UnitsByType maps a CLR type to its unit. A type of another dimension, or one that is
            // not registered, falls through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.ElectricConductance)
            {
                DimValue valueInNewExternalType = DimUnitConverter.Convert((DimValue)this, unit.Id);
                // The target type needs a constructor that takes one double. It receives the value
                // already converted, so 0.002 MS reaches a kilosiemens type as 2.
                return Activator.CreateInstance(conversionType, new object[] { valueInNewExternalType.Value });
            }

            throw new NotSupportedException();
        }

        #endregion

        #region IDimValue interface

        /// <summary>
        /// The value of this DimValue in its canonical unit.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Returns the unit type representing this dim value, which is ElectricConductanceUnit.Megasiemens.
        /// @see IDimValue.DimUnitId.
        /// </summary>
        public ElectricConductanceUnit Unit { get { return ElectricConductanceUnit.Megasiemens; } }

        /// <summary>
        /// Returns the unit type representing this dim value, which is ElectricConductanceUnit.Megasiemens.
        /// @see IDimValue.DimUnitId.
        /// </summary>
        DimUnitId IDimValue.DimUnitId { get { return (DimUnitId)Unit; } }

        /// <summary>
        /// Returns the concrete IDimUnit instance representing this dim value.
        /// @see IDimValue.DimUnit.
        /// </summary>
        IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[(DimUnitId)Unit]; } }

        #endregion
    }
}
