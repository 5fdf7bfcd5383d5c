/*
 * Holds a magnetic flux as a double whose unit is always picowebers, and converts it to and from
 * the general DimValue, the unit-carrying MagneticFluxValue and plain doubles. Equality, ordering,
 * addition, subtraction and formatting turn the struct into a DimValue and delegate, so their
 * behaviour follows DimValue. Every path that brings a value in, including casts, parsing and
 * deserialization, rescales it to picowebers before storing it in Value. The shared
 * DimUnitRepository and DimUnitConverter supply unit metadata and conversions, and Value is the
 * struct's only state.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional
{
	[Serializable]
	[DataContract(Namespace = "http://vendor.example/ns/Data/Dimensional")]
	[System.ComponentModel.TypeConverter(typeof(MagneticFluxPicoweberValueTypeConverter))]
	public struct MagneticFluxPicoweberValue
		: IDimValue, IConvertible
	{
		/// <summary>
		/// Holds 0 picowebers, the same state as default(MagneticFluxPicoweberValue).
		/// </summary>
		public static readonly MagneticFluxPicoweberValue Zero = new MagneticFluxPicoweberValue(0);

		/// <summary>
		/// Tags the unchanged number with the picoweber unit id; the operators below reach DimValue
		/// through this conversion.
		/// </summary>
		public static implicit operator DimValue (MagneticFluxPicoweberValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Fails with InvalidCastException and the IncompatibleUnits message when the DimValue is
		/// not a flux. Other flux units are rescaled, so 1 nanoweber becomes Value 1000.
		/// </summary>
		public static explicit operator MagneticFluxPicoweberValue (DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.MagneticFlux)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));

			return new MagneticFluxPicoweberValue(value.ConvertTo((DimUnitId)MagneticFluxUnit.Picoweber).Value);
		}

		/// <summary>
		/// Keeps picowebers as the unit of the resulting MagneticFluxValue instead of normalizing
		/// it.
		/// </summary>
		public static implicit operator MagneticFluxValue (MagneticFluxPicoweberValue value)
		{
			return new MagneticFluxValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Rescales silently: a MagneticFluxValue of 1 weber becomes Value 1e12.
		/// </summary>
		public static implicit operator MagneticFluxPicoweberValue (MagneticFluxValue value)
		{
			return new MagneticFluxPicoweberValue(value.ConvertTo(MagneticFluxUnit.Picoweber).Value);
		}
	
		/// <summary>
		/// The unit is lost; the result is a picoweber count.
		/// </summary>
		public static implicit operator double (MagneticFluxPicoweberValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// Treats the number as picowebers as it stands, so 7.0 means 7 pWb.
		/// </summary>
		public static implicit operator MagneticFluxPicoweberValue (double value)
		{
			return new MagneticFluxPicoweberValue(value);
		}

		/// <summary>
		/// All six comparison operators defer to DimValue rather than comparing Value.
		/// </summary>
		public static bool operator == (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator != (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator < (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <= (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator > (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >= (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Scaling by a plain number cannot change the unit, so these operators build the result
		/// from Value directly.
		/// </summary>
		public static MagneticFluxPicoweberValue operator - (MagneticFluxPicoweberValue dv)
		{
			return new MagneticFluxPicoweberValue(-dv.Value);
		}

		/// <summary>
		/// The DimValue result comes back through the explicit cast, which checks the dimension
		/// again and rescales to picowebers.
		/// </summary>
		public static MagneticFluxPicoweberValue operator + (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (MagneticFluxPicoweberValue)((DimValue)left + (DimValue)right);
		}

		public static MagneticFluxPicoweberValue operator - (MagneticFluxPicoweberValue left, MagneticFluxPicoweberValue right)
		{
			return (MagneticFluxPicoweberValue)((DimValue)left - (DimValue)right);
		}

		public static MagneticFluxPicoweberValue operator * (MagneticFluxPicoweberValue left, double right)
		{
			return new MagneticFluxPicoweberValue(left.Value * right);
		}

		public static MagneticFluxPicoweberValue operator * (double left, MagneticFluxPicoweberValue right)
		{
			return new MagneticFluxPicoweberValue(left * right.Value);
		}

		/// <summary>
		/// The product of two dimensional values can have another dimension, so it is returned as a
		/// DimValue.
		/// </summary>
		public static DimValue operator * (MagneticFluxPicoweberValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Builds a DimValue and returns it through the checked explicit cast; a zero divisor gives
		/// infinity or NaN under double rules.
		/// </summary>
		public static MagneticFluxPicoweberValue operator / (MagneticFluxPicoweberValue left, double right)
		{
			return (MagneticFluxPicoweberValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// The number becomes a dimensionless DimValue, so DimValue division decides the
		/// reciprocal-flux dimension of the result.
		/// </summary>
		public static DimValue operator / (double left, MagneticFluxPicoweberValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator / (MagneticFluxPicoweberValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// A bare number is read as picowebers. A successful parse goes through the explicit cast,
		/// so text giving 2 nanowebers yields Value 2000. A failed parse leaves dv at default,
		/// equal to Zero.
		/// </summary>
		public static bool TryParse (string s, out MagneticFluxPicoweberValue dv)
		{
			DimValue fdv;

			bool ret = DimValue.TryParse(s, MagneticFluxPicoweberUnit.Instance.Id, out fdv);

			if (ret)
			{
				dv = (MagneticFluxPicoweberValue)fdv;
				return ret;
			}

			dv = default(MagneticFluxPicoweberValue);
			return ret;
		}

		/// <summary>
		/// Adds a format provider and unit preferences, which go to DimValue.TryParse to control
		/// how the text is read.
		/// </summary>
		public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxPicoweberValue dv)
		{
			DimValue fdv;

			bool ret = DimValue.TryParse(s, provider, preferences, MagneticFluxPicoweberUnit.Instance.Id, out fdv);

			if (ret)
			{
				dv = (MagneticFluxPicoweberValue)fdv;
				return ret;
			}

			dv = default(MagneticFluxPicoweberValue);
			return ret;
		}

		/// <summary>
		/// Throws on text that the matching TryParse would reject, and uses the same picoweber
		/// default unit.
		/// </summary>
		public static MagneticFluxPicoweberValue Parse (string s)
		{
			return (MagneticFluxPicoweberValue)DimValue.Parse(s, MagneticFluxPicoweberUnit.Instance.Id);
		}

		/// <summary>
		/// provider and preferences go to DimValue.Parse unchanged; preferences may be null.
		/// </summary>
		public static MagneticFluxPicoweberValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (MagneticFluxPicoweberValue)DimValue.Parse(s, MagneticFluxPicoweberUnit.Instance.Id, provider, preferences);
		}

		public MagneticFluxPicoweberValue (double value)
		{
			Value = value;
		}

		/// <summary>
		/// Parses with picowebers as the default unit, as Parse does; the text may use any
		/// flux unit, and the result is rescaled to picowebers.
		/// </summary>
		public MagneticFluxPicoweberValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue dv = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Picoweber, provider, preferences);

			// The parsed value keeps whatever unit the text named, and this step converts it, so
			// 0.25 nanowebers is stored as 250.
			Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Picoweber).Value;
		}

		/// <summary>
		/// On a value type, setting Value on a copy leaves the original unchanged; Unit stays
		/// picowebers either way.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Fixed, so no instance can report a different unit.
		/// </summary>
		public MagneticFluxUnit Unit
		{
			get { return MagneticFluxUnit.Picoweber; }
		}

		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// Fetched from the shared repository on every call rather than stored in the struct.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}

		// IDimValue members

		public MagneticFluxPicoweberValue Abs ()
		{
			// Uses Math.Abs, so NaN stays NaN and negative infinity becomes positive infinity.
			return new MagneticFluxPicoweberValue(Math.Abs(Value));
		}

		public MagneticFluxValue ToStandardUnit ()
		{
			// When the repository does not flag picowebers as standard, the value is converted to
			// webers, so 5e6 pWb is returned as 5e-6 Wb.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (MagneticFluxValue)this;

			return (MagneticFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFluxUnit.Weber);
		}

		public MagneticFluxValue ConvertTo (MagneticFluxUnit unit)
		{
			// The result is in the chosen unit; converting 3000 pWb to nanowebers gives 3 nWb.
			return (MagneticFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		public bool CanConvertTo (DimUnitId dimUnitId)
		{
			// Depends only on the picoweber unit and the target id, not on Value.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId)
		{
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit (UnitSystem preferredSystem)
		{
			// Ignores the preferred unit system and returns a boxed copy still in picowebers.
			return this;
		}

		/// <summary>
		/// Non-IDimValue arguments, null included, compare as 0 and are not rejected. Otherwise the
		/// other value is wrapped in a DimValue and compared with DimValue's operators, and 0 is
		/// returned when it is neither smaller nor larger.
		/// </summary>
		public int CompareTo (object other)
		{
			if (!(other is IDimValue))
				return 0;

			DimValue comp = new DimValue((IDimValue)other);

			if ((DimValue)this < comp)
				return -1;

			if ((DimValue)this > comp)
				return 1;

			return 0;
		}

		/// <summary>
		/// Equals and GetHashCode share the DimValue form, so they agree with each other.
		/// </summary>
		public override bool Equals (object obj)
		{
			return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode ()
		{
			return ((DimValue)this).GetHashCode();
		}

		/// <summary>
		/// Each overload formats the DimValue form and passes the same trailing true argument.
		/// </summary>
		public override string ToString ()
		{
			return ((DimValue)this).ToString(true);
		}

		public string ToString (IFormatProvider provider, IDimPreferences preferences = null)
		{
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		public string ToString (string format)
		{
			return ((DimValue)this).ToString(format, true);
		}

		public string ToString (string format, IFormatProvider provider)
		{
			return ((DimValue)this).ToString(format, provider, true);
		}

		public string ToString (string format, IFormatProvider provider, IDimPreferences preferences)
		{
			return ((DimValue)this).ToString(format, provider, preferences, true);
		}

		/// <summary>
		/// Provides the invariant text used by SerValue when writing.
		/// </summary>
		public string ToInvariantAsIsString ()
		{
			return ((DimValue)this).ToInvariantAsIsString();
		}

		// IConvertible Members

		TypeCode IConvertible.GetTypeCode ()
		{
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		byte IConvertible.ToByte (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		char IConvertible.ToChar (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		DateTime IConvertible.ToDateTime (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		decimal IConvertible.ToDecimal (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		short IConvertible.ToInt16 (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		int IConvertible.ToInt32 (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		long IConvertible.ToInt64 (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		sbyte IConvertible.ToSByte (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		float IConvertible.ToSingle (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		string IConvertible.ToString (IFormatProvider provider)
		{
			// Calls the public overload with null preferences.
			return ToString(provider);
		}

		ushort IConvertible.ToUInt16 (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		uint IConvertible.ToUInt32 (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		ulong IConvertible.ToUInt64 (IFormatProvider provider)
		{
			throw new NotSupportedException();
		}

		double IConvertible.ToDouble (IFormatProvider provider)
		{
			// Gives the picoweber count, the same number the implicit double conversion returns.
			return Value;
		}

		object IConvertible.ToType (Type conversionType, IFormatProvider provider)
		{
			// Known targets are checked first; asking for IDimValue returns the DimValue form, not
			// this struct.
			if (conversionType == typeof(MagneticFluxValue))
				return (MagneticFluxValue)this;

			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);

			if (conversionType == typeof(DimValue))
				return (DimValue)this;

			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			// Other types pass only when the repository maps them to a flux unit, and they are
			// then created from the converted double; for a type mapped to nanowebers, 4000 pWb
			// becomes 4.
			IDimUnit dimUnit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.MagneticFlux)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);

			throw new NotSupportedException();
		}

		#region // Serialization

		/// <summary>
		/// Stored under the name "Value" as invariant text from ToInvariantAsIsString rather than
		/// the bare double.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue
		{
			get
			{
				return ToInvariantAsIsString();
			}
			set
			{
				// Parsing demands the flux dimension and the invariant culture, and text in any
				// other flux unit is converted to picowebers when read.
				DimValue dv = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture);

				Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Picoweber).Value;
			}
		}

		#endregion
	}
}
