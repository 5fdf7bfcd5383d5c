/*
 * Holds a temperature coefficient whose unit is fixed at PpmPerCelsius, so only the number is
 * stored. Any quantity coming from another value is converted to that unit first: through the
 * explicit cast from DimValue, the implicit cast from TemperatureCoefficientValue, parsing or
 * deserialization. The struct interoperates with the general TemperatureCoefficientValue through a
 * pair of implicit casts, and with plain doubles, which are read and written as ppm per degree
 * Celsius. Arithmetic, comparison, equality and text go through DimValue as in the variable-unit
 * structs. Conversions to any other unit return a TemperatureCoefficientValue, since this struct
 * cannot hold them.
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
    #region TemperatureCoefficientPpmPerCelsiuValue

    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [Serializable]
    [TypeConverter(typeof (TemperatureCoefficientPpmPerCelsiusValueTypeConverter))]
    public partial struct TemperatureCoefficientPpmPerCelsiusValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Conversion operators
        
        public static implicit operator DimValue (TemperatureCoefficientPpmPerCelsiusValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// After the dimension check, the value is converted to PpmPerCelsius before its number is
        /// kept. A DimValue in any temperature-coefficient unit is therefore re-expressed in ppm
        /// per degree Celsius, not just relabelled, and other dimensions throw
        /// InvalidCastException.
        /// </summary>
        public static explicit operator TemperatureCoefficientPpmPerCelsiusValue (DimValue value)
        {
            
            if (value.DimUnit.Dimension != Dimension.TemperatureCoefficient) 
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits,
                    value.DimUnit, Dimension.TemperatureCoefficient));
            
            return new TemperatureCoefficientPpmPerCelsiusValue(value.ConvertTo((DimUnitId)TemperatureCoefficientUnit.PpmPerCelsius).Value);
        }
    
        /// <summary>
        /// Widening to the general struct keeps the number and labels it PpmPerCelsius, so 5
        /// becomes TemperatureCoefficientValue(5, PpmPerCelsius).
        /// </summary>
        public static implicit operator TemperatureCoefficientValue (TemperatureCoefficientPpmPerCelsiusValue value)
        {
            return new TemperatureCoefficientValue(value.Value, value.Unit);
        }

        /// <summary>
        /// This cast is also implicit, even though the source may be in any unit.
        /// TemperatureCoefficientValue.ConvertTo rewrites the value in PpmPerCelsius, and only that
        /// number is kept.
        /// </summary>
        public static implicit operator TemperatureCoefficientPpmPerCelsiusValue (TemperatureCoefficientValue value)
        {
            return new TemperatureCoefficientPpmPerCelsiusValue(value.ConvertTo(TemperatureCoefficientUnit.PpmPerCelsius).Value);
        }

        /// <summary>
        /// Doubles map to and from Value with no conversion, so a double stands for ppm per degree
        /// Celsius: 12.5 becomes 12.5 ppm/°C and converts back to 12.5.
        /// </summary>
        public static implicit operator double(TemperatureCoefficientPpmPerCelsiusValue value)
        {
            return value.Value;
        }

        public static implicit operator TemperatureCoefficientPpmPerCelsiusValue(double value)
        {
            return new TemperatureCoefficientPpmPerCelsiusValue(value);
        }

        #endregion


        #region Constants

        /// <summary>
        /// Zero needs no unit argument because Unit is fixed.
        /// </summary>
        public static readonly TemperatureCoefficientPpmPerCelsiusValue Zero = new TemperatureCoefficientPpmPerCelsiusValue(
            value: 0.0);

        #endregion

        #region Operators

        /// <summary>
        /// Both sides are widened to DimValue in the same fixed unit, and DimValue's operators give
        /// the answer.
        /// </summary>
        public static bool operator ==(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (DimValue)left == right;
        }

        public static bool operator !=(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (DimValue)left != right;
        }

        public static bool operator <(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (DimValue)left < right;
        }

        public static bool operator <=(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (DimValue)left <= right;
        }

        public static bool operator >(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (DimValue)left > right;
        }

        public static bool operator >=(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (DimValue)left >= right;
        }




        /// <summary>
        /// Negation and scaling by a number work directly on Value with no DimValue round trip. For
        /// example, 5 ppm/°C * 3 gives 15 ppm/°C, and negating 5 ppm/°C gives -5 ppm/°C.
        /// </summary>
        public static TemperatureCoefficientPpmPerCelsiusValue operator -(TemperatureCoefficientPpmPerCelsiusValue dv)
        {
            return new TemperatureCoefficientPpmPerCelsiusValue(-dv.Value);
        }

        /// <summary>
        /// Addition and subtraction run in DimValue and come back through the explicit cast. That
        /// cast converts the unit of DimValue's result into PpmPerCelsius, so the result is always
        /// in ppm per degree Celsius.
        /// </summary>
        public static TemperatureCoefficientPpmPerCelsiusValue operator +(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (TemperatureCoefficientPpmPerCelsiusValue)((DimValue)left + right);
        }

        public static TemperatureCoefficientPpmPerCelsiusValue operator -(TemperatureCoefficientPpmPerCelsiusValue left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return (TemperatureCoefficientPpmPerCelsiusValue)((DimValue)left - right);
        }

        public static TemperatureCoefficientPpmPerCelsiusValue operator *(TemperatureCoefficientPpmPerCelsiusValue left, double right)
        {
            return new TemperatureCoefficientPpmPerCelsiusValue(left.Value * right);
        }

        public static TemperatureCoefficientPpmPerCelsiusValue operator *(double left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return new TemperatureCoefficientPpmPerCelsiusValue(left * right.Value);
        }

    
        /// <summary>
        /// Multiplying by an arbitrary DimValue can change the dimension, so the product stays a
        /// DimValue.
        /// </summary>
        public static DimValue operator *(TemperatureCoefficientPpmPerCelsiusValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Division by a number builds a DimValue in PpmPerCelsius and narrows it again through the
        /// converting cast, so 10 ppm/°C / 4 gives 2.5 ppm/°C.
        /// </summary>
        public static TemperatureCoefficientPpmPerCelsiusValue operator /(TemperatureCoefficientPpmPerCelsiusValue left, double right)
        {
            return (TemperatureCoefficientPpmPerCelsiusValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        /// <summary>
        /// The number is formed as a dimensionless DimValue and divided by this value. The result
        /// is returned as a DimValue because the quotient is no longer a temperature coefficient.
        /// </summary>
        public static DimValue operator /(double left, TemperatureCoefficientPpmPerCelsiusValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / right;
        }

        public static DimValue operator /(TemperatureCoefficientPpmPerCelsiusValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Parsing targets the PpmPerCelsius unit id taken from
        /// TemperatureCoefficientPpmPerCelsiusUnit.Instance, so the text is read into that unit,
        /// and the cast then converts to PpmPerCelsius once more.
        /// </summary>
        public static bool TryParse(string s, out TemperatureCoefficientPpmPerCelsiusValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, TemperatureCoefficientPpmPerCelsiusUnit.Instance.Id, out dimValue);
            // On failure dv is the default struct, whose Value is 0, and the returned flag is
            // false.
            if (result)
                dv = (TemperatureCoefficientPpmPerCelsiusValue) dimValue;
            else
                dv = new TemperatureCoefficientPpmPerCelsiusValue();
            return result;
        }

        /// <summary>
        /// Culture-aware variant: the provider and the preferences are forwarded to
        /// DimValue.TryParse together with the fixed unit id.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TemperatureCoefficientPpmPerCelsiusValue dv)
        {
            DimValue dimValue;
            var result = DimValue.TryParse(s, provider, preferences, TemperatureCoefficientPpmPerCelsiusUnit.Instance.Id, out dimValue);
            if (result)
                dv = (TemperatureCoefficientPpmPerCelsiusValue) dimValue;
            else
                dv = new TemperatureCoefficientPpmPerCelsiusValue();
            return result;
        }

        /// <summary>
        /// The throwing variants use the same fixed unit id. Errors come from DimValue.Parse or
        /// from the dimension check in the explicit cast.
        /// </summary>
        public static TemperatureCoefficientPpmPerCelsiusValue Parse(string s)
        {
            var dimValue = DimValue.Parse(s, TemperatureCoefficientPpmPerCelsiusUnit.Instance.Id);
            return (TemperatureCoefficientPpmPerCelsiusValue)dimValue;
        }

        public static TemperatureCoefficientPpmPerCelsiusValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            var dimValue = DimValue.Parse(s, TemperatureCoefficientPpmPerCelsiusUnit.Instance.Id, provider, preferences);
            return (TemperatureCoefficientPpmPerCelsiusValue)dimValue;
        }

        #endregion


        #region Constructor
        
        /// <summary>
        /// The number is taken as already in ppm per degree Celsius; nothing is converted.
        /// </summary>
        public TemperatureCoefficientPpmPerCelsiusValue(double value)
        {
            Value = value;
        }
        
        // Types derived from DimValue must still provide this constructor, since the implementation of DimValue.Parse instantiates an object (of the derived type) using this constructor summary.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters", 
            Justification = "provider and preferences parameters are reserved for the future.")]
        public TemperatureCoefficientPpmPerCelsiusValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses into PpmPerCelsius and converts to that unit again before storing only the
            // number, so the unit written in the text is not kept.
            var dimValue = DimValue.Parse(s, (DimUnitId)TemperatureCoefficientUnit.PpmPerCelsius, provider, preferences);
            Value = dimValue.ConvertTo((DimUnitId)TemperatureCoefficientUnit.PpmPerCelsius).Value;
        }
        #endregion

        #region Public properties
        
        /// <summary>
        /// Value is the only stored member, so assigning it is the only way to change an instance.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Unit is a constant, so the struct has no unit field and the default struct means 0
        /// ppm/°C.
        /// </summary>
        public TemperatureCoefficientUnit Unit => TemperatureCoefficientUnit.PpmPerCelsius;
        
        
        #endregion

        #region Interface implementations

        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;

        /// <summary>
        /// The IDimUnit is looked up in DimUnitRepository by the fixed unit, so every instance
        /// reports the same unit metadata.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        
        public TemperatureCoefficientPpmPerCelsiusValue Abs()
        {
            return new TemperatureCoefficientPpmPerCelsiusValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returns a TemperatureCoefficientValue because the standard unit may differ from
        /// PpmPerCelsius. When the fixed unit is flagged standard the value is only widened;
        /// otherwise DimUnitConverter converts it to OnePerCelsius.
        /// </summary>
        public TemperatureCoefficientValue ToStandardUnit()
        {
            return ((IDimValue)this).DimUnit.IsStandard ? (TemperatureCoefficientValue)this :
                (TemperatureCoefficientValue)DimUnitConverter.Convert(this, (DimUnitId)TemperatureCoefficientUnit.OnePerCelsius);
        }

        /// <summary>
        /// Returns the general struct for the same reason: the target unit can be any unit of the
        /// dimension, which this struct cannot represent.
        /// </summary>
        public TemperatureCoefficientValue ConvertTo(TemperatureCoefficientUnit unit)
        {
            return (TemperatureCoefficientValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }
    
        /// <summary>
        /// The unit is fixed, so no unit is selected, preferredSystem is ignored, and the same
        /// value comes back.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// The other operand is wrapped in a DimValue and this struct widens implicitly. DimValue's
        /// operators then give -1 or +1, checked in that order, or 0 otherwise.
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
        /// Each formatting overload here, the IFormattable one included, passes
        /// preventUnitConversion: true. This asks DimValue not to convert the unit, so the text
        /// matches the fixed PpmPerCelsius unit.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(preventUnitConversion: true);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters",
            Justification = "preferences parameters are reserved for the future.")]
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, preventUnitConversion: true);
        }

        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, preventUnitConversion: true);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, preventUnitConversion: true);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA1801:Review unused parameters",
            Justification = "preferences parameters are reserved for the future.")]
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, preventUnitConversion: true);
        }

        /// <summary>
        /// Produces the invariant text that SerValue writes to the DataContract payload.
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
            => Value;

        /// <summary>
        /// The struct's own type is not special-cased here: TemperatureCoefficientValue gets the
        /// implicit widening, double gets Value, and DimValue or IDimValue gets a widened DimValue.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(TemperatureCoefficientValue))
                return (TemperatureCoefficientValue)this;

            if (conversionType == typeof(double))
                return ((IConvertible)this).ToDouble(provider);

            if (conversionType == typeof(DimValue))
                return (DimValue)this;

            if (conversionType == typeof(IDimValue))
                return (DimValue)this;

            IDimUnit dimUnit;
            // A type registered in DimUnitRepository.UnitsByType for this dimension, possibly this
            // struct itself, is built by Activator from the value converted to its unit. That
            // requires a public constructor taking one double. Anything else throws below.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.TemperatureCoefficient)
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, dimUnit.Id).Value);

            throw new NotSupportedException();
        }
        

        //
        // serialization properties
        //

        [DataMember(Name = "Value")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S1144:Unused private types or members should be removed", Justification = "Used by serializer via reflection")]
        private string SerValue
        {
            // The getter writes invariant text; the setter accepts any temperature-coefficient
            // unit in that text.
            get { return ToInvariantAsIsString(); }
            set
            {
                var dimValue = DimValue.Parse(value, Dimension.TemperatureCoefficient, CultureInfo.InvariantCulture);
                // The parsed value is converted to PpmPerCelsius before its number is kept,
                // because the struct cannot store another unit.
                Value = dimValue.ConvertTo((DimUnitId)TemperatureCoefficientUnit.PpmPerCelsius).Value;
            }
        }


        #endregion
    }

    #endregion

}
