/*
 * Wraps a double that is always read as nanojoules, so it can take part in the dimensional-value
 * framework. Most cross-unit work converts the struct to DimValue, lets DimValue compute the
 * result, and then casts back through the explicit operator. That operator rejects non-energy
 * units and rescales everything else into nanojoules. Scaling by a double, negation and Abs skip
 * that round trip and act on Value directly. Parsing, formatting, equality and hashing are also
 * delegated to DimValue. Data-contract serialization goes through a string property, so the stored
 * form carries its unit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents energy. Internally the value is kept in Nanojoule unit (EnergyUnit.Nanojoule).
    /// Serialization is handled by custom <see cref="DataContractSurrogates.DimValueSurrogate"> DataContractSurrogate</see>
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
    // create a customized converter
    [TypeConverter(typeof(TypeConverters.EnergyNanojouleValueTypeConverter))]
    public struct EnergyNanojouleValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Shared zero. As a struct, default(EnergyNanojouleValue) holds the same 0 nJ, which is
        /// also what the failed TryParse paths hand back.
        /// </summary>
        public static readonly EnergyNanojouleValue Zero = new EnergyNanojouleValue(0);

        #region Conversion operators

        /// <summary>
        /// Tags the raw number with the nanojoule unit id without rescaling, so 4.2 becomes a
        /// DimValue of 4.2 nanojoules. Comparison, arithmetic, equality and formatting all start
        /// from this conversion.
        /// </summary>
        public static implicit operator DimValue(EnergyNanojouleValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Narrowing point used by +, -, / and the parse methods. The dimension check throws
        /// InvalidCastException for any non-energy unit. Energy in another unit is rescaled, so a
        /// DimValue of 1.5 J yields Value 1.5e9.
        /// </summary>
        public static explicit operator EnergyNanojouleValue(DimValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            if (value.DimUnit.Dimension != Dimension.Energy)
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Energy));
            return new EnergyNanojouleValue(value.ConvertTo((DimUnitId) EnergyUnit.Nanojoule).Value);
        }

        /// <summary>
        /// Hands over the stored number with the fixed nanojoule unit, so the EnergyValue stays in
        /// nanojoules rather than being rescaled.
        /// </summary>
        public static implicit operator EnergyValue(EnergyNanojouleValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This conversion is implicit yet rescales: an EnergyValue of 2 J becomes Value 2e9.
        /// </summary>
        public static implicit operator EnergyNanojouleValue(EnergyValue value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyNanojouleValue(value.ConvertTo(EnergyUnit.Nanojoule).Value);
        }

        /// <summary>
        /// Drops the unit and yields the nanojoule figure, so 1 J converted in comes out as 1e9.
        /// </summary>
        public static implicit operator double(EnergyNanojouleValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Any plain double, including a numeric literal assigned to this type, is taken as
        /// nanojoules with no check.
        /// </summary>
        public static implicit operator EnergyNanojouleValue(double value)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyNanojouleValue(value);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Comparison is left to DimValue, so these six operators follow exactly the rules DimValue
        /// applies.
        /// </summary>
        public static bool operator ==(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (DimValue) left == (DimValue) right;
        }

        public static bool operator !=(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (DimValue) left != (DimValue) right;
        }

        public static bool operator <(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (DimValue) left < (DimValue) right;
        }

        public static bool operator <=(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        public static bool operator >(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        public static bool operator >=(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Unitary negative operator which retains units.
        /// </summary>
        public static EnergyNanojouleValue operator -(EnergyNanojouleValue dv)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Acts on Value directly. The unit is fixed by the type, so no DimValue round trip is
            // needed.
            return new EnergyNanojouleValue(-dv.Value);
        }

        public static EnergyNanojouleValue operator +(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            // DimValue computes the sum and the explicit cast narrows it, rescaling whatever
            // energy unit comes back into nanojoules: 2 nJ + 5 nJ gives Value 7.
            return (EnergyNanojouleValue) ((DimValue) left + (DimValue) right);
        }

        public static EnergyNanojouleValue operator -(EnergyNanojouleValue left, EnergyNanojouleValue right)
        {
            return (EnergyNanojouleValue) ((DimValue) left - (DimValue) right);
        }

        public static EnergyNanojouleValue operator *(EnergyNanojouleValue left, double right)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Scaling stays in nanojoules and skips DimValue, so 3 nJ * 2.5 gives 7.5 with no unit
            // lookup.
            return new EnergyNanojouleValue(left.Value*right);
        }

        public static EnergyNanojouleValue operator *(double left, EnergyNanojouleValue right)
        {
#pragma warning disable CS0618 // Type or member is obsolete
            return new EnergyNanojouleValue(left*right.Value);
        }

        /// <summary>
        /// Returns the general DimValue because the product's unit depends on the right operand and
        /// need not be energy.
        /// </summary>
        public static DimValue operator *(EnergyNanojouleValue left, DimValue right)
        {
            return (DimValue) left*right;
        }

        public static EnergyNanojouleValue operator /(EnergyNanojouleValue left, double right)
        {
            // Unlike the multiplication operators, the quotient passes through DimValue and the
            // explicit cast: 10 nJ / 4 gives 2.5. A zero divisor follows double rules and yields
            // infinity or NaN before the cast runs.
            return (EnergyNanojouleValue) new DimValue(left.Value/right, (DimUnitId) left.Unit);
        }

        public static DimValue operator /(double left, EnergyNanojouleValue right)
        {
            // The left number is wrapped as a dimensionless DimValue so that DimValue can form the
            // inverse-energy quotient, which this type cannot hold.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id)/(DimValue) right;
        }

        public static DimValue operator /(EnergyNanojouleValue left, DimValue right)
        {
            return (DimValue) left/right;
        }

        #endregion

        /// <summary>
        /// Parse a string using EnergyNanojouleUnit as a default unit
        /// </summary>
        public static bool TryParse(string s, out EnergyNanojouleValue dv)
        {
            // Text without a unit is read as nanojoules. After a successful parse the explicit
            // cast still runs, so a parsed non-energy unit throws InvalidCastException instead of
            // returning false.
            if (DimValue.TryParse(s, EnergyNanojouleUnit.Instance.Id, out var result))
            {
                dv = (EnergyNanojouleValue) result;
                return true;
            }
            // On failure the out value is the zero default.
            dv = default(EnergyNanojouleValue);
            return false;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out EnergyNanojouleValue dv)
        {
            // Same flow as the overload above, with culture and unit preferences passed through to
            // DimValue.
            if (DimValue.TryParse(s, provider, preferences, EnergyNanojouleUnit.Instance.Id, out var result))
            {
                dv = (EnergyNanojouleValue) result;
                return true;
            }
            dv = default(EnergyNanojouleValue);
            return false;
        }

        /// <summary>
        /// Parse from a string value with unit with default unit
        /// </summary>
        public static EnergyNanojouleValue Parse(string s)
        {
            // Parse errors surface as whatever DimValue.Parse throws. A unit outside energy throws
            // InvalidCastException from the cast.
            return (EnergyNanojouleValue) DimValue.Parse(s, EnergyNanojouleUnit.Instance.Id);
        }

        /// <summary>
        /// Parse from a string value with unit with default unit and specific format and preferences
        /// </summary>
        public static EnergyNanojouleValue Parse(string s, IFormatProvider provider , IDimPreferences preferences = null)
        {
            return (EnergyNanojouleValue) DimValue.Parse(s, EnergyNanojouleUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Create a new instance of EnergyNanojouleValue based on value
        /// </summary>
        public EnergyNanojouleValue(double value) : this()
        {
            // The chained this() sets the auto-property's backing field to its default before
            // Value is assigned, as a struct constructor calling a setter needs.
            Value = value;
        }

        /// <summary>
        /// Parse from a string value with unit
        /// </summary>
        public EnergyNanojouleValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) : this()
        {
            // Nanojoules is the default for text without a unit, and the parsed value is then
            // rescaled, so input parsed as 1 pJ ends up as Value 0.001.
            var dv = DimValue.Parse(s, (DimUnitId)EnergyUnit.Nanojoule, provider, preferences);
            this.Value = dv.ConvertTo((DimUnitId) EnergyUnit.Nanojoule).Value;
        }

        /// <summary>
        /// Returns the value in Nanojoule unit
        /// The value is in EnergyUnit.Nanojoule units.
        /// </summary>
        public double Value { get; set; }

        #region IDimValue Members
		
        /// <summary>
        /// Unit
        /// </summary>
        public EnergyUnit Unit
        {
            // There is no backing field: the unit is a constant of the type, so two instances can
            // differ only in Value.
            get
            {
#pragma warning disable CS0618 // Type or member is obsolete
                return EnergyUnit.Nanojoule;
            }
        }

        /// <summary>
        /// Interface views of the fixed unit, as an id and as the repository's unit object.
        /// ToStandardUnit reads IsStandard from the latter.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];


        #endregion
        
        public EnergyNanojouleValue Abs()
        {
#pragma warning disable CS0618 // Type or member is obsolete
            // Removes the sign and keeps nanojoules: -4 becomes 4.
            return new EnergyNanojouleValue(Math.Abs(Value));
        }

        public EnergyValue ToStandardUnit()
        {
            // If the repository marks nanojoules as standard, the value is returned unchanged.
            // Otherwise it is converted to joules, so 2e9 nJ becomes 2 J.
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
            // Yields an EnergyValue in the requested unit. For example, 500000000 nJ converted to
            // Joule gives 0.5.
            return (EnergyValue) DimUnitConverter.Convert(this, (DimUnitId) unit);
        }
        
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Checks convertibility from the fixed nanojoule unit only; the stored number plays no
            // part.
            return DimUnitConverter.CanConvert((DimUnitId) Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Interface form that accepts any unit id and returns the converter's result without
            // casting it to EnergyValue.
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Ignores the preferred system and returns this value boxed, still in nanojoules.
            return this;
        }

        #region IComparable Implementation

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, ranks as equal rather than
            // throwing.
            if (!(other is IDimValue)) return 0;
            var dv = new DimValue((IDimValue) other);
            // this is widened to DimValue for both checks. If neither less nor greater holds, the
            // result is 0.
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
            // obj is passed unchanged, so the outcome rests on how DimValue.Equals treats it.
            return ((DimValue) this).Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashing the same DimValue that Equals uses keeps the two consistent.
            return ((DimValue) this).GetHashCode();
        }

        public override string ToString()
        {
            // Every formatting overload widens to DimValue and passes true as the final argument.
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
        /// Forwards to the provider-and-preferences overload with preferences left null.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            // Returns the raw nanojoule figure, matching the implicit double conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The checks run in order. EnergyValue keeps nanojoules and double gives the raw
            // number. Both DimValue and IDimValue receive a boxed DimValue rather than this
            // struct.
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
                // A type registered under an energy unit receives the value converted into that
                // unit. Activator needs a constructor taking one double; if EnergyPicojouleValue
                // is registered, 1 nJ arrives as 1000.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }			
			
            // Reached by unregistered types and by types registered under another dimension.
            throw new NotSupportedException();
        }
		
        #endregion

        #region Data serialization

		/// <summary>
		/// This string is what the data contract stores under the name Value. It is the only member
		/// carrying DataMember, so the Value double itself is not written directly.
		/// </summary>
		[DataMember(Name = "Value")] // serialization of DimValue value is handled by surrogate, here we need to make sure we keep the same serialization behavior
        private string SerValue
        {
            // Invariant-culture text including its unit.
            get { return ToInvariantAsIsString(); }
            set 
            { 
                // Any energy unit in the stored text is accepted and rescaled to nanojoules, so
                // text written as 5000 pJ reads back as Value 5.
                var dv = DimValue.Parse(value, Dimension.Energy, CultureInfo.InvariantCulture);
                this.Value = dv.ConvertTo((DimUnitId) EnergyUnit.Nanojoule).Value;
            }
        }

        #endregion
    }
}
