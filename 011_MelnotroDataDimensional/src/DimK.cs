using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Represents a thermodynamic temperature.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional"), TypeConverter(typeof(ThermodynamicTemperatureKelvinValueTypeConverter))]
    public struct ThermodynamicTemperatureKelvinValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Constructs a ThermodynamicTemperature value with a zero standard unit value.
        /// </summary>
        public static readonly ThermodynamicTemperatureKelvinValue Zero = new ThermodynamicTemperatureKelvinValue(0);

        /// <summary>
        /// Casts a ThermodynamicTemperatureValue to the base type value.
        /// </summary>
        /// <param name="value">ThermodynamicTemperature value.</param>
        /// <returns>Dimensional value in base value.</returns>
        public static implicit operator DimValue(ThermodynamicTemperatureKelvinValue value)
        {
            // The unit enum is cast to DimUnitId, so the base value carries kelvin explicitly.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Casts the base dimensional value to a ThermodynamicTemperature value.
        /// </summary>
        /// <param name="value">Dimensional value</param>
        /// <returns>Dimensional value in ThermodynamicTemperature.</returns>
        /// <exception cref="System.InvalidCastException"></exception>
        public static explicit operator ThermodynamicTemperatureKelvinValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.ThermodynamicTemperature)
            {
                throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ThermodynamicTemperature));
            }

            // Whatever temperature unit the DimValue carries, it is converted to kelvin here, so
            // the result always holds kelvin. A value of another dimension never reaches the
            // conversion, because the check above throws InvalidCastException first.
            return new ThermodynamicTemperatureKelvinValue(value.ConvertTo(ThermodynamicTemperatureUnit.Kelvin).Value);
        }

        /// <summary>
        /// Casts a ThermodynamicTemperatureKelvinValue to the ThermodynamicTemperature value.
        /// </summary>
        /// <param name="value">ThermodynamicTemperature value.</param>
        /// <returns>Dimensional value in ThermodynamicTemperature.</returns>
        public static implicit operator ThermodynamicTemperatureValue(ThermodynamicTemperatureKelvinValue value)
        {
            // The value is widened to the general temperature type with kelvin as its unit. No
            // conversion takes place, because the value is already in kelvin.
            return new ThermodynamicTemperatureValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Casts a ThermodynamicTemperatureValue to the ThermodynamicTemperatureKelvinValue value.
        /// </summary>
        /// <param name="value">ThermodynamicTemperature value.</param>
        /// <returns>Dimensional value in ThermodynamicTemperatureKelvin.</returns>
        public static implicit operator ThermodynamicTemperatureKelvinValue(ThermodynamicTemperatureValue value)
        {
            // This is an implicit conversion, yet it converts the source unit to kelvin. A
            // ThermodynamicTemperatureValue in another unit therefore changes its number on
            // assignment, though the temperature it describes stays the same.
            return new ThermodynamicTemperatureKelvinValue(value.ConvertTo(ThermodynamicTemperatureUnit.Kelvin).Value);
        }

        /// <summary>
        /// Casts a ThermodynamicTemperatureKelvinValue to a double value.
        /// </summary>
        /// <param name="value">Dimensional value.</param>
        /// <returns>A double value equivalent to Value property of ThermodynamicTemperatureKelvinValue param.</returns>
        public static implicit operator double(ThermodynamicTemperatureKelvinValue value)
        {
            // The bare number is in kelvin, since Unit is fixed.
            return value.Value;
        }

        /// <summary>
        /// Casts a double value to a ThermodynamicTemperatureKelvinValue.
        /// </summary>
        /// <param name="value">The double value to be casted.</param>
        /// <remarks>This conversion only works if the value is in standard units.</remarks>
        /// <returns>ThermodynamicTemperatureKelvinValue containing the value of the given double in SI units.</returns>
        public static implicit operator ThermodynamicTemperatureKelvinValue(double value)
        {
            // The double is taken as kelvin with no conversion. For example, assigning 300.0 gives
            // 300 K.
            return new ThermodynamicTemperatureKelvinValue(value);
        }

        /// <summary>
        /// Tests whether two ThermodynamicTemperatureKelvinValue values are equal.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if ThermodynamicTemperatureKelvinValue instances are equal, otherwise false.</returns>
        public static bool operator ==(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            // Equality is decided by DimValue. Any unit handling is done there, and both sides
            // here are always in kelvin.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Tests whether two ThermodynamicTemperatureKelvinValue values are not equal.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if ThermodynamicTemperatureKelvinValue instances are not equal, otherwise false.</returns>
        public static bool operator !=(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given ThermodynamicTemperatureKelvinValue is strictly less than a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if ThermodynamicTemperatureKelvinValue0 is strictly less than ThermodynamicTemperatureKelvinValue1, otherwise false.</returns>
        public static bool operator <(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            // Ordering is decided by DimValue. Both operands are in kelvin.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given ThermodynamicTemperatureKelvinValue is less than or equal to a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if ThermodynamicTemperatureKelvinValue0 is less than or equal to ThermodynamicTemperatureKelvinValue1, otherwise false.</returns>
        public static bool operator <=(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given ThermodynamicTemperatureKelvinValue is strictly greater than a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if ThermodynamicTemperatureKelvinValue0 is strictly greater than ThermodynamicTemperatureKelvinValue1, otherwise false.</returns>
        public static bool operator >(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given ThermodynamicTemperatureKelvinValue is greater than or equal to a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if ThermodynamicTemperatureKelvinValue0 is greater than or equal to ThermodynamicTemperatureKelvinValue1, otherwise false.</returns>
        public static bool operator >=(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negates a given value.
        /// Negation means multiplying the value by negative one (-1) while keeping the unit.
        /// Example: a = -a;
        /// </summary>
        /// <param name="dv">The value to be negated.</param>
        /// <returns>Negated ThermodynamicTemperatureKelvinValue</returns>
        public static ThermodynamicTemperatureKelvinValue operator -(ThermodynamicTemperatureKelvinValue dv)
        {
            // Value is not required to stay non-negative. Negating 300 K gives -300 K.
            return new ThermodynamicTemperatureKelvinValue(-dv.Value);
        }

        /// <summary>
        /// Sums two dimensional values of the same dimension in the same unit.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DimensionMismatchException">If values are not the same dimension.</exception>
        /// <returns>A new ThermodynamicTemperatureKelvinValue with the same unit as left and value equal to sum of the values.</returns>
        public static ThermodynamicTemperatureKelvinValue operator +(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            // The sum is computed on DimValue and then cast back through the explicit operator.
            // That cast checks the dimension and converts to kelvin, so whatever unit DimValue
            // addition returns, the result is in kelvin again.
            return (ThermodynamicTemperatureKelvinValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts a ThermodynamicTemperatureKelvinValue from another ThermodynamicTemperatureKelvinValue.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DimensionMismatchException">If values are not the same dimension.</exception>
        /// <returns>A new ThermodynamicTemperatureKelvinValue with the same unit as left and value equal to difference of the values.</returns>
        public static ThermodynamicTemperatureKelvinValue operator -(ThermodynamicTemperatureKelvinValue left, ThermodynamicTemperatureKelvinValue right)
        {
            // As with addition, the difference comes back through the explicit cast and ends up in
            // kelvin. For example, 300 K minus 273 K gives 27 K.
            return (ThermodynamicTemperatureKelvinValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies a dimensional value with a double value.
        /// </summary>
        /// <param name="left">The left hand side value to be multiplied.</param>
        /// <param name="right">The right hand side value to be multiplied.</param>
        /// <returns>A new ThermodynamicTemperatureKelvinValue with the same unit as left and a value equal to the product of left.Value and right.</returns>
        public static ThermodynamicTemperatureKelvinValue operator *(ThermodynamicTemperatureKelvinValue left, double right)
        {
            // Scaling happens directly on the kelvin number with no dimension check. 300 K times 2
            // gives 600 K.
            return new ThermodynamicTemperatureKelvinValue(left.Value * right);
        }

        /// <summary>
        /// Multiplies a double value with a dimensional value.
        /// </summary>
        /// <param name="left">The left hand side value to be multiplied.</param>
        /// <param name="right">The right hand side value to be multiplied.</param>
        /// <returns>A new ThermodynamicTemperatureKelvinValue with the same unit as left and a value equal to the product of left.Value and right.</returns>
        public static ThermodynamicTemperatureKelvinValue operator *(double left, ThermodynamicTemperatureKelvinValue right)
        {
            // This is the same as the other scaling operator with the operands swapped. 2 times
            // 300 K gives 600 K.
            return new ThermodynamicTemperatureKelvinValue(left * right.Value);
        }

        /// <summary>
        /// Multiplies a ThermodynamicTemperatureKelvinValue with a DimValue.
        /// </summary>
        /// <param name="left">The left hand side value to be multiplied.</param>
        /// <param name="right">The right hand side value to be multiplied.</param>
        /// <exception cref="DimensionMismatchException">If values are not the same dimension.</exception>
        /// <returns>The product of the ThermodynamicTemperatureKelvinValue and the DimValue.</returns>
        public static DimValue operator *(ThermodynamicTemperatureKelvinValue left, DimValue right)
        {
            // The product is a general DimValue, because its dimension is no longer temperature.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a dimensional value by another double value.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DivideByZeroException">If right is zero.</exception>
        /// <returns>A new ThermodynamicTemperatureKelvinValue with the same unit as left and a value equal to left.Value divided by right.</returns>
        public static ThermodynamicTemperatureKelvinValue operator /(ThermodynamicTemperatureKelvinValue left, double right)
        {
            // The quotient is wrapped in a DimValue and passed back through the explicit cast, so
            // it goes through the dimension check and kelvin conversion. Dividing 300 K by 4 gives
            // 75 K.
            return (ThermodynamicTemperatureKelvinValue)new DimValue((left.Value / right), (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a double value by a ThermodynamicTemperatureKelvinValue.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DivideByZeroException">If right has zero as value.</exception>
        /// <exception cref="DimensionMismatchException">If right has no dimension.</exception>
        /// <returns>A new DimValue with no explicit unit.</returns>
        public static DimValue operator /(double left, ThermodynamicTemperatureKelvinValue right)
        {
            // The double is wrapped as a dimensionless value, so the DimValue division produces
            // the inverse dimension. The result stays a general DimValue.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides a dimensional value by another dimensional value.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DivideByZeroException">If right has zero as value.</exception>
        /// <exception cref="DimensionMismatchException">If right has no dimension.</exception>
        /// <returns>A ThermodynamicTemperatureKelvinValue or DimensionlessGeneralDimValue depending on whether the dimensions cancel out or not.</returns>
        public static DimValue operator /(ThermodynamicTemperatureKelvinValue left, DimValue right)
        {
            // The result type follows from DimValue division, since the dimensions may or may not
            // cancel.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse a value with a unit.
        /// For example "0.3 m" is a valid value with unit.
        /// The value members are updated with the new suitable result value if parsing succeeds.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="dv">Output. The ThermodynamicTemperatureKelvinValue with the result of parsing the string.</param>
        /// <returns>True if parsing succeeds, otherwise false.</returns>
        public static bool TryParse(string s, out ThermodynamicTemperatureKelvinValue dv)
        {
            DimValue result;
            // The kelvin unit id is handed to DimValue.TryParse together with the text. The parsed
            // result is then cast, which converts it to kelvin.
            var successful = DimValue.TryParse(s, ThermodynamicTemperatureKelvinUnit.Instance.Id, out result);
            if (successful)
            {
                // The explicit cast can still throw InvalidCastException if the parsed DimValue is
                // of another dimension, so a true result from DimValue.TryParse does not make this
                // line exception-free.
                dv = (ThermodynamicTemperatureKelvinValue)result;
                return successful;
            }

            // On failure the out value is default, which is 0 K, and cannot be told apart from a
            // parsed zero without the return value.
            dv = default(ThermodynamicTemperatureKelvinValue);
            return successful;
        }

        /// <summary>
        /// Tries to parse a value with a unit.
        /// For example "0.3 m" is a valid value with unit.
        /// The value members are updated with the new suitable result value if parsing succeeds.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        /// <param name="dv">Output. The ThermodynamicTemperatureKelvinValue with the result of parsing the string.</param>
        /// <returns>True if parsing succeeds, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ThermodynamicTemperatureKelvinValue dv)
        {
            DimValue result;
            // The provider and preferences are passed through. Both may be null, and the kelvin
            // unit id is passed as with the shorter overload.
            var successful = DimValue.TryParse(s, provider, preferences, ThermodynamicTemperatureKelvinUnit.Instance.Id, out result);
            if (successful)
            {
                dv = (ThermodynamicTemperatureKelvinValue)result;
                return successful;
            }

            // On failure the out value is default, which is 0 K.
            dv = default(ThermodynamicTemperatureKelvinValue);
            return successful;
        }

        /// <summary>
        /// Parses a string to produce a ThermodynamicTemperatureKelvinValue.
        /// If the string has an explicit unit it will be used to determine the dimension, otherwise the dimension will be inferred from the current unit system.
        /// The value is converted to a standard unit value.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <exception cref="DimFormatException">Upon any parsing errors.</exception>
        /// <returns>A new ThermodynamicTemperatureKelvinValue containing the parsed result.</returns>
        public static ThermodynamicTemperatureKelvinValue Parse(string s)
        {
            return (ThermodynamicTemperatureKelvinValue)DimValue.Parse(s, ThermodynamicTemperatureKelvinUnit.Instance.Id);
        }

        /// <summary>
        /// Parses a string to produce a ThermodynamicTemperatureKelvinValue.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        /// <exception cref="DimFormatException">Upon any parsing errors.</exception>
        /// <returns>A new ThermodynamicTemperatureKelvinValue containing the parsed result.</returns>
        public static ThermodynamicTemperatureKelvinValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (ThermodynamicTemperatureKelvinValue)DimValue.Parse(s, ThermodynamicTemperatureKelvinUnit.Instance.Id, provider, preferences);
        }

        /// <summary>
        /// Creates a new instance of the ThermodynamicTemperatureKelvinValue class with a standard unit.
        /// <param name="value">The value of the new dimensional value.</param>
        /// </summary>
        public ThermodynamicTemperatureKelvinValue(double value)
            : this()
        {
            // Value has a public setter, so this struct is mutable. The unit stays kelvin
            // regardless.
            Value = value;
        }

        /// <summary>
        /// Creates a new instance of the ThermodynamicTemperatureKelvinValue class by parsing a string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        public ThermodynamicTemperatureKelvinValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // Unlike Parse, which passes the kelvin unit id, this constructor parses against the
            // temperature dimension. The result is then converted to kelvin before it is stored.
            var value = DimValue.Parse(s, Dimension.ThermodynamicTemperature, provider, preferences);
            Value = value.ConvertTo(ThermodynamicTemperatureUnit.Kelvin).Value;
        }

        /// <summary>Value part of the DimValue.</summary>
        public double Value { get; set; }

        /// <summary>Unit part of the DimValue.</summary>
        public ThermodynamicTemperatureUnit Unit
        {
            // The unit is fixed and has no setter. Every ThermodynamicTemperatureKelvinValue
            // therefore holds its Value in kelvin, and every path that builds one from another
            // unit must convert first, as the casts, constructors and serializer setter do.
            get => ThermodynamicTemperatureUnit.Kelvin;
        }

        #region IDimValue Membets.

        DimUnitId IDimValue.DimUnitId
        {
            get => (DimUnitId)Unit;
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object is looked up in the repository by id, so kelvin must be registered
            // there or the indexer fails.
            get => DimUnitRepository.Units[((IDimValue)this).DimUnitId];
        }
        #endregion

        /// <summary>
        /// Returns new a DimValue with non-negative value.
        /// Units is the same as before.
        /// </summary>
        /// <returns></returns>
        public ThermodynamicTemperatureKelvinValue Abs()
        {
            return new ThermodynamicTemperatureKelvinValue(System.Math.Abs(Value));
        }

        /// <summary>
        /// Converts the ThermodynamicTemperatureKelvinValue to its standard unit.
        /// </summary>
        /// <returns>Converts to standard unit value of this unit.</returns>
        public ThermodynamicTemperatureValue ToStandardUnit()
        {
            // Unit is always kelvin, so the branch taken depends only on whether the repository
            // marks kelvin as standard. Either branch yields a ThermodynamicTemperatureValue in
            // kelvin.
            return ((IDimValue)this).DimUnit.IsStandard ? (ThermodynamicTemperatureValue)this : (ThermodynamicTemperatureValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ThermodynamicTemperatureUnit.Kelvin);
        }

        /// <summary>
        /// Converts the ThermodynamicTemperatureKelvinValue to the given <paramref name="unit"/>.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <exception cref="UnitConversionException">If the converter cannot convert.</exception>
        /// <returns>A new ThermodynamicTemperatureValue in <paramref name="unit"/>.</returns>
        public ThermodynamicTemperatureValue ConvertTo(ThermodynamicTemperatureUnit unit)
        {
            return (ThermodynamicTemperatureValue)DimUnitConverter.Convert((DimValue)this, unit);
        }

        /// <summary>
        /// Checks if we can convert to a given unit.
        /// </summary>
        /// <param name="dimUnitId">The unit Id to convert to.</param>
        /// <returns>True if the converter can convert, otherwise false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            // The fixed kelvin unit is checked against the target id.
            return DimUnitConverter.CanConvert(this.Unit, dimUnitId);
        }

        #region IDimValue members

        /// <summary>
        /// The result is a converted DimValue, not a ThermodynamicTemperatureKelvinValue, because
        /// the target unit need not be kelvin.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // The unit is fixed at kelvin, so the preferred unit system is ignored and the value
            // is returned unchanged, boxed as IDimValue.
            return this;
        }
        #endregion

        /// <summary>
        /// Generic comparison method.
        /// Returns +1 if left is greater than right, -1 if left is less than right, 0 if left is equal with right.
        /// </summary>
        /// <param name="other">The other instance to be compared with.</param>
        /// <returns>Returns +1 if left is greater than right, -1 if left is less than right, 0 if left is equal with right.</returns>
        public int CompareTo(Object other)
        {
            // Any object that is not an IDimValue, including null, compares as 0, the same result
            // as an equal value.
            if (!(other is IDimValue dv))
            {
                return 0;
            }
            // The other value is wrapped in a DimValue so that the DimValue comparison operators
            // decide the order across units. This value converts to DimValue implicitly for the
            // two tests below.
            var otherDv = new DimValue(dv);
            if (this < otherDv)
            {
                return -1;
            }
            if (this > otherDv)
            {
                return 1;
            }
            // 0 is returned when neither strictly-less nor strictly-greater holds. This covers
            // equal values and any case the DimValue comparison reports as unordered.
            return 0;
        }

        /// <summary>
        /// Overrides default Equals method.
        /// </summary>
        /// <param name="obj">Object to check against.</param>
        /// <returns>True if the two instances are equal.</returns>
        public override bool Equals(object obj)
        {
            // The argument is passed to DimValue.Equals as it is. Whether a boxed
            // ThermodynamicTemperatureKelvinValue counts as equal depends on that method.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>Hash code for current instance.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue that Equals uses, so values equal through
            // Equals hash alike.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the formatting rules of the current preferences.
        /// If an error occurs while retrieving the current preferences, the default dimensional preferences are used instead.
        /// </summary>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public override string ToString()
        {
            // Every formatting overload of this type passes true as the trailing argument. The
            // amount type passes false or omits it.
            return ((DimValue)this).ToString(true);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified provider and formatting preferences.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information, or NULL to retrieve the settings for the current culture.</param>
        /// <param name="preferences">The preferences, or NULL to retrieve the current preferences.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified format.
        /// If an error occurs while retrieving the current preferences, the default dimensional preferences are used instead.
        /// </summary>
        /// <param name="format">A string designating the format of the current instance, or NULL to use the default format.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, true);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified format and provider.
        /// </summary>
        /// <param name="format">A string designating the format of the current instance, or NULL to use the default format.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information, or NULL to retrieve the settings for the current culture.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            return ((DimValue)this).ToString(format, provider, true);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified format, provider and preferences.
        /// </summary>
        /// <param name="format">A string designating the format of the current instance, or NULL to use the default format.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information, or NULL to retrieve the settings for the current culture.</param>
        /// <param name="preferences">The preferences, or NULL to retrieve the current preferences.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public String ToString(String format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using a specified format, provider and a preferences.
        /// This variant of ToString method doesn't use any unit system neither uses a specified unit.
        /// It only formats the current Value of the instance adding also the unit, if Unit is not standard.
        /// </summary>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToInvariantAsIsString()
        {
            // This delegates to DimValue. The serializer below relies on this form round-tripping
            // through an invariant-culture parse.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertibles
        /// <summary>
        /// Internal use IConvertible method.
        /// Returns the type code for Object.
        /// </summary>
        /// <returns>Type code of the object.</returns>
        TypeCode IConvertible.GetTypeCode()
        {
            // Object is reported so that callers do not treat the value as a primitive number.
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only string, double and ToType conversions are supported. Every other primitive
            // conversion throws.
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
            // This uses the provider overload with its default null preferences.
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
            // The number returned is in kelvin.
            return Value;
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Conversion to the general temperature type keeps kelvin as its unit.
            if (conversionType == typeof(ThermodynamicTemperatureValue))
            {
                return (ThermodynamicTemperatureValue)this;
            }
            // The double is the kelvin value.
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            // The IDimValue target returns a DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // For any other target type, the unit repository is searched for a unit registered
            // under that type. Only a unit of the temperature dimension is accepted; anything else
            // falls through to NotSupportedException.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.ThermodynamicTemperature)
                {
                    // The kelvin value is converted into the target unit, and only the bare number
                    // is kept.
                    var target = DimUnitConverter.Convert((DimValue)this, unit.Id).Value;
                    // The target type must have a public constructor taking a single double, or
                    // Activator.CreateInstance throws.
                    return Activator.CreateInstance(conversionType, target);
                }
            }
            // This is reached for unrelated types, and for registered units of another dimension.
            throw new NotSupportedException();
        }
        #endregion
        #region serialization members
        /// <summary>
        /// Only this string property carries the DataMember attribute, under the name "Value". The
        /// double Value property itself is not serialized, so the exchanged form is always this
        /// invariant text, with or without a unit.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The getter formats without any unit system or preferences, so the text does not
            // depend on user settings and can be read back by the setter below.
            get
            {
                return ToInvariantAsIsString();
            }

            // Incoming text is parsed with the invariant culture against the temperature
            // dimension, whatever culture the process uses. It is then converted to kelvin,
            // because Unit cannot change. If the text is not valid, the exception from
            // DimValue.Parse propagates out of deserialization.
            set
            {
                var dv = DimValue.Parse(value, Dimension.ThermodynamicTemperature, CultureInfo.InvariantCulture);
                Value = dv.ConvertTo(ThermodynamicTemperatureUnit.Kelvin).Value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Amount of substance DimValue.
    /// </summary>
    [Serializable, DataContract(Namespace = "http://dimensional.example/ns/Data/Dimensional"), TypeConverter(typeof(AmountOfSubstanceValueTypeConverter))]
    public struct AmountOfSubstanceValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Constructs an AmountOfSubstance value with a zero value and mol unit.
        /// </summary>
        public static readonly AmountOfSubstanceValue Zero = new AmountOfSubstanceValue(0.0, AmountOfSubstanceUnit.Mol);

        /// <summary>
        /// Casts an AmountOfSubstanceValue to the base type value.
        /// </summary>
        /// <param name="value">AmountOfSubstance value.</param>
        /// <returns>Dimensional value in base value.</returns>
        public static implicit operator DimValue(AmountOfSubstanceValue value)
        {
            // The value and unit are copied as they are into the base type. Equality, ordering and
            // arithmetic below all go through this conversion.
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Casts the base dimensional value to an AmountOfSubstance value.
        /// </summary>
        /// <param name="value">Dimensional value</param>
        /// <returns>Dimensional value in AmountOfSubstance.</returns>
        /// <exception cref="System.InvalidCastException"></exception>
        public static explicit operator AmountOfSubstanceValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.AmountOfSubstance)
            {
                throw new System.InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.AmountOfSubstance));
            }
            // Unlike the temperature type, no conversion happens here. The numeric value and the
            // unit id are copied as they are, so a value given in a non-standard amount unit keeps
            // that unit. The unit id's UnitId is cast straight to the AmountOfSubstanceUnit enum,
            // which relies on the ids of this dimension matching the enum values.
            return new AmountOfSubstanceValue(value.Value, (AmountOfSubstanceUnit)value.DimUnitId.UnitId);
        }

        /// <summary>
        /// Tests whether two AmountOfSubstanceValue values are equal.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if AmountOfSubstanceValue instances are equal, otherwise false.</returns>
        public static bool operator ==(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            // Equality is decided by DimValue, so two amounts in different units are compared by
            // whatever rules DimValue applies to them.
            return (DimValue)left == (DimValue)right;
        }

        /// <summary>
        /// Tests whether two AmountOfSubstanceValue values are not equal.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if AmountOfSubstanceValue instances are not equal, otherwise false.</returns>
        public static bool operator !=(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given AmountOfSubstanceValue is strictly less than a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if AmountOfSubstanceValue0 is strictly less than AmountOfSubstanceValue1, otherwise false.</returns>
        public static bool operator <(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            // Ordering is decided by DimValue. The operands may be in different amount units.
            return (DimValue)left < (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given AmountOfSubstanceValue is less than or equal to a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if AmountOfSubstanceValue0 is less than or equal to AmountOfSubstanceValue1, otherwise false.</returns>
        public static bool operator <=(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given AmountOfSubstanceValue is strictly greater than a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if AmountOfSubstanceValue0 is strictly greater than AmountOfSubstanceValue1, otherwise false.</returns>
        public static bool operator >(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        /// <summary>
        /// Tests whether the given AmountOfSubstanceValue is greater than or equal to a second value.
        /// The value on left is compared to the value on right and return true or false.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <returns>True if AmountOfSubstanceValue0 is greater than or equal to AmountOfSubstanceValue1, otherwise false.</returns>
        public static bool operator >=(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        /// <summary>
        /// Negates a given value.
        /// Negation means multiplying the value by negative one (-1) while keeping the unit.
        /// Example: a = -a;
        /// </summary>
        /// <param name="dv">The value to be negated.</param>
        /// <returns>Negated AmountOfSubstanceValue</returns>
        public static AmountOfSubstanceValue operator -(AmountOfSubstanceValue dv)
        {
            // The unit is kept, and only the number changes sign.
            return new AmountOfSubstanceValue(-dv.Value, dv.Unit);
        }

        /// <summary>
        /// Sums two dimensional values of the same dimension in the same unit.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DimensionMismatchException">If values are not the same dimension.</exception>
        /// <returns>A new AmountOfSubstanceValue with the same unit as left and value equal to sum of the values.</returns>
        public static AmountOfSubstanceValue operator +(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            // The sum is computed on DimValue and cast back. The cast keeps whatever unit the
            // DimValue sum returns, without conversion.
            return (AmountOfSubstanceValue)((DimValue)left + (DimValue)right);
        }

        /// <summary>
        /// Subtracts a AmountOfSubstanceValue from another AmountOfSubstanceValue.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DimensionMismatchException">If values are not the same dimension.</exception>
        /// <returns>A new AmountOfSubstanceValue with the same unit as left and value equal to difference of the values.</returns>
        public static AmountOfSubstanceValue operator -(AmountOfSubstanceValue left, AmountOfSubstanceValue right)
        {
            // The difference is cast back from DimValue and keeps the unit DimValue returned.
            return (AmountOfSubstanceValue)((DimValue)left - (DimValue)right);
        }

        /// <summary>
        /// Multiplies a dimensional value with a double value.
        /// </summary>
        /// <param name="left">The left hand side value to be multiplied.</param>
        /// <param name="right">The right hand side value to be multiplied.</param>
        /// <returns>A new AmountOfSubstanceValue with the same unit as left and a value equal to the product of left.Value and right.</returns>
        public static AmountOfSubstanceValue operator *(AmountOfSubstanceValue left, double right)
        {
            // The unit of the left operand is kept. 3 of a unit times 2 gives 6 of the same unit.
            return new AmountOfSubstanceValue(left.Value * right, left.Unit);
        }

        /// <summary>
        /// Multiplies a double value with a dimensional value.
        /// </summary>
        /// <param name="left">The left hand side value to be multiplied.</param>
        /// <param name="right">The right hand side value to be multiplied.</param>
        /// <returns>A new AmountOfSubstanceValue with the same unit as left and a value equal to the product of left.Value and right.</returns>
        public static AmountOfSubstanceValue operator *(double left, AmountOfSubstanceValue right)
        {
            // The unit of the right operand is kept, since it is the only one.
            return new AmountOfSubstanceValue(left * right.Value, right.Unit);
        }

        /// <summary>
        /// Multiplies a AmountOfSubstanceValue with a DimValue.
        /// </summary>
        /// <param name="left">The left hand side value to be multiplied.</param>
        /// <param name="right">The right hand side value to be multiplied.</param>
        /// <exception cref="DimensionMismatchException">If values are not the same dimension.</exception>
        /// <returns>The product of the AmountOfSubstanceValue and the DimValue.</returns>
        public static DimValue operator *(AmountOfSubstanceValue left, DimValue right)
        {
            // The product is a general DimValue, because its dimension is no longer amount of
            // substance.
            return (DimValue)left * right;
        }

        /// <summary>
        /// Divides a dimensional value by another double value.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DivideByZeroException">If right is zero.</exception>
        /// <returns>A new AmountOfSubstanceValue with the same unit as left and a value equal to left.Value divided by right.</returns>
        public static AmountOfSubstanceValue operator /(AmountOfSubstanceValue left, double right)
        {
            // The quotient is wrapped in a DimValue and cast back, keeping the left operand's
            // unit. Dividing 8 of a unit by 4 gives 2 of the same unit.
            return (AmountOfSubstanceValue)new DimValue((left.Value / right), (DimUnitId)left.Unit);
        }

        /// <summary>
        /// Divides a double value by a AmountOfSubstanceValue.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DivideByZeroException">If right has zero as value.</exception>
        /// <exception cref="DimensionMismatchException">If right has no dimension.</exception>
        /// <returns>A new DimValue with no explicit unit.</returns>
        public static DimValue operator /(double left, AmountOfSubstanceValue right)
        {
            // The double is wrapped as a dimensionless value before the DimValue division, so the
            // result carries the inverse dimension.
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        /// <summary>
        /// Divides a dimensional value by another dimensional value.
        /// </summary>
        /// <param name="left">The left hand side value.</param>
        /// <param name="right">The right hand side value.</param>
        /// <exception cref="DivideByZeroException">If right has zero as value.</exception>
        /// <exception cref="DimensionMismatchException">If right has no dimension.</exception>
        /// <returns>A AmountOfSubstanceValue or DimensionlessGeneralDimValue depending on whether the dimensions cancel out or not.</returns>
        public static DimValue operator /(AmountOfSubstanceValue left, DimValue right)
        {
            // The result type follows from DimValue division, since the dimensions may or may not
            // cancel.
            return (DimValue)left / right;
        }

        /// <summary>
        /// Tries to parse a value with a unit.
        /// For example "0.3 m" is a valid value with unit.
        /// The value members are updated with the new suitable result value if parsing succeeds.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="dv">Output. The AmountOfSubstanceValue with the result of parsing the string.</param>
        /// <returns>True if parsing succeeds, otherwise false.</returns>
        public static bool TryParse(string s, out AmountOfSubstanceValue dv)
        {
            DimValue result;
            // Here the dimension, not a unit, is passed along. The unit comes from the text or
            // from whatever DimValue.TryParse infers for this dimension.
            var successful = DimValue.TryParse(s, Dimension.AmountOfSubstance, out result);
            if (successful)
            {
                dv = (AmountOfSubstanceValue)result;
                return successful;
            }

            // On failure the out value is default. Its Unit holds the enum's zero value, which
            // need not be Mol as it is in Zero.
            dv = default(AmountOfSubstanceValue);
            return successful;
        }

        /// <summary>
        /// Tries to parse a value with a unit.
        /// For example "0.3 m" is a valid value with unit.
        /// The value members are updated with the new suitable result value if parsing succeeds.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="unit">The unit to parse the value as.</param>
        /// <param name="dv">Output. The AmountOfSubstanceValue with the result of parsing the string.</param>
        /// <returns>True if parsing succeeds, otherwise false.</returns>
        public static bool TryParse(string s, AmountOfSubstanceUnit unit, out AmountOfSubstanceValue dv)
        {
            DimValue result;
            // The caller's unit is handed to DimValue.TryParse. The result keeps whichever unit
            // the parsed DimValue carries.
            var successful = DimValue.TryParse(s, unit, out result);
            if (successful)
            {
                dv = (AmountOfSubstanceValue)result;
                return successful;
            }

            // On failure the out value is default, with Value 0 and the enum's zero unit.
            dv = default(AmountOfSubstanceValue);
            return successful;
        }

        /// <summary>
        /// Tries to parse a value with a unit.
        /// For example "0.3 m" is a valid value with unit.
        /// The value members are updated with the new suitable result value if parsing succeeds.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        /// <param name="dv">Output. The AmountOfSubstanceValue with the result of parsing the string.</param>
        /// <returns>True if parsing succeeds, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out AmountOfSubstanceValue dv)
        {
            DimValue result;
            var successful = DimValue.TryParse(s, provider, preferences, Dimension.AmountOfSubstance, out result);
            if (successful)
            {
                dv = (AmountOfSubstanceValue)result;
                return successful;
            }

            // On failure the out value is default, with Value 0 and the enum's zero unit.
            dv = default(AmountOfSubstanceValue);
            return successful;
        }

        /// <summary>
        /// Tries to parse a value with a unit.
        /// For example "0.3 m" is a valid value with unit.
        /// The value members are updated with the new suitable result value if parsing succeeds.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        /// <param name="unit">The unit to parse the value as.</param>
        /// <param name="dv">Output. The AmountOfSubstanceValue with the result of parsing the string.</param>
        /// <returns>True if parsing succeeds, otherwise false.</returns>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, AmountOfSubstanceUnit unit, out AmountOfSubstanceValue dv)
        {
            DimValue result;
            var successful = DimValue.TryParse(s, provider, preferences, unit, out result);
            if (successful)
            {
                dv = (AmountOfSubstanceValue)result;
                return successful;
            }

            // On failure the out value is default, with Value 0 and the enum's zero unit.
            dv = default(AmountOfSubstanceValue);
            return successful;
        }

        /// <summary>
        /// Parses a string to produce a AmountOfSubstanceValue.
        /// If the string has an explicit unit it will be used to determine the dimension, otherwise the dimension will be inferred from the current unit system.
        /// The value is converted to a standard unit value.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <exception cref="DimFormatException">Upon any parsing errors.</exception>
        /// <returns>A new AmountOfSubstanceValue containing the parsed result.</returns>
        public static AmountOfSubstanceValue Parse(string s)
        {
            // The amount is returned in the unit the parse produced, not converted to a standard
            // unit.
            return (AmountOfSubstanceValue)DimValue.Parse(s, Dimension.AmountOfSubstance);
        }

        /// <summary>
        /// Parses a string to produce a AmountOfSubstanceValue.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="unit">The unit to parse the value as.</param>
        /// <exception cref="DimFormatException">Upon any parsing errors.</exception>
        /// <returns>A new AmountOfSubstanceValue containing the parsed result.</returns>
        public static AmountOfSubstanceValue Parse(string s, AmountOfSubstanceUnit unit)
        {
            return (AmountOfSubstanceValue)DimValue.Parse(s, unit);
        }

        /// <summary>
        /// Parses a string to produce a AmountOfSubstanceValue.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        /// <exception cref="DimFormatException">Upon any parsing errors.</exception>
        /// <returns>A new AmountOfSubstanceValue containing the parsed result.</returns>
        public static AmountOfSubstanceValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmountOfSubstanceValue)DimValue.Parse(s, Dimension.AmountOfSubstance, provider, preferences);
        }

        /// <summary>
        /// Parses a string to produce a AmountOfSubstanceValue.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="unit">The unit to parse the value as.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        /// <exception cref="DimFormatException">Upon any parsing errors.</exception>
        /// <returns>A new AmountOfSubstanceValue containing the parsed result.</returns>
        public static AmountOfSubstanceValue Parse(string s, AmountOfSubstanceUnit unit, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (AmountOfSubstanceValue)DimValue.Parse(s, unit, provider, preferences);
        }

        /// <summary>
        /// Creates a new instance of the AmountOfSubstanceValue class.
        /// <param name="value">The value of the new dimensional value.</param>
        /// <param name="unit">The unit of the new dimensional value.</param>
        /// </summary>
        public AmountOfSubstanceValue(double value, AmountOfSubstanceUnit unit)
            : this()
        {
            // Both parts are set independently. Any amount unit may be paired with any number.
            Value = value;
            Unit = unit;
        }

        /// <summary>
        /// Creates a new instance of the AmountOfSubstanceValue class by parsing a string.
        /// </summary>
        /// <param name="s">The string to be parsed.</param>
        /// <param name="provider">The provider supplying information about how the value should be parsed.  May be null to select the currect thread's provider.</param>
        /// <param name="preferences">The parsing preferences.  May be null to select default preferences.</param>
        public AmountOfSubstanceValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
            : this()
        {
            // The string is parsed against the amount dimension, and both its value and its unit
            // are kept. No conversion to mol takes place.
            var value = DimValue.Parse(s, Dimension.AmountOfSubstance, provider, preferences);
            Value = value.Value;
            Unit = (AmountOfSubstanceUnit)value.DimUnitId.UnitId;
        }

        /// <summary>Value part of the DimValue.</summary>
        public double Value { get; set; }

        /// <summary>Unit part of the DimValue.</summary>
        public AmountOfSubstanceUnit Unit { get; set; }

        #region IDimValue Membets.

        DimUnitId IDimValue.DimUnitId
        {
            get => (DimUnitId)Unit;
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit object is looked up in the repository by id, so every enum value used as
            // Unit must be registered there.
            get => DimUnitRepository.Units[((IDimValue)this).DimUnitId];
        }
        #endregion

        /// <summary>
        /// Returns new a DimValue with non-negative value.
        /// Units is the same as before.
        /// </summary>
        /// <returns></returns>
        public AmountOfSubstanceValue Abs()
        {
            return new AmountOfSubstanceValue(System.Math.Abs(Value), Unit);
        }

        /// <summary>
        /// Converts the AmountOfSubstanceValue to its standard unit.
        /// </summary>
        /// <returns>Converts to standard unit value of this unit.</returns>
        public AmountOfSubstanceValue ToStandardUnit()
        {
            // A value already in the standard unit is returned unchanged. Otherwise it is
            // converted to mol, the standard unit for this dimension.
            return ((IDimValue)this).DimUnit.IsStandard ? this : (AmountOfSubstanceValue)DimUnitConverter.Convert((DimValue)this, AmountOfSubstanceUnit.Mol);
        }

        /// <summary>
        /// Converts the AmountOfSubstanceValue to the given <paramref name="unit"/>.
        /// </summary>
        /// <param name="unit">The unit to convert to.</param>
        /// <exception cref="UnitConversionException">If the converter cannot convert.</exception>
        /// <returns>A new AmountOfSubstanceValue in <paramref name="unit"/>.</returns>
        public AmountOfSubstanceValue ConvertTo(AmountOfSubstanceUnit unit)
        {
            return (AmountOfSubstanceValue)DimUnitConverter.Convert((DimValue)this, unit);
        }

        /// <summary>
        /// Checks if we can convert to a given unit.
        /// </summary>
        /// <param name="dimUnitId">The unit Id to convert to.</param>
        /// <returns>True if the converter can convert, otherwise false.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert(this.Unit, dimUnitId);
        }

        #region IDimValue members

        /// <summary>
        /// The result is a converted DimValue in the requested unit, boxed as IDimValue.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // Unlike the temperature type, the unit may change here. The converter picks one for
            // the preferred system, and the result is returned as IDimValue.
            return DimUnitConverter.AutoSelectUnit((DimValue)this, preferredSystem);
        }
        #endregion

        /// <summary>
        /// Generic comparison method.
        /// Returns +1 if left is greater than right, -1 if left is less than right, 0 if left is equal with right.
        /// </summary>
        /// <param name="other">The other instance to be compared with.</param>
        /// <returns>Returns +1 if left is greater than right, -1 if left is less than right, 0 if left is equal with right.</returns>
        public int CompareTo(Object other)
        {
            // Any object that is not an IDimValue, including null, compares as 0, the same result
            // as an equal value.
            if (!(other is IDimValue dv))
            {
                return 0;
            }
            // The other value is wrapped in a DimValue so that the DimValue comparison decides the
            // order, whatever unit each side is in.
            var otherDv = new DimValue(dv);
            if (this < otherDv)
            {
                return -1;
            }
            if (this > otherDv)
            {
                return 1;
            }
            // 0 is returned when neither strict test holds, which includes equal values.
            return 0;
        }

        /// <summary>
        /// Overrides default Equals method.
        /// </summary>
        /// <param name="obj">Object to check against.</param>
        /// <returns>True if the two instances are equal.</returns>
        public override bool Equals(object obj)
        {
            // The argument is passed to DimValue.Equals unchanged.
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>Hash code for current instance.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same DimValue as Equals.
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the formatting rules of the current preferences.
        /// If an error occurs while retrieving the current preferences, the default dimensional preferences are used instead.
        /// </summary>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public override string ToString()
        {
            // The parameterless DimValue.ToString is used here, without the trailing flag the
            // other overloads pass.
            return ((DimValue)this).ToString();
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified provider and formatting preferences.
        /// </summary>
        /// <param name="provider">An object that supplies culture-specific formatting information, or NULL to retrieve the settings for the current culture.</param>
        /// <param name="preferences">The preferences, or NULL to retrieve the current preferences.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, false);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified format.
        /// If an error occurs while retrieving the current preferences, the default dimensional preferences are used instead.
        /// </summary>
        /// <param name="format">A string designating the format of the current instance, or NULL to use the default format.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToString(string format)
        {
            return ((DimValue)this).ToString(format, false);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified format and provider.
        /// </summary>
        /// <param name="format">A string designating the format of the current instance, or NULL to use the default format.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information, or NULL to retrieve the settings for the current culture.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // The DimValue overload without the trailing flag is used.
            return ((DimValue)this).ToString(format, provider);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using the specified format, provider and preferences.
        /// </summary>
        /// <param name="format">A string designating the format of the current instance, or NULL to use the default format.</param>
        /// <param name="provider">An object that supplies culture-specific formatting information, or NULL to retrieve the settings for the current culture.</param>
        /// <param name="preferences">The preferences, or NULL to retrieve the current preferences.</param>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public String ToString(String format, IFormatProvider provider, IDimPreferences preferences)
        {
            return ((DimValue)this).ToString(format, provider, preferences, false);
        }

        /// <summary>
        /// Converts the value of the current instance to its equivalent string representation using a specified format, provider and a preferences.
        /// This variant of ToString method doesn't use any unit system neither uses a specified unit.
        /// It only formats the current Value of the instance adding also the unit, if Unit is not standard.
        /// </summary>
        /// <returns>A System.String containing the current value of the instance as its equivalent string representation.</returns>
        public string ToInvariantAsIsString()
        {
            // This delegates to DimValue. The serializer relies on this form round-tripping with
            // its unit.
            return ((DimValue)this).ToInvariantAsIsString();
        }

        #region IConvertibles
        /// <summary>
        /// Internal use IConvertible method.
        /// Returns the type code for Object.
        /// </summary>
        /// <returns>Type code of the object.</returns>
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            // Only string conversion and ToType are supported for amounts. Every other primitive
            // conversion throws.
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
            // This uses the provider overload with its default null preferences.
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
            throw new NotSupportedException();
        }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // The same type returns this value unchanged, boxed.
            if (conversionType == typeof(AmountOfSubstanceValue))
            {
                return this;
            }
            if (conversionType == typeof(double))
            {
                return ((IConvertible)this).ToDouble(provider);
            }
            if (conversionType == typeof(DimValue))
            {
                return (DimValue)this;
            }
            // The IDimValue target returns a DimValue, not this struct.
            if (conversionType == typeof(IDimValue))
            {
                return (DimValue)this;
            }
            // For any other target type, the unit repository is searched for a unit registered
            // under that type. Only a unit of the amount dimension is accepted.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit))
            {
                if (unit.Dimension == Dimension.AmountOfSubstance)
                {
                    var target = DimUnitConverter.Convert((DimValue)this, unit.Id).Value;
                    // The target type must have a public constructor taking a single double, or
                    // Activator.CreateInstance throws.
                    return Activator.CreateInstance(conversionType, target);
                }
            }
            // This is reached for unrelated types, and for registered units of another dimension.
            throw new NotSupportedException();
        }
        #endregion
        #region serialization members
        [DataMember(Name = "Value")]
        private string SerValue
        {
            // The getter formats the value as it is in its own unit, so the same unit comes back
            // when the setter parses the text.
            get
            {
                return ToInvariantAsIsString();
            }

            // Incoming text is parsed with the invariant culture against the amount dimension.
            // Unlike the temperature type, the unit found in the text is kept rather than
            // converted to mol.
            set
            {
                var dv = DimValue.Parse(value, Dimension.AmountOfSubstance, CultureInfo.InvariantCulture);
                // The unit is restored before the value so that the pair read from the text is
                // stored together; both come from the same parsed DimValue.
                Unit = (AmountOfSubstanceUnit)dv.DimUnitId.UnitId;
                Value = dv.Value;
            }
        }
        #endregion
    }
}
