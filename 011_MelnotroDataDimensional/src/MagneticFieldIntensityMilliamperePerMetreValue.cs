#pragma warning disable CS1587

using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional
{
	#region MagneticFieldIntensityMilliamperePerMetreValue

	/// <summary>
	/// This represents the MagneticFieldIntensityMilliamperePerMetreValue entity construct.
	/// </summary>
	[Serializable]
	[DataContract( Namespace = "http://melnotro.com/ns/Data/Dimensional" )]
	[System.ComponentModel.TypeConverter( typeof( Melnotro.Data.Dimensional.TypeConverters.MagneticFieldIntensityMilliamperePerMetreValueTypeConverter ) )]
	public struct MagneticFieldIntensityMilliamperePerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
	{
		#region Statics.
		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> to <see cref="DimValue"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> to convert.</param>
		/// <returns><see cref="DimValue"/></returns>
		public static implicit operator DimValue( MagneticFieldIntensityMilliamperePerMetreValue value )
		{
			return new DimValue( value.Value,
				( DimUnitId ) value.Unit );
		}

		/// <summary>
		/// Perform an explicit conversion from <see cref="DimValue"/> to <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="value"><see cref="DimValue"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityMilliamperePerMetreValue"/></returns>
		public static explicit operator MagneticFieldIntensityMilliamperePerMetreValue( DimValue value )
		{
			// Only the dimension is checked, so any magnetic field intensity unit is accepted and
			// rescaled. For example, 2 A/m becomes Value 2000 here. Any other dimension throws
			// InvalidCastException.
			if( value.DimUnit.Dimension != Dimension.MagneticFieldIntensity )
			{
				throw new InvalidCastException( string.Format(
					Melnotro.Data.Dimensional.Properties.Resources.IncompatibleUnits,
					value.DimUnit,
					Dimension.MagneticFieldIntensity ) );
			}
			// After this cast the stored number is always in milliampere per metre.
			return new MagneticFieldIntensityMilliamperePerMetreValue(
				value.ConvertTo( ( DimUnitId ) MagneticFieldIntensityUnit.MilliamperePerMetre ).Value );
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> to <see cref="MagneticFieldIntensityValue"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityValue"/></returns>
		public static implicit operator MagneticFieldIntensityValue( MagneticFieldIntensityMilliamperePerMetreValue value )
		{
			return new MagneticFieldIntensityValue( value.Value, value.Unit );
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityValue"/> to <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityValue"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityMilliamperePerMetreValue"/></returns>
		public static implicit operator MagneticFieldIntensityMilliamperePerMetreValue( MagneticFieldIntensityValue value )
		{
			// The source unit may differ, so the value is rescaled rather than copied. For
			// example, 0.5 A/m gives Value 500.
			return new MagneticFieldIntensityMilliamperePerMetreValue( value.ConvertTo( MagneticFieldIntensityUnit.MilliamperePerMetre ).Value );
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> to <see cref="Double"/>.
		/// </summary>
		/// <param name="value"><see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> to convert.</param>
		/// <returns><see cref="Double"/></returns>
		public static implicit operator double( MagneticFieldIntensityMilliamperePerMetreValue value )
		{
			return value.Value;
		}

		/// <summary>
		/// Perform an implicit conversion from <see cref="Double"/> to <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="value"><see cref="Double"/> to convert.</param>
		/// <returns><see cref="MagneticFieldIntensityMilliamperePerMetreValue"/></returns>
		public static implicit operator MagneticFieldIntensityMilliamperePerMetreValue( double value )
		{
			// A bare double is taken as milliampere per metre. 5.0 becomes 5 mA/m, not 5 A/m.
			return new MagneticFieldIntensityMilliamperePerMetreValue( value );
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
		public static bool operator ==( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
		{
			// Equality is delegated to DimValue, so an instance of this type and one in ampere per
			// metre can be compared through their DimValue forms.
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
		public static bool operator !=( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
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
		public static bool operator <( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
		{
			// Ordering is delegated to DimValue and matches CompareTo.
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
		public static bool operator <=( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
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
		public static bool operator >( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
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
		public static bool operator >=( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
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
		public static MagneticFieldIntensityMilliamperePerMetreValue operator -( MagneticFieldIntensityMilliamperePerMetreValue dv )
		{
			return new MagneticFieldIntensityMilliamperePerMetreValue( -dv.Value );
		}

		public static MagneticFieldIntensityMilliamperePerMetreValue operator +( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
		{
			// The sum passes through DimValue and is cast back, so the result is always in
			// milliampere per metre.
			return ( MagneticFieldIntensityMilliamperePerMetreValue ) ( ( DimValue ) left + ( DimValue ) right );
		}

		public static MagneticFieldIntensityMilliamperePerMetreValue operator -( MagneticFieldIntensityMilliamperePerMetreValue left, MagneticFieldIntensityMilliamperePerMetreValue right )
		{
			return ( MagneticFieldIntensityMilliamperePerMetreValue ) ( ( DimValue ) left - ( DimValue ) right );
		}

		/// <summary>
		/// Scaling keeps the unit, so the number is multiplied directly without conversion.
		/// </summary>
		public static MagneticFieldIntensityMilliamperePerMetreValue operator *( MagneticFieldIntensityMilliamperePerMetreValue left, double right )
		{
			return new MagneticFieldIntensityMilliamperePerMetreValue( left.Value * right );
		}

		public static MagneticFieldIntensityMilliamperePerMetreValue operator *( double left, MagneticFieldIntensityMilliamperePerMetreValue right )
		{
			return new MagneticFieldIntensityMilliamperePerMetreValue( left * right.Value );
		}

		/// <summary>
		/// The result dimension may differ, so it stays a general DimValue.
		/// </summary>
		public static DimValue operator *( MagneticFieldIntensityMilliamperePerMetreValue left, DimValue right )
		{
			return ( DimValue ) left * right;
		}

		public static MagneticFieldIntensityMilliamperePerMetreValue operator /( MagneticFieldIntensityMilliamperePerMetreValue left, double right )
		{
			// Rebuilt through the checked cast. Division by zero gives infinity or NaN per double
			// rules.
			return ( MagneticFieldIntensityMilliamperePerMetreValue ) new DimValue( left.Value / right,
				( DimUnitId ) left.Unit );
		}

		public static DimValue operator /( double left, MagneticFieldIntensityMilliamperePerMetreValue right )
		{
			// The dividend is made dimensionless so the result takes the reciprocal dimension. For
			// example, 1 / (4 mA/m) is a DimValue of 0.25 per mA/m.
			return new DimValue( left, DimensionlessGeneralUnit.Instance.Id ) / ( DimValue ) right;
		}

		public static DimValue operator /( MagneticFieldIntensityMilliamperePerMetreValue left, DimValue right )
		{
			return ( DimValue ) left / right;
		}

		#endregion

		#region Statics.
		/// <summary>
		/// Try to convert a string into a <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <param name="dv">contains the result.</param>
		/// <returns><c>true</c> if the conversion was successful, <c>false</c> otherwise.</returns>
		public static bool TryParse( string s, out MagneticFieldIntensityMilliamperePerMetreValue dv )
		{
			DimValue value;
			// The milliampere per metre id is the default unit for text without a unit.
			bool success = DimValue.TryParse(
				s,
				MagneticFieldIntensityMilliamperePerMetreUnit.Instance.Id,
				out value );
			if( success )
			{
				// The cast can throw for a parsed value of another dimension, even though TryParse
				// reported success.
				dv = ( MagneticFieldIntensityMilliamperePerMetreValue ) value;
				return success;
			}
			// On failure the out value is the default struct, with Value 0.
			dv = new MagneticFieldIntensityMilliamperePerMetreValue();
			return success;
		}

		/// <summary>
		/// Try to convert a string into a <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <param name="provider">The <see cref="IFormatProvider"/> to use.</param>
		/// <param name="preferences">The <see cref="IDimPreferences"/>.</param>
		/// <param name="dv">contains the result.</param>
		/// <returns><c>true</c> if the conversion was successful, <c>false</c> otherwise.</returns>
		public static bool TryParse( string s, IFormatProvider provider, IDimPreferences preferences, out MagneticFieldIntensityMilliamperePerMetreValue dv )
		{
			DimValue value;
			// Argument order differs from the Parse overload below, where the unit id precedes
			// provider and preferences.
			bool success = DimValue.TryParse(
				s,
				provider,
				preferences,
				MagneticFieldIntensityMilliamperePerMetreUnit.Instance.Id,
				out value );
			if( success )
			{
				dv = ( MagneticFieldIntensityMilliamperePerMetreValue ) value;
				return success;
			}
			dv = new MagneticFieldIntensityMilliamperePerMetreValue();
			return success;
		}

		/// <summary>
		/// Converts the current string into a <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <returns>The <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> instance.</returns>
		public static MagneticFieldIntensityMilliamperePerMetreValue Parse( string s )
		{
			// Throws on bad text. Text in another dimension throws InvalidCastException from the
			// cast.
			return ( MagneticFieldIntensityMilliamperePerMetreValue ) DimValue.Parse(
				s,
				MagneticFieldIntensityMilliamperePerMetreUnit.Instance.Id );
		}

		/// <summary>
		/// Converts the current string into a <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>.
		/// </summary>
		/// <param name="s">The <see cref="String"/> to convert.</param>
		/// <param name="preferences">The <see cref="IDimPreferences"/>.</param>
		/// <param name="provider">The <see cref="IFormatProvider"/>.</param>
		/// <returns>The <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/> instance.</returns>
		public static MagneticFieldIntensityMilliamperePerMetreValue Parse( string s, IFormatProvider provider, IDimPreferences preferences = null )
		{
			return ( MagneticFieldIntensityMilliamperePerMetreValue ) DimValue.Parse(
				s,
				MagneticFieldIntensityMilliamperePerMetreUnit.Instance.Id,
				provider,
				preferences );
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an instance given the double value and default magnetic_field_intensity unit.
		/// </summary>
		/// <param name="value">The double value.</param>
		public MagneticFieldIntensityMilliamperePerMetreValue( double value )
		{
			Value = value;
		}

		/// <summary>
		/// Constructs an instance given the string value and default magnetic_field_intensity unit.
		/// </summary>
		/// <param name="s">The value.</param>
		/// <param name="provider">The <see cref="IFormatProvider"/>.</param>
		/// <param name="preferences">The <see cref="IDimPreferences"/>.</param>
		public MagneticFieldIntensityMilliamperePerMetreValue( string s, IFormatProvider provider = null, IDimPreferences preferences = null )
		{
			// Parsing takes milliampere per metre as the default unit, as Parse does; the text may
			// name any magnetic field intensity unit.
			var x = DimValue.Parse( s,
					(DimUnitId)MagneticFieldIntensityUnit.MilliamperePerMetre,
					provider,
					preferences );
			// Rescales so that Value is always in milliampere per metre. For example, "1 A/m"
			// stores 1000.
			Value = x.ConvertTo( ( DimUnitId ) MagneticFieldIntensityUnit.MilliamperePerMetre ).Value;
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
		public MagneticFieldIntensityUnit Unit => MagneticFieldIntensityUnit.MilliamperePerMetre;
		#endregion

		#region Overrides
		/// <summary>
		/// The unit is fixed by the type, so default(T) is 0 mA/m.
		/// </summary>
		DimUnitId IDimValue.DimUnitId => ( DimUnitId ) Unit;

		/// <summary>
		/// The unit repository must hold the milliampere per metre id, or the indexer fails.
		/// </summary>
		IDimUnit IDimValue.DimUnit => DimUnitRepository.Units[( DimUnitId ) Unit];

		/// <summary>
		/// Returns a new instance holding the absolute value of this instance.
		/// </summary>
		/// <returns></returns>
		public MagneticFieldIntensityMilliamperePerMetreValue Abs()
		{
			return new MagneticFieldIntensityMilliamperePerMetreValue( System.Math.Abs( Value ) );
		}

		public MagneticFieldIntensityValue ToStandardUnit()
		{
			// Takes the short path only if the repository marks milliampere per metre as standard.
			if( ( ( IDimValue ) this ).DimUnit.IsStandard )
			{
				return ( MagneticFieldIntensityValue ) this;
			}
			// Otherwise the value is converted to ampere per metre. For example, 250 mA/m gives
			// 0.25 A/m.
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
			// Checks from the fixed milliampere per metre unit.
			return DimUnitConverter.CanConvert( ( DimUnitId ) Unit, dimUnitId );
		}

		IDimValue IDimValue.ConvertTo( DimUnitId dimUnitId )
		{
			// Returns the converter's DimValue boxed as IDimValue, not this struct.
			return DimUnitConverter.Convert( ( DimValue ) this,
				dimUnitId );
		}

		IDimValue IDimValue.AutoSelectUnit( UnitSystem preferredSystem )
		{
			// The preferred system is ignored and the value stays in milliampere per metre.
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
			// Null and any non-IDimValue compare as equal (0) to every instance.
			if( !( other is IDimValue ) )
			{
				return 0;
			}
			// Copying into a DimValue lets the comparison work across units.
			DimValue dv = new DimValue( ( IDimValue ) other );
			if( ( DimValue ) this < dv )
			{
				return -1;
			}
			if( ( DimValue ) this > dv )
			{
				return 1;
			}
			// Covers equal values and pairs DimValue neither orders less nor greater.
			return 0;
		}

		/// <summary>
		/// Tests for equality.
		/// </summary>
		/// <param name="obj">The object to test for equality.</param>
		/// <returns><c>true</c> if this instance of <see cref="MagneticFieldIntensityMilliamperePerMetreValue"/>
		/// and <paramref name="obj"/> are equal, <c>false</c> otherwise.</returns>
		public override bool Equals( object obj )
		{
			// Equality follows DimValue.Equals on the converted value. The raw obj is passed
			// unchanged.
			return ( ( DimValue ) this ).Equals( obj );
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash comes from the same DimValue as Equals, keeping the two consistent.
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
			// The true flag keeps milliampere per metre in the text on every overload here.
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
		/// Written by SerValue. It must round-trip through DimValue.Parse with the invariant
		/// culture.
		/// </summary>
		public string ToInvariantAsIsString()
		{
			return ( ( DimValue ) this ).ToInvariantAsIsString();
		}
		#endregion

		#region IConvertible
		TypeCode IConvertible.GetTypeCode()
		{
			// Object routes Convert.ChangeType to ToType.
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
			// Uses null preferences and the unit-keeping formatting.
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
			// The raw number in milliampere per metre. For example, 0.5 A/m held here returns 500.
			return Value;
		}

		object IConvertible.ToType( Type conversionType, IFormatProvider provider )
		{
			// Exact type matches only. IDimValue gets a DimValue.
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
				return ( DimValue ) this;
			}
			IDimUnit u;
			// Unit-specific value types of the same dimension are found through the repository by
			// type.
			if( DimUnitRepository.UnitsByType.TryGetValue( conversionType, out u ) && u.Dimension == Dimension.MagneticFieldIntensity )
			{
				var dv = DimUnitConverter.Convert( ( DimValue ) this, u.Id );
				// The target type needs a constructor taking one double in its own unit, or
				// Activator throws.
				return Activator.CreateInstance( conversionType, dv.Value );
			}
			// All other targets, including primitives except double, are rejected.
			throw new NotSupportedException();
		}
		#endregion

		#region Serialization support.
		/// <summary>
		/// The contract member named Value carries unit-bearing text, not a bare double.
		/// </summary>
		[DataMember( Name = "Value" )]
		private string SerValue
		{
			get { return ToInvariantAsIsString(); }
			set
			{
				// The invariant culture keeps the read independent of the current thread culture.
				// Text in another dimension throws.
				DimValue vx = DimValue.Parse( value,
					Dimension.MagneticFieldIntensity,
					CultureInfo.InvariantCulture );
				// Serialized text in any magnetic field intensity unit is rescaled. For example,
				// "0.002 A/m" loads as Value 2.
				Value = vx.ConvertTo( ( DimUnitId ) MagneticFieldIntensityUnit.MilliamperePerMetre ).Value;
			}
		}

		#endregion

		#region Constants
		/// <summary>
		///	0
		/// </summary>
		public static readonly MagneticFieldIntensityMilliamperePerMetreValue Zero =
				new MagneticFieldIntensityMilliamperePerMetreValue( 0 );
		#endregion
	}
	#endregion
}
