/*
 * Holds a conductance as a double counted in terasiemens, with the unit implied by the type and
 * never stored. Most operators, equality, hashing and every ToString turn the value into a
 * DimValue and delegate. Results that must remain conductance return through the explicit DimValue
 * cast, which rejects other dimensions and rescales to terasiemens. Parsing, unit conversion
 * through DimUnitConverter, IConvertible support and data contract serialization of invariant text
 * through SerValue follow the same pattern.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;
namespace Melnotro.Data.Dimensional
{
	/// <summary>
	/// Only SerValue is a DataMember, so data contract serialization stores the value as text named
	/// Value rather than as the raw double.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ElectricConductanceTerasiemensValueTypeConverter))]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	public struct ElectricConductanceTerasiemensValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Holds 0 TS, the same as default(ElectricConductanceTerasiemensValue).
		/// </summary>
		public static readonly ElectricConductanceTerasiemensValue Zero = new ElectricConductanceTerasiemensValue(0);

		/// <summary>
		/// The enum cast to DimUnitId keeps the numeric value, so terasiemens must share its number
		/// in both enums. Value is copied without scaling.
		/// </summary>
		public static implicit operator DimValue(ElectricConductanceTerasiemensValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// A non-conductance unit causes InvalidCastException; anything else is rescaled, so by SI
		/// prefixes 3e12 siemens becomes 3. The +, - and / by a double operators, Parse and
		/// TryParse all rely on this cast.
		/// </summary>
		public static explicit operator ElectricConductanceTerasiemensValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ElectricConductance)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
			}

			return new ElectricConductanceTerasiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Terasiemens).Value);
		}

		/// <summary>
		/// Keeps the terasiemens unit and number as they are; no move to the standard unit happens
		/// here.
		/// </summary>
		public static implicit operator ElectricConductanceValue(ElectricConductanceTerasiemensValue value)
		{
			return new ElectricConductanceValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Converts to terasiemens instead of copying the number, so an ElectricConductanceValue of
		/// 4e12 siemens gives 4 and the source unit is gone.
		/// </summary>
		public static implicit operator ElectricConductanceTerasiemensValue(ElectricConductanceValue value)
		{
			return new ElectricConductanceTerasiemensValue(value.ConvertTo(ElectricConductanceUnit.Terasiemens).Value);
		}

		/// <summary>
		/// The raw terasiemens number, unconverted: 7 TS yields 7.0.
		/// </summary>
		public static implicit operator double(ElectricConductanceTerasiemensValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// A bare double is read as terasiemens, so 7.0 becomes 7 TS.
		/// </summary>
		public static implicit operator ElectricConductanceTerasiemensValue(double value)
		{
			return new ElectricConductanceTerasiemensValue(value);
		}

		/// <summary>
		/// This and the ordering operators below defer to DimValue's comparison, not to a direct
		/// comparison of the two Value numbers.
		/// </summary>
		public static bool operator ==(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation and scaling by a double work on Value directly, without the DimValue round trip
		/// used by + and -.
		/// </summary>
		public static ElectricConductanceTerasiemensValue operator -(ElectricConductanceTerasiemensValue dv)
		{
			return new ElectricConductanceTerasiemensValue(-dv.Value);
		}

		/// <summary>
		/// DimValue's sum is cast back, which checks the dimension and rescales to terasiemens
		/// regardless of the unit the sum carries.
		/// </summary>
		public static ElectricConductanceTerasiemensValue operator +(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (ElectricConductanceTerasiemensValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricConductanceTerasiemensValue operator -(ElectricConductanceTerasiemensValue left, ElectricConductanceTerasiemensValue right)
		{
			return (ElectricConductanceTerasiemensValue)((DimValue)left - (DimValue)right);
		}

		public static ElectricConductanceTerasiemensValue operator *(ElectricConductanceTerasiemensValue left, double right)
		{
			return new ElectricConductanceTerasiemensValue(left.Value * right);
		}

		public static ElectricConductanceTerasiemensValue operator *(double left, ElectricConductanceTerasiemensValue right)
		{
			return new ElectricConductanceTerasiemensValue(left * right.Value);
		}

		/// <summary>
		/// The product may have any dimension, so it is left as a DimValue.
		/// </summary>
		public static DimValue operator *(ElectricConductanceTerasiemensValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Goes through DimValue and the explicit cast, unlike *. A zero divisor follows double
		/// rules, giving infinity, or NaN for 0 / 0, rather than an exception.
		/// </summary>
		public static ElectricConductanceTerasiemensValue operator /(ElectricConductanceTerasiemensValue left, double right)
		{
			return (ElectricConductanceTerasiemensValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Treats the double as a dimensionless DimValue so DimValue division sets the result unit;
		/// the result is not narrowed to a conductance.
		/// </summary>
		public static DimValue operator /(double left, ElectricConductanceTerasiemensValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ElectricConductanceTerasiemensValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Returns false with dv at default, which is 0 TS, when parsing fails; otherwise the cast
		/// rescales the parsed value to terasiemens.
		/// </summary>
		public static bool TryParse(string s, out ElectricConductanceTerasiemensValue dv)
		{
			var parsed = DimValue.TryParse(s, ElectricConductanceTerasiemensUnit.Instance.Id, out DimValue value);
			if (parsed)
				dv = (ElectricConductanceTerasiemensValue)value;
			else
				dv = default(ElectricConductanceTerasiemensValue);
			return parsed;
		}

		/// <summary>
		/// Same as the overload above, forwarding provider and preferences to DimValue.TryParse.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceTerasiemensValue dv)
		{
			var parsed = DimValue.TryParse(s, provider, preferences, ElectricConductanceTerasiemensUnit.Instance.Id, out DimValue value);
			if (parsed)
				dv = (ElectricConductanceTerasiemensValue)value;
			else
				dv = default(ElectricConductanceTerasiemensValue);
			return parsed;
		}

		/// <summary>
		/// Parse errors and the cast's InvalidCastException propagate to the caller.
		/// </summary>
		public static ElectricConductanceTerasiemensValue Parse(string s)
		{
			return (ElectricConductanceTerasiemensValue)DimValue.Parse(s, ElectricConductanceTerasiemensUnit.Instance.Id);
		}

		public static ElectricConductanceTerasiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricConductanceTerasiemensValue)DimValue.Parse(s, ElectricConductanceTerasiemensUnit.Instance.Id, provider, preferences);
		}

		public ElectricConductanceTerasiemensValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// The text may carry any conductance unit; it is parsed with terasiemens as the default
		/// unit and then rescaled to terasiemens.
		/// </summary>
		public ElectricConductanceTerasiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var value = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Terasiemens, provider, preferences);
			// The conversion runs even if the text already used terasiemens, so Value is left in
			// this type's unit.
			Value = value.ConvertTo((DimUnitId)ElectricConductanceUnit.Terasiemens).Value;
		}

		/// <summary>
		/// A settable property on a struct: assigning it changes only that copy, while boxed or
		/// other copies keep their old value.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Constant terasiemens; every conversion and every DimValue built from this type starts
		/// from it.
		/// </summary>
		public ElectricConductanceUnit Unit
		{
			get
			{
				return ElectricConductanceUnit.Terasiemens;
			}
		}
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Fetched from DimUnitRepository each time; ToStandardUnit reads IsStandard from it.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        public ElectricConductanceTerasiemensValue Abs()
        {
            return new ElectricConductanceTerasiemensValue(Math.Abs(Value));
        }

        /// <summary>
        /// Returned as is when terasiemens is marked standard; otherwise converted to siemens, so
        /// by SI prefixes 2 TS becomes 2e12 S.
        /// </summary>
        public ElectricConductanceValue ToStandardUnit()
        {
            if (((IDimValue)this).DimUnit.IsStandard)
            {
                return (ElectricConductanceValue)this;
            }
            return (ElectricConductanceValue)DimUnitConverter.Convert(this, (DimUnitId)ElectricConductanceUnit.Siemens);
        }

        public ElectricConductanceValue ConvertTo(ElectricConductanceUnit unit)
        {
            return (ElectricConductanceValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
        }

        /// <summary>
        /// Decided from the two units alone; Value plays no part.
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
        /// Ignores preferredSystem and returns this value boxed, still in terasiemens.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// Returns 0, the same as equal, for null or any object that is not an IDimValue. Other
        /// dimensional values are compared as DimValue; when neither &lt; nor &gt; holds, 0
        /// results.
        /// </summary>
        public int CompareTo(object other)
        {
            if (!(other is IDimValue dv)) return 0;
            DimValue left = this, right = new DimValue(dv);

            if (left < right)
                return -1;
            if (left > right)
                return 1;

            return 0;
        }

        /// <summary>
        /// DimValue.Equals receives obj unchanged and decides equality; GetHashCode uses the same
        /// DimValue, so equal values hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((DimValue)this).Equals(obj);
        }

        public override int GetHashCode()
        {
            return ((DimValue)this).GetHashCode();
        }

        /// <summary>
        /// All ToString overloads go through DimValue with a trailing true, so every text form is
        /// formatted the same way.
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
        /// The text that SerValue serializes and later parses with the invariant culture; changing
        /// its form affects stored data.
        /// </summary>
        public string ToInvariantAsIsString()
        {
            return ((DimValue)this).ToInvariantAsIsString();
        }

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
        /// Uses ToString(provider, null), so preferences are not applied.
        /// </summary>
        string IConvertible.ToString(IFormatProvider provider)
        {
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
            return Value;
        }

        /// <summary>
        /// Tested in order: the general conductance type, double, DimValue, IDimValue, then
        /// registered conductance unit types. An IDimValue request yields a boxed DimValue.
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
            // Finds the unit registered for the requested type, requires it to be a conductance,
            // converts to it and constructs the type from the converted double. By SI prefixes,
            // requesting ElectricConductanceGigasiemensValue from 1.5 TS passes 1500.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.ElectricConductance)
            {
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
            }

            // Every other target type, including those of other dimensions, throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Private and unused elsewhere in the type; it gives data contract serialization a text
        /// form to write and read back.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The stored text may use any conductance unit; it is parsed with the invariant
                // culture, then rescaled to terasiemens.
                var dimValue = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId)ElectricConductanceUnit.Terasiemens).Value;
            }
        }
	}
}
