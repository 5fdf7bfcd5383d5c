/*
 * Represents an electric field intensity as a double plus a unit chosen from
 * ElectricFieldIntensityUnit, and routes nearly all of its behaviour through DimValue. Arithmetic,
 * comparison, equality, hashing and formatting first widen the struct to DimValue with the
 * implicit conversion and then use DimValue's own members. Results that must come back as this
 * struct are narrowed with the explicit conversion, which checks the dimension. Parsing and the
 * data-contract setter both call DimValue.Parse restricted to the electric field intensity
 * dimension and copy the parsed number and unit unchanged. Unit changes go through
 * DimUnitConverter, which receives the struct as an IDimValue.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
   /// <summary>
   /// Value and Unit are stored as given and never normalized. A default instance has Value 0 and
   /// whatever unit the enum's zero value names, whereas Zero names VoltPerMetre explicitly.
   /// </summary>
   [Serializable]
   [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
   [TypeConverter(typeof(ElectricFieldIntensityValueTypeConverter))]
   public struct ElectricFieldIntensityValue : IDimValue, IComparable, IFormattable, IConvertible
   {
      /// <summary>
      /// Zero is expressed in VoltPerMetre, the same unit that ToStandardUnit converts to.
      /// </summary>
      public static readonly ElectricFieldIntensityValue Zero = new ElectricFieldIntensityValue(0, ElectricFieldIntensityUnit.VoltPerMetre);

      public double Value { get; set; }

      public ElectricFieldIntensityUnit Unit { get; set; }
      /// <summary>
      /// These explicit interface members expose the unit to code that works on IDimValue. DimUnit
      /// looks the unit up in DimUnitRepository.Units on every call, so the unit must be registered
      /// there.
      /// </summary>
      DimUnitId IDimValue.DimUnitId { get { return Unit; } }
      IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }

      /// <summary>
      /// Stores both arguments without any validation or conversion.
      /// </summary>
      public ElectricFieldIntensityValue(double value, ElectricFieldIntensityUnit unit)
      {
         Value = value;
         Unit = unit;
      }

      /// <summary>
      /// The parse is limited to this dimension, and provider and preferences may be null; both are
      /// passed straight to DimValue.Parse. The parsed unit id is cast directly to the enum, which
      /// relies on Parse having been restricted to this dimension.
      /// </summary>
      public ElectricFieldIntensityValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
      {
         var dimValue = DimValue.Parse(s, Dimension.ElectricFieldIntensity, provider, preferences);
         Value = dimValue.Value;
         Unit = (ElectricFieldIntensityUnit)dimValue.DimUnitId.UnitId;
      }

      /// <summary>
      /// Only the sign is dropped and the unit is kept, so -4 in any unit becomes 4 in that same
      /// unit.
      /// </summary>
      public ElectricFieldIntensityValue Abs() { return new ElectricFieldIntensityValue(Math.Abs(Value), Unit); }

      /// <summary>
      /// When the registered unit is marked standard, the instance is returned untouched and no
      /// converter call is made. Otherwise the value is converted to VoltPerMetre and the result is
      /// cast back to this struct.
      /// </summary>
      public ElectricFieldIntensityValue ToStandardUnit()
      {
         if (((IDimValue)this).DimUnit.IsStandard) return this;

         return (ElectricFieldIntensityValue)DimUnitConverter.Convert(this, ElectricFieldIntensityUnit.VoltPerMetre);
      }

      /// <summary>
      /// DimUnitConverter computes the number in the target unit; this method only casts the result
      /// back to this struct type.
      /// </summary>
      public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
      {
         return (ElectricFieldIntensityValue)DimUnitConverter.Convert(this, unit);
      }

      /// <summary>
      /// Only the stored unit is checked; the number plays no part in the answer.
      /// </summary>
      public bool CanConvertTo(DimUnitId dimUnitId)
      {
         return DimUnitConverter.CanConvert(Unit, dimUnitId);
      }

      IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
      {
         return DimUnitConverter.Convert(this, dimUnitId);
      }

      /// <summary>
      /// DimUnitConverter chooses a unit for the preferred system and the result is returned as
      /// IDimValue.
      /// </summary>
      IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
      {
         return DimUnitConverter.AutoSelectUnit(this, preferredSystem);
      }

      /// <summary>
      /// Any IDimValue, of any struct type, is wrapped in a DimValue and ordered with the &lt; and
      /// &gt; operators below. An object that is not an IDimValue, null included, compares as 0.
      /// </summary>
      public int CompareTo(object other)
      {
         if (!(other is IDimValue)) return 0;
         var o = new DimValue((IDimValue)other);

         if (this < o) return -1;
         if (this > o) return 1;
         return 0;
      }

      /// <summary>
      /// Equals and GetHashCode both defer to DimValue, which keeps the two consistent, so they
      /// must be changed together.
      /// </summary>
      public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
      public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }

      public override string ToString() { return ((DimValue)this).ToString(); }
      /// <summary>
      /// These formatting overloads pass false as the last DimValue argument, where the
      /// VoltPerMetre-only struct passes true.
      /// </summary>
      public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, false); }

      public string ToString(string format) { return ((DimValue)this).ToString(format, false); }
      public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider); }
      public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, false); }

      /// <summary>
      /// This produces the text that SerValue writes, so it must stay readable by DimValue.Parse
      /// with the invariant culture in the setter.
      /// </summary>
      public string ToInvariantAsIsString() { return ((DimValue)this).ToInvariantAsIsString(); }

      /// <summary>
      /// Data contracts see only this private string named Value, so the number and unit travel
      /// together as one invariant-culture text. The public Value and Unit properties carry no
      /// DataMember attribute and are not serialized.
      /// </summary>
      [DataMember(Name = "Value")]
      string SerValue
      {
         get { return ToInvariantAsIsString(); }
         set
         {
            // Deserializing parses with no preferences and is restricted to this dimension.
            var dimValue = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture, null);
            Unit = (ElectricFieldIntensityUnit)dimValue.DimUnitId.UnitId;
            Value = dimValue.Value;
         }
      }

      #region IConvertible Members

      /// <summary>
      /// Reports Object because the struct maps to no primitive TypeCode.
      /// </summary>
      TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
      /// <summary>
      /// Apart from GetTypeCode, ToString and ToType, every IConvertible member here throws
      /// NotSupportedException.
      /// </summary>
      bool IConvertible.ToBoolean(IFormatProvider provider) { throw new NotSupportedException(); }
      byte IConvertible.ToByte(IFormatProvider provider) { throw new NotSupportedException(); }
      char IConvertible.ToChar(IFormatProvider provider) { throw new NotSupportedException(); }
      DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new NotSupportedException(); }
      decimal IConvertible.ToDecimal(IFormatProvider provider) { throw new NotSupportedException(); }
      short IConvertible.ToInt16(IFormatProvider provider) { throw new NotSupportedException(); }
      int IConvertible.ToInt32(IFormatProvider provider) { throw new NotSupportedException(); }
      long IConvertible.ToInt64(IFormatProvider provider) { throw new NotSupportedException(); }
      sbyte IConvertible.ToSByte(IFormatProvider provider) { throw new NotSupportedException(); }
      float IConvertible.ToSingle(IFormatProvider provider) { throw new NotSupportedException(); }
      /// <summary>
      /// Calls the provider-only ToString overload with no preferences.
      /// </summary>
      string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }
      ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
      uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
      ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
      double IConvertible.ToDouble(IFormatProvider provider) { throw new NotSupportedException(); }

      /// <summary>
      /// DimValue and IDimValue targets both receive a DimValue. A type registered in
      /// DimUnitRepository.UnitsByType for a unit of this dimension receives the number converted
      /// to that unit, passed to a constructor of the target type that takes one double, as
      /// ElectricFieldIntensityVoltPerMetreValue has. Any other type throws NotSupportedException.
      /// </summary>
      object IConvertible.ToType(Type conversionType, IFormatProvider provider)
      {
         if (conversionType == typeof(ElectricFieldIntensityValue)) return this;
         if (conversionType == typeof(double)) return ((IConvertible)this).ToDouble(provider);
         if (conversionType == typeof(DimValue)) return (DimValue)this;
         if (conversionType == typeof(IDimValue)) return (DimValue)this;

         IDimUnit unit;
         if (DimUnitRepository.UnitsByType.TryGetValue(conversionType, out unit) && unit.Dimension == Dimension.ElectricFieldIntensity)
            return Activator.CreateInstance(conversionType, DimUnitConverter.Convert(this, unit.Id).Value);

         throw new NotSupportedException();
      }

      #endregion

      #region Statics

      /// <summary>
      /// Unary minus flips the sign, keeps the unit and needs no converter call.
      /// </summary>
      public static ElectricFieldIntensityValue operator -(ElectricFieldIntensityValue dv) { return new ElectricFieldIntensityValue(-dv.Value, dv.Unit); }
      /// <summary>
      /// Widening right to DimValue makes DimValue's operator compute the sum or difference. The
      /// explicit cast then checks that the result is still in this dimension and keeps whatever
      /// unit the DimValue carries.
      /// </summary>
      public static ElectricFieldIntensityValue operator +(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return (ElectricFieldIntensityValue)(left + (DimValue)right); }
      public static ElectricFieldIntensityValue operator -(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return (ElectricFieldIntensityValue)(left - (DimValue)right); }
      /// <summary>
      /// Scaling by a double keeps the unit: 3 in VoltPerMetre times 2 gives 6 in VoltPerMetre.
      /// </summary>
      public static ElectricFieldIntensityValue operator *(ElectricFieldIntensityValue left, double right) { return new ElectricFieldIntensityValue(left.Value * right, left.Unit); }
      public static ElectricFieldIntensityValue operator *(double left, ElectricFieldIntensityValue right) { return new ElectricFieldIntensityValue(left * right.Value, right.Unit); }
      /// <summary>
      /// Multiplying by an arbitrary DimValue can change the dimension, so the result stays a
      /// DimValue.
      /// </summary>
      public static DimValue operator *(ElectricFieldIntensityValue left, DimValue right) { return (DimValue)left * right; }
      /// <summary>
      /// The quotient is built as a DimValue in the same unit and then cast back, so 6 divided by 2
      /// gives 3 in the original unit. Dividing by 0 follows double rules, giving infinity or NaN,
      /// which the cast carries through.
      /// </summary>
      public static ElectricFieldIntensityValue operator /(ElectricFieldIntensityValue left, double right) { return (ElectricFieldIntensityValue)new DimValue(left.Value / right, left.Unit); }
      /// <summary>
      /// The double numerator is wrapped as a dimensionless DimValue, so DimValue division computes
      /// the quotient and returns it as a DimValue rather than as this struct.
      /// </summary>
      public static DimValue operator /(double left, ElectricFieldIntensityValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
      public static DimValue operator /(ElectricFieldIntensityValue left, DimValue right) { return (DimValue)left / right; }

      /// <summary>
      /// Each TryParse overload asks DimValue.TryParse for either this dimension or a specific
      /// unit, and narrows a success with the explicit cast. On failure, dv is set to the default
      /// struct rather than to Zero.
      /// </summary>
      public static bool TryParse(string s, out ElectricFieldIntensityValue dv)
      {
         DimValue dv2;
         var success = DimValue.TryParse(s, Dimension.ElectricFieldIntensity, out dv2);
         if (success)
         {
            dv = (ElectricFieldIntensityValue)dv2;
            return success;
         }
         dv = new ElectricFieldIntensityValue();
         return false;
      }

      /// <summary>
      /// The enum is passed as the expected unit; how that unit constrains the text is decided
      /// inside DimValue.TryParse.
      /// </summary>
      public static bool TryParse(string s, ElectricFieldIntensityUnit unit, out ElectricFieldIntensityValue dv)
      {
         DimValue dv2;
         var success = DimValue.TryParse(s, unit, out dv2);
         if (success)
         {
            dv = (ElectricFieldIntensityValue)dv2;
            return success;
         }
         dv = new ElectricFieldIntensityValue();
         return false;
      }

      public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityValue dv)
      {
         DimValue dv2;
         var success = DimValue.TryParse(s, provider, preferences, Dimension.ElectricFieldIntensity, out dv2);
         if (success)
         {
            dv = (ElectricFieldIntensityValue)dv2;
            return success;
         }
         dv = new ElectricFieldIntensityValue();
         return false;
      }

      public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, ElectricFieldIntensityUnit unit, out ElectricFieldIntensityValue dv)
      {
         DimValue dv2;
         var success = DimValue.TryParse(s, provider, preferences, unit, out dv2);
         if (success)
         {
            dv = (ElectricFieldIntensityValue)dv2;
            return success;
         }
         dv = new ElectricFieldIntensityValue();
         return false;
      }

      /// <summary>
      /// These Parse overloads mirror TryParse but return no success flag. The explicit cast throws
      /// InvalidCastException if a parsed value is outside this dimension.
      /// </summary>
      public static ElectricFieldIntensityValue Parse(string s) { return (ElectricFieldIntensityValue)DimValue.Parse(s, Dimension.ElectricFieldIntensity); }
      public static ElectricFieldIntensityValue Parse(string s, ElectricFieldIntensityUnit unit) { return (ElectricFieldIntensityValue)DimValue.Parse(s, unit); }
      public static ElectricFieldIntensityValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) { return (ElectricFieldIntensityValue)DimValue.Parse(s, Dimension.ElectricFieldIntensity, provider, preferences); }
      public static ElectricFieldIntensityValue Parse(string s, ElectricFieldIntensityUnit unit, IFormatProvider provider, IDimPreferences preferences = null) { return (ElectricFieldIntensityValue)DimValue.Parse(s, unit, provider, preferences); }

      #region Operators

      /// <summary>
      /// Widening right to DimValue selects DimValue's operator, to which left also widens
      /// implicitly, instead of recursing into this one. How values in different units are ordered
      /// or equated is therefore decided by DimValue.
      /// </summary>
      public static bool operator ==(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return left == (DimValue)right; }
      public static bool operator !=(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return left != (DimValue)right; }
      public static bool operator <(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return left < (DimValue)right; }
      public static bool operator <=(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return left <= (DimValue)right; }
      public static bool operator >(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return left > (DimValue)right; }
      public static bool operator >=(ElectricFieldIntensityValue left, ElectricFieldIntensityValue right) { return left >= (DimValue)right; }

      #endregion

      #region Conversion Operators

      /// <summary>
      /// Only the dimension is checked; the number and unit are copied unchanged, so a DimValue in
      /// any electric field intensity unit keeps that unit. A mismatch throws InvalidCastException
      /// with the IncompatibleUnits message.
      /// </summary>
      public static explicit operator ElectricFieldIntensityValue(DimValue value)
      {
         if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity) throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
         return new ElectricFieldIntensityValue(value.Value, (ElectricFieldIntensityUnit)value.DimUnitId.UnitId);
      }

      /// <summary>
      /// Widening loses nothing: the DimValue carries the same number and unit.
      /// </summary>
      public static implicit operator DimValue(ElectricFieldIntensityValue value) { return new DimValue(value.Value, value.Unit); }

      #endregion

      #endregion
   }
}
