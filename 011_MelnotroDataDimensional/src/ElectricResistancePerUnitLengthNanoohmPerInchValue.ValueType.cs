using System;
using System.Globalization;
using Melnotro.Data.Dimensional.Properties;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    partial struct ElectricResistancePerUnitLengthNanoohmPerInchValue
    {
        #region Serialization

        /// <summary>
        /// The data contract stores a string with its unit, not the raw double, so the stored form
        /// can be read whatever unit it names.
        /// </summary>
        [DataMember(Name="Value")]
        private string SerValue
        {
            get {
                // The invariant culture is used so that stored values do not depend on the
                // writer's locale.
                return ToInvariantAsIsString();
            }

            set {
                // Reading parses against the dimension with the invariant culture and no
                // preferences, and this has to match what the getter writes.
                DimValue dv = DimValue.Parse(value, Dimension.ElectricResistancePerUnitLength, CultureInfo.InvariantCulture, null);
                // The stored value may name any unit of this dimension, so it is rescaled to
                // nanoohm per inch after it is parsed.
                Value = dv.ConvertTo((DimUnitId) ElectricResistancePerUnitLengthUnit.NanoohmPerInch).Value;
            }
        }

        #endregion

        #region Instance methods

        /// <summary>
        /// Compares this instance to a specified object and returns an indication
        /// of their relative values.
        /// </summary>
        /// <param name="other">An object to compare.</param>
        /// <returns>A signed number indicating the relative values of this instance and value.</returns>
        public int CompareTo(object other)
        {
            // Any IDimValue is compared through DimValue, so comparing across units or types of
            // this dimension works.
            if(other is IDimValue)
            {
                DimValue dv = new DimValue((IDimValue)other);
                if(this < dv)
                    return -1;
                else if(this > dv)
                    return 1;
                else
                    return 0;
            }
            // An object that is not an IDimValue, null included, is treated as equal and gives 0
            // instead of an exception.
            return 0;
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns><b>true</b> if other and this instance are the same type and represent the same value; otherwise, <b>false</b>.</returns>
        public override bool Equals(Object obj)
        {
            // Equality is handed to DimValue, so obj is compared under DimValue rules and not only
            // as this struct type.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from DimValue as well, keeping it in step with Equals.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation.
        /// Following the name of the dimensional unit is preserved.
        /// </summary>
        /// <returns>A string representation of the dimensional value.</returns>
        public override String ToString()
        {
            // The true argument keeps the unit name in the output; ToInvariantAsIsString leaves it
            // out.
            return ((DimValue) this).ToString(true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation using the specified <see cref="IFormatProvider">culture-specific format information</see>.
        /// Optionally the following string argument specified the format for the result. That can be 
        /// General ("G" or "g") or RoundTrip ("R" or "r").
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> that supplies culture-specific unit information about this instance.</param>
        /// <param name="preferences">Optional preferences that overrides the default local and output system.</param>
        /// <returns>A string representation of the dimensional value formatted as specified by the provider and preferences parameter.</returns>
        public String ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue) this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation using the specified format. Following the name of the
        /// dimensional unit is preserved.
        /// </summary>
        /// <param name="format">A numeric format string that can be General ("G" or "g") or RoundTrip ("R" or "r").</param>
        /// <returns>A string representation of the dimensional value using the
        /// specified format.</returns>
        /// <exception cref="FormatException">Thrown when format is not a valid
        /// format string.</exception>
        public String ToString(String format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation using the specified format and culture-specific format
        /// information. Following the name of the dimensional unit is preserved.
        /// </summary>
        /// <param name="format">A numeric format string that can be General ("G" or "g") or RoundTrip ("R" or "r").</param>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> that supplies culture-specific unit information about this instance.</param>
        /// <returns>A string representation of the dimensional value using the
        /// specified format.</returns>
        /// <exception cref="FormatException">Thrown when format is not a valid
        /// format string.</exception>
        public String ToString(String format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation using the specified format and culture-specific format
        /// information. Following the name of the dimensional unit is preserved.
        /// </summary>
        /// <param name="format">A numeric format string that can be General ("G" or "g") or RoundTrip ("R" or "r").</param>
        /// <param name="provider">An <see cref="IFormatProvider">IFormatProvider</see> that supplies culture-specific unit information about this instance.</param>
        /// <param name="preferences">Optional preferences that overrides the default local and output system.</param>
        /// <returns>A string representation of the dimensional value using the
        /// specified format.</returns>
        /// <exception cref="FormatException">Thrown when format is not a valid
        /// format string.</exception>
        public String ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation using culture inveriant format.
        /// Does <b>not</b> preserve following the name of the dimensional unit!
        /// Intended primarily for preserving dimensional values as culture independent 
        /// string, eg. at serialization locale independent parsing.
        /// </summary>
        /// <returns>A string representation of the dimensional value.</returns>
        public string ToInvariantAsIsString()
        {
            // The serializer getter uses this output, so a change to its format changes what data
            // contracts store.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion

        #region IConvertible methods

        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object tells Convert to use ToType for any target it does not handle
            // directly.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Conversion to a boolean makes no sense for a physical quantity, so it is refused.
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

        String IConvertible.ToString(IFormatProvider provider)
        {
            // This goes to the provider overload with no preferences, so the unit name is kept in
            // the text.
            return ToString(provider);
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
            // The double conversion returns the nanoohm per inch number with no scaling.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if(conversionType == typeof(ElectricResistancePerUnitLengthValue))
            {
                // The general type keeps nanoohm per inch as its unit, so no rescaling happens
                // here.
                return (ElectricResistancePerUnitLengthValue)this;
            }

            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }

            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }

            if (conversionType == typeof(IDimValue))
            {
                // An IDimValue target gets a boxed DimValue, not this struct.
                return (DimValue)this;
            }

            // Other typed value structs are found by their CLR type, and the conversion runs only
            // when that type is registered in UnitsByType.
            if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var dimUnit))
            {
                if(dimUnit.Dimension == Dimension.ElectricResistancePerUnitLength)
                {
                    // The target type has to have a constructor that takes a single double, which
                    // is the number converted into that type's unit.
                    return Activator.CreateInstance(
                        conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);
                }
            }
            // Types of other dimensions, and types not found above, end here.
            throw new NotSupportedException();
        }

        #endregion
    }
}
