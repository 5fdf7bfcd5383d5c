#pragma warning disable CS1587

using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
	#region MagneticFieldIntensityAmperePerMetreValue

	/// <summary>
	/// This represents the MagneticFieldIntensityAmperePerMetreValue entity construct.
	/// </summary>
	[Serializable]
	[DataContract( Namespace = "http://melnotro.com/ns/Data/Dimensional" )]
	[System.ComponentModel.TypeConverter( typeof( Melnotro.Data.Dimensional.TypeConverters.MagneticFieldIntensityAmperePerMetreValueTypeConverter ) )]
	public struct MagneticFieldIntensityAmperePerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Statics.
		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityAmperePerMetreValue"/> to <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityAmperePerMetreValue"/> to convert.</param>
		/// <returns><see cref="DimValue"/></returns>
		public static implicit operator DimValue( MagneticFieldIntensityAmperePerMetreValue value )
		{
			return new DimValue( value.Value,
				( DimUnitId ) value.Unit );
		}

		/// <summary>
		/// Perform an explicit conversion from <see cref="DimValue"/> to <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="value"><see cref="DimValue"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityAmperePerMetreValue"/></returns>
		public static explicit operator MagneticFieldIntensityAmperePerMetreValue( DimValue value )
		{
			// Only the dimension is checked, not the unit, so a value in any magnetic field
			// intensity unit is accepted and then rescaled to ampere per metre. Any other
			// dimension throws InvalidCastException with the incompatible-units message.
			if( value.DimUnit.Dimension != Dimension.MagneticFieldIntensity )
			{
				throw new InvalidCastException( string.Format(
					Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits,
					value.DimUnit,
					Dimension.MagneticFieldIntensity ) );
			}
			// The stored number is always in ampere per metre after this cast. The incoming
			// DimValue's own unit is not kept.
			return new MagneticFieldIntensityAmperePerMetreValue(
				value.ConvertTo( ( DimUnitId ) MagneticFieldIntensityUnit.AmperePerMetre ).Value );
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityAmperePerMetreValue"/> to <see cref="MagneticFieldIntensityValue"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityAmperePerMetreValue"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityValue"/></returns>
		public static implicit operator MagneticFieldIntensityValue( MagneticFieldIntensityAmperePerMetreValue value )
		{
			return new MagneticFieldIntensityValue( value.Value, value.Unit );
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityValue"/> to <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityValue"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityAmperePerMetreValue"/></returns>
		public static implicit operator MagneticFieldIntensityAmperePerMetreValue( MagneticFieldIntensityValue value )
		{
			// The source may carry any magnetic field intensity unit, so it is rescaled rather
			// than copied. Only the number survives, because this type's unit is fixed.
			return new MagneticFieldIntensityAmperePerMetreValue( value.ConvertTo( MagneticFieldIntensityUnit.AmperePerMetre ).Value );
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityAmperePerMetreValue"/> to <see cref="Double"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityAmperePerMetreValue"/> to convert.</param>
		/// <returns><see cref="Double"/></returns>
		public static implicit operator double( MagneticFieldIntensityAmperePerMetreValue value )
		{
			return value.Value;
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="Double"/> to <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="value"><see cref="Double"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityAmperePerMetreValue"/></returns>
		public static implicit operator MagneticFieldIntensityAmperePerMetreValue( double value )
		{
			// A bare double is taken as ampere per metre with no scaling, so 5.0 becomes 5 A/m.
			return new MagneticFieldIntensityAmperePerMetreValue( value );
		}
		#endregion

		#region Statics.
		/// <summary>
		/// Tests for equality.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// <c>true</c> if both operands are equivalent.
		/// <c>false</c> otherwise.
		/// </returns>
		public static bool operator ==( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			// Equality is delegated to DimValue, so whatever unit handling and tolerance DimValue
			// applies also holds here.
			return (DimValue)left == (DimValue)right;
		}

		/// <summary>
		/// Tests for inequality.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// <c>true</c> if both operands are not equivalent.
		/// <c>false</c> otherwise.
		/// </returns>
		public static bool operator !=( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			return (DimValue)left != (DimValue)right;
		}
		#endregion

		#region Statics.
		/// <summary>
		/// Tests if left operand is less than right operand.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// <c>true</c> if left operand is less than right operand.
		/// <c>false</c> otherwise.
		/// </returns>
		public static bool operator <( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			// All ordering goes through DimValue, so these operators agree with the DimValue
			// comparisons and with CompareTo.
			return (DimValue)left < (DimValue)right;
		}

		/// <summary>
		/// Tests if left operand is less than or equivalent to right operand.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// <c>true</c> if left operand is less than or equivalent to right operand.
		/// <c>false</c> otherwise.
		/// </returns>
		public static bool operator <=( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			return (DimValue)left <= (DimValue)right;
		}

		/// <summary>
		/// Tests if left operand is greater than right operand.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// <c>true</c> if left operand is greater than right operand.
		/// <c>false</c> otherwise.
		/// </returns>
		public static bool operator >( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			return (DimValue)left > (DimValue)right;
		}

		/// <summary>
		/// Tests if left operand is greater than or equivalent to right operand.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// <c>true</c> if left operand is greater than or equivalent to right operand.
		/// <c>false</c> otherwise.
		/// </returns>
		public static bool operator >=( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			return (DimValue)left >= (DimValue)right;
		}
		#endregion

		#region Operators
		/// <summary>
		/// Perform an arithmetic negation operation.
		/// </summary>
		/// <param name="dv"></param>
		/// <returns></returns>
		public static MagneticFieldIntensityAmperePerMetreValue operator -( MagneticFieldIntensityAmperePerMetreValue dv )
		{
			return new MagneticFieldIntensityAmperePerMetreValue( -dv.Value );
		}

		public static MagneticFieldIntensityAmperePerMetreValue operator +( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			// The sum goes through DimValue and back through the checked cast. The result is
			// therefore re-expressed in ampere per metre whatever unit DimValue returns.
			return ( MagneticFieldIntensityAmperePerMetreValue ) ( ( DimValue ) left + ( DimValue ) right );
		}

		public static MagneticFieldIntensityAmperePerMetreValue operator -( MagneticFieldIntensityAmperePerMetreValue left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			return ( MagneticFieldIntensityAmperePerMetreValue ) ( ( DimValue ) left - ( DimValue ) right );
		}

		/// <summary>
		/// Scaling by a plain number keeps the unit, so the Value field is multiplied directly and
		/// no conversion is needed.
		/// </summary>
		public static MagneticFieldIntensityAmperePerMetreValue operator *( MagneticFieldIntensityAmperePerMetreValue left, double right )
		{
			return new MagneticFieldIntensityAmperePerMetreValue( left.Value * right );
		}

		public static MagneticFieldIntensityAmperePerMetreValue operator *( double left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			return new MagneticFieldIntensityAmperePerMetreValue( left * right.Value );
		}

		/// <summary>
		/// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
		/// general DimValue rather than this type.
		/// </summary>
		public static DimValue operator *( MagneticFieldIntensityAmperePerMetreValue left, DimValue right )
		{
			return ( DimValue ) left * right;
		}

		public static MagneticFieldIntensityAmperePerMetreValue operator /( MagneticFieldIntensityAmperePerMetreValue left, double right )
		{
			// Unlike the multiply operators, division builds a DimValue and casts it back through
			// the dimension check. Dividing by zero follows double rules and gives infinity or
			// NaN, not an exception.
			return ( MagneticFieldIntensityAmperePerMetreValue ) new DimValue( left.Value / right,
				( DimUnitId ) left.Unit );
		}

		public static DimValue operator /( double left, MagneticFieldIntensityAmperePerMetreValue right )
		{
			// The number is wrapped as a dimensionless value so DimValue division can form the
			// reciprocal dimension. For example, 1 / (4 A/m) yields a DimValue of 0.25 in the
			// inverse unit, not this type.
			return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / ( DimValue ) right;
		}

		public static DimValue operator /( MagneticFieldIntensityAmperePerMetreValue left, DimValue right )
		{
			return ( DimValue ) left / right;
		}

		#endregion

		#region Statics.
		/// <summary>
		/// Try to convert a string into a <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <param name="dv">contains the result.</param>
		/// <returns><c>true</c> if the conversion was successful, <c>false</c> otherwise.</returns>
		public static bool TryParse( string s, out MagneticFieldIntensityAmperePerMetreValue dv )
		{
			DimValue value;
			// The ampere per metre unit id is passed as the default unit for text that carries no
			// unit of its own.
			bool success = DimValue.TryParse(
				s,
				MagneticFieldIntensityAmperePerMetreUnit.Instance.Id,
				out value );
			if( success )
			{
				// The cast rejects a parsed value of another dimension by throwing. So this
				// TryParse can still throw even though the parse itself succeeded.
				dv = ( MagneticFieldIntensityAmperePerMetreValue ) value;
				return success;
			}
			// On failure the out value is the default struct, whose Value is 0.
			dv = new MagneticFieldIntensityAmperePerMetreValue();
			return success;
		}

		/// <summary>
		/// Try to convert a string into a <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <param name="provider">The <see cref="IFormatProvider"/> to use.</param>
		/// <param name="preferences">The <see cref="IDimPreferences"/>.</param>
		/// <param name="dv">contains the result.</param>
		/// <returns><c>true</c> if the conversion was successful, <c>false</c> otherwise.</returns>
		public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityAmperePerMetreValue dv )
		{
			DimValue value;
			// The order here is provider, preferences, unit id. The Parse overload below passes
			// the unit id before provider and preferences.
			bool success = DimValue.TryParse(
				s,
				provider,
				preferences,
				MagneticFieldIntensityAmperePerMetreUnit.Instance.Id,
				out value );
			if( success )
			{
				dv = ( MagneticFieldIntensityAmperePerMetreValue ) value;
				return success;
			}
			dv = new MagneticFieldIntensityAmperePerMetreValue();
			return success;
		}

		/// <summary>
		/// Converts the current string into a <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <returns>The <see cref="MagneticFieldIntensityAmperePerMetreValue"/> instance.</returns>
		public static MagneticFieldIntensityAmperePerMetreValue Parse( string s )
		{
			// Parse throws where TryParse returns false. The result is still cast, so text in
			// another dimension throws InvalidCastException.
			return ( MagneticFieldIntensityAmperePerMetreValue ) DimValue.Parse(
				s,
				MagneticFieldIntensityAmperePerMetreUnit.Instance.Id );
		}

		/// <summary>
		/// Converts the current string into a <see cref="MagneticFieldIntensityAmperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <param name="preferences">The <see cref="IDimPreferences"/>.</param>
		/// <param name="provider">The <see cref="IFormatProvider"/>.</param>
		/// <returns>The <see cref="MagneticFieldIntensityAmperePerMetreValue"/> instance.</returns>
		public static MagneticFieldIntensityAmperePerMetreValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
		{
			return ( MagneticFieldIntensityAmperePerMetreValue ) DimValue.Parse(
				s,
				MagneticFieldIntensityAmperePerMetreUnit.Instance.Id,
				provider,
				preferences );
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an instance given the double value and default magnetic_field_intensity unit.
		/// </summary>
		/// <param name="value">The double value.</param>
		public MagneticFieldIntensityAmperePerMetreValue( double value )
		{
			Value = value;
		}

		/// <summary>
		/// Constructs an instance given the string value and default magnetic_field_intensity unit.
		/// </summary>
		/// <param name="s">The value.</param>
		/// <param name="provider">The <see cref="IFormatProvider"/>.</param>
		/// <param name="preferences">The <see cref="IDimPreferences"/>.</param>
		public MagneticFieldIntensityAmperePerMetreValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
		{
			// The parsed unit can be any magnetic field intensity unit and is converted
			// afterwards.
			var x = DimValue.Parse( s,
					(DimUnitId)MagneticFieldIntensityUnit.AmperePerMetre,
					provider,
					preferences );
			// Rescaling to ampere per metre keeps the rule that Value is always in this type's
			// fixed unit.
			Value = x.ConvertTo( ( DimUnitId ) MagneticFieldIntensityUnit.AmperePerMetre ).Value;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Magnetic_field_intensity value in <see cref="MagneticFieldIntensityUnit"/> units.
		/// </summary>
		public double Value { get; set; }

		/// <summary>
		/// Base unit information, this DimValue is in.
		/// </summary>
		public MagneticFieldIntensityUnit Unit => MagneticFieldIntensityUnit.AmperePerMetre;
		#endregion

		#region Overrides
		/// <summary>
		/// The unit is fixed by the type, not stored. Only Value is instance state, so default(T)
		/// is 0 A/m.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => ( DimUnitId ) Unit;

		/// <summary>
		/// A lookup in the unit repository, which must contain the ampere per metre id or the
		/// indexer fails.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[( DimUnitId ) Unit];

		/// <summary>
		/// Returns a new instance holding the absolute value of this instance.
		/// </summary>
		/// <returns></returns>
		public MagneticFieldIntensityAmperePerMetreValue Abs()
		{
			return new MagneticFieldIntensityAmperePerMetreValue( System.Math.Abs( Value ) );
		}

		public MagneticFieldIntensityValue ToStandardUnit()
		{
			// If the repository marks ampere per metre as standard, the value is returned without
			// a converter call.
			if( ( ( IDimValue ) this ).DimUnit.IsStandard )
			{
				return ( MagneticFieldIntensityValue ) this;
			}
			// Otherwise the value is converted to ampere per metre, which this code treats as the
			// standard target.
			return ( MagneticFieldIntensityValue ) DimUnitConverter.Convert(
				( DimValue ) this,
				( DimUnitId ) MagneticFieldIntensityUnit.AmperePerMetre );
		}

		public MagneticFieldIntensityValue ConvertTo( MagneticFieldIntensityUnit unit )
		{
			return ( MagneticFieldIntensityValue ) DimUnitConverter.Convert(
				( DimValue ) this,
				( DimUnitId ) unit );
		}

		public bool CanConvertTo( DimUnitId dimUnitId )
		{
			// Asks about the fixed ampere per metre unit, not about any unit the value was parsed
			// from.
			return DimUnitConverter.CanConvert( ( DimUnitId ) Unit, dimUnitId );
		}

		IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId )
		{
			// The converter's DimValue result is returned boxed as IDimValue, so callers get a
			// DimValue, not this struct type.
			return DimUnitConverter.Convert( ( DimValue ) this,
				dimUnitId );
		}

		IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
		{
			// Unit selection is ignored. The boxed value keeps ampere per metre whatever system is
			// preferred.
			return this;
		}

		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="other">An object to compare with this instance.</param>
		/// <returns>A32-bit signed integer that indicates the relative order of the objects being compared.
		/// No equivalent value: 0.
		/// This instance is less than obj: -1.
		/// This instance is greater than obj: 1.</returns>
		public int CompareTo( object other )
		{
			// Any object that is not an IDimValue, including null, compares as equal (0). Sorting
			// mixed collections will therefore group such objects with every value.
			if( !( other is IDimValue ) )
			{
				return 0;
			}
			// The other value is copied into a DimValue so the comparison can cross units through
			// the DimValue operators.
			DimValue dv = new DimValue( ( IDimValue ) other );
			if( ( DimValue ) this < dv )
			{
				return -1;
			}
			if( ( DimValue ) this > dv )
			{
				return 1;
			}
			// Reached when neither less nor greater holds. That covers equal values and also any
			// pair DimValue cannot order.
			return 0;
		}

		/// <summary>
		/// Tests for equality.
		/// </summary>
		/// <param name="obj">The object to test for equality.</param>
		/// <returns><c>true</c> if this instance of <see cref="MagneticFieldIntensityAmperePerMetreValue"/>
		/// and <paramref name="obj"/> are equal, <c>false</c> otherwise.</returns>
		public override bool Equals( object obj )
		{
			// obj is passed through unchanged. Whether an instance of this struct equals itself
			// boxed depends on DimValue.Equals.
			return ( ( DimValue ) this ).Equals( obj );
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals, so the two stay consistent for
			// hashing.
			return ( ( DimValue ) this ).GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The trailing true is passed on every ToString overload here so the formatted text
			// keeps this value's own unit. See ToInvariantAsIsString for the form used in
			// serialization.
			return ( ( DimValue ) this ).ToString( true );
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="provider"></param>
		/// <param name="preferences"></param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString( IFormatProvider provider, IDimPreferences preferences = null )
		{
			return ( ( DimValue ) this ).ToString( provider, preferences, true );
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format"></param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString( string format )
		{
			return ( ( DimValue ) this ).ToString( format, true );
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="provider"></param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString( string format, IFormatProvider provider )
		{
			return ( ( DimValue ) this ).ToString( format, provider, true );
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <param name="format"></param>
		/// <param name="provider"></param>
		/// <param name="preferences"></param>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public string ToString( string format,
			IFormatProvider provider,
			IDimPreferences preferences )
		{
			return ( ( DimValue ) this ).ToString( format, provider, preferences, true );
		}

		/// <summary>
		/// This is the form written by SerValue. It must stay parseable by DimValue.Parse with the
		/// invariant culture for round-tripping.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			return ( ( DimValue ) this ).ToInvariantAsIsString();
		}
		#endregion

		#region IConvertible
		TypeCode IConvertible.GetTypeCode()
		{
			// Object tells Convert.ChangeType to route through ToType rather than treat the value
			// as a primitive.
			return TypeCode.Object;
		}

		bool IConvertible.ToBoolean( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		byte IConvertible.ToByte( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		char IConvertible.ToChar( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		DateTime IConvertible.ToDateTime( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		decimal IConvertible.ToDecimal( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		short IConvertible.ToInt16( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		int IConvertible.ToInt32( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		long IConvertible.ToInt64( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		sbyte IConvertible.ToSByte( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		float IConvertible.ToSingle( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		string IConvertible.ToString( IFormatProvider provider )
		{
			// Defaults preferences to null and uses the unit-keeping formatting above.
			return ToString( provider );
		}

		ushort IConvertible.ToUInt16( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		uint IConvertible.ToUInt32( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		ulong IConvertible.ToUInt64( IFormatProvider provider )
		{
			throw new NotSupportedException();
		}

		double IConvertible.ToDouble( IFormatProvider provider )
		{
			// Returns the raw number in ampere per metre with no scaling. The provider is unused.
			return Value;
		}

		object IConvertible.ToType( Type conversionType, IFormatProvider provider )
		{
			// Each branch is an exact type match, so derived or interface types other than
			// IDimValue fall through to the repository lookup.
			if( conversionType == typeof( MagneticFieldIntensityValue ) )
			{
				return ( MagneticFieldIntensityValue ) this;
			}
			if( conversionType == typeof( Double ) )
			{
				return ( ( IConvertible ) this ).ToDouble( provider );
			}
			if( conversionType == typeof( DimValue ) )
			{
				return ( DimValue ) this;
			}
			if( conversionType == typeof( IDimValue ) )
			{
				// IDimValue is answered with a DimValue, not with this struct.
				return ( DimValue ) this;
			}
			IDimUnit u;
			// Other unit-specific value types are found by their registered type. They are
			// accepted only when their dimension matches.
			if( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out u ) && u.Dimension == Dimension.MagneticFieldIntensity )
			{
				var dv = DimUnitConverter.Convert( ( DimValue ) this, u.Id );
				// The target type must have a constructor taking one double in its own unit, or
				// Activator throws.
				return Activator.CreateInstance( conversionType, dv.Value );
			}
			// Every other target type, including all primitives except double, is rejected.
			throw new NotSupportedException();
		}
		#endregion

		#region Serialization support.
		/// <summary>
		/// The contract member is named Value but holds text with a unit, not the raw double.
		/// </summary>
		[DataMember( Name = "Value" )]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// Parsing uses the invariant culture so data written in one culture reads back the
				// same in another. Text in another dimension throws.
				DimValue vx = DimValue.Parse( value,
					Dimension.MagneticFieldIntensity,
					CultureInfo.InvariantCulture );
				// Converting after parsing lets serialized data in any magnetic field intensity
				// unit load into this ampere per metre type.
				Value = vx.ConvertTo( ( DimUnitId ) MagneticFieldIntensityUnit.AmperePerMetre ).Value;
			}
		}

		#endregion

		#region Constants
		/// <summary>
		///	0
		/// </summary>
		public static readonly MagneticFieldIntensityAmperePerMetreValue Zero =
				new MagneticFieldIntensityAmperePerMetreValue( 0 );
		#endregion
	}
	#endregion
}
