/*
 * Holds a mass as a bare double that is always read as grams: Value is the only stored member, and
 * Unit is fixed to MassUnit.Gram. Masses coming in from DimValue, MassValue, parsed text or the
 * serialized string are converted to grams, while a plain double is taken as grams unchanged.
 * Comparisons, addition, subtraction, equality, hashing and formatting build a DimValue from Value
 * and the gram unit and delegate to it. Results of addition, subtraction and division by a double
 * come back through the explicit DimValue cast, which checks the dimension and converts to grams.
 * ToStandardUnit and ConvertTo return MassValue, while AutoSelectUnit returns the value itself,
 * still in grams.
 */
using Melnotro.Data.Dimensional.Properties;
using Melnotro.Data.Dimensional.TypeConverters;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
    /// <summary>
    /// Dimensional value with Mass dimension and grams unit.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(MassGramValueTypeConverter))]
    public struct MassGramValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Represent and convert

        /// <summary>
        /// Get zero value of Mass 
        /// </summary>
        public static readonly MassGramValue Zero = new(0.0);

        /// <summary>
        /// Data-contract surrogate for Value, serialized under the member name Value. The getter
        /// stores the invariant text of the DimValue built from Value and the gram unit, and the
        /// setter reads such text back.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get => ToInvariantAsIsString();
            set
            {
                // Parsing uses the Mass dimension and the invariant culture, so stored text loads
                // the same way whatever the current culture is, and text written in any mass unit
                // is accepted.
                var dv = DimValue.Parse(value, Dimension.Mass, CultureInfo.InvariantCulture);
                // Normalizes to grams before storing, because Value carries no unit of its own; a
                // mass parsed as 2 kilograms is stored as 2000.
                Value = dv.ConvertTo((DimUnitId)MassUnit.Gram).Value;
            }
        }

        /// <inheritdoc />
        public static implicit operator DimValue(MassGramValue value) => new(value.Value, (DimUnitId)value.Unit);

        /// <inheritdoc />
        public static explicit operator MassGramValue(DimValue value)
        {
            // Only the dimension is tested, so a mass in any unit is accepted. Anything else
            // raises InvalidCastException, whose message is the IncompatibleUnits resource filled
            // with the source unit and Mass. The +, - and division-by-double operators, Parse and
            // TryParse all get back to grams through this cast.
            if (value.DimUnit.Dimension != Dimension.Mass)
            {
                throw new InvalidCastException(
                    string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.Mass));
            }
            // Converts before storing: a DimValue of 0.25 kilogram gives a ConvertTo value of 250,
            // so the result is a MassGramValue of 250.
            return new MassGramValue(value.ConvertTo((DimUnitId)MassUnit.Gram).Value);
        }

        /// <inheritdoc />
        public static implicit operator MassValue(MassGramValue value) => new(value.Value, value.Unit);
        /// <inheritdoc />
        public static implicit operator MassGramValue(MassValue value) => new(value.ConvertTo(MassUnit.Gram).Value);

        /// <inheritdoc />
        public static implicit operator double(MassGramValue value) => value.Value;
        /// <inheritdoc />
        public static implicit operator MassGramValue(double value) => new(value);

        /// <inheritdoc />
        public static bool operator ==(MassGramValue left, MassGramValue right) => (DimValue)left == (DimValue)right;
        /// <inheritdoc />
        public static bool operator !=(MassGramValue left, MassGramValue right) => (DimValue)left != (DimValue)right;
        /// <inheritdoc />
        public static bool operator <(MassGramValue left, MassGramValue right) => (DimValue)left < (DimValue)right;
        /// <inheritdoc />
        public static bool operator <=(MassGramValue left, MassGramValue right) => (DimValue)left <= (DimValue)right;
        /// <inheritdoc />
        public static bool operator >(MassGramValue left, MassGramValue right) => (DimValue)left > (DimValue)right;
        /// <inheritdoc />
        public static bool operator >=(MassGramValue left, MassGramValue right) => (DimValue)left >= (DimValue)right;

        /// <inheritdoc />
        public static MassGramValue operator -(MassGramValue dv) => new(-dv.Value);

        /// <inheritdoc />
        public static MassGramValue operator +(MassGramValue left, MassGramValue right) => (MassGramValue)((DimValue)left + (DimValue)right);
        /// <inheritdoc />
        public static MassGramValue operator -(MassGramValue left, MassGramValue right) => (MassGramValue)((DimValue)left - (DimValue)right);

        /// <inheritdoc />
        public static MassGramValue operator *(MassGramValue left, double right) => new(left.Value * right);
        /// <inheritdoc />
        public static MassGramValue operator *(double left, MassGramValue right) => new(left * right.Value);
        /// <inheritdoc />
        public static DimValue operator *(MassGramValue left, DimValue right) => (DimValue)left * right;

        /// <inheritdoc />
        public static MassGramValue operator /(MassGramValue left, double right) => (MassGramValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        /// <inheritdoc />
        public static DimValue operator /(double left, MassGramValue right) => new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        /// <inheritdoc />
        public static DimValue operator /(MassGramValue left, DimValue right) => (DimValue)left / right;

        /// <inheritdoc />
        public static bool TryParse(string s, out MassGramValue dv)
        {
            // Hands the text and the gram unit id to DimValue.TryParse. On success it casts the
            // parsed value through the explicit operator, which converts it to grams.
            var success = DimValue.TryParse(s, MassGramUnit.Instance.Id, out var vdv);
            if (success)
            {
                // If the parsed value were not a mass, this cast would throw InvalidCastException
                // instead of the method returning false.
                dv = (MassGramValue)vdv;
                return success;
            }

            // On failure dv is default, whose Value is 0 grams, the same value as Zero. A failed
            // parse therefore can't be told from a parsed zero by dv alone, only by the returned
            // flag.
            dv = default;
            return success;
        }

        /// <inheritdoc />
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MassGramValue dv)
        {
            // Same flow as the overload above, with provider and preferences passed on unchanged
            // to DimValue.TryParse.
            var success = DimValue.TryParse(s, provider, preferences, MassGramUnit.Instance.Id, out var vdv);
            if (success)
            {
                dv = (MassGramValue)vdv;
                return success;
            }

            dv = default;
            return success;
        }

        /// <inheritdoc />
        public static MassGramValue Parse(string s) => (MassGramValue)DimValue.Parse(s, MassGramUnit.Instance.Id);
        /// <inheritdoc />
        public static MassGramValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) => (MassGramValue)DimValue.Parse(s, MassGramUnit.Instance.Id, provider, preferences);

        #endregion


        #region Data represent

        /// <summary>
        /// Mass value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Mass value Unit
        /// </summary>
        public MassUnit Unit => MassUnit.Gram;

        /// <inheritdoc />
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        /// <inheritdoc />
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];

        #endregion


        #region Constructors

        /// <summary> Construct Mass value </summary>
        public MassGramValue(double value) => Value = value;
        /// <summary> Construct Mass parsed from string </summary>
        public MassGramValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            // Parses with the gram unit id and the caller's provider and preferences, which
            // default to null and are passed on as given. The result is then brought to grams with
            // ConvertTo rather than through the explicit cast.
            var dv = DimValue.Parse(s, (DimUnitId)MassUnit.Gram, provider, preferences);
            // For example, text parsed as 3 kilograms stores Value 3000.
            Value = dv.ConvertTo((DimUnitId)MassUnit.Gram).Value;
        }

        #endregion


        #region Calculating methods

        /// <summary>
        /// By analogy with Math.Abs 
        /// </summary>
        public MassGramValue Abs() => new(Math.Abs(Value));

        #endregion


        #region Unit conversion

        /// <inheritdoc />
        public MassValue ToStandardUnit() => ((IDimValue)this).DimUnit.IsStandard ? (MassValue)this : (MassValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MassUnit.Kilogram);
        /// <inheritdoc />
        public MassValue ConvertTo(MassUnit unit) => (MassValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        /// <inheritdoc />
        public bool CanConvertTo(DimUnitId dimUnitId) => DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        /// <inheritdoc />
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) => DimUnitConverter.Convert((DimValue)this, dimUnitId);
        /// <inheritdoc />
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) => this;

        #endregion


        #region Object overrides

        /// <inheritdoc />
        public int CompareTo(object other)
        {
            // An argument that is not an IDimValue, null included, returns 0 and so counts as
            // equal, rather than raising an ArgumentException.
            if (!(other is IDimValue)) return 0;

            // Wraps the other value in a DimValue so the ordering is decided by DimValue's < and >
            // operators rather than by comparing raw Value numbers.
            var dv = new DimValue((IDimValue)other);

            if ((DimValue)this < dv)
            {
                return -1;
            }
            if ((DimValue)this > dv)
            {
                return 1;
            }

            // Reached only when neither DimValue comparison holds.
            return 0;
        }

        /// <inheritdoc />
        public override bool Equals(object obj) => ((DimValue)this).Equals(obj);
        /// <inheritdoc />
        public override int GetHashCode() => ((DimValue)this).GetHashCode();

        /// <inheritdoc />
        public override string ToString() => ((DimValue)this).ToString(true);
        /// <inheritdoc />
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null) => ((DimValue)this).ToString(provider, preferences, true);
        /// <inheritdoc />
        public string ToString(string format) => ((DimValue)this).ToString(format, true);
        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider) => ((DimValue)this).ToString(format, provider, true);
        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) => ((DimValue)this).ToString(format, provider, preferences, true);
        /// <inheritdoc />
        public string ToInvariantAsIsString() => ((DimValue)this).ToInvariantAsIsString();

        #endregion


        #region IConvertible implementation

        /// <inheritdoc />
        TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
        /// <inheritdoc />
        bool IConvertible.ToBoolean(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        byte IConvertible.ToByte(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        char IConvertible.ToChar(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        decimal IConvertible.ToDecimal(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        short IConvertible.ToInt16(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        int IConvertible.ToInt32(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        long IConvertible.ToInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        sbyte IConvertible.ToSByte(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        float IConvertible.ToSingle(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        string IConvertible.ToString(IFormatProvider provider) => ToString(provider);
        /// <inheritdoc />
        ushort IConvertible.ToUInt16(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        uint IConvertible.ToUInt32(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        ulong IConvertible.ToUInt64(IFormatProvider provider) => throw new NotSupportedException();
        /// <inheritdoc />
        double IConvertible.ToDouble(IFormatProvider provider) => Value;

        /// <inheritdoc />
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            // Targets are tried in this order: MassValue, double, DimValue, IDimValue, then a
            // registered mass unit type. Anything else throws NotSupportedException.
            if (conversionType == typeof(MassValue))
            {
                // The implicit operator pairs Value with the gram unit, so the returned MassValue
                // stays in grams with no conversion.
                return (MassValue)this;
            }
            else
            {
                if (conversionType == typeof(double))
                {
                    // Returns Value as grams, for example 1500 for a 1500 g value, not 1.5.
                    return ((IConvertible)this).ToDouble(provider);
                }
                else
                {
                    if (conversionType == typeof(DimValue))
                    {
                        return (DimValue)this;
                    }

                    if (conversionType == typeof(IDimValue))
                    {
                        // An IDimValue request gets a boxed DimValue, not this struct.
                        return (DimValue)this;
                    }
                    else
                    {
                        // The target type must be a key in DimUnitRepository.UnitsByType, and the
                        // unit it maps to must have the Mass dimension.
                        if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && (unit.Dimension == Dimension.Mass))
                        {
                            // Converts to the found unit and passes that number as the only
                            // constructor argument. Activator throws MissingMethodException when
                            // the type has no public constructor that accepts it. For example,
                            // 1500 g converted for a kilogram unit passes 1.5.
                            return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
                        }
                        else
                        {
                            // Reached for types missing from UnitsByType or mapped to a unit of
                            // another dimension.
                            throw new NotSupportedException();
                        }
                    }
                }
            }
        }

        #endregion
    }
}
