using System;
using System.Text;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
    #region LuminousIntensityValue

    /// <summary>
    /// Luminous intensity value with a selectable <see cref="LuminousIntensityUnit" />
    /// </summary>
	[Serializable, DataContract(Namespace = "http://units.example/ns/Data/Dimensional"), TypeConverter(typeof(LuminousIntensityValueTypeConverter))]
	public struct LuminousIntensityValue : IDimValue, IComparable, IFormattable, IConvertible
	{
        #region Conversion

        /// <summary>
        /// Converts a LuminousIntensityValue instance to a DimValue instance
        /// </summary>
        /// <param name="value">The LuminousIntensityValue instance to convert to a DimValue instance</param>
        /// <returns> The resulting DimValue instance (with the same unit)</returns>
        public static implicit operator DimValue(LuminousIntensityValue value) =>
            new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Converts a DimValue instance to a LuminousIntensityValue instance (with the matching <see cref="LuminousIntensityUnit" /> member)
        /// </summary>
        /// <param name="value">The DimValue instance to convert to a LuminousIntensityValue instance</param>
        /// <returns> The resulting LuminousIntensityValue instance</returns>
        public static explicit operator LuminousIntensityValue(DimValue value)
        {
            // The dimension check must come first: the cast below reinterprets the unit id as a
            // LuminousIntensityUnit, so it is only meaningful when the unit belongs to this
            // dimension. Otherwise an InvalidCastException is thrown with the incompatible unit
            // and the expected dimension.
            if (value.DimUnit.Dimension != Dimension.LuminousIntensity) 
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousIntensity));
            // The unit id is carried over as it is and the number is not converted, so a value
            // keeps the unit it was parsed or computed in. This differs from
            // LuminousIntensityCandelaValue, which always converts to candela.
            return new LuminousIntensityValue(value.Value, (LuminousIntensityUnit)value.DimUnitId.UnitId);
        }
        #endregion

        #region Comparison

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityValue is equal to another specified LuminousIntensityValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityValue.</param>
        /// <param name="right">A LuminousIntensityValue.</param>
        /// <returns> true if the left and right values are equal; otherwise, false.</returns>
        public static bool operator ==(LuminousIntensityValue left, LuminousIntensityValue right) => (DimValue) left == (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityValue is not equal to another specified LuminousIntensityValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityValue.</param>
        /// <param name="right">A LuminousIntensityValue.</param>
        /// <returns> true if the left and right values are not equal; otherwise, false.</returns>
        public static bool operator !=(LuminousIntensityValue left, LuminousIntensityValue right) => (DimValue) left != (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityValue is less than another specified LuminousIntensityValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityValue.</param>
        /// <param name="right">A LuminousIntensityValue.</param>
        /// <returns> true if the left value is less than the right value; otherwise, false.</returns>
        public static bool operator <(LuminousIntensityValue left, LuminousIntensityValue right) => (DimValue) left < (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityValue is less than or equal to another specified LuminousIntensityValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityValue.</param>
        /// <param name="right">A LuminousIntensityValue.</param>
        /// <returns> true if the left value is less than or equal to the right value; otherwise, false.</returns>
        public static bool operator <=(LuminousIntensityValue left, LuminousIntensityValue right) => (DimValue) left <= (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityValue is greater than another specified LuminousIntensityValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityValue.</param>
        /// <param name="right">A LuminousIntensityValue.</param>
        /// <returns> true if the left value is greater than the right value; otherwise, false.</returns>
        public static bool operator >(LuminousIntensityValue left, LuminousIntensityValue right) => (DimValue) left > (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityValue is greater than or equal to another specified LuminousIntensityValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityValue.</param>
        /// <param name="right">A LuminousIntensityValue.</param>
        /// <returns> true if the left value is greater than or equal to the right value; otherwise, false.</returns>
        public static bool operator >=(LuminousIntensityValue left, LuminousIntensityValue right) => (DimValue) left >= (DimValue) right;
        #endregion

        #region Math operators

        /// <summary>
        /// Negates a specified LuminousIntensityValue instance's value
        /// </summary>
        /// <param name="dv">A LuminousIntensityValue instance</param>
        /// <returns> A copy of dv with the same Unit as the argument but with its value negated</returns>
        public static LuminousIntensityValue operator -(LuminousIntensityValue dv) =>
            new LuminousIntensityValue(-dv.Value, dv.Unit);

        /// <summary>
        /// Adds two LuminousIntensityValue instances
        /// </summary>
        /// <param name="left">A LuminousIntensityValue that is the left number to add</param>
        /// <param name="right">A LuminousIntensityValue that is the right number to add</param>
        /// <returns> The value of left added to right</returns>
        public static LuminousIntensityValue operator +(LuminousIntensityValue left, LuminousIntensityValue right) =>
            (LuminousIntensityValue) ((DimValue) left + (DimValue) right);

        /// <summary>
        /// Subtracts a LuminousIntensityValue instance from another LuminousIntensityValue instance
        /// </summary>
        /// <param name="left">A LuminousIntensityValue that is the left number to subtract from</param>
        /// <param name="right">A LuminousIntensityValue that is the right number to subtract from <paramref name="left"/></param>
        /// <returns> The value of left subtracted by right</returns>
        public static LuminousIntensityValue operator -(LuminousIntensityValue left, LuminousIntensityValue right) =>
            (LuminousIntensityValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Multiplies the given LuminousIntensityValue instance by the given number
        /// </summary>
        /// <param name="left">A LuminousIntensityValue instance that is the left number to multiply</param>
        /// <param name="right">A Double that is the right number to multiply <paramref name="left"/> by</param>
        /// <returns> A LuminousIntensityValue instance with value the result of multipling left by right while preserving the units of left</returns>
        public static LuminousIntensityValue operator *(LuminousIntensityValue left, double right) => new LuminousIntensityValue(left.Value * right, left.Unit);

        /// <summary>
        /// Multiplies the given number by the given LuminousIntensityValue instance
        /// </summary>
        /// <param name="left">A Double that is the left number to multiply</param>
        /// <param name="right">A LuminousIntensityValue instance that is the right number to multiply <paramref name="left"/> by</param>
        /// <returns> A LuminousIntensityValue with value the result of multipling left by right while preserving the units of right</returns>
        public static LuminousIntensityValue operator *(double left, LuminousIntensityValue right) => new LuminousIntensityValue(left * right.Value, right.Unit);


        // This method is defined because without it, the divides operator arguments become ambiguous for the compiler, since it can also cast its argument to double
        /// <summary>
        /// Multiplies a specified LuminousIntensityValue instance by a specified DimValue instance
        /// </summary>
        /// <param name="left">A LuminousIntensityValue that is the left number to multiply</param>
        /// <param name="right">A DimValue that is the right number to multiply</param>
        /// <returns> The product of left multiplied by right, while preserving the units of left</returns>
        public static DimValue operator *(LuminousIntensityValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Divides a LuminousIntensityValue instance by a number
        /// </summary>
        /// <param name="left">A LuminousIntensityValue that is the left number to divide</param>
        /// <param name="right">A double that is the right number to divide by</param>
        /// <returns> The quotient of left divided by right, while preserving the units of left</returns>
        public static LuminousIntensityValue operator /(LuminousIntensityValue left, double right) => (LuminousIntensityValue) new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// Divides a number by a LuminousIntensityValue instance
        /// </summary>
        /// <param name="left">A double that is the left number to divide</param>
        /// <param name="right">A LuminousIntensityValue that is the right number to divide by</param>
        /// <returns> The result of division</returns>
        public static DimValue operator /(double left, LuminousIntensityValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Divides a LuminousIntensityValue instance by a DimValue instance
        /// </summary>
        /// <param name="left">A LuminousIntensityValue that is the left number to divide</param>
        /// <param name="right">A DimValue that is the right number to divide by</param>
        /// <returns> The quotient of left divided by right, while preserving the units of left</returns>
        public static DimValue operator /(LuminousIntensityValue left, DimValue right) => (DimValue) left / right;

        #endregion

        #region Serialization

        /// <summary>
        /// This field exists only for technical reasons. You should never need to access it in your code.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The value is written with the invariant culture and its own unit, so the setter
            // below can read it back on any machine regardless of the current culture.
            get => ToInvariantAsIsString();
            set
            {
                // The string is parsed with the invariant culture so that it matches the getter.
                // Text of another dimension is refused by the parse instead of being stored with a
                // wrong unit.
                var val = DimValue.Parse(value, Dimension.LuminousIntensity, CultureInfo.InvariantCulture, null);
                // Both the unit and the number come from the parsed text, so a round trip keeps
                // the original unit and performs no conversion.
                Unit = (LuminousIntensityUnit) val.DimUnitId.UnitId;
                Value = val.Value;
            }
        }
        #endregion

        #region Methods and properties

        /// <summary>
        /// Converts string s to a LuminousIntensityValue instance
        /// </summary>
        /// <param name="s">String to convert</param>
        /// <param name="dv">LuminousIntensityValue instance corresponding to s, returned from the method</param>
        /// <returns> True if s was successfully converted, else false</returns>
        public static bool TryParse(string s, out LuminousIntensityValue dv)
        {
            // On failure dv is set to default rather than to a partly parsed value. Any luminous
            // intensity unit found in the text is kept as it is.
            var result = DimValue.TryParse(s, Dimension.LuminousIntensity, out var val);
            if (result)
                dv = (LuminousIntensityValue) val;
            else
                dv = default;
            return result;
        }

        /// <summary> Converts string s to a LuminousIntensityValue instance with the given <see cref="LuminousIntensityUnit" /></summary>
        /// <param name="s">String to convert</param>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /> defining s's unit</param>
        /// <param name="dv">LuminousIntensityValue instance corresponding to s, returned from the method</param>
        /// <returns> True if s was successfully converted, else false</returns>
        public static bool TryParse(string s, LuminousIntensityUnit unit, out LuminousIntensityValue dv)
        {
            // The unit is passed as its DimUnitId. A successful result goes through the explicit
            // cast, which keeps the parsed unit.
            var result = DimValue.TryParse(s, (DimUnitId) unit, out var val);
            if (result)
                dv = (LuminousIntensityValue) val;
            else
                dv = default;
            return result;
        }


        /// <summary>
        /// Converts the specified string to an equivalent LuminousIntensityValue instance using the specified culture-specific format information to parse string
        /// </summary>
        /// <param name="s">String to convert</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="preferences">An optional IDimPrefernces object that supplies culture-specific dimensional parsing information about s</param>
        /// <param name="dv">LuminousIntensityValue instance corresponding to s, returned from the method</param>
        /// <returns> True if s was successfully converted, else false</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousIntensityValue dv)
        {
            // The provider and preferences are passed on unchanged. Preferences may be null.
            var result = DimValue.TryParse(s, provider, preferences, Dimension.LuminousIntensity, out var val);
            if (result)
                dv = (LuminousIntensityValue) val;
            else
                dv = default;
            return result;
        }


        /// <summary>
        /// Converts the specified string s to an equivalent LuminousIntensityValue instance with the given <see cref="LuminousIntensityUnit" />, using the specified culture-specific format information to parse string
        /// </summary>
        /// <param name="s">String to convert</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /> defining s's unit</param>
        /// <param name="preferences">An optional IDimPrefernces object that supplies culture-specific dimensional parsing information about s</param>
        /// <param name="dv">LuminousIntensityValue instance corresponding to s, returned from the method</param>
        /// <returns> True if s was successfully converted, else false</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, LuminousIntensityUnit unit, out LuminousIntensityValue dv)
        {
            // The provider, the preferences and the unit id are all passed on. On failure dv is
            // set to default.
            var result = DimValue.TryParse(s, provider, preferences, (DimUnitId) unit, out var val);
            if (result)
                dv = (LuminousIntensityValue) val;
            else
                dv = default;
            return result;
        }

        /// <summary>
        /// Converts the specified string to an equivalent LuminousIntensityValue instance
        /// </summary>
        /// <param name="s">String to convert</param>
        public static LuminousIntensityValue Parse(string s) => (LuminousIntensityValue) DimValue.Parse(s, Dimension.LuminousIntensity);

        /// <summary> Converts the specified string to an equivalent LuminousIntensityValue instance with the given <see cref="LuminousIntensityUnit" /> </summary>
        /// <param name="s">String to convert</param>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /> defining s's unit</param>
        public static LuminousIntensityValue Parse(string s, LuminousIntensityUnit unit) => (LuminousIntensityValue) DimValue.Parse(s, (DimUnitId) unit);

        /// <summary> Converts the specified string s to an equivalent LuminousIntensityValue instance, using the specified culture-specific format information to parse s </summary>
        /// <param name="s">String to convert</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="preferences">An optional IDimPrefernces object that supplies culture-specific dimensional parsing information about s</param>
        public static LuminousIntensityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (LuminousIntensityValue) DimValue.Parse(s, Dimension.LuminousIntensity, provider, preferences);

        /// <summary> Converts the specified string s to an equivalent LuminousIntensityValue instance with the given <see cref="LuminousIntensityUnit" />, using the specified culture-specific format information to parse s</summary>
        /// <param name="s">String to convert</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /> defining s's unit</param>
        /// <param name="preferences">An optional IDimPrefernces object that supplies culture-specific dimensional parsing information about s</param>
        public static LuminousIntensityValue Parse(string s, LuminousIntensityUnit unit, IFormatProvider provider, IDimPreferences preferences = null) => (LuminousIntensityValue) DimValue.Parse(s, (DimUnitId) unit, provider, preferences);

        /// <summary>
        /// Get the zero value of this value type
        /// </summary>
        public static readonly LuminousIntensityValue Zero = new LuminousIntensityValue(0.0, LuminousIntensityUnit.Candela);


        /// <summary>
        /// Initializes a new instance <see cref="LuminousIntensityValue" /> with the given value and <see cref="LuminousIntensityUnit" /> unit
        /// </summary>
        /// <param name="value">The value for the measurement instance using the given unit</param>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /></param>
        public LuminousIntensityValue(double value, LuminousIntensityUnit unit)
        {
            // The unit is stored without any check that it is a defined enum member.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Initializes a new instance LuminousIntensityValue by parsing a string as this type
        /// </summary>
        /// <param name="s"> The string to parse</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="preferences">An optional IDimension preferences object which provides additional information about how to parse the measurement</param>
        public LuminousIntensityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Both the number and the unit come from the parsed text. A null provider or null
            // preferences are passed on as they are.
            var result = DimValue.Parse(s, Dimension.LuminousIntensity, provider, preferences);
            Value = result.Value;
            Unit = (LuminousIntensityUnit) result.DimUnitId.UnitId;
        }


        /// <summary>
        /// Gets the LuminousIntensityValue's magnitude, or absolute value
        /// </summary>
        /// <returns> A LuminousIntensityValue whose Value is always non-nevative</returns>
        public LuminousIntensityValue Abs()
        {
            // The unit is kept unchanged. Math.Abs leaves NaN as NaN and turns negative infinity
            // into positive infinity.
            return new LuminousIntensityValue(Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts this instance to an equivalent instance with its Unit in its profile's standard unit
        /// </summary>
        /// <returns> A LuminousIntensityValue instance with its Unit in the standard unit</returns>
        public LuminousIntensityValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard
            ? this
            : (LuminousIntensityValue) DimUnitConverter.Convert(this, (DimUnitId)LuminousIntensityUnit.Candela);

        /// <summary>
        /// Converts this instance to an equivalent instance with its Unit in the specified <see cref="LuminousIntensityUnit" /> unit
        /// </summary>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /> to convert this instance's Unit to</param>
        public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit) => (LuminousIntensityValue) DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// This method determines whether the instance can be converted to the unit identified by <paramref name="dimUnitId" />
        /// </summary>
        /// <param name="dimUnitId">The <see cref="DimUnitId" /> to check if conversion is possible to</param>
        ///<returns> true if conversion is possible, false otherwise</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// Converts the instance to a specified dimensional unit id
        /// </summary>
        /// <param name="dimUnitId"> The <see cref="DimUnitId"/> to convert this instance to </param>
        /// <returns> The converted IDimValue instance</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Converts the value's unit depending on its value.
        /// </summary>
        /// <param name="preferredSystem">The preferred system the DimValue will be converted to</param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the measurment's value as a double, using its associated Unit
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the measurement's Unit, a <see cref="LuminousIntensityUnit" />
        /// </summary>
        public LuminousIntensityUnit Unit { get; set; }

        /// <summary>
        /// The enum is cast to a DimUnitId to look up the unit in the repository. A default struct
        /// uses the enum's zero member here.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        /// <summary>
        /// Every DimValue conversion in this type relies on this same enum-to-id cast.
        /// </summary>
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        #endregion

        #region Overridden methods and operators from Object class        

        /// <summary>
        /// CompareTo to compare two DimValue
        /// </summary>
        /// <param name="other">other.</param>
        /// <returns>System.Int32.</returns>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as 0, meaning it is
            // reported as equal rather than causing an exception.
            if (!(other is IDimValue dv))
                return 0;
            var val = new DimValue(dv);
            // The comparison goes through DimValue, so operands in different units are compared by
            // that type's rules. When neither less than nor greater than holds, the result is 0.
            if ((DimValue) this < val)
                return -1;
            return (DimValue) this > val ? 1 : 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the same DimValue, so the pair stays consistent
        /// for use in hashed collections.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue) this).Equals(obj);

        /// <summary>
        /// This must stay in step with Equals above, which uses the same DimValue conversion.
        /// </summary>
        public override int GetHashCode() => ((DimValue) this).GetHashCode();
        #endregion

        #region Interface implementations

        /// <summary>
        /// Object is reported because this is not a primitive type. Callers must go through ToType
        /// or ToString instead.
        /// </summary>
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// This uses the given provider with no dimensional preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, (IDimPreferences) null);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// A bare double cannot say which unit it is in, so this type refuses the conversion. As a
        /// result, a ToType request for double below also ends in NotSupportedException.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => throw new NotSupportedException();

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // This returns a boxed copy of the struct, not a reference to this instance.
            if (conversionType == typeof(LuminousIntensityValue)) return this;
            if (conversionType == typeof(double)) return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue) this;
            if (conversionType == typeof(IDimValue)) return (DimValue) this;
            // Any registered type of this dimension is built by converting to that type's unit id
            // and passing the resulting number as the single constructor argument. The target type
            // therefore needs a public constructor that takes a double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.LuminousIntensity)
                return Activator.CreateInstance(conversionType, (DimUnitConverter.Convert(this, unit.Id)).Value);

            // Every other target type, and a registered type of another dimension, is refused.
            throw new NotSupportedException();
        }

        #endregion

        #region AbstractQuantity overrides

        /// <summary>
        /// This passes no flag. The overloads below pass false, while LuminousIntensityCandelaValue
        /// passes true in the same places.
        /// </summary>
        public override string ToString() => ((DimValue) this).ToString();
		/// <summary>
		/// This passes false as the last argument, whereas LuminousIntensityCandelaValue passes
		/// true in the same place.
		/// </summary>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, false);

		public string ToString(string format) => ((DimValue) this).ToString(format, false);
        public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString(format, provider);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => 
			((DimValue) this).ToString(format, provider, preferences, false);

        /// <summary>
        /// This is the text written by SerValue, so any change here alters the serialized form.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
        #endregion

    }

    #endregion

    #region LuminousIntensityCandelaValue

    /// <summary>
    /// Value with profile, fixed for one unit (e.g. Candela)
    /// </summary>
	[Serializable, DataContract(Namespace = "http://units.example/ns/Data/Dimensional"), TypeConverter(typeof(LuminousIntensityCandelaValueTypeConverter))]
	public struct LuminousIntensityCandelaValue : IDimValue, IComparable, IFormattable, IConvertible
	{
        #region Conversion

        /// <summary>
        /// Converts a LuminousIntensityCandelaValue instance to a DimValue with Candela unit
        /// </summary>
        /// <param name="value">The LuminousIntensityCandelaValue instance to convert to a DimValue instance</param>
        /// <returns> The resulting DimValue instance (with Candela unit)</returns>
        public static implicit operator DimValue(LuminousIntensityCandelaValue value) =>
            new DimValue(value.Value, (DimUnitId)value.Unit);

        /// <summary>
        /// Converts a DimValue instance to a LuminousIntensityCandelaValue instance (with its value converted to Candela)
        /// </summary>
        /// <param name="value">The DimValue instance to convert to a LuminousIntensityCandelaValue instance</param>
        /// <returns> The resulting LuminousIntensityCandelaValue instance</returns>
        public static explicit operator LuminousIntensityCandelaValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.LuminousIntensity) 
                throw new InvalidCastException(string.Format(Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.LuminousIntensity));
            // This struct stores no unit of its own, because Unit is always Candela. The number
            // must therefore be converted to candela here. For example, if a unit had a factor of
            // 1000 to candela, an input of 2.5 would be stored as 2500.
            return new LuminousIntensityCandelaValue(value.ConvertTo((DimUnitId)LuminousIntensityUnit.Candela).Value);
        }

        /// <summary>
        /// Converts a LuminousIntensityCandelaValue instance to a LuminousIntensityValue instance
        /// </summary>
        /// <param name="value">A LuminousIntensityCandelaValue instance</param>
        /// <returns> An equivalent LuminousIntensityValue instance (with Candela unit)</returns>
        public static implicit operator LuminousIntensityValue(LuminousIntensityCandelaValue value) =>
            new LuminousIntensityValue(value.Value, value.Unit);

        /// <summary>
        /// Converts a LuminousIntensityValue instance to a LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="value">A LuminousIntensityValue instance</param>
        /// <returns> An equivalent LuminousIntensityCandelaValue instance with the unit converted  to <see cref="LuminousIntensityCandelaUnit.Instance" /></returns>
        public static implicit operator LuminousIntensityCandelaValue(LuminousIntensityValue value) =>
            new LuminousIntensityCandelaValue(value.ConvertTo(LuminousIntensityUnit.Candela).Value);

        /// <summary>
        /// Converts a LuminousIntensityCandelaValue instance to a double
        /// </summary>
        /// <param name="value">A LuminousIntensityCandelaValue instance</param>
        /// <returns> An double representing the quantity preserving the  <see cref="LuminousIntensityCandelaUnit.Instance" /> as its Unit</returns>
        public static implicit operator double(LuminousIntensityCandelaValue value) => value.Value;

        /// <summary>
        /// Converts a double to a LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="value">A double value in Candela</param>
        /// <returns> An equivalent LuminousIntensityCandelaValue instance with the unit <see cref="LuminousIntensityCandelaUnit.Instance" /></returns>
        public static implicit operator LuminousIntensityCandelaValue(double value) =>
            new LuminousIntensityCandelaValue(value);
        #endregion

        #region Comparison

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityCandelaValue is equal to another specified LuminousIntensityCandelaValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue.</param>
        /// <param name="right">A LuminousIntensityCandelaValue.</param>
        /// <returns> true if the left and right values are equal; otherwise, false.</returns>
        public static bool operator ==(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) => (DimValue) left == (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityCandelaValue is not equal to another specified LuminousIntensityCandelaValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue.</param>
        /// <param name="right">A LuminousIntensityCandelaValue.</param>
        /// <returns> true if the left and right values are not equal; otherwise, false.</returns>
        public static bool operator !=(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) => (DimValue) left != (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityCandelaValue is less than another specified LuminousIntensityCandelaValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue.</param>
        /// <param name="right">A LuminousIntensityCandelaValue.</param>
        /// <returns> true if the left value is less than the right value; otherwise, false.</returns>
        public static bool operator <(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) => (DimValue) left < (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityCandelaValue is less than or equal to another specified LuminousIntensityCandelaValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue.</param>
        /// <param name="right">A LuminousIntensityCandelaValue.</param>
        /// <returns> true if the left value is less than or equal to the right value; otherwise, false.</returns>
        public static bool operator <=(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) => (DimValue) left <= (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityCandelaValue is greater than another specified LuminousIntensityCandelaValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue.</param>
        /// <param name="right">A LuminousIntensityCandelaValue.</param>
        /// <returns> true if the left value is greater than the right value; otherwise, false.</returns>
        public static bool operator >(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) => (DimValue) left > (DimValue) right;

        /// <summary>
        /// Determines whether a specified instance of LuminousIntensityCandelaValue is greater than or equal to another specified LuminousIntensityCandelaValue.
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue.</param>
        /// <param name="right">A LuminousIntensityCandelaValue.</param>
        /// <returns> true if the left value is greater than or equal to the right value; otherwise, false.</returns>
        public static bool operator >=(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) => (DimValue) left >= (DimValue) right;
        #endregion

        #region Math operators

        /// <summary>
        /// Negates a specified LuminousIntensityCandelaValue instance's value
        /// </summary>
        /// <param name="dv">A LuminousIntensityCandelaValue instance</param>
        /// <returns> A copy of dv with the same Unit as the argument but with its value negated</returns>
        public static LuminousIntensityCandelaValue operator -(LuminousIntensityCandelaValue dv) =>
            new LuminousIntensityCandelaValue(-dv.Value);

        /// <summary>
        /// Adds two LuminousIntensityCandelaValue instances
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue that is the left number to add</param>
        /// <param name="right">A LuminousIntensityCandelaValue that is the right number to add</param>
        /// <returns> The value of left added to right</returns>
        public static LuminousIntensityCandelaValue operator +(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) =>
            (LuminousIntensityCandelaValue) ((DimValue) left + (DimValue) right);

        /// <summary>
        /// Subtracts a LuminousIntensityCandelaValue instance from another LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue that is the left number to subtract from</param>
        /// <param name="right">A LuminousIntensityCandelaValue that is the right number to subtract from <paramref name="left"/></param>
        /// <returns> The value of left subtracted by right</returns>
        public static LuminousIntensityCandelaValue operator -(LuminousIntensityCandelaValue left, LuminousIntensityCandelaValue right) =>
            (LuminousIntensityCandelaValue) ((DimValue) left - (DimValue) right);

        /// <summary>
        /// Multiplies the given LuminousIntensityCandelaValue instance by the given number
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue instance that is the left number to multiply</param>
        /// <param name="right">A Double that is the right number to multiply <paramref name="left"/> by</param>
        /// <returns> A LuminousIntensityCandelaValue instance with value the result of multipling left by right while preserving the units of left</returns>
        public static LuminousIntensityCandelaValue operator *(LuminousIntensityCandelaValue left, double right) => new LuminousIntensityCandelaValue(left.Value * right);

        /// <summary>
        /// Multiplies the given number by the given LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="left">A Double that is the left number to multiply</param>
        /// <param name="right">A LuminousIntensityCandelaValue instance that is the right number to multiply <paramref name="left"/> by</param>
        /// <returns> A LuminousIntensityCandelaValue with value the result of multipling left by right while preserving the units of right</returns>
        public static LuminousIntensityCandelaValue operator *(double left, LuminousIntensityCandelaValue right) => new LuminousIntensityCandelaValue(left * right.Value);


        // This method is defined because without it, the divides operator arguments become ambiguous for the compiler, since it can also cast its argument to double
        /// <summary>
        /// Multiplies a specified LuminousIntensityCandelaValue instance by a specified DimValue instance
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue that is the left number to multiply</param>
        /// <param name="right">A DimValue that is the right number to multiply</param>
        /// <returns> The product of left multiplied by right, while preserving the units of left</returns>
        public static DimValue operator *(LuminousIntensityCandelaValue left, DimValue right) => (DimValue) left * right;

        /// <summary>
        /// Divides a LuminousIntensityCandelaValue instance by a number
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue that is the left number to divide</param>
        /// <param name="right">A double that is the right number to divide by</param>
        /// <returns> The quotient of left divided by right, while preserving the units of left</returns>
        public static LuminousIntensityCandelaValue operator /(LuminousIntensityCandelaValue left, double right) => (LuminousIntensityCandelaValue) new DimValue(left.Value / right, (DimUnitId)left.Unit);

        /// <summary>
        /// Divides a number by a LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="left">A double that is the left number to divide</param>
        /// <param name="right">A LuminousIntensityCandelaValue that is the right number to divide by</param>
        /// <returns> The result of division</returns>
        public static DimValue operator /(double left, LuminousIntensityCandelaValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue) right;

        /// <summary>
        /// Divides a LuminousIntensityCandelaValue instance by a DimValue instance
        /// </summary>
        /// <param name="left">A LuminousIntensityCandelaValue that is the left number to divide</param>
        /// <param name="right">A DimValue that is the right number to divide by</param>
        /// <returns> The quotient of left divided by right, while preserving the units of left</returns>
        public static DimValue operator /(LuminousIntensityCandelaValue left, DimValue right) => (DimValue) left / right;

        #endregion

        #region Serialization

        /// <summary>
        /// This field exists only for technical reasons. You should never need to access it in your code.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // The string is parsed with the invariant culture to match the invariant text
                // written by the getter.
                var val = DimValue.Parse(value, Dimension.LuminousIntensity, CultureInfo.InvariantCulture, null);
                // The serialized text may carry any luminous intensity unit. Because this type has
                // no unit field, the parsed number is converted to candela before it is stored, or
                // it would be read back in the wrong scale.
                Value = val.ConvertTo((DimUnitId)LuminousIntensityUnit.Candela).Value;
            }
        }
        #endregion

        #region Methods and properties

        /// <summary>
        /// Converts string s to a LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="s">String to convert</param>
        /// <param name="dv">LuminousIntensityCandelaValue instance corresponding to s, returned from the method</param>
        /// <returns> True if s was successfully converted, else false</returns>
        public static bool TryParse(string s, out LuminousIntensityCandelaValue dv)
        {
            // The candela unit id is passed instead of the dimension. The explicit cast converts
            // the parsed number to candela in any case.
            var result = DimValue.TryParse(s, LuminousIntensityCandelaUnit.Instance.Id, out var val);
            if (result)
                dv = (LuminousIntensityCandelaValue) val;
            else
                dv = default;
            return result;
        }


        /// <summary>
        /// Converts the specified string to an equivalent LuminousIntensityCandelaValue instance using the specified culture-specific format information to parse string
        /// </summary>
        /// <param name="s">String to convert</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="preferences">An optional IDimPrefernces object that supplies culture-specific dimensional parsing information about s</param>
        /// <param name="dv">LuminousIntensityCandelaValue instance corresponding to s, returned from the method</param>
        /// <returns> True if s was successfully converted, else false</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out LuminousIntensityCandelaValue dv)
        {
            // The provider and preferences are passed with the candela unit id. On failure dv is
            // set to default.
            var result = DimValue.TryParse(s, provider, preferences, LuminousIntensityCandelaUnit.Instance.Id, out var val);
            if (result)
                dv = (LuminousIntensityCandelaValue) val;
            else
                dv = default;
            return result;
        }

        /// <summary>
        /// Converts the specified string to an equivalent LuminousIntensityCandelaValue instance
        /// </summary>
        /// <param name="s">String to convert</param>
        public static LuminousIntensityCandelaValue Parse(string s) => (LuminousIntensityCandelaValue) DimValue.Parse(s, LuminousIntensityCandelaUnit.Instance.Id);

        /// <summary> Converts the specified string s to an equivalent LuminousIntensityCandelaValue instance, using the specified culture-specific format information to parse s </summary>
        /// <param name="s">String to convert</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="preferences">An optional IDimPrefernces object that supplies culture-specific dimensional parsing information about s</param>
        public static LuminousIntensityCandelaValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (LuminousIntensityCandelaValue) DimValue.Parse(s, LuminousIntensityCandelaUnit.Instance.Id, provider, preferences);

        /// <summary>
        /// Get the zero value of this value type
        /// </summary>
        public static readonly LuminousIntensityCandelaValue Zero = new LuminousIntensityCandelaValue(0.0);


        /// <summary>
        /// Initializes a new instance <see cref="LuminousIntensityCandelaValue" /> with the given value
        /// </summary>
        /// <param name="value">The value for the measurement instance using the unit <see cref="LuminousIntensityCandelaUnit.Instance" /></param>
        public LuminousIntensityCandelaValue(double value)
        {
            // Only the number is stored. The unit is fixed to Candela by the Unit property.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance LuminousIntensityCandelaValue by parsing a string as this type
        /// </summary>
        /// <param name="s"> The string to parse</param>
        /// <param name="provider">An IFormatProvider object that supplies culture-specific formatting information about s</param>
        /// <param name="preferences">An optional IDimension preferences object which provides additional information about how to parse the measurement</param>
        public LuminousIntensityCandelaValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var result = DimValue.Parse(s, (DimUnitId)LuminousIntensityUnit.Candela, provider, preferences);
            // There is no unit field to hold the parsed unit, so only the converted number is
            // kept.
            Value = result.ConvertTo((DimUnitId)LuminousIntensityUnit.Candela).Value;
        }


        /// <summary>
        /// Gets the LuminousIntensityCandelaValue's magnitude, or absolute value
        /// </summary>
        /// <returns> A LuminousIntensityCandelaValue whose Value is always non-nevative</returns>
        public LuminousIntensityCandelaValue Abs()
        {
            // Math.Abs leaves NaN as NaN and turns negative infinity into positive infinity. The
            // result stays in candela.
            return new LuminousIntensityCandelaValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this instance to an equivalent instance with its Unit in its profile's standard unit
        /// </summary>
        /// <returns> A LuminousIntensityCandelaValue instance with its Unit in the standard unit</returns>
        public LuminousIntensityValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard
            ? (LuminousIntensityValue) this
            : (LuminousIntensityValue) DimUnitConverter.Convert(this, (DimUnitId)LuminousIntensityUnit.Candela);

        /// <summary>
        /// Converts this instance to an equivalent instance with its Unit in the specified <see cref="LuminousIntensityUnit" /> unit
        /// </summary>
        /// <param name="unit"> The <see cref="LuminousIntensityUnit" /> to convert this instance's Unit to</param>
        public LuminousIntensityValue ConvertTo(LuminousIntensityUnit unit) => (LuminousIntensityValue) DimUnitConverter.Convert(this, (DimUnitId)unit);

        /// <summary>
        /// This method determines whether the instance can be converted to the unit identified by <paramref name="dimUnitId" />
        /// </summary>
        /// <param name="dimUnitId">The <see cref="DimUnitId" /> to check if conversion is possible to</param>
        ///<returns> true if conversion is possible, false otherwise</returns>
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);

        /// <summary>
        /// Converts the instance to a specified dimensional unit id
        /// </summary>
        /// <param name="dimUnitId"> The <see cref="DimUnitId"/> to convert this instance to </param>
        /// <returns> The converted IDimValue instance</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert(this, dimUnitId);

        /// <summary>
        /// Keeps the value's fixed unit.
        /// </summary>
        /// <param name="preferredSystem">The preferred system the DimValue will be converted to</param>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the measurment's value as a double, using its associated Unit
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the <see cref="Unit" /> of this instance's actual unit
        /// </summary>
        public LuminousIntensityUnit Unit => LuminousIntensityUnit.Candela;

        /// <summary>
        /// Unit is always Candela, so this lookup always resolves the candela unit.
        /// </summary>
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId) Unit];
        DimUnitId IDimValue.DimUnitId => (DimUnitId) Unit;

        #endregion

        #region Overridden methods and operators from Object class        

        /// <summary>
        /// CompareTo to compare two DimValue
        /// </summary>
        /// <param name="other">other.</param>
        /// <returns>System.Int32.</returns>
        public int CompareTo(object other)
        {
            // Anything that is not an IDimValue, including null, compares as 0 rather than causing
            // an exception.
            if (!(other is IDimValue dv))
                return 0;
            var val = new DimValue(dv);
            // The comparison goes through DimValue, so an operand in another unit of the dimension
            // is compared by that type's rules. When neither less than nor greater than holds, the
            // result is 0.
            if ((DimValue) this < val)
                return -1;
            return (DimValue) this > val ? 1 : 0;
        }

        /// <summary>
        /// Equals and GetHashCode both delegate to the same DimValue, so the pair stays consistent
        /// for use in hashed collections.
        /// </summary>
        public override bool Equals(object obj) => ((DimValue) this).Equals(obj);

        /// <summary>
        /// This must stay in step with Equals above, which uses the same DimValue conversion.
        /// </summary>
        public override int GetHashCode() => ((DimValue) this).GetHashCode();
        #endregion

        #region Interface implementations

        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// This uses the given provider with no dimensional preferences.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider, (IDimPreferences) null);

        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <summary>
        /// The value is always in candela, so the raw number is a complete answer here, unlike in
        /// LuminousIntensityValue.
        /// </summary>
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // This goes through the implicit conversion, which gives a LuminousIntensityValue in
            // candela.
            if (conversionType == typeof(LuminousIntensityValue)) return (LuminousIntensityValue)this;
            if (conversionType == typeof(double)) return ((IConvertible) this).ToDouble(provider);
            if (conversionType == typeof(DimValue)) return (DimValue) this;
            if (conversionType == typeof(IDimValue)) return (DimValue) this;
            // Any registered type of this dimension is built by converting to that type's unit id
            // and passing the resulting number as the single constructor argument. The target type
            // therefore needs a public constructor that takes a double.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension == Dimension.LuminousIntensity)
                return Activator.CreateInstance(conversionType, (DimUnitConverter.Convert(this, unit.Id)).Value);

            throw new NotSupportedException();
        }

        #endregion

        #region AbstractQuantity overrides

        /// <summary>
        /// The candela variant passes true to every DimValue formatting call, while
        /// LuminousIntensityValue passes false.
        /// </summary>
        public override string ToString() => ((DimValue) this).ToString(true);
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue) this).ToString(provider, preferences, true);

		public string ToString(string format) => ((DimValue) this).ToString(format, true);
        public string ToString(string format, IFormatProvider provider) => ((DimValue) this).ToString(format, provider, true);
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => 
			((DimValue) this).ToString(format, provider, preferences, true);

        /// <summary>
        /// This is the text written by SerValue, and the setter converts it back to candela.
        /// </summary>
        public string ToInvariantAsIsString() => ((DimValue) this).ToInvariantAsIsString();
        #endregion
    }
    #endregion

}
