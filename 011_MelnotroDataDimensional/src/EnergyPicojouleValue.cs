/*
 * Wraps a double that is always read as picojoules, following the same pattern as the nanojoule
 * struct. Conversions to DimValue tag the number with the picojoule unit id. The explicit cast
 * back rejects non-energy units and rescales any energy unit into picojoules. Addition,
 * subtraction, division by a double and parsing all run through that DimValue round trip, while
 * scaling, negation and Abs work on Value directly. Formatting, equality and hashing are delegated
 * to DimValue, and serialization stores a unit-bearing invariant string.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents energy. Internally the value is kept in Picojoule unit (EnergyUnit.Picojoule).
    /// Serialization is handled by custom <see cref="DataContractSurrogates.DimValueSurrogate"> DataContractSurrogate</see>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    // create a customized converter
    [TypeConverter(typeof(TypeConverters.EnergyPicojouleValueTypeConverter))]
    public struct EnergyPicojouleValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Shared zero, equal in content to default(EnergyPicojouleValue), which the failed
        /// TryParse paths also return.
        /// </summary>
        public static readonly EnergyPicojouleValue Zero = new EnergyPicojouleValue(0);

        #region Conversion operators

        /// <summary>
        /// Tags the number with the picojoule id and does not rescale it. Nearly every other member
        /// starts from this conversion.
        /// </summary>
        public static implicit operator DimValue(EnergyPicojouleValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// The dimension check throws InvalidCastException for non-energy units. Other energy units
        /// are rescaled, so a DimValue of 3 nJ yields Value 3000.
        /// </summary>
        public static explicit operator EnergyPicojouleValue(DimValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            if (value.DimUnit.Dimension != Dimension.Energy)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
            return new EnergyPicojouleValue(value.ConvertTo((DimUnitId) EnergyUnit.Picojoule).Value);
        }

        /// <summary>
        /// Carries the picojoule unit along, so the EnergyValue is not rescaled.
        /// </summary>
        public static implicit operator EnergyValue(EnergyPicojouleValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This conversion is implicit yet rescales: an EnergyValue of 1 J becomes Value 1e12.
        /// </summary>
        public static implicit operator EnergyPicojouleValue(EnergyValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyPicojouleValue(value.ConvertTo(EnergyUnit.Picojoule).Value);
        }

        /// <summary>
        /// Drops the unit and returns the picojoule figure, so 2 nJ converted in comes out as 2000.
        /// </summary>
        public static implicit operator double(EnergyPicojouleValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// A bare double is taken as picojoules with no check.
        /// </summary>
        public static implicit operator EnergyPicojouleValue(double value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyPicojouleValue(value);
        }

        #endregion

        #region Operators

        /// <summary>
        /// These six operators defer to DimValue comparison rules.
        /// </summary>
        public static bool operator ==(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Unitary negative operator which retains units.
        /// </summary>
        public static EnergyPicojouleValue operator -(EnergyPicojouleValue dv)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Negation works on Value alone, since the unit cannot change.
            return new EnergyPicojouleValue(-dv.Value);
        }

        public static EnergyPicojouleValue operator +(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            // DimValue adds and the explicit cast rescales the result into picojoules: 1500 pJ +
            // 500 pJ gives Value 2000.
            return (EnergyPicojouleValue) ((DimValue) left + (DimValue) right);
        }

        public static EnergyPicojouleValue operator -(EnergyPicojouleValue left, EnergyPicojouleValue right)
        {
            return (EnergyPicojouleValue) ((DimValue) left - (DimValue) right);
        }

        public static EnergyPicojouleValue operator *(EnergyPicojouleValue left, double right)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Scaling stays in picojoules and bypasses DimValue: 40 pJ * 0.5 gives 20.
            return new EnergyPicojouleValue(left.Value*right);
        }

        public static EnergyPicojouleValue operator *(double left, EnergyPicojouleValue right)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyPicojouleValue(left*right.Value);
        }

        /// <summary>
        /// Result stays a DimValue, since its unit depends on the right operand.
        /// </summary>
        public static DimValue operator *(EnergyPicojouleValue left, DimValue right)
        {
            return (DimValue) left*right;
        }

        public static EnergyPicojouleValue operator /(EnergyPicojouleValue left, double right)
        {
            // The quotient goes through DimValue and the explicit cast: 9 pJ / 3 gives 3. A zero
            // divisor yields infinity or NaN under double rules.
            return (EnergyPicojouleValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, EnergyPicojouleValue right)
        {
            // The left number becomes a dimensionless DimValue, so the inverse-energy result is
            // produced by DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        public static DimValue operator /(EnergyPicojouleValue left, DimValue right)
        {
            return (DimValue) left/right;
        }

        #endregion

        /// <summary>
        /// Parse a string using EnergyPicojouleUnit as a default unit
        /// </summary>
        public static bool TryParse(string s, out EnergyPicojouleValue dv)
        {
            // Unitless text is read as picojoules. A parsed non-energy unit makes the cast throw
            // InvalidCastException rather than returning false.
            if (DimValue.TryParse(s, EnergyPicojouleUnit.Instance.Id, out var result))
            {
                dv = (EnergyPicojouleValue) result;
                return true;
            }
            // Failure leaves the out value at zero.
            dv = default(EnergyPicojouleValue);
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyPicojouleValue dv)
        {
            // Same flow as the overload above, with culture and preferences forwarded.
            if (DimValue.TryParse(s, provider, preferences, EnergyPicojouleUnit.Instance.Id, out var result))
            {
                dv = (EnergyPicojouleValue) result;
                return true;
            }
            dv = default(EnergyPicojouleValue);
            return false;
        }

        /// <summary>
        /// Parse from a string value with unit with default unit
        /// </summary>
        public static EnergyPicojouleValue Parse(string s)
        {
            // DimValue.Parse errors propagate, and a non-energy unit throws InvalidCastException
            // from the cast.
            return (EnergyPicojouleValue) DimValue.Parse(s, EnergyPicojouleUnit.Instance.Id);
        }

        /// <summary>
        /// Parse from a string value with unit with default unit and specific format and preferences
        /// </summary>
        public static EnergyPicojouleValue Parse(string s, IFormatProvider provider , IDimPreferences preferences = null)
        {
            // Overload taking culture and preferences. Unitless text is still read as picojoules,
            // and the result passes the same explicit cast.
            return (EnergyPicojouleValue) DimValue.Parse(s, EnergyPicojouleUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Create a new instance of EnergyPicojouleValue based on value
        /// </summary>
        public EnergyPicojouleValue(double value) : this()
        {
            // this() clears the backing field first, so assigning through the setter is allowed in
            // a struct constructor.
            Value = value;
        }

        /// <summary>
        /// Parse from a string value with unit
        /// </summary>
        public EnergyPicojouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            // Picojoules is the default unit for unitless text, and the result is rescaled, so
            // input parsed as 2 nJ gives Value 2000.
            var dv = DimValue.Parse(s, (DimUnitId)EnergyUnit.Picojoule, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId) EnergyUnit.Picojoule).Value;
        }

        /// <summary>
        /// Returns the value in Picojoule unit
        /// The value is in EnergyUnit.Picojoule units.
        /// </summary>
        public double Value { get; set; }

        #region IDimValue Members
		
        /// <summary>
        /// Unit
        /// </summary>
        public EnergyUnit Unit
        {
            // Constant unit with no backing field, so instances can differ only in Value.
            get
            {
#pragma warning disable CS0618 // Type or member is obsolete
                return EnergyUnit.Picojoule;
            }
        }

        /// <summary>
        /// Interface views of the fixed unit. The repository object is the one ToStandardUnit
        /// checks for IsStandard.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];


        #endregion
        
        public EnergyPicojouleValue Abs()
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Keeps picojoules and removes the sign: -250 becomes 250.
            return new EnergyPicojouleValue(Math.Abs(Value));
        }

        public EnergyValue ToStandardUnit()
        {
            // Returns the value in picojoules if that unit is standard. Otherwise it converts to
            // joules, so 3e12 pJ becomes 3 J.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return (EnergyValue) this;
            }
            return (EnergyValue) DimUnitConverter.Convert(this, (DimUnitId) EnergyUnit.Joule);
        }
        
        /// <summary>
        /// Converts the value into a new unit as specified by the converstion parameter
        /// </summary>
        public EnergyValue ConvertTo(EnergyUnit unit)
        {
            // Yields an EnergyValue in the requested unit. For example, 2e12 pJ converted to Joule
            // gives 2.
            return (EnergyValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }
        
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the fixed picojoule unit is checked; the number is irrelevant.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Accepts any unit id and returns the converter's result uncast.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Preferred system is ignored, and the value comes back boxed in picojoules.
            return this;
        }

        #region IComparable Implementation

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // Non-IDimValue arguments, null included, compare as equal.
            if (!(other is IDimValue)) return 0;
            var dv = new DimValue((IDimValue) other);
            // Both checks widen this to DimValue. When neither holds, 0 is returned.
            if (this < dv)
                return -1;
            if (this > dv)
                return 1;
            return 0;
        }

        #endregion

        #region Overriden object functions with allocations

        public override bool Equals(object obj)
        {
            // obj is forwarded untouched to DimValue.Equals.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // Derived from the same DimValue as Equals, so equal values hash alike.
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // All formatting overloads widen to DimValue and pass true as the last argument.
            return ((DimValue) this).ToString(true);
        }
		
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        public string ToString(string format)
        {
            return ((DimValue) this).ToString(format, true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue) this).ToString(format, provider, true);
        }

        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue) this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Return invariant string representation of the value 
        /// </summary>
        public string ToInvariantAsIsString()
        {
            // Invariant-culture text of the widened DimValue, the same string SerValue stores.
            return ((DimValue) this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible Implementation

        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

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
        /// Uses the provider overload with null preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Raw picojoule number, the same as the implicit double conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Checked in order: EnergyValue stays in picojoules, and double is the raw number.
            // DimValue and IDimValue both get a boxed DimValue, not this struct.
            if (conversionType == typeof (EnergyValue))
            {
                return (EnergyValue) this;
            }

            if (conversionType == typeof (double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }
			
            if (conversionType == typeof (DimValue))
            {
                return (DimValue) this;
            }

            if (conversionType == typeof (IDimValue))
            {
                return (DimValue) this;
            }
			
            // allow conversion to generic DimValue derived type with single double constructor
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.Energy) 
            {
                // A registered energy type receives the value converted into its own unit via a
                // one-double constructor; if EnergyNanojouleValue is registered, 5000 pJ arrives
                // as 5.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }			
			
            // Reached for unregistered types and for those of another dimension.
            throw new NotSupportedException();
        }
		
        #endregion

        #region Data serialization

		/// <summary>
		/// Stored under the name Value as a string. It is the only DataMember here, so the double
		/// is never written directly.
		/// </summary>
		[DataMember(Name = "Value")] // serialization of DimValue value is handled by surrogate, here we need to make sure we keep the same serialization behavior
        private string SerValue
        {
            // Invariant text including the unit.
            get { return ToInvariantAsIsString(); }
            set 
            { 
                // Any energy unit in the text is accepted and rescaled, so a stored 0.002 nJ reads
                // back as Value 2.
                var dv = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture);
                this.Value = dv.ConvertTo((DimUnitId) EnergyUnit.Picojoule).Value;
            }
        }

        #endregion
    }
}
