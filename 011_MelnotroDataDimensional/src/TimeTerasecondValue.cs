using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;
#pragma warning disable 0618 // ObsoleteAttribute

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a dimensional value for unit <see cref="TimeTerasecondUnit"/> 
    /// and provides explicit arithmetical operations and conversion operations.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
    [TypeConverter(typeof(TimeTerasecondValueTypeConverter))]
    public struct TimeTerasecondValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Represents the zero value for this instance of <see cref="TimeTerasecondValue"/>.
        /// </summary>
        public static readonly TimeTerasecondValue Zero = new TimeTerasecondValue(0d);
        
        /// <summary>
        /// Performs an implicit conversion from <see cref="TimeTerasecondValue"/> to <see cref="DimValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static implicit operator DimValue(TimeTerasecondValue value)
        {
            // The value is copied into a DimValue unchanged; the terasecond unit travels with it,
            // so no scaling happens here and later arithmetic on DimValue can rescale by unit.
            return new DimValue(value.Value, value.Unit);
        }
        
        /// <summary>
        /// Explicitly converts the value of a <see cref="DimValue"/> instance to a 
        /// <see cref="TimeTerasecondValue"/>. If the current instance of <see cref="DimValue"/> 
        /// is not of type <see cref="TimeTerasecondValue"/>, it will be explicitly 
        /// converted to <see cref="TimeTerasecondValue"/> units.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static explicit operator TimeTerasecondValue(DimValue value)
        {
            // Only the time dimension is accepted; any other dimension throws InvalidCastException
            // with the unit and Dimension.Time in the message, rather than silently reinterpreting
            // the number.
            if (value.DimUnit.Dimension != Dimension.Time)
            {
                 throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Time));
            }
            // Any time unit is rescaled into teraseconds, so a DimValue of 1000 gigasecond becomes
            // a TimeTerasecondValue whose Value is 1.
            return new TimeTerasecondValue(value.ConvertTo(TimeUnit.Terasecond).Value);
        }
        
        /// <summary>
        /// Performs an implicit conversion from <see cref="TimeTerasecondValue"/> 
        /// to <see cref="TimeValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        /// Converts the current instance of <see cref="TimeTerasecondValue"/> to its equivalent,
        /// ignoring unit scaling.
        /// </remarks>
        public static implicit operator TimeValue(TimeTerasecondValue value)
        {
            // The stored number and the terasecond unit are both passed on, so the resulting
            // TimeValue still denotes the same duration.
            return new TimeValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="TimeValue"/> 
        /// to <see cref="TimeTerasecondValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        /// Converts the current instance of <see cref="TimeValue"/> to its equivalent
        /// in <see cref="TimeUnit.Terasecond"/> units.
        /// </remarks>
        public static implicit operator TimeTerasecondValue(TimeValue value)
        {
            // The TimeValue is rescaled into teraseconds first; a TimeValue of 500 gigasecond
            // gives a Value of 0.5 here.
            return new TimeTerasecondValue(value.ConvertTo(TimeUnit.Terasecond).Value);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="TimeTerasecondValue"/> 
        /// to <see cref="System.Double"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        /// Converts the current instance of <see cref="TimeTerasecondValue"/> to its equivalent 
        /// <see cref="System.Double"/> value, ignoring unit scaling.
        /// </remarks>
        public static implicit operator double(TimeTerasecondValue value)
        {
            // This yields the raw terasecond count with no unit; 3 Ts becomes 3.0, not 3e12
            // seconds, so callers mixing units through double lose the scale.
            return value.Value;
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="System.Double"/> 
        /// to <see cref="TimeTerasecondValue"/>.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        /// Converts the current instance of <see cref="System.Double"/> to its equivalent
        /// <see cref="TimeTerasecondValue"/>, ignoring unit scaling.
        /// </remarks>
        public static implicit operator TimeTerasecondValue(double value)
        {
            // The double is taken as a terasecond count as it stands; assigning 5.0 means 5 Ts.
            return new TimeTerasecondValue(value);
        }
        
        /// <summary>
        /// Determines whether two <see cref="TimeTerasecondValue"/> specified
        /// instances are equal. Returns <c>true</c> if they are equal, <c>false</c>
        /// otherwise.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            // Equality is decided by DimValue, so the rule for comparing doubles lives there and
            // not in this struct.
            return (DimValue) left == (DimValue) right;
        }

        /// <summary>
        /// Determines whether two <see cref="TimeTerasecondValue"/> specified
        /// instances are not equal. Returns <c>true</c> if they are not equal, <c>false</c>
        /// otherwise.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            // Uses the same DimValue rule as ==, so the two operators stay consistent.
            return (DimValue) left != (DimValue) right;
        }

        /// <summary>
        /// Determines whether the first specified <see cref="TimeTerasecondValue"/> 
        /// is less than the second specified <see cref="TimeTerasecondValue"/>.
        /// Returns <c>true</c> if the first value is less than the second value,
        /// <c>false</c> otherwise.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator <(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            // Ordering is delegated to DimValue; both sides carry the same unit here, so no
            // rescaling takes part.
            return (DimValue) left < (DimValue) right;
        }

        /// <summary>
        /// Determines whether the first specified <see cref="TimeTerasecondValue"/> 
        /// is less than or equal to the second specified <see cref="TimeTerasecondValue"/>
        /// Returns <c>true</c> if the first value is less than or equal to the second value,
        /// <c>false</c> otherwise.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator <=(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            return (DimValue) left <= (DimValue) right;
        }

        /// <summary>
        /// Determines whether the first specified <see cref="TimeTerasecondValue"/> 
        /// is greater than the second specified <see cref="TimeTerasecondValue"/>.
        /// Returns <c>true</c> if the first value is greater than the second value,
        /// <c>false</c> otherwise.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator >(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            return (DimValue) left > (DimValue) right;
        }

        /// <summary>
        /// Determines whether the first specified <see cref="TimeTerasecondValue"/> 
        /// is greater than or equal to the second specified 
        /// <see cref="TimeTerasecondValue"/>. Returns <c>true</c> if the first value 
        /// is greater than or equal to the second value, <c>false</c> otherwise.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator >=(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            return (DimValue) left >= (DimValue) right;
        }

        /// <summary>
        /// Negates the value of a specified <see cref="TimeTerasecondValue"/>.
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public static TimeTerasecondValue operator -(TimeTerasecondValue dv)
        {
            // Negation works directly on the stored number because the unit stays teraseconds.
            return new TimeTerasecondValue(-dv.Value);
        }

        /// <summary>
        /// Adds two specified <see cref="TimeTerasecondValue"/> instances.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static TimeTerasecondValue operator +(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            // The sum is formed as DimValue and cast back, which passes through the dimension
            // check and a terasecond conversion; both operands share the unit, so 1 Ts + 2 Ts
            // gives 3 Ts.
            return (TimeTerasecondValue) ((DimValue) left + (DimValue) right);
        }

        /// <summary>
        /// Subtracts a specified <see cref="TimeTerasecondValue"/> from 
        /// another specified <see cref="TimeTerasecondValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static TimeTerasecondValue operator -(TimeTerasecondValue left, TimeTerasecondValue right)
        {
            // Same route as addition: DimValue subtraction, then the explicit cast back to
            // teraseconds.
            return (TimeTerasecondValue) ((DimValue) left - (DimValue) right);
        }

        /// <summary>
        /// Multiplies a specified <see cref="TimeTerasecondValue"/> by a specified
        /// <see cref="System.Double"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static TimeTerasecondValue operator *(TimeTerasecondValue left, double right)
        {
            // Scaling by a plain number keeps the unit, so the product is stored as it is: 4 Ts *
            // 2.5 = 10 Ts.
            return new TimeTerasecondValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a specified <see cref="System.Double"/> by a specified
        /// <see cref="TimeTerasecondValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static TimeTerasecondValue operator *(double left, TimeTerasecondValue right)
        {
            return new TimeTerasecondValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a specified <see cref="TimeTerasecondValue"/> by 
        /// a <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator *(TimeTerasecondValue left, DimValue right)
        {
            // The result is a general DimValue because multiplying by another dimensional value
            // can change the dimension.
            return (DimValue) left * right;
        }

        /// <summary>
        /// Divides a specified <see cref="TimeTerasecondValue"/> by a 
        /// specified <see cref="System.Double"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static TimeTerasecondValue operator /(TimeTerasecondValue left, double right)
        {
            // Division by a double is built as a DimValue and cast back, so the result again
            // passes the time check; division by zero follows double rules and gives infinity or
            // NaN.
            return  (TimeTerasecondValue) new DimValue(left.Value/right, left.Unit);
        }

        /// <summary>
        /// Divides a specified <see cref="System.Double"/> by a specified
        /// <see cref="TimeTerasecondValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        /// <remarks>
        /// Result has <see cref="DimensionlessGeneralUnit.Instance"/>.
        /// </remarks>
        public static DimValue operator /(double left, TimeTerasecondValue right)
        {
            // The dividend is wrapped as a dimensionless value so DimValue division yields an
            // inverse-time quantity, which cannot be held in this struct.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;
        }

        /// <summary>
        /// Divides a specified <see cref="TimeTerasecondValue"/> by a 
        /// specified <see cref="DimValue"/>.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static DimValue operator /(TimeTerasecondValue left, DimValue right)
        {
            // The quotient may have any dimension, so it stays a DimValue.
            return (DimValue) left / right;
        }

        /// <summary>
        /// Converts the specified string representation of a value into
        /// the equivalent <see cref="TimeTerasecondValue"/> instance, using
        /// <see cref="TimeTerasecondUnit.Instance"/> as the default dimensional unit. 
        /// A return value indicates whether the conversion succeeded or failed.
        /// </summary>
        /// <param name="s">
        /// A string containing a value to parse.
        /// </param>
        /// <param name="dv">
        /// When this method returns, contains a <see cref="TimeTerasecondValue"/> value 
        /// that is equivalent to the value contained in <paramref name="s"/>, if
        /// the conversion succeeded, or zero if the conversion failed.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="s"/> was converted successfully;
        /// otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="s"/> is <c>null</c>.
        /// </exception>
        public static bool TryParse(string s, out TimeTerasecondValue dv)
        {
            DimValue temp;
            // A bare number in the text is read as teraseconds; a string with another time unit is
            // rescaled by the cast below.
            bool result = DimValue.TryParse(s, TimeTerasecondUnit.Instance.Id, out temp);
            if (result)
            {
                // The cast throws InvalidCastException when the parsed text names a unit of
                // another dimension, so this method can throw despite being a Try method.
                dv = (TimeTerasecondValue)temp;
                return result;
            }
            // On failure the out value is the default struct, whose Value is 0.
            dv = default(TimeTerasecondValue);
            return result;
        }
        
        /// <summary>
        /// Converts the specified string representation of a value into equivalent  
        /// <see cref="TimeTerasecondValue"/>, using the provided 
        /// <see cref="System.IFormatProvider"/> and, optionally, the 
        /// <see cref="IDimPreferences"/>as parsing preferences, and using 
        /// <see cref="TimeTerasecondUnit.Instance"/> as the default 
        /// dimensional unit. A return value indicates whether the conversion 
        /// succeeded or failed.
        /// </summary>
        /// <param name="s">
        /// A string containing a value to parse. 
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information
        /// about <paramref name="s"/>. 
        /// </param>
        /// <param name="preferences">
        /// An instance of <see cref="IDimPreferences"/> specifying user preferences 
        /// used when matching unit commands. Can be <c>null</c>.
        /// </param>
        /// <param name="dv">
        /// When this method returns, contains a <see cref="TimeTerasecondValue"/> value 
        /// that is equivalent to the value contained in <paramref name="s"/>, if
        /// the conversion succeeded, or zero if the conversion failed.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="s"/> was converted successfully;
        /// otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="s"/> is <c>null</c>.
        /// </exception>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out TimeTerasecondValue dv)
        {
            DimValue temp;
            // Same as the simpler overload but with caller culture and unit preferences; the
            // default unit is still teraseconds.
            bool result = DimValue.TryParse(s, provider, preferences, TimeTerasecondUnit.Instance.Id, out temp);
            if (result)
            {
                // A unit of another dimension in the text makes this cast throw rather than return
                // false.
                dv = (TimeTerasecondValue)temp;
                return result;
            }
            // On failure the out value is zero teraseconds.
            dv = default(TimeTerasecondValue);
            return result;
        }
        
        /// <summary>
        /// Converts the specified string representation of a value into the
        /// equivalent <see cref="TimeTerasecondValue"/> instance, using
        /// <see cref="TimeTerasecondUnit.Instance"/> as the default dimensional unit. 
        /// </summary>
        /// <param name="s">
        /// A string containing a value to parse. 
        /// </param>
        /// <returns>
        /// An instance of <see cref="TimeTerasecondValue"/> equivalent to the 
        /// dimensional value contained in <paramref name="s"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="s"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="FormatException">
        /// <paramref name="s"/> cannot be parsed successfully. See inner exception
        /// for more details.
        /// </exception>
        public static TimeTerasecondValue Parse(string s)
        {
            // A number with no unit is read as teraseconds, and a unit of another dimension makes
            // the cast throw InvalidCastException.
            return (TimeTerasecondValue) DimValue.Parse(s, TimeTerasecondUnit.Instance.Id);
        }
        
        /// <summary>
        /// Converts the specified string representation of a value into the equivalent 
        /// <see cref="TimeTerasecondValue"/> instance, using the provided 
        /// <see cref="System.IFormatProvider"/> and, optionally, the 
        /// <see cref="IDimPreferences"/>as parsing preferences, and using 
        /// <see cref="TimeTerasecondUnit.Instance"/> as the default dimensional unit.
        /// </summary>
        /// <param name="s">
        /// A string containing a value to parse. 
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information
        /// about <paramref name="s"/>. If <c>null</c>, the 
        /// <see cref="System.Globalization.CultureInfo.CurrentCulture"/> is used.
        /// </param>
        /// <param name="preferences">
        /// An instance of <see cref="IDimPreferences"/> specifying user preferences 
        /// used when matching unit commands. Can be <c>null</c>.
        /// </param>
        /// <returns>
        /// An instance of <see cref="TimeTerasecondValue"/> equivalent to the 
        /// dimensional value contained in <paramref name="s"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="s"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="FormatException">
        /// <paramref name="s"/> cannot be parsed successfully. See inner exception
        /// for more details.
        /// </exception>
        public static TimeTerasecondValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            // Like Parse(string) but with an explicit culture and preferences; the cast back
            // applies the same dimension check.
            return (TimeTerasecondValue) DimValue.Parse(s, TimeTerasecondUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Initializes a new instance of <see cref="TimeTerasecondValue"/>
        /// with the specified value. 
        /// </summary>
        /// <param name="value"></param>
        public TimeTerasecondValue(double value)
        {
            // The number is stored as a terasecond count with no check; NaN and infinities are
            // kept as given.
            Value = value;
        }
        
        /// <summary>
        /// Initializes a new instance of <see cref="TimeTerasecondValue"/>
        /// from the specified string representation. If the unit is not specified in the
        /// string representation then <see cref="TimeTerasecondUnit.Instance"/> is assumed. 
        /// </summary>
        /// <param name="s">
        /// A string containing a value to parse. 
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information
        /// about <paramref name="s"/>. If <c>null</c>, the 
        /// <see cref="System.Globalization.CultureInfo.CurrentCulture"/> is used.
        /// </param>
        /// <param name="preferences">
        /// An instance of <see cref="IDimPreferences"/> specifying user preferences 
        /// used when matching unit commands. Can be <c>null</c>.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="s"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="FormatException">
        /// <paramref name="s"/> cannot be parsed successfully. See inner exception
        /// for more details.
        /// </exception>
        public TimeTerasecondValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            DimValue dv = DimValue.Parse(s, (DimUnitId)TimeUnit.Terasecond, provider, preferences);
            // Whatever time unit the text used, the value is stored in teraseconds, so "500 Gs"
            // stores 0.5.
            Value = dv.ConvertTo(TimeUnit.Terasecond).Value;
        }
        
        /// <summary>
        /// The data contract stores a string with its unit instead of the raw double, so reading it
        /// back rescales correctly into teraseconds.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue 
        {
            // The invariant form is used so the serialized text does not depend on the current
            // culture.
            get { return ToInvariantAsIsString(); }
            set
            {
                // Parsing uses the invariant culture to match the getter, so data written on one
                // machine reads the same on another.
                DimValue temp = DimValue.Parse(value, Dimension.Time, CultureInfo.InvariantCulture);
                Value = temp.ConvertTo(TimeUnit.Terasecond).Value;
            }
        }

        /// <summary>
        /// The value for unit <see cref="TimeTerasecondUnit"/>.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Dimensional unit of <see cref="TimeTerasecondUnit"/>.
        /// </summary>
        public TimeUnit Unit
        {
            // The unit is fixed by the type and never stored, so only Value is serialized.
            get { return TimeUnit.Terasecond; }
        }

        /// <summary>
        /// Unique identifier of the unit of this <see cref="IDimValue"/>.
        /// </summary>
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Gets the <see cref="IDimUnit"/> of the current instance.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            // The unit id is looked up in DimUnitRepository, so teraseconds must be registered
            // there or this lookup fails.
            get { return DimUnitRepository.Units[(DimUnitId) Unit]; }
        }

        /// <summary>
        /// Returns a new <see cref="TimeTerasecondValue"/> with the absolute value.
        /// </summary>
        /// <returns></returns>
        public TimeTerasecondValue Abs()
        {
         return new TimeTerasecondValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts the current <see cref="TimeTerasecondValue"/> to its
        /// standard unit system equivalent.
        /// </summary>
        /// <returns>
        /// Equivalent <see cref="TimeValue"/> using <see cref="TimeUnit.Second"/> unit.
        /// </returns>
        public TimeValue ToStandardUnit()
        {
            // If the terasecond unit is marked standard, the value is returned without conversion.
            if (((IDimValue) this).DimUnit.IsStandard)
            {
                return this;
            }
            // Otherwise the value is rescaled to seconds, so 2 Ts becomes 2e12 s.
            return (TimeValue) DimUnitConverter.Convert(this, TimeUnit.Second);
        }

        /// <summary>
        /// Converts the current <see cref="TimeTerasecondValue"/> to an equivalent
        /// <see cref="TimeValue"/> using the specific unit.
        /// </summary>
        /// <param name="unit">Unit to convert to</param>
        /// <returns>
        /// Equivalent <see cref="TimeValue"/> of the requested unit.
        /// </returns>
        public TimeValue ConvertTo(TimeUnit unit)
        {
            return (TimeValue) DimUnitConverter.Convert(this, unit);
        }

        /// <summary>
        /// Determines whether the current <see cref="TimeTerasecondValue"/> can 
        /// be converted to the requested unit.
        /// </summary>
        /// <param name="dimUnitId">Unit to check for.</param>
        /// <returns>
        /// <c>true</c> if the current <see cref="TimeTerasecondValue"/> 
        /// can be converted to the specified value instance; otherwise, <c>false</c>.
        /// </returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // This checks convertibility between units only and never looks at the stored number.
            return DimUnitConverter.CanConvert(Unit, dimUnitId);
        }

        /// <summary>
        /// Converts the current <see cref="IDimValue"/> to an equivalent value 
        /// using the specific unit.</summary>
        /// <param name="dimUnitId">DdimUnitId to convert to</param>
        /// <returns>
        /// Equivalent <see cref="IDimValue"/> of the requested unit.
        /// </returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the best alternative unit for the value inside 
        /// the provided preferred unit system.
        /// </summary>
        /// <param name="preferredSystem">Unit system to constrain the 
        /// conversion.</param>
        /// <returns>
        /// Equivalent <see cref="IDimValue"/> with the automatically selected 
        /// unit.
        /// </returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No other unit is chosen: the value is always returned in teraseconds, whatever
            // system is asked for.
            return this;
        }

        /// <summary>
        /// Compares the current instance to a specified object and returns 
        /// an integer indicating whether the current instance precedes, 
        /// follows, or appears in the same position in the sort order as the 
        /// specified object.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this <see cref="IDimValue"/> instance. 
        /// It can be any instance of <see cref="IDimValue"/>.
        /// </param>
        /// <returns>
        /// If <paramref name="other"/> is not an instance of <see cref="IDimValue"/>, 
        /// the method returns 0; otherwise, 
        /// it returns either -1, 0, or 1 if the current instance has a value that is 
        /// less than, equal to, or greater than the value of <paramref name="other"/>.
        /// </returns> 
        /// <remarks>
        /// The comparison only takes into account the values of the 
        /// two <see cref="IDimValue"/> instances and ignores if they do not
        /// have exactly the same units.
        /// </remarks>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, null included, compares as equal (0) instead of
            // throwing, so sorting mixed lists will not fail but will not order those items.
            if (!(other is IDimValue))
            {
                return 0;
            }
            // The other value is wrapped as a DimValue so the DimValue comparison can handle its
            // unit, and the int result is limited to -1, 0 or 1.
            DimValue dimOther = new DimValue((IDimValue)other);
            if (this < dimOther) {
                return -1;
            }
            if (this > dimOther)
            {
                return 1;
            }
            return 0;
        }
        
        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality is delegated to DimValue so Equals agrees with the == operator.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals, keeping equal values hashed alike.
            return ((DimValue)this).GetHashCode();
        }
        
        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each ToString overload goes through DimValue with the flag set to true.
            return ((DimValue)this).ToString(true);
        }
        
        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation. A parameter specifies how the formatting should be applied.
        /// </summary>
        /// <param name="provider">
        /// An object that supplies formatting information. If <c>null</c>, the value of
        /// <see cref="System.Globalization.CultureInfo.CurrentCulture"/> is used.
        /// </param>
        /// <param name="preferences">
        /// An instance of <see cref="IDimPreferences"/> specifying user preferences. 
        /// If <c>null</c> unit will be displayed normally.
        /// </param>
        /// <returns></returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }
        
        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string
        /// representation using the specified format.
        /// </summary>
        /// <param name="format">
        /// A standard or custom numeric format string. If <c>null</c> then "G" is
        /// used.
        /// </param>
        /// <returns></returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }
        
        /// <summary>
        /// Converts the numeric value of this instance to its equivalent
        /// string representation using the specified format and culture-specific
        /// format information.
        /// </summary>
        /// <param name="format">
        /// A standard or custom numeric format string. If <c>null</c> then "G" is
        /// used.
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information.
        /// If <c>null</c>, the value of
        /// <see cref="System.Globalization.CultureInfo.CurrentCulture"/> is used.
        /// </param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }
        
        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string 
        /// representation using the specified format, culture-specific
        /// format information and specified user preferences. 
        /// </summary>
        /// <param name="format">
        /// A standard or custom numeric format string. 
        /// If <c>null</c> then "G" is used.
        /// </param>
        /// <param name="provider">
        /// An object that supplies culture-specific formatting information. If 
        /// <c>null</c>, the value of 
        /// <see cref="System.Globalization.CultureInfo.CurrentCulture"/> is used.
        /// </param>
        /// <param name="preferences">
        /// An instance of <see cref="IDimPreferences"/> specifying user preferences. 
        /// If <c>null</c> unit will be displayed normally.
        /// </param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }
        
        /// <summary>
        /// Returns a <see cref="string"/> representation of the value
        /// using the raw underlying data (with some invariant cultural assumptions).
        /// </summary>
        /// <returns></returns>
        public string ToInvariantAsIsString()
        {
            // Used by the serialized SerValue member; changing this output changes the stored data
            // format.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        /// <summary>
        /// Returns the <see cref="TypeCode"/>
        /// for <see cref="TimeTerasecondValue"/>. 
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Always returns <see cref="TypeCode.Object"/>.
        /// </remarks>
        TypeCode IConvertible.GetTypeCode()
        {
            // TypeCode.Object tells Convert that this is not a primitive, so conversions go
            // through ToType.
            return TypeCode.Object;
        }
        
        /// <summary>
        /// Every primitive conversion except double and string throws NotSupportedException.
        /// </summary>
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
            // The string form uses the given provider and no unit preferences.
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
            // Gives the raw terasecond count with no scaling, the same as the implicit double
            // conversion.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Known target types are checked first, before the repository lookup below.
            if (conversionType == typeof(TimeValue))
            {
                return (TimeValue) this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible) this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue) this;
            }
            // An interface cannot be created by Activator, so a DimValue is returned for IDimValue
            // requests.
            if (conversionType == typeof(IDimValue))
            {
                // Enforced by the compiler to be implemented using struct
                return (DimValue) this;
            }
            IDimUnit unit;
            // Other value types are resolved through the repository; only types whose registered
            // unit has the time dimension are accepted.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.Time)
            {
                // The value is rescaled into the target unit and passed to that type's constructor
                // that takes one double; a type without such a constructor makes Activator throw.
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
            }
            // Any target that is not known and is not a registered time type is refused.
            throw new NotSupportedException();
        }
    }
}
