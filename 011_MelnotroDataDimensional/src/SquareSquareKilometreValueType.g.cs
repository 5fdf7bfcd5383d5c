using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Melnotro.Data.Dimensional.TypeConverters;


namespace Melnotro.Data.Dimensional
{

    #region SquareSquareKilometreValue

    /// <summary>
    /// Represents a value / quantity that uses square kilometres (km²).
    /// </summary>
    [DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(SquareSquareKilometreValueTypeConverter))]
    [Serializable]
    public struct SquareSquareKilometreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Converts a <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="DimValue"/>.
        /// </summary>
        public static implicit operator DimValue(SquareSquareKilometreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a <see cref="DimValue"/> of the square dimension into an equivalent <see cref="SquareSquareKilometreValue"/>.
        /// </summary>
        /// <exception cref="InvalidCastException">Thrown when the value is not of the square dimension.</exception>
        public static explicit operator SquareSquareKilometreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Square)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Square));
            }
            return new SquareSquareKilometreValue(value.ConvertTo((DimUnitId)SquareUnit.SquareKilometre).Value);
        }

        /// <summary>
        /// Converts a <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="SquareValue"/>.
        /// </summary>
        public static implicit operator SquareValue(SquareSquareKilometreValue value)
        {
            return new SquareValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a <see cref="SquareValue"/> into an equivalent <see cref="SquareSquareKilometreValue"/>.
        /// </summary>
        public static implicit operator SquareSquareKilometreValue(SquareValue value)
        {
            return new SquareSquareKilometreValue(value.ConvertTo(SquareUnit.SquareKilometre).Value);
        }

        /// <summary>
        /// Returns the numeric value in square kilometres.
        /// </summary>
        public static implicit operator double(SquareSquareKilometreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Creates a <see cref="SquareSquareKilometreValue"/> from a number of square kilometres.
        /// </summary>
        public static implicit operator SquareSquareKilometreValue(double value)
        {
            return new SquareSquareKilometreValue(value);
        }

        public static bool operator ==(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SquareSquareKilometreValue operator -(SquareSquareKilometreValue dv)
        {
            return new SquareSquareKilometreValue(-dv.Value);
        }

        public static SquareSquareKilometreValue operator +(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (SquareSquareKilometreValue)((DimValue)left + (DimValue)right);
        }

        public static SquareSquareKilometreValue operator -(SquareSquareKilometreValue left, SquareSquareKilometreValue right)
        {
            return (SquareSquareKilometreValue)((DimValue)left - (DimValue)right);
        }

        public static SquareSquareKilometreValue operator *(SquareSquareKilometreValue left, double right)
        {
            return new SquareSquareKilometreValue(left.Value * right);
        }

        public static SquareSquareKilometreValue operator *(double left, SquareSquareKilometreValue right)
        {
            return new SquareSquareKilometreValue(left * right.Value);
        }

        public static DimValue operator *(SquareSquareKilometreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static SquareSquareKilometreValue operator /(SquareSquareKilometreValue left, double right)
        {
            return (SquareSquareKilometreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SquareSquareKilometreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SquareSquareKilometreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Tries to parse the given string into a <see cref="SquareSquareKilometreValue"/>.
        /// </summary>
        public static bool TryParse(string s, out SquareSquareKilometreValue dv)
        {
            DimValue parsedValue;
            bool success = DimValue.TryParse(s, SquareSquareKilometreUnit.Instance.Id, out parsedValue);
            dv = success ? (SquareSquareKilometreValue)parsedValue : default(SquareSquareKilometreValue);
            return success;
        }

        /// <summary>
        /// Tries to parse the given string into a <see cref="SquareSquareKilometreValue"/> using the given format provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SquareSquareKilometreValue dv)
        {
            DimValue parsedValue;
            bool success = DimValue.TryParse(s, provider, preferences, SquareSquareKilometreUnit.Instance.Id, out parsedValue);
            dv = success ? (SquareSquareKilometreValue)parsedValue : default(SquareSquareKilometreValue);
            return success;
        }

        /// <summary>
        /// Parses the given string into a <see cref="SquareSquareKilometreValue"/>.
        /// </summary>
        public static SquareSquareKilometreValue Parse(string s)
        {
            return (SquareSquareKilometreValue)DimValue.Parse(s, SquareSquareKilometreUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the given string into a <see cref="SquareSquareKilometreValue"/> using the given format provider and preferences.
        /// </summary>
        public static SquareSquareKilometreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (SquareSquareKilometreValue)DimValue.Parse(s, SquareSquareKilometreUnit.Instance.Id, provider, preferences);
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="SquareSquareKilometreValue"/> with the given value in square kilometres.
        /// </summary>
        public SquareSquareKilometreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a new <see cref="SquareSquareKilometreValue"/> by parsing a square value and converting it to square kilometres.
        /// </summary>
        /// <param name="s">The value</param>
        /// <param name="provider">A possible IFormatProvider. Default: provided by the formatting system.</param>
        /// <param name="preferences">Possible dimensional preferences used while parsing.</param>
        public SquareSquareKilometreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsedValue = DimValue.Parse(s, (DimUnitId)SquareUnit.SquareKilometre, provider, preferences);
            Value = parsedValue.ConvertTo((DimUnitId)SquareUnit.SquareKilometre).Value;
        }

        /// <summary>
        /// Gets the value currently set on this instance..
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Gets the unit currently set on this instance.
        /// </summary>
        public SquareUnit Unit
        {
            get { return SquareUnit.SquareKilometre; }
        }

        #region IDimValue implementation
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        #endregion

        /// <summary>
        /// Creates a new <see cref="SquareSquareKilometreValue"/> with its value set to the absolute value of this instance.
        /// </summary>
        public SquareSquareKilometreValue Abs()
        {
            return new SquareSquareKilometreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="SquareValue"/> using the System's standard Unit.
        /// </summary>
        public SquareValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return this;
            }
            return (SquareValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)SquareUnit.SquareMetre);
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="SquareValue"/> using the given unit.
        /// </summary>
        public SquareValue ConvertTo(SquareUnit unit)
        {
            return (SquareValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
        }

        /// <summary>
        /// Gets a value that indicates whether this instance can be converted to the specified unit.
        /// </summary>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="DimValue"/> using the given unit.
        /// </summary>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return (IDimValue)DimUnitConverter.Convert((DimValue)this, dimUnitId);
        }

        /// <summary>
        /// Provided for IDimValue, but this implementation just returns the same value.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Returns an integer that indicates whether the value of this instance is less than, equal to, 
        /// or greater than the value of the specified <see cref="SquareSquareKilometreValue"/>.
        /// Returns 0 when the other object is not a dimensional value.
        /// </summary>
        /// <param name="other">The dimensional value to compare this instance to.</param>
        public int CompareTo(Object other)
        {
            if (!(other is IDimValue))
            {
                return 0;
            }
            var otherDv = new DimValue((IDimValue)other);
            if ((DimValue)this < otherDv)
            {
                return -1;
            }
            if ((DimValue)this > otherDv)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Determines if the other dimensional value represents the same value, coverting to the same units if necessary.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        /// <summary>
        /// Calculates hashcode after converting the dimensional value to the same units as other dimensional values.
        /// </summary>
        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return ((DimValue)this).ToString(true);
        }

        /// <inheritdoc />
        public string ToString(IFormatProvider provider, IDimPreferences preferences = null)
        {
            return ((DimValue)this).ToString(provider, preferences, true);
        }

        /// <inheritdoc />
        public string ToString(string format)
        {
	        return ((DimValue)this).ToString(format, true);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider)
        {
	        return ((DimValue)this).ToString(format, provider, true);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider provider, IDimPreferences preferences)
        {
	        return ((DimValue)this).ToString(format, provider, preferences, true);
        }

        /// <inheritdoc />
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

		#region IConvertible

        /// <inheritdoc />
        TypeCode IConvertible.GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Boolean"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Byte"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Char"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.DateTime"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Decimal"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Int16"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Int32"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Int64"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.SByte"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Single"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.String"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of this value using the given format provider.</returns>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider, null);
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.UInt16"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.UInt32"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.UInt64"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent <see cref="T:System.Double"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>This value (units are ignored)</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }
        
        /// <summary>
        /// Converts this <see cref="SquareSquareKilometreValue"/> into an equivalent object of type conversionType using the specified
        /// culture-specific formatting information. This method is used to convert to unit-specific values.
        /// </summary>
        /// <param name="conversionType">The <see cref="Type"/> object that specifies the type of object to return.</param>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>An object of type 'conversionType' with the value of this <see cref="SquareSquareKilometreValue"/></returns>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(SquareValue))
            {
                return (SquareValue)this;
            }
            if (conversionType == typeof(Double))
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
            IDimUnit unit;
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) &&
                unit.Dimension == Dimension.Square)
            {
                return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value);
            }
            throw new NotSupportedException();
        }
		#endregion

        /// <summary>
        /// The serialized form of the value: an invariant string including its unit.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                var parsedValue = DimValue.Parse(value, Dimension.Square, CultureInfo.InvariantCulture, null);
                Value = parsedValue.ConvertTo((DimUnitId)SquareUnit.SquareKilometre).Value;
            }
        }

        /// <summary>
        /// A value of zero square kilometres.
        /// </summary>
        public static readonly SquareSquareKilometreValue Zero = new SquareSquareKilometreValue(0d);
    }
    #endregion
    
                          
}
