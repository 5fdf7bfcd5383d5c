/*
 * Wraps one double as an electric field intensity whose unit is fixed at microvolt per metre, so
 * each instance stores only the number and reads its unit from a constant property. Comparisons,
 * addition, subtraction, hashing, formatting and unit conversion are handed to the untyped
 * DimValue. Where a typed result is needed, it comes back through the explicit DimValue cast,
 * which checks the dimension and converts into microvolts per metre. Text parsing and
 * data-contract deserialization follow the same path from string to DimValue to this struct.
 * ElectricFieldIntensityValue is the general counterpart returned when the target unit is chosen
 * at run time.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional;
using Melnotro.Data.Dimensional.TypeConverters;
using System.Globalization;
namespace Melnotro.Data.Dimensional {
	/// <summary>
	/// The data contract's only member is the string property SerValue near the end, not the double
	/// Value, so serialized data goes through DimValue's text form.
	/// </summary>
	[Serializable, DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional"), TypeConverter(typeof(ElectricFieldIntensityMicrovoltPerMetreValueTypeConverter))]
	public struct ElectricFieldIntensityMicrovoltPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible {
		/// <summary>
		/// Holds 0 microvolts per metre; a default instance has the same Value of 0, since the
		/// struct stores nothing else.
		/// </summary>
		public static readonly ElectricFieldIntensityMicrovoltPerMetreValue Zero = new ElectricFieldIntensityMicrovoltPerMetreValue(0);

		/// <summary>
		/// Pairs the number with the microvolt-per-metre unit id; comparisons and most arithmetic
		/// begin with this conversion.
		/// </summary>
		public static implicit operator DimValue(ElectricFieldIntensityMicrovoltPerMetreValue value) {
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}
		
		/// <summary>
		/// Drops the unit: the result counts microvolts per metre, and nothing stops it being mixed
		/// with numbers in other units.
		/// </summary>
		public static implicit operator double(ElectricFieldIntensityMicrovoltPerMetreValue value) {
			return value.Value;
		}
		
		/// <summary>
		/// A DimValue whose unit belongs to another dimension is rejected with
		/// InvalidCastException, and anything else is converted into microvolts per metre, so Value
		/// always refers to this unit whatever the input unit was.
		/// </summary>
		public static explicit operator ElectricFieldIntensityMicrovoltPerMetreValue(DimValue value) {
			if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity) {
				throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
			}
			return new ElectricFieldIntensityMicrovoltPerMetreValue(value.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.MicrovoltPerMetre).Value);
		}
		
		/// <summary>
		/// The double is taken as already in microvolts per metre with no conversion, so 3.0
		/// becomes 3 µV/m.
		/// </summary>
		public static implicit operator ElectricFieldIntensityMicrovoltPerMetreValue(double value) {
			return new ElectricFieldIntensityMicrovoltPerMetreValue(value);
		}
		
		/// <summary>
		/// Keeps both the number and the microvolt unit, so the general value has the same
		/// magnitude in the same unit.
		/// </summary>
		public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityMicrovoltPerMetreValue value) {
			return new ElectricFieldIntensityValue(value.Value, value.Unit);
		}
		
		/// <summary>
		/// Converts the general value from whatever unit it carries into microvolts per metre
		/// before wrapping it.
		/// </summary>
		public static implicit operator ElectricFieldIntensityMicrovoltPerMetreValue(ElectricFieldIntensityValue value) {
			return new ElectricFieldIntensityMicrovoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.MicrovoltPerMetre).Value);
		}
		
		/// <summary>
		/// This and the four ordering operators below are answered by DimValue, comparing two
		/// values that share the microvolt unit.
		/// </summary>
		public static bool operator ==(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (DimValue)left == (DimValue)right;
		}
		
		public static bool operator !=(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (DimValue)left != (DimValue)right;
		}
		
		public static bool operator <(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (DimValue)left < (DimValue)right;
		}
		
		public static bool operator <=(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (DimValue)left <= (DimValue)right;
		}
		
		public static bool operator >(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (DimValue)left > (DimValue)right;
		}
		
		public static bool operator >=(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (DimValue)left >= (DimValue)right;
		}
		
		/// <summary>
		/// Flips the sign directly, 4 becoming -4, without a round trip through DimValue.
		/// </summary>
		public static ElectricFieldIntensityMicrovoltPerMetreValue operator -(ElectricFieldIntensityMicrovoltPerMetreValue dv) {
			return new ElectricFieldIntensityMicrovoltPerMetreValue(-dv.Value);
		}
		
		/// <summary>
		/// DimValue computes the sum or difference, and the cast back reruns the dimension check
		/// and the conversion into microvolts per metre.
		/// </summary>
		public static ElectricFieldIntensityMicrovoltPerMetreValue operator +(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (ElectricFieldIntensityMicrovoltPerMetreValue)((DimValue)left + (DimValue)right);
		}

		public static ElectricFieldIntensityMicrovoltPerMetreValue operator -(ElectricFieldIntensityMicrovoltPerMetreValue left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return (ElectricFieldIntensityMicrovoltPerMetreValue)((DimValue)left - (DimValue)right);
		}
		
		/// <summary>
		/// Scaling by a plain number keeps the unit: 5 µV/m times 3 gives 15 µV/m, and NaN or
		/// infinity factors follow double rules.
		/// </summary>
		public static ElectricFieldIntensityMicrovoltPerMetreValue operator *(ElectricFieldIntensityMicrovoltPerMetreValue left, double right) {
			return new ElectricFieldIntensityMicrovoltPerMetreValue(left.Value*right);
		}
		
		public static ElectricFieldIntensityMicrovoltPerMetreValue operator *(double left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return new ElectricFieldIntensityMicrovoltPerMetreValue(left*right.Value);
		}
		
		/// <summary>
		/// A product with an arbitrary DimValue may have another dimension, so it stays untyped.
		/// </summary>
		public static DimValue operator *(ElectricFieldIntensityMicrovoltPerMetreValue left, DimValue right) {
			return (DimValue)left * right;
		}

		/// <summary>
		/// The number is divided and then cast back through DimValue, so the dimension check still
		/// runs; 9 / 3 gives 3 µV/m, while 9 / 0 gives positive infinity and 0 / 0 gives NaN by
		/// double rules.
		/// </summary>
		public static ElectricFieldIntensityMicrovoltPerMetreValue operator /(ElectricFieldIntensityMicrovoltPerMetreValue left, double right) {
			return (ElectricFieldIntensityMicrovoltPerMetreValue)new DimValue(left.Value / right, (DimUnitId)left.Unit);
		}

		/// <summary>
		/// Builds a dimensionless DimValue from the plain number and divides it by this value, so
		/// the reciprocal result can only be expressed as an untyped DimValue.
		/// </summary>
		public static DimValue operator /(double left, ElectricFieldIntensityMicrovoltPerMetreValue right) {
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}
		
		public static DimValue operator /(ElectricFieldIntensityMicrovoltPerMetreValue left, DimValue right) {
			return (DimValue)left / right;
		}

		/// <summary>
		/// Passes this unit's id to DimValue.TryParse; after a successful parse the explicit cast
		/// still checks the dimension, so a result of another dimension throws there instead of
		/// returning false. On failure dv becomes 0 µV/m.
		/// </summary>
		public static bool TryParse(string s, out ElectricFieldIntensityMicrovoltPerMetreValue dv) {
			DimValue dvUntyped;
			if (DimValue.TryParse(s, ElectricFieldIntensityMicrovoltPerMetreUnit.Instance.Id, out dvUntyped)) {
				dv = (ElectricFieldIntensityMicrovoltPerMetreValue)dvUntyped;
				return true;
			}
			
			dv = default(ElectricFieldIntensityMicrovoltPerMetreValue);
			return false;
		}
		
		/// <summary>
		/// Forwards a format provider and preferences too; this DimValue.TryParse overload takes
		/// the unit id after them.
		/// </summary>
		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityMicrovoltPerMetreValue dv) {
			DimValue dvUntyped;
			if (DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityMicrovoltPerMetreUnit.Instance.Id, out dvUntyped)) {
				dv = (ElectricFieldIntensityMicrovoltPerMetreValue)dvUntyped;
				return true;
			}
			
			dv = default(ElectricFieldIntensityMicrovoltPerMetreValue);
			return false;
		}
		
		/// <summary>
		/// Failures surface as exceptions, either from DimValue.Parse or from the dimension check
		/// in the cast.
		/// </summary>
		public static ElectricFieldIntensityMicrovoltPerMetreValue Parse(string s) {
			return (ElectricFieldIntensityMicrovoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityMicrovoltPerMetreUnit.Instance.Id);
		}
		
		public static ElectricFieldIntensityMicrovoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) {
			return (ElectricFieldIntensityMicrovoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityMicrovoltPerMetreUnit.Instance.Id, provider, preferences);
		}
		
		/// <summary>
		/// Creates a new instance of the <see cref="ElectricFieldIntensityMicrovoltPerMetreValue"/>.
		/// </summary>
		public ElectricFieldIntensityMicrovoltPerMetreValue(double value) {
			Value = value;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ElectricFieldIntensityMicrovoltPerMetreValue"/>.
		/// </summary>
		public ElectricFieldIntensityMicrovoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null) {
			// Parses with this unit's id and converts to microvolts per metre; unlike the explicit
			// cast there is no dimension check here, so text in another dimension is left to
			// DimValue.ConvertTo.
			DimValue dv = DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.MicrovoltPerMetre, provider, preferences);
			Value = dv.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.MicrovoltPerMetre).Value;
		}
		
		/// <summary>
		/// The only stored state, with a public setter; changing a copy leaves the value it was
		/// copied from untouched.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// A constant, so the unit is never stored and cannot differ between instances.
		/// </summary>
		public ElectricFieldIntensityUnit Unit {
			get {
				return ElectricFieldIntensityUnit.MicrovoltPerMetre;
			}
		}
		
		DimUnitId IDimValue.DimUnitId {
			get { return (DimUnitId)Unit; }
		}
		
		IDimUnit IDimValue.DimUnit {
			// Read from the shared DimUnitRepository on every access, which relies on the
			// microvolt unit id being registered there.
			get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		
		/// <summary>
		/// Returns a clone of the current value with an absolute value of the <see cref="Value"/> property.
		/// </summary>
		public ElectricFieldIntensityMicrovoltPerMetreValue Abs() {
			return new ElectricFieldIntensityMicrovoltPerMetreValue(Math.Abs(Value));
		}
		
		/// <summary>
		/// Converts this value to the standard unit, which is <see cref="ElectricFieldIntensityUnit.VoltPerMetre"/> for ElectricFieldIntensity dimensions. 
		/// </summary>
		public ElectricFieldIntensityValue ToStandardUnit() {
			// Consults the repository entry's IsStandard flag; when it is false the value is
			// converted to volts per metre.
			if (((IDimValue)this).DimUnit.IsStandard) {
				return (ElectricFieldIntensityValue)this;
			}
			return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)ElectricFieldIntensityUnit.VoltPerMetre);
		}
		
		/// <summary>
		/// Converts the current value to the specified back-end unit type.
		/// </summary>
		public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit) {
			// Returns the general type because the target unit is only known at run time.
			return (ElectricFieldIntensityValue)DimUnitConverter.Convert((DimValue)this, (DimUnitId)unit);
		}

		/// <summary>
		/// Depends only on the two unit ids, never on the current number.
		/// </summary>
		public bool CanConvertTo(DimUnitId dimUnitId) {
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}
		
		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId) {
			return DimUnitConverter.Convert((DimValue)this, dimUnitId);
		}
		
		/// <summary>
		/// The preferred system is ignored; the value is returned boxed in its own unit.
		/// </summary>
		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem) {
			return this;
		}
		
		/// <summary>
		/// Returns -1 or 1 only when one side is strictly less than the other by DimValue's
		/// operator; null, an object that is not an IDimValue, equal values, or a pair where
		/// neither side is less all give 0.
		/// </summary>
		public int CompareTo(object other) {
			if (other is IDimValue dv) {
				DimValue otherDv = new DimValue(dv);
				DimValue leftValue = (DimValue)this;
				if (leftValue < otherDv) {
					return -1;
				}
				if (otherDv < leftValue) {
					return 1;
				}
			}
			
			return 0;
		}
		
		/// <summary>
		/// Equals and GetHashCode both defer to DimValue, which keeps them consistent with each
		/// other; the argument is passed on unchanged.
		/// </summary>
		public override bool Equals(object obj) {
			return ((DimValue)this).Equals(obj);
		}
		
		public override int GetHashCode() {
			return ((DimValue)this).GetHashCode();
		}
		
		/// <summary>
		/// Each ToString overload here forwards to DimValue with a trailing true argument.
		/// </summary>
		public override string ToString() {
			return ((DimValue)this).ToString(true);
		}
		
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null) {
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		public string ToString(string format) {
			return ((DimValue)this).ToString(format, true);
		}

		public string ToString(string format, IFormatProvider provider) {
			return ((DimValue)this).ToString(format, provider, true);
		}
		
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) {
			return ((DimValue)this).ToString(format, provider, preferences, true);	
		}
		
		/// <summary>
		/// Also serves as the data-contract getter below.
		/// </summary>
		public string ToInvariantAsIsString() {
			return ((DimValue)this).ToInvariantAsIsString();
		}
		
		TypeCode IConvertible.GetTypeCode() {
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		byte IConvertible.ToByte(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		char IConvertible.ToChar(IFormatProvider provider) {
			throw new NotSupportedException();
		}
		
		DateTime IConvertible.ToDateTime(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		decimal IConvertible.ToDecimal(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		short IConvertible.ToInt16(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		int IConvertible.ToInt32(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		long IConvertible.ToInt64(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		sbyte IConvertible.ToSByte(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		float IConvertible.ToSingle(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		string IConvertible.ToString(IFormatProvider provider) {
			return this.ToString(provider, null);
		}

		ushort IConvertible.ToUInt16(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		uint IConvertible.ToUInt32(IFormatProvider provider) {
			throw new NotSupportedException();
		}

		ulong IConvertible.ToUInt64(IFormatProvider provider) {
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Returns the raw count of microvolts per metre, without converting to the standard unit.
		/// </summary>
		double IConvertible.ToDouble(IFormatProvider provider) {
			return this.Value;
		}

		/// <summary>
		/// Tried in order: the general type, double, the untyped DimValue or IDimValue, then any
		/// type that DimUnitRepository.UnitsByType maps to a unit of this dimension; any other type
		/// throws NotSupportedException.
		/// </summary>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider) {
			if (conversionType==typeof(ElectricFieldIntensityValue)) {
				return (ElectricFieldIntensityValue)this;
			}
			else if(conversionType==typeof(double)) {
				return ((IConvertible)this).ToDouble(provider);
			}
			else if (conversionType==typeof(DimValue) || conversionType==typeof(IDimValue)) {
				return (DimValue)this;
			}
			else if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out var unit) && unit.Dimension==Dimension.ElectricFieldIntensity) {
				// Converts into the mapped unit and hands the number to the target's constructor
				// via Activator, so the target needs a public constructor taking one double;
				// asking for the millivolt type, for instance, converts into millivolts per metre
				// and constructs it from that number.
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert((DimValue)this, unit.Id).Value); 
			}

			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Exposes the string form under the contract name Value in place of the double.
		/// </summary>
		[DataMember(Name="Value")]
		private string SerValue { 
			get { return ToInvariantAsIsString(); } 
			set { 
				// Accepts text in any electric field intensity unit, parsed with the invariant
				// culture, and converts it to microvolts per metre, so data written by a sibling
				// type in another unit reads back into this one.
				DimValue dv = DimValue.Parse(value, Dimension.ElectricFieldIntensity, System.Globalization.CultureInfo.InvariantCulture);
				Value = dv.ConvertTo((DimUnitId)ElectricFieldIntensityUnit.MicrovoltPerMetre).Value;
			} 
		}
		

	}
}
