namespace Melnotro.Data.Dimensional
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Melnotro.Data.Dimensional.TypeConverters;


	#region SquareSquareMicrometreValue

    /// <summary>
    /// Represents a value / quantity that uses square micrometres (µm²).
    /// </summary>
    [DataContract(Namespace = "http://schemas.example/ns/Data/Dimensional")]
    [TypeConverter(typeof(SquareSquareMicrometreValueTypeConverter))]
    [Serializable]
    public struct SquareSquareMicrometreValue : IDimValue, IComparable, IFormattable, IConvertible
    {
        #region Operators

        /// <summary>
        /// Converts a <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="DimValue"/>.
        /// </summary>
        public static implicit operator DimValue(SquareSquareMicrometreValue value)
        {
            return new DimValue(value.Value, (DimUnitId)value.Unit);
        }

        /// <summary>
        /// Converts a <see cref="DimValue"/> of the square dimension into an equivalent <see cref="SquareSquareMicrometreValue"/>.
        /// </summary>
        /// <exception cref="InvalidCastException">Thrown when the value is not of the square dimension.</exception>
        public static explicit operator SquareSquareMicrometreValue(DimValue value)
        {
            if (value.DimUnit.Dimension != Dimension.Square)
            {
                throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.Square));
            }
            return new SquareSquareMicrometreValue(value.ConvertTo((DimUnitId)SquareUnit.SquareMicrometre).Value);
        }

        /// <summary>
        /// Converts a <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="SquareValue"/>.
        /// </summary>
        public static implicit operator SquareValue(SquareSquareMicrometreValue value)
        {
            return new SquareValue(value.Value, value.Unit);
        }

        /// <summary>
        /// Converts a <see cref="SquareValue"/> into an equivalent <see cref="SquareSquareMicrometreValue"/>.
        /// </summary>
        public static implicit operator SquareSquareMicrometreValue(SquareValue value)
        {
            return new SquareSquareMicrometreValue(value.ConvertTo(SquareUnit.SquareMicrometre).Value);
        }

        /// <summary>
        /// Returns the numeric value in square micrometres.
        /// </summary>
        public static implicit operator double(SquareSquareMicrometreValue value)
        {
            return value.Value;
        }

        /// <summary>
        /// Creates a <see cref="SquareSquareMicrometreValue"/> from a number of square micrometres.
        /// </summary>
        public static implicit operator SquareSquareMicrometreValue(double value)
        {
            return new SquareSquareMicrometreValue(value);
        }

        public static bool operator ==(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (DimValue)left == (DimValue)right;
        }

        public static bool operator !=(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (DimValue)left != (DimValue)right;
        }

        public static bool operator <(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (DimValue)left < (DimValue)right;
        }

        public static bool operator <=(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (DimValue)left <= (DimValue)right;
        }

        public static bool operator >(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (DimValue)left > (DimValue)right;
        }

        public static bool operator >=(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (DimValue)left >= (DimValue)right;
        }

        public static SquareSquareMicrometreValue operator -(SquareSquareMicrometreValue dv)
        {
            return new SquareSquareMicrometreValue(-dv.Value);
        }

        public static SquareSquareMicrometreValue operator +(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (SquareSquareMicrometreValue)((DimValue)left + (DimValue)right);
        }

        public static SquareSquareMicrometreValue operator -(SquareSquareMicrometreValue left, SquareSquareMicrometreValue right)
        {
            return (SquareSquareMicrometreValue)((DimValue)left - (DimValue)right);
        }

        public static SquareSquareMicrometreValue operator *(SquareSquareMicrometreValue left, double right)
        {
            return new SquareSquareMicrometreValue(left.Value * right);
        }

        public static SquareSquareMicrometreValue operator *(double left, SquareSquareMicrometreValue right)
        {
            return new SquareSquareMicrometreValue(left * right.Value);
        }

        public static DimValue operator *(SquareSquareMicrometreValue left, DimValue right)
        {
            return (DimValue)left * right;
        }

        public static SquareSquareMicrometreValue operator /(SquareSquareMicrometreValue left, double right)
        {
            return (SquareSquareMicrometreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
        }

        public static DimValue operator /(double left, SquareSquareMicrometreValue right)
        {
            return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
        }

        public static DimValue operator /(SquareSquareMicrometreValue left, DimValue right)
        {
            return (DimValue)left / right;
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Tries to parse the given string into a <see cref="SquareSquareMicrometreValue"/>.
        /// </summary>
        public static bool TryParse(string s, out SquareSquareMicrometreValue dv)
        {
            DimValue parsedValue;
            bool success = DimValue.TryParse(s, SquareSquareMicrometreUnit.Instance.Id, out parsedValue);
            dv = success ? (SquareSquareMicrometreValue)parsedValue : default(SquareSquareMicrometreValue);
            return success;
        }

        /// <summary>
        /// Tries to parse the given string into a <see cref="SquareSquareMicrometreValue"/> using the given format provider and preferences.
        /// </summary>
        public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out SquareSquareMicrometreValue dv)
        {
            DimValue parsedValue;
            bool success = DimValue.TryParse(s, provider, preferences, SquareSquareMicrometreUnit.Instance.Id, out parsedValue);
            dv = success ? (SquareSquareMicrometreValue)parsedValue : default(SquareSquareMicrometreValue);
            return success;
        }

        /// <summary>
        /// Parses the given string into a <see cref="SquareSquareMicrometreValue"/>.
        /// </summary>
        public static SquareSquareMicrometreValue Parse(string s)
        {
            return (SquareSquareMicrometreValue)DimValue.Parse(s, SquareSquareMicrometreUnit.Instance.Id);
        }

        /// <summary>
        /// Parses the given string into a <see cref="SquareSquareMicrometreValue"/> using the given format provider and preferences.
        /// </summary>
        public static SquareSquareMicrometreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
        {
            return (SquareSquareMicrometreValue)DimValue.Parse(s, SquareSquareMicrometreUnit.Instance.Id, provider, preferences);
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="SquareSquareMicrometreValue"/> with the given value in square micrometres.
        /// </summary>
        public SquareSquareMicrometreValue(double value)
        {
            Value = value;
        }

        /// <summary>
        /// Creates a new <see cref="SquareSquareMicrometreValue"/> by parsing a square value and converting it to square micrometres.
        /// </summary>
        /// <param name="s">The value</param>
        /// <param name="provider">A possible IFormatProvider. Default: provided by the formatting system.</param>
        /// <param name="preferences">Possible dimensional preferences used while parsing.</param>
        public SquareSquareMicrometreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
        {
            var parsedValue = DimValue.Parse(s, (DimUnitId)SquareUnit.SquareMicrometre, provider, preferences);
            Value = parsedValue.ConvertTo((DimUnitId)SquareUnit.SquareMicrometre).Value;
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
            get { return SquareUnit.SquareMicrometre; }
        }

        #region IDimValue implementation
        DimUnitId IDimValue.DimUnitId => (DimUnitId)Unit;
        IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[(DimUnitId)Unit];
        #endregion

        /// <summary>
        /// Creates a new <see cref="SquareSquareMicrometreValue"/> with its value set to the absolute value of this instance.
        /// </summary>
        public SquareSquareMicrometreValue Abs()
        {
            return new SquareSquareMicrometreValue(Math.Abs(Value));
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="SquareValue"/> using the System's standard Unit.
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
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="SquareValue"/> using the given unit.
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
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="DimValue"/> using the given unit.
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
        /// or greater than the value of the specified <see cref="SquareSquareMicrometreValue"/>.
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
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Boolean"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Byte"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Char"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.DateTime"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Decimal"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Int16"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Int32"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Int64"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.SByte"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Single"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.String"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of this value using the given format provider.</returns>
        string IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString(provider, null);
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.UInt16"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.UInt32"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.UInt64"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>(not supported)</returns>
        /// <exception cref="NotSupportedException">Always thrown.</exception>
        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent <see cref="T:System.Double"/> using the specified culture-specific formatting information.
        /// </summary>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>This value (units are ignored)</returns>
        double IConvertible.ToDouble(IFormatProvider provider)
        {
            return Value;
        }
        
        /// <summary>
        /// Converts this <see cref="SquareSquareMicrometreValue"/> into an equivalent object of type conversionType using the specified
        /// culture-specific formatting information. This method is used to convert to unit-specific values.
        /// </summary>
        /// <param name="conversionType">The <see cref="Type"/> object that specifies the type of object to return.</param>
        /// <param name="provider">(ignored) An <see cref="T:System.IFormatProvider"/> interface implementation that supplies culture-specific formatting information.</param>
        /// <returns>An object of type 'conversionType' with the value of this <see cref="SquareSquareMicrometreValue"/></returns>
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
                Value = parsedValue.ConvertTo((DimUnitId)SquareUnit.SquareMicrometre).Value;
            }
        }

        /// <summary>
        /// A value of zero square micrometres.
        /// </summary>
        public static readonly SquareSquareMicrometreValue Zero = new SquareSquareMicrometreValue(0d);
    }
    #endregion
    
                          
}
