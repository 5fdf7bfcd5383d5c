using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Globalization;
using Melnotro.Data.Dimensional.TypeConverters;
using Melnotro.Data.Dimensional.Properties;

namespace Melnotro.Data.Dimensional{
	/// <summary>Stores a double value of battery capacity measured in <see cref="BatteryCapacityUnit.AmpereHour"/>.
	/// Wraps all the functionality of <see cref="DimValue"/> struct.
	/// This structure is preferred over <see cref="DimValue"/> when type of unit and dimension is known at compile time.
	/// </summary>
	/// <remarks><para>Example: To initialize a variable to 2 ampere hours, you could use one of the following:
	/// <code>BatteryCapacityAmpereHourValue capacity = new BatteryCapacityAmpereHourValue(2);</code>
	/// <code>BatteryCapacityAmpereHourValue capacity = 2;</code>
	/// <code>BatteryCapacityAmpereHourValue capacity = BatteryCapacityAmpereHourValue.Parse("2");</code>
	/// </para><para>The default constructor, <see cref="Zero"/> variable or default(BatteryCapacityAmpereHourValue) will initialize <see cref="Value"/> to 0.</para>
	/// </remarks>
	///<seealso cref="DimValue"/>
	[Serializable]
	[DataContract(Namespace = "http://melnotro.com/ns/Data/Dimensional")]
	[TypeConverter(typeof (BatteryCapacityAmpereHourValueTypeConverter))]
	public struct BatteryCapacityAmpereHourValue : IDimValue, IComparable, IFormattable, IConvertible{
		#region Conversion operators from and to\ DimValue

		/// <summary>
		/// Unit is always ampere-hours here, so the DimValue produced is always in that unit.
		/// </summary>
		public static implicit operator DimValue(BatteryCapacityAmpereHourValue value){
			return new DimValue(value.Value, (DimUnitId)value.Unit);
		}

		public static explicit operator BatteryCapacityAmpereHourValue(DimValue value){
			if(value.DimUnit.Dimension != Dimension.BatteryCapacity)
				throw new InvalidCastException(string.Format(Resources.IncompatibleUnits, value.DimUnit, Dimension.BatteryCapacity));
			// Unlike the general type, this cast converts any battery capacity unit to
			// ampere-hours, so 2000 in a milli-scale unit would become 2; other dimensions throw
			// InvalidCastException.
			return new BatteryCapacityAmpereHourValue(value.ConvertTo((DimUnitId)BatteryCapacityUnit.AmpereHour).Value);
		}
		#endregion

		#region Conversion operators from and to specific unit value type

		/// <summary>
		/// Widening to the general type keeps ampere-hours as its unit.
		/// </summary>
		public static implicit operator BatteryCapacityValue(BatteryCapacityAmpereHourValue value){
			return new BatteryCapacityValue(value.Value, value.Unit);
		}

		/// <summary>
		/// This implicit conversion converts the unit, so assigning a value in another unit changes
		/// the stored number.
		/// </summary>
		public static implicit operator BatteryCapacityAmpereHourValue(BatteryCapacityValue value){
			return new BatteryCapacityAmpereHourValue(value.ConvertTo(BatteryCapacityUnit.AmpereHour).Value);
		}
		#endregion

		#region Conversion operators from double(double)

		/// <summary>
		/// Implicit conversions to and from double treat the number as ampere-hours, so plain
		/// numbers mix freely with this type.
		/// </summary>
		public static implicit operator double(BatteryCapacityAmpereHourValue value){
			return value.Value;
		}

		public static implicit operator BatteryCapacityAmpereHourValue(double value){
			return new BatteryCapacityAmpereHourValue(value);
		}
		#endregion

		#region Relational and arithmetic operators combining operands of the same type.

		public static bool operator ==(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (DimValue)left == right;
		}

		public static bool operator !=(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (DimValue)left != right;
		}

		public static bool operator <(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (DimValue)left < right;
		}

		public static bool operator <=(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (DimValue)left <= right;
		}

		public static bool operator >(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (DimValue)left > right;
		}

		public static bool operator >=(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (DimValue)left >= right;
		}

		public static BatteryCapacityAmpereHourValue operator -(BatteryCapacityAmpereHourValue dv){
			return new BatteryCapacityAmpereHourValue(-dv.Value);
		}

		public static BatteryCapacityAmpereHourValue operator +(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (BatteryCapacityAmpereHourValue)((DimValue)left + (DimValue)right);
		}

		public static BatteryCapacityAmpereHourValue operator -(BatteryCapacityAmpereHourValue left, BatteryCapacityAmpereHourValue right){
			return (BatteryCapacityAmpereHourValue)((DimValue)left - (DimValue)right);
		}
		#endregion

