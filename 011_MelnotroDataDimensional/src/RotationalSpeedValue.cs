/*
 * Represents an angular speed as a double plus a RotationalSpeedUnit in a serializable value
 * struct, and hands nearly all real work to DimValue. Operators, comparisons, equality checks and
 * formatting widen the struct implicitly to DimValue and let DimValue compute the answer. Members
 * that return a RotationalSpeedValue then narrow the result back through the explicit cast, which
 * rejects any other dimension. Parsing takes the same path through DimValue.Parse or
 * DimValue.TryParse, restricted to the RotationalSpeed dimension or to a chosen unit. Unit
 * conversion goes through DimUnitConverter and unit metadata through DimUnitRepository, both keyed
 * by the DimUnitId that the Unit enum casts to.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    #region RotationalSpeedValue

    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(RotationalSpeedValueTypeConverter))]
    public partial struct RotationalSpeedValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators

        /// <summary>
        /// Widening copies the number and unit as they are and turns the enum into a DimUnitId, so
        /// the delegating members below can treat this struct as a DimValue without converting
        /// units.
        /// </summary>
        public static implicit operator DimValue(RotationalSpeedValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Narrowing checks only the dimension, then casts the unit id straight back into the enum
        /// with no unit conversion. For example, a DimValue of 3000 in RevolutionPerMinute becomes
        /// RotationalSpeedValue(3000, RevolutionPerMinute). A DimValue of another dimension throws
        /// InvalidCastException with the IncompatibleUnits message.
        /// </summary>
        public static explicit operator RotationalSpeedValue(DimValue value)
        {
            
            if (value.DimUnit.Dimension != Dimension.RotationalSpeed) 
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.RotationalSpeed));
            
            return new RotationalSpeedValue(value.Value, (RotationalSpeedUnit)value.DimUnitId.UnitId);
        }
    

        #endregion


        #region Constants

        /// <summary>
        /// Zero is expressed in RevolutionPerMinute, the same unit that ToStandardUnit converts to
        /// when the current unit isn't flagged standard.
        /// </summary>
        public static readonly RotationalSpeedValue Zero = new RotationalSpeedValue(
            value: 0.0, unit: RotationalSpeedUnit.RevolutionPerMinute);

        #endregion
        
        #region Operators

        /// <summary>
        /// Both sides are widened to DimValue, and DimValue's operators decide equality and
        /// ordering, so the raw Value fields are not compared here.
        /// </summary>
        public static bool operator ==(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (DimValue)left == right;
        }

        public static bool operator !=(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (DimValue)left != right;
        }

        public static bool operator <(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (DimValue)left >= right;
        }




        /// <summary>
        /// Negation flips only the number and keeps the unit without a DimValue round trip, so 50
        /// rpm becomes -50 rpm.
        /// </summary>
        public static RotationalSpeedValue operator -(RotationalSpeedValue dv)
        {
            return new RotationalSpeedValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// The sum and the difference are computed by DimValue and narrowed back. The explicit cast
        /// throws InvalidCastException if DimValue's result is not of the RotationalSpeed
        /// dimension.
        /// </summary>
        public static RotationalSpeedValue operator +(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (RotationalSpeedValue)((DimValue)left + right);
        }

        public static RotationalSpeedValue operator -(RotationalSpeedValue left, RotationalSpeedValue right)
        {
            return (RotationalSpeedValue)((DimValue)left - right);
        }

        /// <summary>
        /// Scaling by a plain number builds the result directly in the same unit, so 120 rpm * 0.5
        /// gives 60 rpm. The mirrored overload below gives the same result with the factor on the
        /// left.
        /// </summary>
        public static RotationalSpeedValue operator *(RotationalSpeedValue left, double right)
        {
            return new RotationalSpeedValue(left.Value * right, left.Unit);
        }

        public static RotationalSpeedValue operator *(double left, RotationalSpeedValue right)
        {
            return new RotationalSpeedValue(left * right.Value, right.Unit);
        }

    
        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the product is
        /// returned as a DimValue and not narrowed.
        /// </summary>
        public static DimValue operator *(RotationalSpeedValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Unlike multiplication, division by a number goes through a DimValue and the checked
        /// cast: 120 rpm / 4 builds DimValue(30, rpm) and narrows it to 30 rpm. The double division
        /// itself yields Infinity or NaN for a zero divisor rather than throwing.
        /// </summary>
        public static RotationalSpeedValue operator /(RotationalSpeedValue left, double right)
        {
            return (RotationalSpeedValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue so that DimValue division can form the
        /// reciprocal. The result stays a DimValue because its dimension is no longer rotational
        /// speed.
        /// </summary>
        public static DimValue operator /(double left, RotationalSpeedValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        /// <summary>
        /// Division by any DimValue is left to DimValue and not narrowed, since the quotient's
        /// dimension depends on the divisor.
        /// </summary>
        public static DimValue operator /(RotationalSpeedValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Parses rotational-speed text through DimValue.TryParse restricted to the RotationalSpeed
        /// dimension, and keeps the unit found in the text.
        /// </summary>
        public static bool TryParse(string s, out RotationalSpeedValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, Dimension.RotationalSpeed, out dimValue);
            // The cast runs only after a successful parse. On failure dv is the default struct,
            // with Value 0 and the enum's zero value as Unit, so callers must check the returned
            // flag.
            if (result)
                dv = (RotationalSpeedValue) dimValue;
            else
                dv = new RotationalSpeedValue();
            return result;
        }

        // Enables to make TryParse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static bool TryParse(string s, RotationalSpeedUnit unit, out RotationalSpeedValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, (DimUnitId)unit, out dimValue);
            if (result)
                dv = (RotationalSpeedValue) dimValue;
            else
                dv = new RotationalSpeedValue();
            return result;
        }

        /// <summary>
        /// Works like the first overload, but numbers are parsed through the provider, and
        /// preferences are passed on to DimValue unchanged.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out RotationalSpeedValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.RotationalSpeed, out dimValue);
            if (result)
                dv = (RotationalSpeedValue) dimValue;
            else
                dv = new RotationalSpeedValue();
            return result;
        }

        // Enables to make TryParse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
            RotationalSpeedUnit unit, out RotationalSpeedValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimValue);
            if (result)
                dv = (RotationalSpeedValue) dimValue;
            else
                dv = new RotationalSpeedValue();
            return result;
        }

        /// <summary>
        /// Throwing counterpart of TryParse: failures surface as whatever DimValue.Parse throws,
        /// and the explicit cast rejects a parsed value of another dimension.
        /// </summary>
        public static RotationalSpeedValue Parse(string s)
        {
            var dimValue = DimValue.Parse(s, Dimension.RotationalSpeed);
            return (RotationalSpeedValue)dimValue;
        }
        
        // Enables to parse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static RotationalSpeedValue Parse(string s, RotationalSpeedUnit unit)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)unit);
            return (RotationalSpeedValue)dimValue;
        }

        /// <summary>
        /// Culture-aware variant: the provider and the optional preferences go straight to
        /// DimValue.Parse together with the RotationalSpeed dimension.
        /// </summary>
        public static RotationalSpeedValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, Dimension.RotationalSpeed, provider, preferences);
            return (RotationalSpeedValue)dimValue;
        }

        // Enables to parse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static RotationalSpeedValue Parse(string s, RotationalSpeedUnit unit,
            IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
            return (RotationalSpeedValue)dimValue;
        }

        #endregion


        #region Constructor
        

        /// <summary>
        /// Stores the number and the unit as given, without checking or converting either.
        /// </summary>
        public RotationalSpeedValue(double value, RotationalSpeedUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        // Types derived from DimValue must still provide this constructor, since the implementation of DimValue.Parse instantiates an object (of the derived type) using this constructor summary.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters", 
            Justification = "provider and preferences parameters are reserved for the future.")]
        public RotationalSpeedValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses into a local DimValue and copies its number and unit as parsed, so the struct
            // keeps the unit written in the text.
            var dimValue = DimValue.Parse(s, Dimension.RotationalSpeed, provider, preferences);
            Value = dimValue.Value;
            Unit = (RotationalSpeedUnit)dimValue.DimUnitId.UnitId;
        }
        #endregion

        #region Public properties
        
        /// <summary>
        /// Value and Unit are both settable, so reassigning Unit relabels the number without
        /// converting it. Use ConvertTo when the number must follow the unit.
        /// </summary>
        public double Value { get; set; }

        public RotationalSpeedUnit Unit { get; set; }
        
        
        #endregion

        #region Interface implementations

        /// <summary>
        /// These explicit interface members expose the unit as a DimUnitId and as the IDimUnit
        /// looked up in DimUnitRepository. ToStandardUnit reads that IDimUnit for its IsStandard
        /// flag.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        
        public RotationalSpeedValue Abs()
        {
            return new RotationalSpeedValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Returns this unchanged when the current unit is flagged standard. Otherwise
        /// DimUnitConverter converts the value to RevolutionPerMinute and the result is narrowed
        /// back.
        /// </summary>
        public RotationalSpeedValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard ? this : 
                (RotationalSpeedValue)DimUnitConverter.Convert(this, (DimUnitId)RotationalSpeedUnit.RevolutionPerMinute);
        }

        /// <summary>
        /// DimUnitConverter produces the converted value and the explicit cast narrows it, so the
        /// cast succeeds only for a target unit of the RotationalSpeed dimension.
        /// </summary>
        public RotationalSpeedValue ConvertTo(RotationalSpeedUnit unit)
        {
            return (RotationalSpeedValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Only asks DimUnitConverter whether the pair of unit ids can be converted; nothing is
        /// converted.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }
    
        /// <summary>
        /// Choosing a unit for the preferred unit system is left entirely to
        /// DimUnitConverter.AutoSelectUnit, and its answer is returned as an IDimValue.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// The other operand is wrapped in a DimValue, and this struct widens implicitly so that
        /// DimValue's operators decide. Less-than is checked before greater-than, with 0 as the
        /// fallback.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue))
                return 0;

            var otherVal = new DimValue((IDimValue)other);
            if (this < otherVal) return -1;
            if (this > otherVal) return +1;
            return 0;
        }

        #endregion

        #region Equality methods

        /// <summary>
        /// Equals and GetHashCode both delegate to the widened DimValue, so they stay consistent
        /// with each other as far as DimValue's own pair is.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue) this).GetHashCode();
        }

        /// <summary>
        /// Formatting is delegated to DimValue, and each overload that names preventUnitConversion
        /// passes false.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters",
            Justification = "preferences parameters are reserved for the future.")]
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: false);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: false);
        }

        /// <summary>
        /// This overload also serves IFormattable. It passes no preventUnitConversion argument, so
        /// DimValue's default for that flag applies.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters",
            Justification = "preferences parameters are reserved for the future.")]
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: false);
        }

        /// <summary>
        /// Delegates to DimValue for the invariant text that SerValue writes and later parses back
        /// with InvariantCulture.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }
        
        #endregion

        #region IConvertible implementation

        TypeCode IConvertible.GetTypeCode()
            => TypeCode.Object;

        bool IConvertible.ToBoolean(IFormatProvider provider)
            => throw new NotSupportedException();

        byte IConvertible.ToByte(IFormatProvider provider)
            => throw new NotSupportedException();

        char IConvertible.ToChar(IFormatProvider provider)
            => throw new NotSupportedException();

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
            => throw new NotSupportedException();

        decimal IConvertible.ToDecimal(IFormatProvider provider)
            => throw new NotSupportedException();

        short IConvertible.ToInt16(IFormatProvider provider)
            => throw new NotSupportedException();

        int IConvertible.ToInt32(IFormatProvider provider)
            => throw new NotSupportedException();

        long IConvertible.ToInt64(IFormatProvider provider)
            => throw new NotSupportedException();

        sbyte IConvertible.ToSByte(IFormatProvider provider)
            => throw new NotSupportedException();

        float IConvertible.ToSingle(IFormatProvider provider)
            => throw new NotSupportedException();

        string IConvertible.ToString(IFormatProvider provider)
            => ToString(provider);

        ushort IConvertible.ToUInt16(IFormatProvider provider)
            => throw new NotSupportedException();

        uint IConvertible.ToUInt32(IFormatProvider provider)
            => throw new NotSupportedException();

        ulong IConvertible.ToUInt64(IFormatProvider provider)
            => throw new NotSupportedException();

        double IConvertible.ToDouble(IFormatProvider provider)
            => throw new NotSupportedException();

        /// <summary>
        /// The cases are tried in order: the same type is returned as is, and DimValue or IDimValue
        /// is answered with a widened DimValue. Otherwise the target type is looked up in
        /// DimUnitRepository.UnitsByType.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(RotationalSpeedValue))
                return this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // For a registered type of the RotationalSpeed dimension, the value is converted to
            // that type's unit and Activator passes the converted number as the only constructor
            // argument. Such a type therefore needs a public constructor that takes one double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.RotationalSpeed)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);

            // Unregistered types, and registered types of another dimension, end here.
            throw new NotSupportedException();
        }
        

        //
        // serialization properties
        //

        [DataMember(Name = "Value")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1144:Unused private types or members should be removed", Justification = "Used by serializer via reflection")]
        private string SerValue
        {
            // SerValue is the DataMember named Value, so the DataContract payload holds the whole
            // quantity, number and unit, as one invariant string.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing with InvariantCulture and the RotationalSpeed dimension restores both
                // the unit and the number from the string the getter wrote, without conversion.
                var dimValue = DimValue.Parse(value, Dimension.RotationalSpeed, CultureInfo.InvariantCulture);
                Unit = (RotationalSpeedUnit)dimValue.DimUnitId.UnitId;
                Value = dimValue.Value;
            }
        }
        #endregion
    }

    #endregion

}
