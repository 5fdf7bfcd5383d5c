/*
 * Defines two fixed-unit value types for electric conductance, one storing its number in
 * microsiemens and one in nanosiemens, each wrapping a single settable double. Most operations
 * widen the struct to the general DimValue and let DimValue do comparison, arithmetic, parsing,
 * formatting and equality. Where a conductance result is needed, they then apply the explicit cast
 * back, which rescales it into the struct's own unit. That explicit cast is the gatekeeper: it
 * rejects any value whose dimension is not electric conductance and converts the rest.
 * Data-contract serialization goes through a private string property that writes invariant text
 * and reads back any conductance unit.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Globalization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Holds a conductance whose unit is fixed to microsiemens. Only the number is stored, so the
    /// unit never travels with the data and two instances differ only in Value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricConductanceMicrosiemensValueTypeConverter))]
    public struct ElectricConductanceMicrosiemensValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Container for a single value
        /// <summary>
        /// Widening to DimValue attaches the fixed microsiemens unit id; most operators below rely
        /// on this conversion to reuse DimValue's logic.
        /// </summary>
        public static implicit operator DimValue(ElectricConductanceMicrosiemensValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        
        /// <summary>
        /// Narrowing from DimValue accepts any conductance unit and rescales it into microsiemens
        /// through ConvertTo. A DimValue of another dimension throws InvalidCastException with the
        /// formatted IncompatibleUnits message instead of being reinterpreted.
        /// </summary>
        public static explicit operator ElectricConductanceMicrosiemensValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricConductance)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
            }
            return new ElectricConductanceMicrosiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Microsiemens).Value);
        }
        
        /// <summary>
        /// Produces the general conductance type tagged with microsiemens, keeping the number
        /// unchanged.
        /// </summary>
        public static implicit operator ElectricConductanceValue(ElectricConductanceMicrosiemensValue value)
        {
            return new ElectricConductanceValue(value.Value, value.Unit);
        }
        
        /// <summary>
        /// Goes the other way by converting the general value into microsiemens first, so a value
        /// held in siemens arrives rescaled rather than copied digit for digit.
        /// </summary>
        public static implicit operator ElectricConductanceMicrosiemensValue(ElectricConductanceValue value)
        {
            return new ElectricConductanceMicrosiemensValue(value.ConvertTo(ElectricConductanceUnit.Microsiemens).Value);
        }
        
        /// <summary>
        /// Drops the unit: the caller gets the raw microsiemens number.
        /// </summary>
        public static implicit operator double(ElectricConductanceMicrosiemensValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// A bare double is taken to be in microsiemens, so assigning 5.0 yields 5 microsiemens; no
        /// scaling happens here.
        /// </summary>
        public static implicit operator ElectricConductanceMicrosiemensValue(double value)
        {
            return new ElectricConductanceMicrosiemensValue(value);
        }



        
        /// <summary>
        /// Equality and the four ordering operators all widen both sides to DimValue, so their
        /// results follow the rules DimValue applies rather than a plain comparison of Value.
        /// </summary>
        public static bool operator ==(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }



        /// <summary>
        /// Negation works on the stored number directly; no round trip through DimValue is needed
        /// since the unit cannot change.
        /// </summary>
        public static ElectricConductanceMicrosiemensValue operator -(ElectricConductanceMicrosiemensValue dv)
        {
            return new ElectricConductanceMicrosiemensValue(-dv.Value);
        }

        /// <summary>
        /// Sum and difference are computed as DimValue and then passed through the explicit cast,
        /// which converts the result back to microsiemens whatever unit DimValue returns.
        /// </summary>
        public static ElectricConductanceMicrosiemensValue operator +(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (ElectricConductanceMicrosiemensValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricConductanceMicrosiemensValue operator -(ElectricConductanceMicrosiemensValue left, ElectricConductanceMicrosiemensValue right)
        {
            return (ElectricConductanceMicrosiemensValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Scaling by a plain number keeps the unit: 3 microsiemens times 2 gives 6 microsiemens.
        /// The next overload is the mirror, so the factor may appear on either side.
        /// </summary>
        public static ElectricConductanceMicrosiemensValue operator *(ElectricConductanceMicrosiemensValue left, double right)
        {
            return new ElectricConductanceMicrosiemensValue(left.Value * right);
        }

        public static ElectricConductanceMicrosiemensValue operator *(double left, ElectricConductanceMicrosiemensValue right)
        {
            return new ElectricConductanceMicrosiemensValue(left * right.Value);
        }

        /// <summary>
        /// Multiplying by another dimensional value can change the dimension, so the result stays a
        /// DimValue rather than this struct.
        /// </summary>
        public static DimValue operator *(ElectricConductanceMicrosiemensValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// The quotient is computed on the raw number, e.g. 8 / 2 gives a DimValue of 4
        /// microsiemens, which the explicit cast accepts. With a zero divisor the double division
        /// yields infinity or NaN before that cast, following IEEE rules.
        /// </summary>
        public static ElectricConductanceMicrosiemensValue operator /(ElectricConductanceMicrosiemensValue left, double right)
        {
            return (ElectricConductanceMicrosiemensValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// A plain number over a conductance is built as a dimensionless DimValue divided by this
        /// one, so the result's unit is whatever DimValue division gives, not conductance.
        /// </summary>
        public static DimValue operator /(double left, ElectricConductanceMicrosiemensValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Dividing by a dimensional value is left entirely to DimValue.
        /// </summary>
        public static DimValue operator /(ElectricConductanceMicrosiemensValue left, DimValue right)
        {
            return (DimValue)left / right;
        }



        /// <summary>
        /// Passes microsiemens as the unit id to DimValue.TryParse, and a successful parse is cast,
        /// which rescales it to microsiemens. On failure dv is set to default, whose Value is 0,
        /// and false is returned.
        /// </summary>
        public static bool TryParse(string s, out ElectricConductanceMicrosiemensValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, ElectricConductanceMicrosiemensUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (ElectricConductanceMicrosiemensValue)temp;
                return result;
            }
            dv = default(ElectricConductanceMicrosiemensValue);
            return result;
        }

        /// <summary>
        /// Same flow as the shorter overload, but forwards the format provider and preferences so
        /// culture-specific text can be read.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceMicrosiemensValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, provider, preferences, ElectricConductanceMicrosiemensUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (ElectricConductanceMicrosiemensValue)temp;
                return result;
            }
            dv = default(ElectricConductanceMicrosiemensValue);
            return result;
        }

        /// <summary>
        /// The parsed value goes through the explicit cast, so text naming a unit of another
        /// dimension ends in InvalidCastException.
        /// </summary>
        public static ElectricConductanceMicrosiemensValue Parse(string s)
        {
            return (ElectricConductanceMicrosiemensValue)DimValue.Parse(s, ElectricConductanceMicrosiemensUnit.Instance.Id);
        }

        /// <summary>
        /// Preferences defaults to null and is passed unchanged to DimValue.Parse together with the
        /// provider.
        /// </summary>
        public static ElectricConductanceMicrosiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricConductanceMicrosiemensValue)DimValue.Parse(s, ElectricConductanceMicrosiemensUnit.Instance.Id, provider, preferences);
        }

        #endregion

        /// <summary>
        /// Stores the number as microsiemens with no conversion.
        /// </summary>
        public ElectricConductanceMicrosiemensValue(double value)
        {
            Value = value;
        }
        
        /// <summary>
        /// Parses with microsiemens as the unit id and then converts explicitly, so text in another
        /// conductance unit ends up rescaled into the stored number.
        /// </summary>
        public ElectricConductanceMicrosiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Microsiemens, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Microsiemens).Value;
        }
        
        #region Properties
        /// <summary>
        /// The only stored state. It has a public setter, so a copy of the struct can be changed in
        /// place without affecting other copies.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Always microsiemens; every conversion in this struct keys off this constant.
        /// </summary>
        public ElectricConductanceUnit Unit
        {
            get { return ElectricConductanceUnit.Microsiemens; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Looks the unit object up in DimUnitRepository by id on each access.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion

        #region Static Members
        
        
        /// <summary>
        /// Shared zero instance; it equals default, since both have Value 0.
        /// </summary>
        public static readonly ElectricConductanceMicrosiemensValue Zero = new ElectricConductanceMicrosiemensValue(0);
#endregion

        #region Methods
        #region Unit-specific methods
        /// <summary>
        /// Returns a new instance; this one is not changed even though Value is settable.
        /// </summary>
        public ElectricConductanceMicrosiemensValue Abs()
        {
            return new ElectricConductanceMicrosiemensValue(Math.Abs(Value));
        }

        #endregion

        #region Conversion and auto-selection of unit
        /// <summary>
        /// If the repository marks microsiemens as the standard unit, the value is returned as is.
        /// Otherwise it is converted to siemens through DimUnitConverter, and the converted
        /// DimValue is cast to the general type.
        /// </summary>
        public ElectricConductanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricConductanceValue)this;
            }
            else
            {
                return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricConductanceUnit.Siemens);
            }
        }

        
        /// <summary>
        /// Returns the general conductance type so the caller can ask for any conductance unit, not
        /// only microsiemens.
        /// </summary>
        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }
        
        /// <summary>
        /// Asks DimUnitConverter whether the fixed unit can reach the requested id, without
        /// converting anything.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// The interface version returns the converted DimValue as it is, so its unit can differ
        /// from this struct's fixed unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// A fixed-unit type keeps its unit, so automatic selection returns this instance boxed,
        /// ignoring the preferred system.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }
        #endregion

        #region Object Methods

        /// <summary>
        /// Anything that is not an IDimValue, null included, compares as equal (0). Otherwise the
        /// other value is wrapped in a DimValue and this struct is widened to DimValue for the &lt;
        /// and &gt; checks, so 2 microsiemens against a larger conductance gives -1.
        /// </summary>
        public int CompareTo(object other)
        {
            IDimValue o = other as IDimValue;
            if (o == null)
            {
                // cannot compare dimensional value to something that is not dimensional - undefined result
                return 0;
            }
            DimValue dv = new DimValue(o);
            return this < dv ? -1 : this > dv ? +1 : 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Delegates to DimValue.Equals with the original object; GetHashCode below also defers
            // to DimValue, so both follow DimValue's rules.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Every ToString overload widens to DimValue and passes true as the last argument, so they
        /// differ only in which format, provider and preferences are forwarded.
        /// </summary>
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Produces the culture-invariant text that SerValue writes during serialization.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion
        #endregion

        #region IConvertible implementation

        TypeCode IConvertible.GetTypeCode()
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

        /// <summary>
        /// Formats with the given provider and null preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return ToString(provider, (IDimPreferences)null);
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

        /// <summary>
        /// Returns the raw microsiemens number; the provider is not used.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }



        /// <summary>
        /// Checks run in order: the general conductance type, double, DimValue, and IDimValue,
        /// which also gets a boxed DimValue. Any other type must be registered in
        /// DimUnitRepository.UnitsByType with the conductance dimension. If the nanosiemens struct
        /// is registered, for example, the value is converted to that unit and the number is passed
        /// to its constructor through Activator. Anything else throws NotSupportedException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricConductanceValue))
            {
                return (ElectricConductanceValue)this;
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
                return (DimValue)this;
            }
            IDimUnit dimUnit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) 
                && dimUnit.Dimension == Dimension.ElectricConductance)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            }
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Serialization stores the invariant string from ToInvariantAsIsString under the member
        /// name Value, rather than the bare double.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }

            // Reading parses in the invariant culture with the conductance dimension passed to
            // DimValue.Parse, then converts to microsiemens, so data written in another
            // conductance unit is rescaled on load.
            set
            {
                DimValue dv = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Microsiemens).Value;
            }
        }
    }

    /// <summary>
    /// Nanosiemens counterpart of the struct above: the same members and conversion flow, with the
    /// number always held in nanosiemens.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(ElectricConductanceNanosiemensValueTypeConverter))]
    public struct ElectricConductanceNanosiemensValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Container for a single value
        /// <summary>
        /// Attaches the nanosiemens unit id when widening.
        /// </summary>
        public static implicit operator DimValue(ElectricConductanceNanosiemensValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }
        
        /// <summary>
        /// Guards the dimension first and throws InvalidCastException for anything that is not
        /// conductance. A microsiemens or siemens DimValue is rescaled into nanosiemens, which is
        /// how arithmetic and parsing below return to this type.
        /// </summary>
        public static explicit operator ElectricConductanceNanosiemensValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ElectricConductance)
            {
                throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
            }
            return new ElectricConductanceNanosiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Nanosiemens).Value);
        }
        
        public static implicit operator ElectricConductanceValue(ElectricConductanceNanosiemensValue value)
        {
            return new ElectricConductanceValue(value.Value, value.Unit);
        }
        
        /// <summary>
        /// Converts into nanosiemens before constructing, so the number is rescaled rather than
        /// copied.
        /// </summary>
        public static implicit operator ElectricConductanceNanosiemensValue(ElectricConductanceValue value)
        {
            return new ElectricConductanceNanosiemensValue(value.ConvertTo(ElectricConductanceUnit.Nanosiemens).Value);
        }
        
        public static implicit operator double(ElectricConductanceNanosiemensValue value)
        {
            return value.Value;
        }
        
        /// <summary>
        /// Interprets a bare double as nanosiemens: 250.0 becomes 250 nanosiemens.
        /// </summary>
        public static implicit operator ElectricConductanceNanosiemensValue(double value)
        {
            return new ElectricConductanceNanosiemensValue(value);
        }



        
        /// <summary>
        /// All six comparison operators widen both operands to DimValue and return its answer.
        /// </summary>
        public static bool operator ==(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }



        public static ElectricConductanceNanosiemensValue operator -(ElectricConductanceNanosiemensValue dv)
        {
            return new ElectricConductanceNanosiemensValue(-dv.Value);
        }

        /// <summary>
        /// The DimValue sum is cast back, which converts it into nanosiemens.
        /// </summary>
        public static ElectricConductanceNanosiemensValue operator +(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (ElectricConductanceNanosiemensValue)((DimValue)left + (DimValue)right);
        }

        public static ElectricConductanceNanosiemensValue operator -(ElectricConductanceNanosiemensValue left, ElectricConductanceNanosiemensValue right)
        {
            return (ElectricConductanceNanosiemensValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplying by a factor scales only the stored number: 250 nanosiemens times 4 gives
        /// 1000 nanosiemens, still in nanosiemens.
        /// </summary>
        public static ElectricConductanceNanosiemensValue operator *(ElectricConductanceNanosiemensValue left, double right)
        {
            return new ElectricConductanceNanosiemensValue(left.Value * right);
        }

        public static ElectricConductanceNanosiemensValue operator *(double left, ElectricConductanceNanosiemensValue right)
        {
            return new ElectricConductanceNanosiemensValue(left * right.Value);
        }

        public static DimValue operator *(ElectricConductanceNanosiemensValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        /// <summary>
        /// Computes on the raw number, e.g. 900 / 3 gives a DimValue of 300 nanosiemens, which the
        /// explicit cast then accepts as conductance.
        /// </summary>
        public static ElectricConductanceNanosiemensValue operator /(ElectricConductanceNanosiemensValue left, double right)
        {
            return (ElectricConductanceNanosiemensValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
        }

        /// <summary>
        /// The result is left as DimValue because a number over a conductance is not a conductance.
        /// </summary>
        public static DimValue operator /(double left, ElectricConductanceNanosiemensValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(ElectricConductanceNanosiemensValue left, DimValue right)
        {
            return (DimValue)left / right;
        }



        /// <summary>
        /// On success the parsed DimValue is cast into nanosiemens; on failure dv becomes default
        /// with Value 0 and the method returns false.
        /// </summary>
        public static bool TryParse(string s, out ElectricConductanceNanosiemensValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, ElectricConductanceNanosiemensUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (ElectricConductanceNanosiemensValue)temp;
                return result;
            }
            dv = default(ElectricConductanceNanosiemensValue);
            return result;
        }

        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceNanosiemensValue dv)
        {
            DimValue temp;
            bool result = DimValue.TryParse(s, provider, preferences, ElectricConductanceNanosiemensUnit.Instance.Id, out temp);
            if (result)
            {
                dv = (ElectricConductanceNanosiemensValue)temp;
                return result;
            }
            dv = default(ElectricConductanceNanosiemensValue);
            return result;
        }

        public static ElectricConductanceNanosiemensValue Parse(string s)
        {
            return (ElectricConductanceNanosiemensValue)DimValue.Parse(s, ElectricConductanceNanosiemensUnit.Instance.Id);
        }

        /// <summary>
        /// Throws from the explicit cast when the text names a unit of another dimension.
        /// </summary>
        public static ElectricConductanceNanosiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ElectricConductanceNanosiemensValue)DimValue.Parse(s, ElectricConductanceNanosiemensUnit.Instance.Id, provider, preferences);
        }

        #endregion

        public ElectricConductanceNanosiemensValue(double value)
        {
            Value = value;
        }
        
        /// <summary>
        /// Nanosiemens is passed as the unit id to the parser, and the parsed value is converted
        /// explicitly before storing.
        /// </summary>
        public ElectricConductanceNanosiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Nanosiemens, provider, preferences);
            Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Nanosiemens).Value;
        }
        
        #region Properties
        /// <summary>
        /// Sole stored field; changing it on a copy leaves the original untouched.
        /// </summary>
        public double Value { get; set; }

        public ElectricConductanceUnit Unit
        {
            get { return ElectricConductanceUnit.Nanosiemens; }
        }

        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Resolved from DimUnitRepository at every access, not cached.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }
        #endregion

        #region Static Members
        
        
        public static readonly ElectricConductanceNanosiemensValue Zero = new ElectricConductanceNanosiemensValue(0);
#endregion

        #region Methods
        #region Unit-specific methods
        public ElectricConductanceNanosiemensValue Abs()
        {
            return new ElectricConductanceNanosiemensValue(Math.Abs(Value));
        }

        #endregion

        #region Conversion and auto-selection of unit
        /// <summary>
        /// Returns this value unchanged when nanosiemens is the repository's standard unit,
        /// otherwise converts to siemens.
        /// </summary>
        public ElectricConductanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricConductanceValue)this;
            }
            else
            {
                return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricConductanceUnit.Siemens);
            }
        }

        
        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            return (ElectricConductanceValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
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
        /// Ignores the preferred unit system and returns this instance, since the unit is fixed.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }
        #endregion

        #region Object Methods

        /// <summary>
        /// Returns 0 for null or any non-dimensional object, so such items sort as equal to this
        /// one. Otherwise it compares against a DimValue built from the other value.
        /// </summary>
        public int CompareTo(object other)
        {
            IDimValue o = other as IDimValue;
            if (o == null)
            {
                // cannot compare dimensional value to something that is not dimensional - undefined result
                return 0;
            }
            DimValue dv = new DimValue(o);
            return this < dv ? -1 : this > dv ? +1 : 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Equality and hashing both defer to DimValue, so both follow its rules.
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #endregion
        #endregion

        #region IConvertible implementation

        TypeCode IConvertible.GetTypeCode()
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
            return ToString(provider, (IDimPreferences)null);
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
            return Value;
        }



        /// <summary>
        /// Same ordered checks as the microsiemens version. The repository branch converts into the
        /// target type's unit and builds the target by calling its constructor with one double, so
        /// that type needs such a constructor.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(ElectricConductanceValue))
            {
                return (ElectricConductanceValue)this;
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
                return (DimValue)this;
            }
            IDimUnit dimUnit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) 
                && dimUnit.Dimension == Dimension.ElectricConductance)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);
            }
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Serialized under the name Value as invariant text.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get
            {
                return ToInvariantAsIsString();
            }

            // Deserialization parses in the invariant culture with the conductance dimension and
            // stores the result converted to nanosiemens.
            set
            {
                DimValue dv = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture, null);
                Value = dv.ConvertTo((DimUnitId)ElectricConductanceUnit.Nanosiemens).Value;
            }
        }
    }
}
