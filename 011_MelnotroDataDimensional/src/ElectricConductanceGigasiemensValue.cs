/*
 * Holds a conductance as a double counted in gigasiemens, with the unit fixed by the type rather
 * than stored. Comparison, equality, hashing, addition, subtraction and formatting first convert
 * the value to DimValue and let DimValue do the work. Results that must stay conductance come back
 * through the explicit DimValue cast, which checks the dimension and rescales to gigasiemens.
 * Parsing runs through DimValue.Parse or TryParse with gigasiemens as the default unit, followed
 * by that cast or a ConvertTo. Unit changes go through DimUnitConverter, and data contract
 * serialization stores the value as invariant text through SerValue.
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
	/// Value carries no DataMember attribute, so data contract serialization writes only the
	/// SerValue text under the name Value, never the bare double.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ElectricConductanceGigasiemensValueTypeConverter))]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	public struct ElectricConductanceGigasiemensValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		/// <summary>
		/// Equal to default(ElectricConductanceGigasiemensValue), since both hold 0 in gigasiemens.
		/// </summary>
		public static readonly ElectricConductanceGigasiemensValue Zero = new ElectricConductanceGigasiemensValue(0);

		/// <summary>
		/// Casting the ElectricConductanceUnit member to DimUnitId keeps its numeric value, so both
		/// enums must give gigasiemens the same number for the DimValue to carry the right unit.
		/// The number itself passes through unscaled.
		/// </summary>
		public static implicit operator DimValue(ElectricConductanceGigasiemensValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Any DimValue whose unit is not a conductance is rejected with InvalidCastException;
		/// otherwise it is rescaled, so by SI prefixes 2e9 siemens becomes 2. Addition,
		/// subtraction, division by a double, Parse and TryParse all end in this cast.
		/// </summary>
		public static explicit operator ElectricConductanceGigasiemensValue(DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.ElectricConductance)
			{
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricConductance));
			}

			return new ElectricConductanceGigasiemensValue(value.ConvertTo((DimUnitId)ElectricConductanceUnit.Gigasiemens).Value);
		}

		/// <summary>
		/// Number and unit are handed over unchanged, so the result stays in gigasiemens rather
		/// than moving to the standard unit.
		/// </summary>
		public static implicit operator ElectricConductanceValue(ElectricConductanceGigasiemensValue value)
		{
			return new ElectricConductanceValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Rescales rather than copying the number, and the source unit is dropped: an
		/// ElectricConductanceValue of 5e9 siemens gives 5.
		/// </summary>
		public static implicit operator ElectricConductanceGigasiemensValue(ElectricConductanceValue value)
		{
			return new ElectricConductanceGigasiemensValue(value.ConvertTo(ElectricConductanceUnit.Gigasiemens).Value);
		}

		/// <summary>
		/// Yields the raw gigasiemens number with no conversion, so 4 GS becomes 4.0.
		/// </summary>
		public static implicit operator double(ElectricConductanceGigasiemensValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// Any double is taken as gigasiemens: assigning 4.0 gives 4 GS, whatever unit the caller
		/// had in mind.
		/// </summary>
		public static implicit operator ElectricConductanceGigasiemensValue(double value)
		{
			return new ElectricConductanceGigasiemensValue(value);
		}

		/// <summary>
		/// Equality and the four ordering operators below compare through DimValue, so they follow
		/// DimValue's rules rather than comparing the two Value doubles directly.
		/// </summary>
		public static bool operator ==(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator !=(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator <(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <=(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator >(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >=(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation and the two scalings by a double build the result straight from Value, skipping
		/// the DimValue round trip that + and - take.
		/// </summary>
		public static ElectricConductanceGigasiemensValue operator -(ElectricConductanceGigasiemensValue dv)
		{
			return new ElectricConductanceGigasiemensValue(-dv.Value);
		}

		/// <summary>
		/// The sum comes back as a DimValue and is cast, so it passes the dimension check and is
		/// rescaled to gigasiemens whatever unit DimValue's addition returns.
		/// </summary>
		public static ElectricConductanceGigasiemensValue operator +(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (ElectricConductanceGigasiemensValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricConductanceGigasiemensValue operator -(ElectricConductanceGigasiemensValue left, ElectricConductanceGigasiemensValue right)
		{
			return (ElectricConductanceGigasiemensValue)((DimValue)left - (DimValue)right);
		}

		public static ElectricConductanceGigasiemensValue operator *(ElectricConductanceGigasiemensValue left, double right)
		{
			return new ElectricConductanceGigasiemensValue(left.Value * right);
		}

		public static ElectricConductanceGigasiemensValue operator *(double left, ElectricConductanceGigasiemensValue right)
		{
			return new ElectricConductanceGigasiemensValue(left * right.Value);
		}

		/// <summary>
		/// The result's unit is whatever DimValue multiplication produces, so it is returned as a
		/// plain DimValue, not as a conductance.
		/// </summary>
		public static DimValue operator *(ElectricConductanceGigasiemensValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Unlike multiplication, this goes through DimValue and the explicit cast. Dividing by 0
		/// follows double arithmetic: 6 / 0 gives positive infinity and 0 / 0 gives NaN, with no
		/// exception raised here.
		/// </summary>
		public static ElectricConductanceGigasiemensValue operator /(ElectricConductanceGigasiemensValue left, double right)
		{
			return (ElectricConductanceGigasiemensValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// The double is wrapped as a dimensionless DimValue so that DimValue division can derive
		/// the result unit, as in 1 / 2 GS; the answer stays a DimValue.
		/// </summary>
		public static DimValue operator /(double left, ElectricConductanceGigasiemensValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator /(ElectricConductanceGigasiemensValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// On failure dv is set to default, which is 0 GS, and false is returned. On success the
		/// explicit cast rescales the parsed value to gigasiemens.
		/// </summary>
		public static bool TryParse(string s, out ElectricConductanceGigasiemensValue dv)
		{
			var parsed = DimValue.TryParse(s, ElectricConductanceGigasiemensUnit.Instance.Id, out DimValue value);
			if (parsed)
				dv = (ElectricConductanceGigasiemensValue)value;
			else
				dv = default(ElectricConductanceGigasiemensValue);
			return parsed;
		}

		/// <summary>
		/// Same flow as the overload above, with provider and preferences passed through to
		/// DimValue.TryParse.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricConductanceGigasiemensValue dv)
		{
			var parsed = DimValue.TryParse(s, provider, preferences, ElectricConductanceGigasiemensUnit.Instance.Id, out DimValue value);
			if (parsed)
				dv = (ElectricConductanceGigasiemensValue)value;
			else
				dv = default(ElectricConductanceGigasiemensValue);
			return parsed;
		}

		/// <summary>
		/// Exceptions from DimValue.Parse and the InvalidCastException from the cast reach the
		/// caller unchanged.
		/// </summary>
		public static ElectricConductanceGigasiemensValue Parse(string s)
		{
			return (ElectricConductanceGigasiemensValue)DimValue.Parse(s, ElectricConductanceGigasiemensUnit.Instance.Id);
		}

		public static ElectricConductanceGigasiemensValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (ElectricConductanceGigasiemensValue)DimValue.Parse(s, ElectricConductanceGigasiemensUnit.Instance.Id, provider, preferences);
		}

		public ElectricConductanceGigasiemensValue(double value)
		{
			Value = value;
		}

		/// <summary>
		/// The text may carry any conductance unit; it is parsed with gigasiemens as the default
		/// unit and then rescaled to gigasiemens.
		/// </summary>
		public ElectricConductanceGigasiemensValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			var value = DimValue.Parse(s, (DimUnitId)ElectricConductanceUnit.Gigasiemens, provider, preferences);
			// ConvertTo runs even when the text already names gigasiemens, so Value ends up in
			// this type's unit.
			Value = value.ConvertTo((DimUnitId)ElectricConductanceUnit.Gigasiemens).Value;
		}

		/// <summary>
		/// Value has a public setter on a struct, so changing it on one copy leaves every other
		/// copy, boxed ones included, as it was.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Fixed at gigasiemens, so every conversion out of this type uses gigasiemens as its
		/// source unit.
		/// </summary>
		public ElectricConductanceUnit Unit
		{
			get
			{
				return ElectricConductanceUnit.Gigasiemens;
			}
		}
        DimUnitId IDimValue.DimUnitId
        {
            get { return (DimUnitId)Unit; }
        }

        /// <summary>
        /// Looked up in DimUnitRepository on each access; ToStandardUnit reads its IsStandard flag.
        /// </summary>
        IDimUnit IDimValue.DimUnit
        {
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        public ElectricConductanceGigasiemensValue Abs()
        {
            return new ElectricConductanceGigasiemensValue(Math.Abs(Value));
        }

        /// <summary>
        /// If the repository flags gigasiemens as standard, this value is returned unchanged.
        /// Otherwise it is converted to siemens, so by SI prefixes 2 GS becomes 2e9 S.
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
        /// Only the unit pair is checked, gigasiemens to the target; Value is never looked at.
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
        /// preferredSystem is ignored, and the value is returned boxed and still in gigasiemens.
        /// </summary>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            return this;
        }

        /// <summary>
        /// null, and any object that is not an IDimValue, compares as 0, the same as equal. Other
        /// dimensional values are wrapped in a DimValue and ordered by DimValue's operators; if
        /// neither &lt; nor &gt; holds, the result is 0.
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
        /// obj is passed as received to DimValue.Equals, so that method decides what counts as
        /// equal. GetHashCode hashes the same DimValue, which keeps the two consistent.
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
        /// Every ToString overload converts to DimValue and passes true as its last argument, so
        /// all text forms share DimValue's formatting.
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
        /// SerValue writes this text and its setter parses it back with the invariant culture, so
        /// the two must stay compatible.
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
        /// Resolves to ToString(provider, null), so no preferences apply.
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
        /// Checks run in order: the general conductance type, double, DimValue, IDimValue, then any
        /// registered conductance unit type. A request for IDimValue is answered with a boxed
        /// DimValue.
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
            // The repository maps a type to its unit. If that unit is a conductance, the value is
            // converted to it and the type is built through a constructor that takes the converted
            // double. By SI prefixes, asking for ElectricConductanceTerasiemensValue from 1500 GS
            // passes 1.5.
            if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out IDimUnit unit) && unit.Dimension == Dimension.ElectricConductance)
            {
                return Activator.CreateInstance(conversionType, new object[] { DimUnitConverter.Convert(this, unit.Id).Value });
            }

            // Any other target type, including types of other dimensions, throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Private and referenced nowhere else in the type; it exists so that data contract
        /// serialization has a text form to read and write.
        /// </summary>
        [DataMember(Name = "Value")]
        private string SerValue
        {
            get { return ToInvariantAsIsString(); }
            set
            {
                // The text may name any conductance unit. It is parsed with the invariant culture
                // whatever the current culture, and the result is then rescaled to gigasiemens.
                var dimValue = DimValue.Parse(value, Dimension.ElectricConductance, CultureInfo.InvariantCulture);
                Value = dimValue.ConvertTo((DimUnitId)ElectricConductanceUnit.Gigasiemens).Value;
            }
        }
	}
}
