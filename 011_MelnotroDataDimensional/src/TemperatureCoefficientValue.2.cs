/*
 * Holds a temperature coefficient as a number plus a freely chosen TemperatureCoefficientUnit. It
 * is the general counterpart that the fixed-unit PpmPerCelsius struct widens to and converts from.
 * Its members delegate to DimValue: they widen implicitly, let DimValue compute, compare or
 * format, and narrow back through the explicit cast, which checks the TemperatureCoefficient
 * dimension but keeps the unit as it is. Conversions between units go through DimUnitConverter,
 * with OnePerCelsius as the target of ToStandardUnit. Besides the TypeConverter and DataContract
 * support, the JsonConverter attribute points System.Text.Json at
 * TemperatureCoefficientValueJsonConverter for this type.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Melnotro.Data.Dimensional
{
    #region TemperatureCoefficientValue

    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof(TemperatureCoefficientValueTypeConverter))]
    [JsonConverter(typeof(TemperatureCoefficientValueJsonConverter))]
    public partial struct TemperatureCoefficientValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators

        public static implicit operator DimValue(TemperatureCoefficientValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// After the dimension check, the number and unit are kept as found, so DimValue(5,
        /// PpmPerCelsius) becomes TemperatureCoefficientValue(5, PpmPerCelsius). The fixed-unit
        /// struct's cast converts instead.
        /// </summary>
        public static explicit operator TemperatureCoefficientValue(DimValue value)
        {
            
            if (value.DimUnit.Dimension != Dimension.TemperatureCoefficient) 
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.TemperatureCoefficient));
            
            return new TemperatureCoefficientValue(value.Value, (TemperatureCoefficientUnit)value.DimUnitId.UnitId);
        }
    

        #endregion
        
        #region Operators

        /// <summary>
        /// All six comparisons widen both sides and let DimValue's operators decide, so the raw
        /// Value fields of values in different units are not compared here.
        /// </summary>
        public static bool operator ==(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (DimValue)left == right;
        }

        public static bool operator !=(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (DimValue)left != right;
        }

        public static bool operator <(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (DimValue)left >= right;
        }




        /// <summary>
        /// Negation and scaling by a number keep the unit and change only Value, so 200 ppm/°C *
        /// 0.5 gives 100 ppm/°C.
        /// </summary>
        public static TemperatureCoefficientValue operator -(TemperatureCoefficientValue dv)
        {
            return new TemperatureCoefficientValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Sums and differences come from DimValue. The narrowing cast takes the unit of DimValue's
        /// result and throws InvalidCastException if its dimension is not TemperatureCoefficient.
        /// </summary>
        public static TemperatureCoefficientValue operator +(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (TemperatureCoefficientValue)((DimValue)left + right);
        }

        public static TemperatureCoefficientValue operator -(TemperatureCoefficientValue left, TemperatureCoefficientValue right)
        {
            return (TemperatureCoefficientValue)((DimValue)left - right);
        }

        public static TemperatureCoefficientValue operator *(TemperatureCoefficientValue left, double right)
        {
            return new TemperatureCoefficientValue(left.Value * right, left.Unit);
        }

        public static TemperatureCoefficientValue operator *(double left, TemperatureCoefficientValue right)
        {
            return new TemperatureCoefficientValue(left * right.Value, right.Unit);
        }

    
        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the product stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(TemperatureCoefficientValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division goes through a DimValue in the same unit and the checked cast, so 0.002
        /// OnePerCelsius / 2 gives 0.001 OnePerCelsius.
        /// </summary>
        public static TemperatureCoefficientValue operator /(TemperatureCoefficientValue left, double right)
        {
            return (TemperatureCoefficientValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number is wrapped as a dimensionless DimValue and divided by this value. The result
        /// stays a DimValue because its dimension is no longer TemperatureCoefficient.
        /// </summary>
        public static DimValue operator /(double left, TemperatureCoefficientValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(TemperatureCoefficientValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Parsing is restricted to the TemperatureCoefficient dimension, and the cast keeps the
        /// unit found in the text.
        /// </summary>
        public static bool TryParse(string s, out TemperatureCoefficientValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, Dimension.TemperatureCoefficient, out dimValue);
            dv = (TemperatureCoefficientValue) dimValue;
            return result;
        }

        // Enables to make TryParse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static bool TryParse(string s, TemperatureCoefficientUnit unit, out TemperatureCoefficientValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, (DimUnitId)unit, out dimValue);
            dv = (TemperatureCoefficientValue) dimValue;
            return result;
        }

        /// <summary>
        /// Culture-aware variant that forwards the provider and the preferences to
        /// DimValue.TryParse.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TemperatureCoefficientValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, Dimension.TemperatureCoefficient, out dimValue);
            dv = (TemperatureCoefficientValue) dimValue;
            return result;
        }

        // Enables to make TryParse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences,
            TemperatureCoefficientUnit unit, out TemperatureCoefficientValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out dimValue);
            dv = (TemperatureCoefficientValue) dimValue;
            return result;
        }

        /// <summary>
        /// Throwing parse limited to the TemperatureCoefficient dimension; the parsed unit is kept.
        /// </summary>
        public static TemperatureCoefficientValue Parse(string s)
        {
            var dimValue = DimValue.Parse(s, Dimension.TemperatureCoefficient);
            return (TemperatureCoefficientValue)dimValue;
        }
        
        // Enables to parse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static TemperatureCoefficientValue Parse(string s, TemperatureCoefficientUnit unit)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)unit);
            return (TemperatureCoefficientValue)dimValue;
        }

        /// <summary>
        /// The provider and the optional preferences go straight to DimValue.Parse together with
        /// the dimension.
        /// </summary>
        public static TemperatureCoefficientValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, Dimension.TemperatureCoefficient, provider, preferences);
            return (TemperatureCoefficientValue)dimValue;
        }

        // Enables to parse into a specific unit (=the unit of the provided value string if omitted, the standard unit for the dimension otherwise)
        public static TemperatureCoefficientValue Parse(string s, TemperatureCoefficientUnit unit,
            IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
            return (TemperatureCoefficientValue)dimValue;
        }

        #endregion


        #region Constructor
        

        /// <summary>
        /// Stores the number and the unit as given, without conversion or validation.
        /// </summary>
        public TemperatureCoefficientValue(double value, TemperatureCoefficientUnit unit)
        {
            Value = value;
            Unit = unit;
        }

        // Types derived from DimValue must still provide this constructor, since the implementation of DimValue.Parse instantiates an object (of the derived type) using this constructor summary.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters", 
            Justification = "provider and preferences parameters are reserved for the future.")]
        public TemperatureCoefficientValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses into a local DimValue and copies its number and unit unchanged.
            var dimValue = DimValue.Parse(s, Dimension.TemperatureCoefficient, provider, preferences);
            Value = dimValue.Value;
            Unit = (TemperatureCoefficientUnit)dimValue.DimUnitId.UnitId;
        }
        #endregion

        #region Public properties
        
        /// <summary>
        /// Both properties are settable, so reassigning Unit relabels the number without converting
        /// it. ConvertTo is the way to change the unit and keep the quantity.
        /// </summary>
        public double Value { get; set; }

        public TemperatureCoefficientUnit Unit { get; set; }
        
        
        #endregion

        #region Interface implementations

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The IDimUnit comes from DimUnitRepository by unit id and supplies the IsStandard flag
        /// that ToStandardUnit reads.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        
        public TemperatureCoefficientValue Abs()
        {
            return new TemperatureCoefficientValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Returns this unchanged when the unit is flagged standard. Otherwise DimUnitConverter
        /// converts the value to OnePerCelsius and the result is narrowed back.
        /// </summary>
        public TemperatureCoefficientValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard ? this : 
                (TemperatureCoefficientValue)DimUnitConverter.Convert(this, (DimUnitId)TemperatureCoefficientUnit.OnePerCelsius);
        }

        /// <summary>
        /// DimUnitConverter does the conversion, and the checked cast returns the result typed,
        /// keeping the unit the converter produced.
        /// </summary>
        public TemperatureCoefficientValue ConvertTo(TemperatureCoefficientUnit unit)
        {
            return (TemperatureCoefficientValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Checks whether the pair of unit ids can be converted, without converting anything.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return (IDimValue) DimUnitConverter.Convert(this, dimUnitId);
        }
    
        /// <summary>
        /// No unit is auto-selected for this dimension; the value is returned as it is, whatever
        /// preferredSystem says.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// The other operand is wrapped in a DimValue and this struct widens implicitly, so
        /// DimValue's operators give -1, +1 or 0 in that order of checks.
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
        /// Equals and GetHashCode both delegate to the widened DimValue.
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
        /// These formatting overloads pass isWithNameOfUnit: false to DimValue. The IFormattable
        /// overload below is the exception and leaves that flag at DimValue's default.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(isWithNameOfUnit: false);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters",
            Justification = "preferences parameters are reserved for the future.")]
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, isWithNameOfUnit: false);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, isWithNameOfUnit: false);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters",
            Justification = "preferences parameters are reserved for the future.")]
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, isWithNameOfUnit: false);
        }

        /// <summary>
        /// Produces the invariant text that SerValue writes and the setter parses back.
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
        /// Tried in order: the same type is returned as is, and DimValue or IDimValue gets a
        /// widened DimValue.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(TemperatureCoefficientValue))
                return this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // A type registered in DimUnitRepository.UnitsByType with the TemperatureCoefficient
            // dimension is built by Activator from the value converted to its unit. This fits a
            // type with a public single-double constructor, such as
            // TemperatureCoefficientPpmPerCelsiusValue, if it is registered there.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.TemperatureCoefficient)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);

            // Unregistered types, and registered types of other dimensions, end here.
            throw new NotSupportedException();
        }
        

        //
        // serialization properties
        //

        [DataMember(Name = "Value")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1144:Unused private types or members should be removed", Justification = "Used by serializer via reflection")]
        private string SerValue
        {
            // SerValue is the DataContract member named Value, holding the whole quantity as one
            // invariant string.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parses with InvariantCulture, limited to this dimension, and restores the unit
                // and the number as written, without conversion.
                var dimValue = DimValue.Parse(value, Dimension.TemperatureCoefficient, CultureInfo.InvariantCulture);
                Unit = (TemperatureCoefficientUnit)dimValue.DimUnitId.UnitId;
                Value = dimValue.Value;
            }
        }


        #endregion
    }

    #endregion

}
