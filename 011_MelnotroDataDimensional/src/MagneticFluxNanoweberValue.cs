/*
 * Holds a magnetic flux as a double whose unit is always nanowebers, and converts it to and from
 * the general DimValue, the unit-carrying MagneticFluxValue and plain doubles. Most comparisons,
 * sums, differences, formatting and equality first turn the struct into a DimValue and hand the
 * work to it, so those rules are defined by DimValue. Every incoming value is rescaled to
 * nanowebers before it lands in Value, whether it comes from a DimValue, a MagneticFluxValue,
 * parsed text or deserialized text. Unit metadata and conversions come from the shared
 * DimUnitRepository and DimUnitConverter, and the struct stores nothing but Value.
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
	[System.ComponentModel.TypeConverter(typeof(MagneticFluxNanoweberValueTypeConverter))]
	public struct MagneticFluxNanoweberValue
		: IDimValue, IConvertible
	{
		/// <summary>
		/// Holds 0 nanowebers; it equals default(MagneticFluxNanoweberValue), since Value is the
		/// only stored state.
		/// </summary>
		public static readonly MagneticFluxNanoweberValue Zero = new MagneticFluxNanoweberValue(0);

		/// <summary>
		/// Widening without loss: the number is kept unchanged and tagged with the nanoweber unit
		/// id, and every delegating operator below depends on this bridge.
		/// </summary>
		public static implicit operator DimValue (MagneticFluxNanoweberValue value)
		{
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Explicit because it can fail: a DimValue of any other dimension throws
		/// InvalidCastException with the localized IncompatibleUnits message. A flux in another
		/// unit is converted, so 1 weber is stored as Value 1e9.
		/// </summary>
		public static explicit operator MagneticFluxNanoweberValue (DimValue value)
		{
			if (value.DimUnit.Dimension != Dimension.MagneticFlux)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.MagneticFlux));

			return new MagneticFluxNanoweberValue(value.ConvertTo((DimUnitId)MagneticFluxUnit.Nanoweber).Value);
		}

		/// <summary>
		/// The unit comes along, so the resulting MagneticFluxValue still reads in nanowebers and
		/// is not normalized.
		/// </summary>
		public static implicit operator MagneticFluxValue (MagneticFluxNanoweberValue value)
		{
			return new MagneticFluxValue(value.Value, value.Unit);
		}

		/// <summary>
		/// Implicit even though it rescales: a MagneticFluxValue of 2 microwebers becomes Value
		/// 2000.
		/// </summary>
		public static implicit operator MagneticFluxNanoweberValue (MagneticFluxValue value)
		{
			return new MagneticFluxNanoweberValue(value.ConvertTo(MagneticFluxUnit.Nanoweber).Value);
		}
	
		/// <summary>
		/// Drops the unit, so the returned number is always a count of nanowebers.
		/// </summary>
		public static implicit operator double (MagneticFluxNanoweberValue value)
		{
			return value.Value;
		}

		/// <summary>
		/// The number is taken as nanowebers with no conversion, so 5.0 means 5 nWb.
		/// </summary>
		public static implicit operator MagneticFluxNanoweberValue (double value)
		{
			return new MagneticFluxNanoweberValue(value);
		}

		/// <summary>
		/// Equality and ordering are whatever DimValue defines for two values in the same unit;
		/// none of the six operators compares Value directly.
		/// </summary>
		public static bool operator == (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (DimValue)left == (DimValue)right;
		}

		public static bool operator != (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (DimValue)left != (DimValue)right;
		}

		public static bool operator < (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (DimValue)left < (DimValue)right;
		}

		public static bool operator <= (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (DimValue)left <= (DimValue)right;
		}

		public static bool operator > (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (DimValue)left > (DimValue)right;
		}

		public static bool operator >= (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (DimValue)left >= (DimValue)right;
		}

		/// <summary>
		/// Negation and the scalar products work on Value directly, because scaling by a plain
		/// number changes neither the dimension nor the unit.
		/// </summary>
		public static MagneticFluxNanoweberValue operator - (MagneticFluxNanoweberValue dv)
		{
			return new MagneticFluxNanoweberValue(-dv.Value);
		}

		/// <summary>
		/// Sum and difference go through DimValue and come back through the explicit cast, which
		/// repeats the dimension check and rescales to nanowebers.
		/// </summary>
		public static MagneticFluxNanoweberValue operator + (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (MagneticFluxNanoweberValue)((DimValue)left + (DimValue)right);
		}

		public static MagneticFluxNanoweberValue operator - (MagneticFluxNanoweberValue left, MagneticFluxNanoweberValue right)
		{
			return (MagneticFluxNanoweberValue)((DimValue)left - (DimValue)right);
		}

		public static MagneticFluxNanoweberValue operator * (MagneticFluxNanoweberValue left, double right)
		{
			return new MagneticFluxNanoweberValue(left.Value * right);
		}

		public static MagneticFluxNanoweberValue operator * (double left, MagneticFluxNanoweberValue right)
		{
			return new MagneticFluxNanoweberValue(left * right.Value);
		}

		/// <summary>
		/// A product with another DimValue can have a different dimension, so the result stays a
		/// general DimValue and is not cast back.
		/// </summary>
		public static DimValue operator * (MagneticFluxNanoweberValue left, DimValue right)
		{
			return (DimValue)left * right;
		}

		/// <summary>
		/// Unlike multiplication, division builds a DimValue and sends it back through the checked
		/// explicit cast. Dividing by 0 follows double rules and gives infinity or NaN.
		/// </summary>
		public static MagneticFluxNanoweberValue operator / (MagneticFluxNanoweberValue left, double right)
		{
			return (MagneticFluxNanoweberValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// The number is wrapped as a dimensionless DimValue so that DimValue division can work out
		/// the reciprocal-flux dimension of the result.
		/// </summary>
		public static DimValue operator / (double left, MagneticFluxNanoweberValue right)
		{
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		public static DimValue operator / (MagneticFluxNanoweberValue left, DimValue right)
		{
			return (DimValue)left / right;
		}

		/// <summary>
		/// Text without a unit is read as nanowebers. On success the parsed DimValue goes through
		/// the explicit cast, so text giving 3 microwebers yields Value 3000. On failure dv is set
		/// to default, which equals Zero.
		/// </summary>
		public static bool TryParse (string s, out MagneticFluxNanoweberValue dv)
		{
			DimValue fdv;

			bool ret = DimValue.TryParse(s, MagneticFluxNanoweberUnit.Instance.Id, out fdv);

			if (ret)
			{
				dv = (MagneticFluxNanoweberValue)fdv;
				return ret;
			}

			dv = default(MagneticFluxNanoweberValue);
			return ret;
		}

		/// <summary>
		/// Works like the shorter overload, but passes the format provider and unit preferences to
		/// DimValue.TryParse to control how the text is read.
		/// </summary>
		public static bool TryParse (string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFluxNanoweberValue dv)
		{
			DimValue fdv;

			bool ret = DimValue.TryParse(s, provider, preferences, MagneticFluxNanoweberUnit.Instance.Id, out fdv);

			if (ret)
			{
				dv = (MagneticFluxNanoweberValue)fdv;
				return ret;
			}

			dv = default(MagneticFluxNanoweberValue);
			return ret;
		}

		/// <summary>
		/// Throws where TryParse would return false, and uses the same nanoweber default unit
		/// before the explicit cast.
		/// </summary>
		public static MagneticFluxNanoweberValue Parse (string s)
		{
			return (MagneticFluxNanoweberValue)DimValue.Parse(s, MagneticFluxNanoweberUnit.Instance.Id);
		}

		/// <summary>
		/// preferences may be left null; provider and preferences go to DimValue.Parse unchanged.
		/// </summary>
		public static MagneticFluxNanoweberValue Parse (string s, IFormatProvider provider, IDimPreferences preferences = null)
		{
			return (MagneticFluxNanoweberValue)DimValue.Parse(s, MagneticFluxNanoweberUnit.Instance.Id, provider, preferences);
		}

		public MagneticFluxNanoweberValue (double value)
		{
			Value = value;
		}

		/// <summary>
		/// Parses with nanowebers as the default unit, as Parse does; the text may use any
		/// flux unit, and the result is rescaled to nanowebers.
		/// </summary>
		public MagneticFluxNanoweberValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
		{
			DimValue dv = DimValue.Parse(s, (DimUnitId)MagneticFluxUnit.Nanoweber, provider, preferences);

			// Parse keeps the unit named in the text, so this conversion is the step that fixes
			// Value in nanowebers; 0.5 microwebers is stored as 500.
			Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Nanoweber).Value;
		}

		/// <summary>
		/// Settable on a value type, so assigning through a copy changes only that copy; the unit
		/// never changes with it.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Constant, so this type cannot hold any other unit.
		/// </summary>
		public MagneticFluxUnit Unit
		{
			get { return MagneticFluxUnit.Nanoweber; }
		}

		DimUnitId IDimValue.DimUnitId
		{
			get { return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit
		{
			// Looks up the unit metadata in the shared DimUnitRepository on every access; the
			// struct caches nothing.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}

		// IDimValue members

		public MagneticFluxNanoweberValue Abs ()
		{
			// Math.Abs leaves NaN as NaN and turns negative infinity into positive infinity.
			return new MagneticFluxNanoweberValue(Math.Abs(Value));
		}

		public MagneticFluxValue ToStandardUnit ()
		{
			// Checks the repository's IsStandard flag for nanowebers; if the flag is not set, the
			// value is converted to webers, so 250 nWb comes back as 2.5e-7 Wb.
			if (((IDimValue)this).DimUnit.IsStandard)
				return (MagneticFluxValue)this;

			return (MagneticFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)MagneticFluxUnit.Weber);
		}

		public MagneticFluxValue ConvertTo (MagneticFluxUnit unit)
		{
			// Returns a MagneticFluxValue in the requested unit; asking for picowebers turns 2 nWb
			// into 2000 pWb.
			return (MagneticFluxValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		public bool CanConvertTo (DimUnitId dimUnitId)
		{
			// Asks the converter whether nanowebers can reach the given unit id; Value plays no
			// part, so every instance gives the same answer.
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo (DimUnitId dimUnitId)
		{
			// Returns the converter's DimValue in the requested unit, seen through the IDimValue
			// interface.
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit (UnitSystem preferredSystem)
		{
			// Ignores preferredSystem and keeps nanowebers; the returned interface holds a boxed
			// copy of this struct.
			return this;
		}

		/// <summary>
		/// Anything that is not an IDimValue, null included, is reported as equal (0) rather than
		/// rejected. Otherwise the other value is wrapped in a DimValue and ordered with DimValue's
		/// operators, and 0 is returned when neither less-than nor greater-than holds.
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
		/// Equals and GetHashCode both use the DimValue form, so they stay consistent with each
		/// other.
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
		/// Every ToString overload formats the DimValue form and passes it the same trailing true
		/// argument.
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

		public string ToInvariantAsIsString ()
		{
			// Produces the culture-invariant text that SerValue writes and that its setter reads
			// back.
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
			// Calls the public overload with preferences left null.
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
			// Returns the raw nanoweber count, the same number the implicit double conversion
			// gives.
			return Value;
		}

		object IConvertible.ToType (Type conversionType, IFormatProvider provider)
		{
			// Order matters: known target types are handled first, and a request for IDimValue
			// returns the DimValue form rather than this struct.
			if (conversionType == typeof(MagneticFluxValue))
				return (MagneticFluxValue)this;

			if (conversionType == typeof(double))
				return ((IConvertible)this).ToDouble(provider);

			if (conversionType == typeof(DimValue))
				return (DimValue)this;

			if (conversionType == typeof(IDimValue))
				return (DimValue)this;

			// Any other type is accepted only if the repository maps it to a unit of the flux
			// dimension. It is then built through a constructor that takes the converted double,
			// so for a type mapped to picowebers, 2 nWb becomes 2000.
			IDimUnit dimUnit;
			if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out dimUnit) && dimUnit.Dimension == Dimension.MagneticFlux)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, dimUnit.Id).Value);

			throw new NotSupportedException();
		}

		#region // Serialization

		/// <summary>
		/// Serialized under the name "Value" as the invariant text from ToInvariantAsIsString
		/// instead of the raw double.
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
				// Reading requires the flux dimension and the invariant culture. Text that names
				// another flux unit is rescaled to nanowebers on load.
				DimValue dv = DimValue.Parse(value, Dimension.MagneticFlux, CultureInfo.InvariantCulture);

				Value = dv.ConvertTo((DimUnitId)MagneticFluxUnit.Nanoweber).Value;
			}
		}

		#endregion
	}
}
