using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional{
	/// <summary>Stores a double value together with a specific unit defined in <see cref="BatteryCapacityUnit"/>.
	/// Wraps all the functionality of <see cref="DimValue"/> struct.
	/// This structure is preferred over <see cref="DimValue"/> when type of unit and dimension is known at compile time.
	/// </summary>
	/// <remarks><para>Example: To initialize a variable to 2 ampere hours, you could use one of the following:
	/// <code>BatteryCapacityValue capacity = new BatteryCapacityValue(2, BatteryCapacityUnit.AmpereHour);</code>
	/// <code>BatteryCapacityValue capacity = BatteryCapacityValue.Parse("2", BatteryCapacityUnit.AmpereHour);</code>
	/// </para><para>The <see cref="Zero"/> variable holds 0 in <see cref="BatteryCapacityUnit.AmpereHour"/>.</para>
	/// </remarks>
	///<seealso cref="DimValue"/>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof (BatteryCapacityValueTypeConverter))]
	public struct BatteryCapacityValue : IDimValue, IComparable, IFormattable, IConvertible{
		#region Conversion operators from and to\ DimValue

		/// <summary>
		/// The cast to DimUnitId relies on BatteryCapacityUnit values being the same numbers as the
		/// unit identifiers in the repository, so the enum and the repository must stay in step.
		/// </summary>
		public static implicit operator DimValue(BatteryCapacityValue value){
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		/// <summary>
		/// Only the dimension is checked, so any battery capacity unit is accepted as is and the
		/// value keeps that unit without conversion; a value of any other dimension throws
		/// InvalidCastException.
		/// </summary>
		public static explicit operator BatteryCapacityValue(DimValue value){
			if(value.DimUnit.Dimension != Dimension.BatteryCapacity)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.BatteryCapacity));
			return new BatteryCapacityValue(value.Value, (BatteryCapacityUnit)value.DimUnitId.UnitId);
		}

		#region Relational and arithmetic operators combining operands of the same type.

		/// <summary>
		/// Equality and ordering are delegated to DimValue, so how operands in different units
		/// compare is decided there rather than by comparing Value fields directly.
		/// </summary>
		public static bool operator ==(BatteryCapacityValue left, BatteryCapacityValue right){
			return (DimValue)left == right;
		}

		public static bool operator !=(BatteryCapacityValue left, BatteryCapacityValue right){
			return (DimValue)left != right;
		}

		public static bool operator <(BatteryCapacityValue left, BatteryCapacityValue right){
			return (DimValue)left < right;
		}

		public static bool operator <=(BatteryCapacityValue left, BatteryCapacityValue right){
			return (DimValue)left <= right;
		}

		public static bool operator >(BatteryCapacityValue left, BatteryCapacityValue right){
			return (DimValue)left > right;
		}

		public static bool operator >=(BatteryCapacityValue left, BatteryCapacityValue right){
			return (DimValue)left >= right;
		}

		/// <summary>
		/// Negation keeps the unit, so -(3 in some unit) is -3 in that same unit.
		/// </summary>
		public static BatteryCapacityValue operator -(BatteryCapacityValue dv){
			return new BatteryCapacityValue(-dv.Value, dv.Unit);
		}

		/// <summary>
		/// Addition and subtraction go through DimValue and cast back, so the result unit is
		/// whatever DimValue picks for mixed units, and the cast throws if that result is not
		/// battery capacity.
		/// </summary>
		public static BatteryCapacityValue operator +(BatteryCapacityValue left, BatteryCapacityValue right){
			return (BatteryCapacityValue)((DimValue)left + (DimValue)right);
		}

		public static BatteryCapacityValue operator -(BatteryCapacityValue left, BatteryCapacityValue right){
			return (BatteryCapacityValue)((DimValue)left - (DimValue)right);
		}
		#endregion

		/// <summary>
		/// Scaling keeps the operand's unit: 2 in a unit times 1.5 gives 3 in that unit. Both
		/// operand orders give the same result.
		/// </summary>
		public static BatteryCapacityValue operator *(BatteryCapacityValue left, double right){
			return new BatteryCapacityValue(left.Value * right, left.Unit);
		}

		public static BatteryCapacityValue operator *(double left, BatteryCapacityValue right){
			return new BatteryCapacityValue(left * right.Value, right.Unit);
		}

		#region multiplication with \ DimValue
		/// <summary>
		/// The product is returned as DimValue because multiplying by another dimension generally
		/// gives a different dimension.
		/// </summary>
		public static DimValue operator *(BatteryCapacityValue left, DimValue right){
			return (DimValue)left * right;
		}
		#endregion

		/// <summary>
		/// Division by a plain number is built as a DimValue and cast back, which passes the
		/// dimension check and keeps the unit. Dividing by zero follows double rules and gives
		/// infinity or NaN.
		/// </summary>
		public static BatteryCapacityValue operator /(BatteryCapacityValue left, double right){
			return (BatteryCapacityValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
		}

		/// <summary>
		/// A number divided by a capacity gives an inverse dimension, so the number is first
		/// wrapped as a dimensionless value and the result stays a DimValue.
		/// </summary>
		public static DimValue operator /(double left, BatteryCapacityValue right){
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		#region divisions with DimValue

		public static DimValue operator /(BatteryCapacityValue left, DimValue right){
			return (DimValue)left / right;
		}

		#endregion
		#endregion

		#region static and public methods

		/// <summary>
		/// Zero is in ampere-hours, the same unit ToStandardUnit converts to.
		/// </summary>
		public static readonly BatteryCapacityValue Zero = new BatteryCapacityValue(0, BatteryCapacityUnit.AmpereHour);

		/// <param name="s">String containing value with or without a unit, such as "10.0"</param>
		/// <param name="dv">Resulting value if parse successful</param>
		/// <returns>True, if parse was successful</returns>
		public static bool TryParse(string s, out BatteryCapacityValue dv){
			// On failure dv is set to default, which is 0 with the enum's default unit, so callers
			// must check the return value before using dv.
			DimValue result;
			bool parsed = DimValue.TryParse(s, Dimension.BatteryCapacity, out result);
			if(parsed)
				dv = (BatteryCapacityValue)result;
			else
				dv = default(BatteryCapacityValue);
			return parsed;
		}

		/// <param name="s">String containing value such as "11.2" (Default = <paramref name="unit"/>)</param>
		/// <param name="unit">Unit of the parsed value. If unit defined in <paramref name="s"/> is different, a unit conversion will take place.</param>
		/// <param name="dv">Resulting value if parse successful</param>
		/// <returns>True, if parse was successful</returns>
		public static bool TryParse(string s, BatteryCapacityUnit unit, out BatteryCapacityValue dv){
			DimValue result;
			// This overload passes the target unit instead of the dimension, so text without a
			// unit is read in that unit and text with another unit is converted into it.
			bool parsed = DimValue.TryParse(s, (DimUnitId)unit, out result);
			if(parsed)
				dv = (BatteryCapacityValue)result;
			else
				dv = default(BatteryCapacityValue);
			return parsed;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out BatteryCapacityValue dv){
			DimValue result;
			bool parsed = DimValue.TryParse(s, provider, preferences, Dimension.BatteryCapacity, out result);
			if(parsed)
				dv = (BatteryCapacityValue)result;
			else
				dv = default(BatteryCapacityValue);
			return parsed;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, BatteryCapacityUnit unit,
		                            out BatteryCapacityValue dv){
			DimValue result;
			bool parsed = DimValue.TryParse(s, provider, preferences, (DimUnitId)unit, out result);
			if(parsed)
				dv = (BatteryCapacityValue)result;
			else
				dv = default(BatteryCapacityValue);
			return parsed;
		}

		/// <param name="s">String containing value with or without a unit, such as "10.0"</param>
		/// <returns>The resulting value from the text definition in <paramref name="s"/></returns>
		/// <exception cref="FormatException">When represented value in <paramref name="s"/> is outside of the range of <see cref="Double"/>, unit not exist or unit type does not match.</exception>
		public static BatteryCapacityValue Parse(string s){
			// Parse throws where TryParse returns false; the dimension overload keeps the unit
			// written in the text.
			return (BatteryCapacityValue)DimValue.Parse(s, Dimension.BatteryCapacity);
		}

		/// <param name="s">String containing value such as "11.2" (Default = <paramref name="unit"/>)</param>
		/// <param name="unit">Unit of the parsed value. If unit defined in <paramref name="s"/> is different, a unit conversion will take place.</param>
		/// <returns>The resulting value from the text definition in <paramref name="s"/></returns>
		/// <exception cref="FormatException">When represented value in <paramref name="s"/> is outside of the range of <see cref="Double"/>, unit not exist or unit type does not match.</exception>
		public static BatteryCapacityValue Parse(string s, BatteryCapacityUnit unit){
			return (BatteryCapacityValue)DimValue.Parse(s, (DimUnitId)unit);
		}

		/// <summary>
		/// A null provider and preferences are handed on to DimValue.Parse, which decides the
		/// culture and defaults used.
		/// </summary>
		public static BatteryCapacityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null){
			return (BatteryCapacityValue)DimValue.Parse(s, Dimension.BatteryCapacity, provider, preferences);
		}

		public static BatteryCapacityValue Parse(string s, BatteryCapacityUnit unit, IFormatProvider provider, IDimPreferences preferences = null){
			return (BatteryCapacityValue)DimValue.Parse(s, (DimUnitId)unit, provider, preferences);
		}

		#endregion

		/// <param name="value">Numeric value of the new DimValue</param>
		/// <param name="unit">Unit of new DimValue</param>
		public BatteryCapacityValue(double value, BatteryCapacityUnit unit) : this(){
			Value = value;
			Unit = unit;
		}

		/// <param name="s">String containing value with or without a unit, such as "10.0", from culture <paramref name="provider"/></param>
		/// <param name="provider">Culture to use when parsing the <paramref name="s"/>.</param>
		public BatteryCapacityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this(){
			// Unlike the unit-taking Parse overloads, the constructor keeps the unit found in the
			// text and does not convert.
			var result = DimValue.Parse(s, Dimension.BatteryCapacity, provider, preferences);
			Value = result.Value;
			Unit = (BatteryCapacityUnit)result.DimUnitId.UnitId;
		}

		#region properties

		/// <summary>The in-variant (culture-less) value of this <see cref="BatteryCapacityValue"/>.</summary>
		/// <remarks>By default, "<c>0.</c>" is assigned.</remarks>
		public double Value{ get; set; }

		/// <summary>
		/// Serialization stores value and unit together as one invariant-culture string under the
		/// name "Value", so data written in one culture reads back the same in another.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue{
			get{ return ToInvariantAsIsString(); }
			set{
				// Parsing uses the invariant culture to match the getter; changing either side
				// alone would break round trips of stored data.
				var result = DimValue.Parse(value, Dimension.BatteryCapacity, CultureInfo.InvariantCulture);
				Unit = (BatteryCapacityUnit)result.DimUnitId.UnitId;
				Value = result.Value;
			}
		}

		/// <summary>Represents the unit in which the <see cref="Value"/> is measured.</summary>
		public BatteryCapacityUnit Unit{ get; set; }

		DimUnitId IDimValue.DimUnitId {
			get{ return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit {
			// This indexer lookup assumes every BatteryCapacityUnit value has an entry in the
			// repository.
			get{ return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		#endregion

		#region type specific verbs and conversion

		public BatteryCapacityValue Abs(){
			return new BatteryCapacityValue(Math.Abs(Value), Unit);
		}

		public BatteryCapacityValue ToStandardUnit(){
			// A value already in the standard unit is returned unchanged, avoiding a conversion
			// and any rounding it might add.
			if(((IDimValue)this).DimUnit.IsStandard)
				return this;
			// The standard unit is taken to be ampere-hours here, matching Zero.
			return (BatteryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)BatteryCapacityUnit.AmpereHour);
		}

		public BatteryCapacityValue ConvertTo(BatteryCapacityUnit unit){
			return (BatteryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}
		#endregion

		#region from\with DimValue

		/// <summary>Determines whether this <see cref="BatteryCapacityValue"/> can be converted to specified <paramref name="dimUnitId"/>.</summary>
		/// <param name="dimUnitId">Unit identifier to test convertibility to.</param>
		/// <returns>True, when this <see cref="BatteryCapacityValue"/> type is convertible to specified type.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId){
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId){
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem){
			// No profile or extra options are passed, so only the preferred unit system guides the
			// choice of unit.
			return DimUnitConverter.AutoSelectUnit(this, preferredSystem, default(DimProfile?), null);
		}

		/// <summary> <see cref="IComparable.CompareTo(object)"/> </summary>
		public int CompareTo(object other){
			// Anything that is not an IDimValue, including null, compares as equal (0) rather than
			// throwing.
			if(!(other is IDimValue))
				return 0;
			// The other value is copied into a DimValue so the relational operators can compare
			// across units.
			var that = new DimValue((IDimValue)other);
			return this < that ? -1 : this > that ? 1 : 0;
		}

		public override bool Equals(object obj){
			// Equals and GetHashCode both go through DimValue, keeping them consistent with each
			// other.
			return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode(){
			return ((DimValue)this).GetHashCode();
		}

		/// <inheritdoc cref="DimValue.ToString()"/>
		public override string ToString(){
			return ((DimValue)this).ToString();
		}

		/// <inheritdoc cref="DimValue.ToString(IFormatProvider)"/>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null){
			// The false flag passed to DimValue is the opposite of the fixed-unit type, which
			// passes true.
			return ((DimValue)this).ToString(provider, preferences, false);
		}

		/// <inheritdoc cref="DimValue.ToString(string)"/>
		public string ToString(string format){
			return ((DimValue)this).ToString(format, false);
		}

		/// <inheritdoc cref="DimValue.ToString(string,IFormatProvider)"/>
		public string ToString(string format, IFormatProvider provider){
			return ((DimValue)this).ToString(format, provider);
		}

		/// <inheritdoc cref="DimValue.ToString(string,IFormatProvider,IDimPreferences)"/>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences){
			return ((DimValue)this).ToString(format, provider, preferences, false);
		}

		/// <inheritdoc cref="DimValue.ToInvariantAsIsString"/>
		public string ToInvariantAsIsString(){
			return ((DimValue)this).ToInvariantAsIsString();
		}


		#endregion

		#region IConvertible Members
		//Not critical to implement.
		TypeCode IConvertible.GetTypeCode(){ return TypeCode.Object; }
		bool IConvertible.ToBoolean(IFormatProvider provider){ throw new NotSupportedException(); }
		byte IConvertible.ToByte(IFormatProvider provider){ throw new NotSupportedException(); }
		char IConvertible.ToChar(IFormatProvider provider){ throw new NotSupportedException(); }
		DateTime IConvertible.ToDateTime(IFormatProvider provider){ throw new NotSupportedException(); }
		decimal IConvertible.ToDecimal(IFormatProvider provider){ throw new NotSupportedException(); }
		short IConvertible.ToInt16(IFormatProvider provider){ throw new NotSupportedException(); }
		int IConvertible.ToInt32(IFormatProvider provider){ throw new NotSupportedException(); }
		long IConvertible.ToInt64(IFormatProvider provider){ throw new NotSupportedException(); }
		sbyte IConvertible.ToSByte(IFormatProvider provider){ throw new NotSupportedException(); }
		float IConvertible.ToSingle(IFormatProvider provider){ throw new NotSupportedException(); }
		string IConvertible.ToString(IFormatProvider provider){ return ToString(provider); }
		ushort IConvertible.ToUInt16(IFormatProvider provider){ throw new NotSupportedException(); }
		uint IConvertible.ToUInt32(IFormatProvider provider){ throw new NotSupportedException(); }
		ulong IConvertible.ToUInt64(IFormatProvider provider){ throw new NotSupportedException(); }
		double IConvertible.ToDouble(IFormatProvider provider){ throw new NotSupportedException(); }

		/// <summary>IConvertible implementation. In practice, this method is used to convert to\from unit specific value types, i.e. convert between <see cref="BatteryCapacityValue"/> and <see cref="BatteryCapacityAmpereHourValue"/>.</summary>
		/// <inheritdoc cref="IConvertible.ToType(Type,IFormatProvider)"/>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider){
			// Requests for this type, DimValue or IDimValue return the value itself or its
			// DimValue form.
			if(conversionType == typeof (BatteryCapacityValue))
				return this;
			if(conversionType == typeof (double))
				return ((IConvertible)this).ToDouble(provider);
			if(conversionType == typeof (DimValue))
				return (DimValue)this;
			if(conversionType == typeof (IDimValue))
				return (DimValue)this;
			IDimUnit unit;
			// Other unit-specific value types are found by type in the repository, and the value
			// is converted into that type's unit before it is created from a single double.
			if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.BatteryCapacity)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			// Any type not matched above is not supported.
			throw new NotSupportedException();
		}
		#endregion
	}
}
