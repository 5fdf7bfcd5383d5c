using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    /// <summary> 
    /// Represents a dimensional value for Amount Of Substance - femtomol.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(AmountOfSubstanceFemtomolValueTypeConverter))]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    public struct AmountOfSubstanceFemtomolValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Implicitly converts a dimensioned <see cref="AmountOfSubstanceFemtomolValue"/> into a general-purpose <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value">The dimensioned value to convert.</param>
        /// <returns>The general-purpose dimensioned value.</returns>
        public static implicit operator DimValue(AmountOfSubstanceFemtomolValue value)
        {    
            // The unit id is always femtomol here, so the general value carries the number
            // unchanged and no scaling happens on the way out.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        
        /// <summary> Explicitly converts a general-purpose <see cref="DimValue"/> to a <see cref="AmountOfSubstanceFemtomolValue"/>.</summary>
        /// <param name="value">The general-purpose dimensioned value.</param>
        /// <returns>The dimensioned value.</returns>
        public static explicit operator AmountOfSubstanceFemtomolValue(DimValue value)
        {
            // Only the dimension is checked, not the unit, so a general value in mol, picomol or
            // any other amount-of-substance unit is accepted and rescaled below.
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit,  Dimension.AmountOfSubstance));
            // The number is rescaled to femtomol before it is stored, because this struct keeps no
            // unit of its own and always reads Value as femtomol.
            return new AmountOfSubstanceFemtomolValue( value.ConvertTo ( (DimUnitId)AmountOfSubstanceUnit.Femtomol ).Value);
        }
        
        /// <summary>
        /// Implicitly converts a <see cref="AmountOfSubstanceFemtomolValue"/> into a <see cref="AmountOfSubstanceValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="AmountOfSubstanceFemtomolValue"/> to convert.</param>
        /// <returns>The converted dimensioned value.</returns>
        public static implicit operator AmountOfSubstanceValue(AmountOfSubstanceFemtomolValue value)
        {
            // The wider type receives the femtomol unit along with the number, so the amount is
            // kept without rescaling.
            return new AmountOfSubstanceValue(value.Value,value.Unit);
        }
        
        /// <summary>
        /// Implicitly converts a <see cref="AmountOfSubstanceValue"/> into a <see cref="AmountOfSubstanceFemtomolValue"/>.
        /// </summary>
        /// <param name="value">The <see cref="AmountOfSubstanceValue"/> to convert.</param>
        /// <returns>The converted dimensioned value.</returns>
        public static implicit operator AmountOfSubstanceFemtomolValue(AmountOfSubstanceValue value)
        {    
            // The source may hold any amount-of-substance unit, so it is rescaled to femtomol
            // before the number is taken.
            return new AmountOfSubstanceFemtomolValue(value.ConvertTo(AmountOfSubstanceUnit.Femtomol).Value);
        }
        
        /// <summary>Extracts the numeric value in femtomol.</summary>
        public static implicit operator double(AmountOfSubstanceFemtomolValue value)
        {
            return value.Value;
        }
        
        /// <summary> Converts a number in femtomol into a dimensioned value. </summary>
        /// <param name="value">The number to consider to be in femtomol.</param>
        /// <returns>The dimensioned value.</returns>
        public static implicit operator AmountOfSubstanceFemtomolValue(double value)
        {
            return new AmountOfSubstanceFemtomolValue(value);
        }

        /// <summary>Determines whether two specified <see cref="AmountOfSubstanceFemtomolValue"/> objects has the same value.</summary>
        public static bool operator ==(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            // Equality goes through the general value, so both sides are compared the same way a
            // DimValue compares amounts.
            return (DimValue)left == (DimValue)right;
        }
        
        /// <summary>Determines whether two specified <see cref="AmountOfSubstanceFemtomolValue"/> objects are different.</summary>
        public static bool operator !=(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            return (DimValue)left != (DimValue)right;
        }
        
        /// <summary>Determines whether left <see cref="AmountOfSubstanceFemtomolValue"/> is less than right <see cref="AmountOfSubstanceFemtomolValue"/>.</summary>
        public static bool operator <(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            return (DimValue)left < (DimValue)right;
        }
        
        /// <summary>Determines whether left <see cref="AmountOfSubstanceFemtomolValue"/> is less than or equal to right <see cref="AmountOfSubstanceFemtomolValue"/>.</summary>
        public static bool operator <=(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }
        
        /// <summary>Determines whether left <see cref="AmountOfSubstanceFemtomolValue"/> is greater than right <see cref="AmountOfSubstanceFemtomolValue"/>.</summary>
        public static bool operator >(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            return (DimValue)left > (DimValue)right;
        }
        
        /// <summary>Determines whether left <see cref="AmountOfSubstanceFemtomolValue"/> is greater than or equal to right <see cref="AmountOfSubstanceFemtomolValue"/>.</summary>
        public static bool operator >=(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>Negates the number part of the dimensioned value.</summary>
        public static AmountOfSubstanceFemtomolValue operator -(AmountOfSubstanceFemtomolValue dv)
        {
            // The unit is fixed, so negating the number is enough and no conversion is needed.
            return new AmountOfSubstanceFemtomolValue(-dv.Value);
        }
        
        /// <summary>Adds two dimensioned values where each operand must be in the same dimension, but not necessarily with the same unit.</summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>A new instance of <see cref="AmountOfSubstanceFemtomolValue"/> with value of the sum of the values.</returns>
        /// <exception cref="ArgumentOutOfRangeException">If units of operands can NOT be converted to the other one.</exception> 
        public static AmountOfSubstanceFemtomolValue operator +(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            // The general sum is cast back through the explicit operator, which checks the
            // dimension and rescales the result to femtomol whatever unit the sum comes back in.
            return (AmountOfSubstanceFemtomolValue)((DimValue)left + (DimValue)right);
        }
 
        /// <summary>Subtracts two dimensioned values where each operand must be in the same dimension, but not necessarily with the same unit.</summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>A new instance of <see cref="AmountOfSubstanceFemtomolValue"/> with value of the difference of the value.</returns>
        /// <exception cref="ArgumentOutOfRangeException">If units of operands can NOT be converted to the other one.</exception> 
        public static AmountOfSubstanceFemtomolValue operator -(AmountOfSubstanceFemtomolValue left, AmountOfSubstanceFemtomolValue right)
        {
            return (AmountOfSubstanceFemtomolValue)((DimValue)left - (DimValue)right);
        }
        
        /// <summary> Multiplies a dimensioned value by a number.</summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>A new instance of <see cref="AmountOfSubstanceFemtomolValue"/> with number part multiplied by the number.</returns>
        public static AmountOfSubstanceFemtomolValue operator *(AmountOfSubstanceFemtomolValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the number is multiplied directly
            // without a round trip through the general value.
            return new AmountOfSubstanceFemtomolValue(left.Value * right);
        }
        
        /// <summary> Multiplies a dimensioned value by a number.</summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>A new instance of <see cref="AmountOfSubstanceFemtomolValue"/> with number part multiplied by the number.</returns>
        public static AmountOfSubstanceFemtomolValue operator *(double left, AmountOfSubstanceFemtomolValue right)
        {
            return new AmountOfSubstanceFemtomolValue(left * right.Value);
        }
        
        /// <summary> Multiplies a dimensioned value by a dimensioned value.</summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>A new instance of <see cref="DimValue"/> with value multiplied.</returns>
        public static DimValue operator *(AmountOfSubstanceFemtomolValue left, DimValue right)
        {
            // The result can be of another dimension, so it stays a general value and is not cast
            // back.
            return (DimValue)left * right;
        }
                
        /// <summary>Divides an dimensioned value by a number.</summary>
        /// <param name="left">The dividend.</param>
        /// <param name="right">The divisor.</param>
        /// <returns>A new instance of <see cref="AmountOfSubstanceFemtomolValue"/> with number part divided by the number.</returns>
        public static AmountOfSubstanceFemtomolValue operator /(AmountOfSubstanceFemtomolValue left, double right)
        {
            // Unlike multiplication, this goes through the general value and the explicit cast, so
            // the dimension check and the rescale to femtomol both run on the result.
            return (AmountOfSubstanceFemtomolValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }
        
        /// <summary>Divides a number by a dimensioned value.</summary>
        /// <param name="left">The dividend.</param>
        /// <param name="right">The divisor.</param>
        /// <returns>A new instance of <see cref="DimValue"/> with number part that makes up the equality.</returns>
        public static DimValue operator /(double left, AmountOfSubstanceFemtomolValue right)
        {
            // The plain number is wrapped as a dimensionless value so the general division can
            // work out the reciprocal unit of the result.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }
        
        /// <summary>Divides a dimensioned value by a dimensioned value.</summary>
        /// <param name="left">The dividend.</param>
        /// <param name="right">The divisor.</param>
        /// <returns>A new instance of <see cref="DimValue"/> with number part that makes up the equality.</returns>
        public static DimValue operator /(AmountOfSubstanceFemtomolValue left, DimValue right)
        {
            return (DimValue)left / right;
        }


        /// <summary> Tries Parsing a string into a dimensioned value with its unit. </summary>
        public static bool TryParse(string s, out AmountOfSubstanceFemtomolValue dv)
        {
            DimValue general;
            // Femtomol is passed as the unit to use when the text gives none.
            bool result = DimValue.TryParse(s, AmountOfSubstanceFemtomolUnit.Instance.Id, out general);
            
            // The cast rescales any parsed amount-of-substance unit to femtomol.
            if (result) dv = (AmountOfSubstanceFemtomolValue)general;
            else dv = default(AmountOfSubstanceFemtomolValue);
            // On failure dv is the default struct, whose Value is 0, so callers must check the
            // result rather than the output.
            return result;
        }
        
        /// <summary>Tries Parsing a string into a dimensioned value with its unit and uses optional locale preferences.</summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceFemtomolValue dv)
        {
            DimValue general;
            // Same as the simpler overload, but number format and preferences come from the
            // caller.
            bool result = DimValue.TryParse(s, provider, preferences, AmountOfSubstanceFemtomolUnit.Instance.Id, out general);
            
            if (result) dv = (AmountOfSubstanceFemtomolValue)general;
            else dv = default(AmountOfSubstanceFemtomolValue);
            return result;
        }

        /// <summary> Parses a string into a dimensioned value with its unit. </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801", MessageId = "provider")]
        public static AmountOfSubstanceFemtomolValue Parse(string s)
        {
            // Femtomol is the fallback unit for text without one, and the cast rescales any other
            // parsed unit to femtomol.
            return (AmountOfSubstanceFemtomolValue)DimValue.Parse(s, AmountOfSubstanceFemtomolUnit.Instance.Id);
        }
        
        /// <summary> Parses a string into a dimensioned value with its unit and uses optional locale preferences.</summary>
        /// <param name="s">The string containing the number and the unit.</param>
        /// <param name="provider">The format for parsing the number in the string. Default is the current culture.</param>
        /// <param name="preferences">Optional preferences such as display unit and number of decimals. Default is the defaults for Amount Of Substance.</param>
        /// <returns>A new instance of <see cref="AmountOfSubstanceFemtomolValue"/> with value from the string.</returns>
        public static AmountOfSubstanceFemtomolValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The caller's provider and preferences are passed through to the general parser, so
            // culture and preference handling happen there.
            return (AmountOfSubstanceFemtomolValue)DimValue.Parse(s, AmountOfSubstanceFemtomolUnit.Instance.Id, provider, preferences);
        }

        /// <summary>A read-only instance of <see cref="AmountOfSubstanceFemtomolValue"/> whose value is zero.</summary>
        public static readonly AmountOfSubstanceFemtomolValue Zero = new AmountOfSubstanceFemtomolValue(0);
    
        /// <summary>Constructs a dimensioned value based on a number.</summary>
        /// <param name="value">The number in femtomol.</param>
        public AmountOfSubstanceFemtomolValue(double value)
            : this()
        {
            // The chained this() clears the struct before the auto-property is assigned.
            Value = value;
        }
        
        /// <summary>
        /// Constructs a dimensioned value with string that should be in acceptable format
        /// with optional format info and preferences.
        /// </summary>
        /// <param name="s">The string containing the number and the unit.</param>
        /// <param name="provider">Optional parameter for formatting. Default is current culture.</param>
        /// <param name="preferences">Optional reference to profile. Default value is null.</param>
        public AmountOfSubstanceFemtomolValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            var other = DimValue.Parse(s, (DimUnitId)AmountOfSubstanceUnit.Femtomol, provider, preferences);
            // The parsed amount is rescaled so that Value always holds femtomol.
            Value = other.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Femtomol).Value;
        }

        /// <summary>The value.</summary>
        public double Value { get; set; }
        
        /// <summary>Unit of the dimensioned value.</summary>
        public AmountOfSubstanceUnit Unit => AmountOfSubstanceUnit.Femtomol;

        /// <summary>
        /// Both interface members derive from the fixed unit, so they never vary between instances.
        /// </summary>
        DimUnitId IDimValue.DimUnitId           => (DimUnitId)Unit;
        /// <summary>
        /// The unit description is looked up in the repository on every access and is not cached in
        /// the struct.
        /// </summary>
        IDimUnit  IDimValue.DimUnit             => DimUnitRepository.Units[(DimUnitId)Unit];
        
        /// <summary>Takes absolute value of this object.</summary>
        public AmountOfSubstanceFemtomolValue Abs() => new AmountOfSubstanceFemtomolValue(Math.Abs(Value));

        /// <summary>Converts the value to standard unit for Amount Of Substance.</summary>
        public AmountOfSubstanceValue ToStandardUnit()
        {
            // optimization
            if (((IDimValue)this).DimUnit.IsStandard) return (AmountOfSubstanceValue)this;
            // Mol is the target whenever the femtomol unit is not flagged as standard.
            return (AmountOfSubstanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)AmountOfSubstanceUnit.Mol);
        }

        /// <summary>Converts the value to another unit in the same dimension.</summary>
        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit)
        {
            // The result is the wider type, so the requested unit is kept and not forced back to
            // femtomol.
            return (AmountOfSubstanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }
        
        /// <summary>Checks if the value can be converted to another dimension unit.</summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // Only the unit ids are checked, so the answer does not depend on Value.
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>Converts the value to another unit.</summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            // Through the interface any target unit id can be requested, and the result is a
            // general value.
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>Returns this value unchanged, as its unit is fixed.</summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed, so there is nothing to select and the struct is returned boxed.
            return this;
        }
        
        /// <summary>Compares to other objects.</summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue comparable)) return 0;
            // The other value is wrapped as a general value so that amounts in different units or
            // types compare through the same operators.
            DimValue dv = new DimValue(comparable);
            if ((DimValue)this < dv) return -1;
            if ((DimValue)this > dv) return 1;
            return 0;
        }

        /// <summary> Determines whether this instance and a specified object, which must also be a dimensioned value, have the same value.</summary>
        public override bool Equals(object obj)
        {
            // Equality is delegated to the general value, so it follows the same rules as
            // DimValue.
            return ((DimValue)this).Equals(obj);
        }
        
        /// <summary> Returns the hash code for this instance.</summary>
        public override int GetHashCode()
        {
            // The hash also comes from the general value, keeping it consistent with Equals.
            return ((DimValue)this).GetHashCode();
        }
        
        /// <summary> Returns a string that represents this instance in the format of {value}{separator}{unit}.</summary>
        /// <returns>The string that represents this instance.</returns>
        public override string ToString()
        {
            // Formatting is delegated to the general value, which writes the number together with
            // the femtomol unit.
            return ((DimValue)this).ToString(true);
        }
        
        /// <summary> Converts this instance to a string.</summary>
        /// <returns>The string that represents this instance.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            // The preferences default to null, and that null is passed straight to the general
            // formatter.
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        
        /// <summary> Converts this instance to a string.</summary>
        /// <returns>The string that represents this instance.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary> Converts this instance to a string.</summary>
        /// <returns>The string that represents this instance.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);

        }

        /// <summary> Converts this instance to a string.</summary>
        /// <returns>The string that represents this instance.</returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary> Converts this instance to a string independent of thread culture.</summary>
        /// <returns>The string that represents this instance.</returns>
        public string ToInvariantAsIsString()
        {
            // This is the same text the data contract writes, so it must stay readable by the
            // invariant-culture parse in the serialization setter.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertible members

        TypeCode IConvertible.GetTypeCode()
        {
            // Object tells callers that no primitive conversion applies by default; only double,
            // string and the types handled in ToType are supported.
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
            // The call goes to the overload with no preferences.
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
            // The number is returned in femtomol with no rescaling.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The checks run from the most specific target to the general registry lookup.
            if (conversionType == typeof(AmountOfSubstanceValue))
                return (AmountOfSubstanceValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            // Requests for the interface also get a general value, not this struct.
            if (conversionType == typeof(DimValue) || conversionType == typeof(IDimValue))
                return (DimValue)this;

            // Any registered unit type of the same dimension can be produced, provided it has a
            // constructor that takes the converted number as a double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit foundUnit) 
                    && foundUnit.Dimension == Dimension.AmountOfSubstance)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert ( (DimValue)this, foundUnit.Id ).Value);

            // Targets of other dimensions and unregistered types end here.
            throw new NotSupportedException();
        }
        #endregion

        #region serialization methods

        /// <summary>
        /// Only this string member is marked for the data contract, so the number is written as
        /// invariant text under the name Value and the Value property itself is not a member.
        /// </summary>
        [DataMember(Name =  "Value")]
        private string SerValue
        {
            // Text is written with the invariant culture so that it reads back the same on every
            // machine.
            get => ToInvariantAsIsString();
            set
            {
                // Reading accepts any amount-of-substance unit in the text and always uses the
                // invariant culture, whatever the thread culture is.
                var dv = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture);
                // The parsed amount is rescaled so that Value always holds femtomol after
                // deserialization.
                Value = dv.ConvertTo((DimUnitId)AmountOfSubstanceUnit.Femtomol).Value;
            }
        }
        #endregion
    }
}