		public static BatteryCapacityAmpereHourValue operator *(BatteryCapacityAmpereHourValue left, double right){
			return new BatteryCapacityAmpereHourValue(left.Value * right);
		}

		public static BatteryCapacityAmpereHourValue operator *(double left, BatteryCapacityAmpereHourValue right){
			return new BatteryCapacityAmpereHourValue(left * right.Value);
		}

		#region multiplication with \ DimValue
		public static DimValue operator *(BatteryCapacityAmpereHourValue left, DimValue right){
			return (DimValue)left * right;
		}
		#endregion

		public static BatteryCapacityAmpereHourValue operator /(BatteryCapacityAmpereHourValue left, double right){
			// Dividing by zero follows double rules, giving infinity or NaN rather than an
			// exception.
			return (BatteryCapacityAmpereHourValue)(new DimValue(left.Value / right, (DimUnitId)left.Unit));
		}

		public static DimValue operator /(double left, BatteryCapacityAmpereHourValue right){
			// The result is a DimValue of inverse dimension, made by wrapping the number as
			// dimensionless first.
			return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right;
		}

		#region divisions with DimValue

		public static DimValue operator /(BatteryCapacityAmpereHourValue left, DimValue right){
			return (DimValue)left / right;
		}

		#endregion

		#region static and public methods

		public static readonly BatteryCapacityAmpereHourValue Zero = new BatteryCapacityAmpereHourValue(0);

		/// <param name="s">String containing value such as "10.0" (Default = ampere hour)</param>
		/// <param name="dv">Resulting value if parse successful</param>
		/// <returns>True, if parse was successful</returns>
		public static bool TryParse(string s, out BatteryCapacityAmpereHourValue dv){
			DimValue result;
			// Text with no unit is read as ampere-hours and text in another unit is converted to
			// it; on failure dv becomes 0.
			bool parsed = DimValue.TryParse(s, BatteryCapacityAmpereHourUnit.Instance.Id, out result);
			if(parsed)
				dv = (BatteryCapacityAmpereHourValue)result;
			else
				dv = default(BatteryCapacityAmpereHourValue);
			return parsed;
		}

		public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out BatteryCapacityAmpereHourValue dv){
			DimValue result;
			bool parsed = DimValue.TryParse(s, provider, preferences, BatteryCapacityAmpereHourUnit.Instance.Id, out result);
			if(parsed)
				dv = (BatteryCapacityAmpereHourValue)result;
			else
				dv = default(BatteryCapacityAmpereHourValue);
			return parsed;
		}

		/// <param name="s">String containing value such as "10.0" (Default = ampere hour)</param>
		/// <returns>The resulting value from the text definition in <paramref name="s"/></returns>
		/// <exception cref="FormatException">When represented value in <paramref name="s"/> is outside of the range of <see cref="Double"/>, unit not exist or unit type does not match.</exception>
		public static BatteryCapacityAmpereHourValue Parse(string s){
			return (BatteryCapacityAmpereHourValue)DimValue.Parse(s, BatteryCapacityAmpereHourUnit.Instance.Id);
		}

		public static BatteryCapacityAmpereHourValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null){
			return (BatteryCapacityAmpereHourValue)DimValue.Parse(s, BatteryCapacityAmpereHourUnit.Instance.Id, provider, preferences);
		}

		#endregion

		/// <param name="value">Numeric value of the new DimValue</param>
		public BatteryCapacityAmpereHourValue(double value) : this(){
			Value = value;
		}

		/// <param name="s">String containing value with or without a unit, such as "10.0", from culture <paramref name="provider"/></param>
		/// <param name="provider">Culture to use when parsing the <paramref name="s"/>.</param>
		public BatteryCapacityAmpereHourValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
			: this(){
			// Text in any battery capacity unit is accepted and converted to ampere-hours.
			var result = DimValue.Parse(s, (DimUnitId)BatteryCapacityUnit.AmpereHour, provider, preferences);
			Value = result.ConvertTo((DimUnitId)BatteryCapacityUnit.AmpereHour).Value;
		}

		#region properties

		/// <summary>The in-variant (culture-less) value of this <see cref="BatteryCapacityAmpereHourValue"/>.</summary>
		/// <remarks>By default, "<c>0.</c>" is assigned.</remarks>
		public double Value{ get; set; }

		/// <summary>
		/// Stored as an invariant-culture string with unit, matching the general type's contract
		/// name, and always read back as ampere-hours.
		/// </summary>
		[DataMember(Name = "Value")]
		private string SerValue{
			get{ return ToInvariantAsIsString(); }
			set{
				var result = DimValue.Parse(value, Dimension.BatteryCapacity, CultureInfo.InvariantCulture);
				Value = result.ConvertTo((DimUnitId)BatteryCapacityUnit.AmpereHour).Value;
			}
		}

		/// <summary>Represents the unit in which the <see cref="Value"/> is measured.</summary>
		/// <remarks>Always <see cref="BatteryCapacityUnit.AmpereHour"/>.</remarks>
		public BatteryCapacityUnit Unit{
			// Unit has no setter and always returns ampere-hours, so
			// default(BatteryCapacityAmpereHourValue) is 0 ampere-hours.
			get{ return BatteryCapacityUnit.AmpereHour; }
		}

		DimUnitId IDimValue.DimUnitId {
			get{ return (DimUnitId)Unit; }
		}

		IDimUnit IDimValue.DimUnit {
			get{ return DimUnitRepository.Units[(DimUnitId)Unit]; }
		}
		#endregion

		#region type specific verbs and conversion

		public BatteryCapacityAmpereHourValue Abs(){
			return new BatteryCapacityAmpereHourValue(Math.Abs(Value));
		}

		public BatteryCapacityValue ToStandardUnit(){
			if(((IDimValue)this).DimUnit.IsStandard)
				return (BatteryCapacityValue)this;
			return (BatteryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)BatteryCapacityUnit.AmpereHour);
		}

		public BatteryCapacityValue ConvertTo(BatteryCapacityUnit unit){
			return (BatteryCapacityValue)DimUnitConverter.Convert(this, (DimUnitId)unit);
		}
		#endregion

		#region from\with DimValue

		/// <summary>Determines whether this <see cref="BatteryCapacityAmpereHourValue"/> can be converted to specified <paramref name="dimUnitId"/>.</summary>
		/// <param name="dimUnitId">Unit identifier to test convertibility to.</param>
		/// <returns>True, when this <see cref="BatteryCapacityAmpereHourValue"/> type is convertible to specified type.</returns>
		public bool CanConvertTo(DimUnitId dimUnitId){
			return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
		}

		IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId){
			return DimUnitConverter.Convert(this, dimUnitId);
		}

		IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem){
			// The unit is fixed, so no other unit is ever chosen and the preferred system is
			// ignored.
			return this;
		}

		/// <summary> <see cref="IComparable.CompareTo(object)"/> </summary>
		public int CompareTo(object other){
			// Values that are not IDimValue, including null, compare as equal (0).
			if(!(other is IDimValue))
				return 0;
			var that = new DimValue((IDimValue)other);
			return this < that ? -1 : this > that ? 1 : 0;
		}

		public override bool Equals(object obj){
			return ((DimValue)this).Equals(obj);
		}

		public override int GetHashCode(){
			return ((DimValue)this).GetHashCode();
		}

		/// <inheritdoc cref="DimValue.ToString()"/>
		public override string ToString(){
			// The true flag passed to DimValue sets this type apart from the general type's
			// formatting, which passes false.
			return ((DimValue)this).ToString(true);
		}

		/// <inheritdoc cref="DimValue.ToString(IFormatProvider)"/>
		public string ToString(IFormatProvider provider, IDimPreferences preferences = null){
			return ((DimValue)this).ToString(provider, preferences, true);
		}

		/// <inheritdoc cref="DimValue.ToString(string)"/>
		public string ToString(string format){
			return ((DimValue)this).ToString(format, true);
		}

		/// <inheritdoc cref="DimValue.ToString(string,IFormatProvider)"/>
		public string ToString(string format, IFormatProvider provider){
			return ((DimValue)this).ToString(format, provider, true);
		}

		/// <inheritdoc cref="DimValue.ToString(string,IFormatProvider,IDimPreferences)"/>
		public string ToString(string format, IFormatProvider provider, IDimPreferences preferences){
			return ((DimValue)this).ToString(format, provider, preferences, true);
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
		double IConvertible.ToDouble(IFormatProvider provider){ return Value; }

		/// <summary>IConvertible implementation. In practice, this method is used to convert to\from unit specific value types, i.e. convert between <see cref="BatteryCapacityAmpereHourValue"/> and <see cref="BatteryCapacityValue"/>.</summary>
		/// <inheritdoc cref="IConvertible.ToType(Type,IFormatProvider)"/>
		object IConvertible.ToType(Type conversionType, IFormatProvider provider){
			if(conversionType == typeof (BatteryCapacityValue))
				return (BatteryCapacityValue)this;
			if(conversionType == typeof (double))
				return ((IConvertible)this).ToDouble(provider);
			if(conversionType == typeof (DimValue))
				return (DimValue)this;
			if(conversionType == typeof (IDimValue))
				return (DimValue)this;
			IDimUnit unit;
			// Other unit-specific value types are created from this value converted into their own
			// unit.
			if(DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.BatteryCapacity)
				return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);
			throw new NotSupportedException();
		}
		#endregion
	}
}
