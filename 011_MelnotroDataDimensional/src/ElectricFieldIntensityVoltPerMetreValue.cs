/*
 * Represents an electric field intensity fixed to VoltPerMetre: only the number is stored, and
 * Unit always reports VoltPerMetre. Every path that brings a value in converts it to VoltPerMetre
 * first, so the stored number is always in that unit; these paths are the string constructor, the
 * data-contract setter, the explicit cast from DimValue and the implicit cast from
 * ElectricFieldIntensityValue. Arithmetic, comparison, equality and formatting widen to DimValue
 * and reuse its members. Implicit conversions to and from double and the general
 * ElectricFieldIntensityValue let the struct stand in for either a plain number or the
 * unit-carrying form.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Melnotro.Data.Dimensional.TypeConverters;

namespace Melnotro.Data.Dimensional
{
   /// <summary>
   /// A default instance holds 0 in VoltPerMetre and so matches Zero field for field. This differs
   /// from the general struct, whose default unit is the enum's zero value.
   /// </summary>
   [Serializable]
   [DataContract(Namespace = "http://melnotro.example/ns/Data/Dimensional")]
   [TypeConverter(typeof(ElectricFieldIntensityVoltPerMetreValueTypeConverter))]
   public struct ElectricFieldIntensityVoltPerMetreValue : IDimValue, IComparable, IFormattable, IConvertible
   {
      public static readonly ElectricFieldIntensityVoltPerMetreValue Zero = new ElectricFieldIntensityVoltPerMetreValue(0);
      public double Value { get; set; }

      /// <summary>
      /// Unit has no setter, so every member that needs a unit reads this fixed VoltPerMetre.
      /// </summary>
      public ElectricFieldIntensityUnit Unit { get { return ElectricFieldIntensityUnit.VoltPerMetre; } }
      DimUnitId IDimValue.DimUnitId { get { return Unit; } }
      IDimUnit IDimValue.DimUnit { get { return DimUnitRepository.Units[Unit]; } }

      /// <summary>
      /// The number is taken as VoltPerMetre without conversion; the implicit conversion from
      /// double below relies on this constructor.
      /// </summary>
      public ElectricFieldIntensityVoltPerMetreValue(double value) { Value = value; }

      /// <summary>
      /// Parses with VoltPerMetre as the expected unit, then converts the result to VoltPerMetre,
      /// so the stored number is in that unit whatever unit the parsed DimValue carries.
      /// </summary>
      public ElectricFieldIntensityVoltPerMetreValue(string s, IFormatProvider provider = null, IDimPreferences preferences = null)
      {
         var dimValue = DimValue.Parse(s, (DimUnitId)ElectricFieldIntensityUnit.VoltPerMetre, provider, preferences);
         Value = dimValue.ConvertTo(ElectricFieldIntensityUnit.VoltPerMetre).Value;
      }

      /// <summary>
      /// Only the sign is dropped; the unit is fixed anyway.
      /// </summary>
      public ElectricFieldIntensityVoltPerMetreValue Abs() { return new ElectricFieldIntensityVoltPerMetreValue(Math.Abs(Value)); }

      /// <summary>
      /// Returns the general ElectricFieldIntensityValue, and returning this goes through the
      /// implicit conversion to that type.
      /// </summary>
      public ElectricFieldIntensityValue ToStandardUnit()
      {
         if (((IDimValue)this).DimUnit.IsStandard) return this;
         return (ElectricFieldIntensityValue)DimUnitConverter.Convert(this, ElectricFieldIntensityUnit.VoltPerMetre);
      }

      /// <summary>
      /// Returns the general struct because the target unit may differ from VoltPerMetre.
      /// </summary>
      public ElectricFieldIntensityValue ConvertTo(ElectricFieldIntensityUnit unit)
      {
         return (ElectricFieldIntensityValue)DimUnitConverter.Convert(this, unit);
      }

      public bool CanConvertTo(DimUnitId dimUnitId)
      {
         return DimUnitConverter.CanConvert(Unit, dimUnitId);
      }

      IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
      {
         return DimUnitConverter.Convert(this, dimUnitId);
      }

      /// <summary>
      /// Ignores preferredSystem and returns the instance unchanged, since this struct has no other
      /// unit to move to.
      /// </summary>
      IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
      {
         return this;
      }

      /// <summary>
      /// A non-IDimValue argument, null included, yields 0; anything else is ordered through
      /// DimValue's operators.
      /// </summary>
      public int CompareTo(object other)
      {
         if (!(other is IDimValue)) return 0;
         var o = new DimValue((IDimValue)other);

         if (this < o) return -1;
         if (this > o) return 1;
         return 0;
      }

      public override bool Equals(object obj) { return ((DimValue)this).Equals(obj); }
      public override int GetHashCode() { return ((DimValue)this).GetHashCode(); }

      /// <summary>
      /// These formatting calls pass true as the last DimValue argument, where the general struct
      /// passes false.
      /// </summary>
      public override string ToString() { return ((DimValue)this).ToString(true); }
      public string ToString(IFormatProvider provider, IDimPreferences preferences = null) { return ((DimValue)this).ToString(provider, preferences, true); }

      public string ToString(string format) { return ((DimValue)this).ToString(format, true); }
      public string ToString(string format, IFormatProvider provider) { return ((DimValue)this).ToString(format, provider, true); }
      public string ToString(string format, IFormatProvider provider, IDimPreferences preferences) { return ((DimValue)this).ToString(format, provider, preferences, true); }

      public string ToInvariantAsIsString() { return ((DimValue)this).ToInvariantAsIsString(); }

      /// <summary>
      /// The serialized member is a string named Value, as in the general struct, holding the
      /// number and unit in invariant form.
      /// </summary>
      [DataMember(Name = "Value")]
      string SerValue
      {
         get { return ToInvariantAsIsString(); }
         set
         {
            // The setter accepts text in any unit of this dimension and converts it to
            // VoltPerMetre before storing, so a value written in another unit is read back as its
            // VoltPerMetre equivalent.
            var dimValue = DimValue.Parse(value, Dimension.ElectricFieldIntensity, CultureInfo.InvariantCulture, null);
            Value = dimValue.ConvertTo(ElectricFieldIntensityUnit.VoltPerMetre).Value;
         }
      }

      #region IConvertible Members

      TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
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
      string IConvertible.ToString(IFormatProvider provider) { return ToString(provider); }
      ushort IConvertible.ToUInt16(IFormatProvider provider) { throw new NotSupportedException(); }
      uint IConvertible.ToUInt32(IFormatProvider provider) { throw new NotSupportedException(); }
      ulong IConvertible.ToUInt64(IFormatProvider provider) { throw new NotSupportedException(); }
      double IConvertible.ToDouble(IFormatProvider provider) { return Value; }

      /// <summary>
      /// A general ElectricFieldIntensityValue target is produced through the implicit widening.
      /// Types registered in DimUnitRepository.UnitsByType for this dimension receive the number
      /// converted to their unit through a constructor that takes one double. Anything else throws
      /// NotSupportedException.
      /// </summary>
      object IConvertible.ToType(Type conversionType, IFormatProvider provider)
      {
         if (conversionType == typeof(ElectricFieldIntensityValue)) return (ElectricFieldIntensityValue)this;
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
      /// Negation keeps the number in VoltPerMetre and needs no converter call.
      /// </summary>
      public static ElectricFieldIntensityVoltPerMetreValue operator -(ElectricFieldIntensityVoltPerMetreValue dv) { return new ElectricFieldIntensityVoltPerMetreValue(-dv.Value); }
      /// <summary>
      /// DimValue computes the sum or difference, and the explicit cast converts the result back to
      /// VoltPerMetre.
      /// </summary>
      public static ElectricFieldIntensityVoltPerMetreValue operator +(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return (ElectricFieldIntensityVoltPerMetreValue)(left + (DimValue)right); }
      public static ElectricFieldIntensityVoltPerMetreValue operator -(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return (ElectricFieldIntensityVoltPerMetreValue)(left - (DimValue)right); }
      /// <summary>
      /// Scaling by a double stays in VoltPerMetre: 4 times 2.5 gives 10.
      /// </summary>
      public static ElectricFieldIntensityVoltPerMetreValue operator *(ElectricFieldIntensityVoltPerMetreValue left, double right) { return new ElectricFieldIntensityVoltPerMetreValue(left.Value * right); }
      public static ElectricFieldIntensityVoltPerMetreValue operator *(double left, ElectricFieldIntensityVoltPerMetreValue right) { return new ElectricFieldIntensityVoltPerMetreValue(left * right.Value); }
      public static DimValue operator *(ElectricFieldIntensityVoltPerMetreValue left, DimValue right) { return (DimValue)left * right; }
      /// <summary>
      /// Division builds a DimValue in VoltPerMetre and casts back through the converting explicit
      /// operator, so 10 divided by 4 stores 2.5.
      /// </summary>
      public static ElectricFieldIntensityVoltPerMetreValue operator /(ElectricFieldIntensityVoltPerMetreValue left, double right) { return (ElectricFieldIntensityVoltPerMetreValue)new DimValue(left.Value / right, left.Unit); }
      /// <summary>
      /// The double numerator becomes a dimensionless DimValue, and the quotient is left as a
      /// DimValue.
      /// </summary>
      public static DimValue operator /(double left, ElectricFieldIntensityVoltPerMetreValue right) { return new DimValue(left, DimensionlessGeneralUnit.Instance.Id) / (DimValue)right; }
      public static DimValue operator /(ElectricFieldIntensityVoltPerMetreValue left, DimValue right) { return (DimValue)left / right; }

      /// <summary>
      /// Both TryParse overloads pass the VoltPerMetre unit id as the expected unit. On success the
      /// explicit cast converts to VoltPerMetre; on failure dv is the default struct, which holds 0
      /// just as Zero does.
      /// </summary>
      public static bool TryParse(string s, out ElectricFieldIntensityVoltPerMetreValue dv)
      {
         DimValue dv2;
         var success = DimValue.TryParse(s, ElectricFieldIntensityVoltPerMetreUnit.Instance.Id, out dv2);
         if (success)
         {
            dv = (ElectricFieldIntensityVoltPerMetreValue)dv2;
            return success;
         }
         dv = new ElectricFieldIntensityVoltPerMetreValue();
         return false;
      }

      public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out ElectricFieldIntensityVoltPerMetreValue dv)
      {
         DimValue dv2;
         var success = DimValue.TryParse(s, provider, preferences, ElectricFieldIntensityVoltPerMetreUnit.Instance.Id, out dv2);
         if (success)
         {
            dv = (ElectricFieldIntensityVoltPerMetreValue)dv2;
            return success;
         }
         dv = new ElectricFieldIntensityVoltPerMetreValue();
         return false;
      }

      /// <summary>
      /// Parse works like TryParse but without a failure flag. The explicit cast converts the
      /// parsed value to VoltPerMetre, or throws InvalidCastException for another dimension.
      /// </summary>
      public static ElectricFieldIntensityVoltPerMetreValue Parse(string s) { return (ElectricFieldIntensityVoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityVoltPerMetreUnit.Instance.Id); }
      public static ElectricFieldIntensityVoltPerMetreValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null) { return (ElectricFieldIntensityVoltPerMetreValue)DimValue.Parse(s, ElectricFieldIntensityVoltPerMetreUnit.Instance.Id, provider, preferences); }


      #region Operators

      /// <summary>
      /// Widening right to DimValue selects DimValue's operators rather than recursing into these,
      /// so the comparison itself happens in DimValue.
      /// </summary>
      public static bool operator ==(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return left == (DimValue)right; }
      public static bool operator !=(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return left != (DimValue)right; }
      public static bool operator <(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return left < (DimValue)right; }
      public static bool operator <=(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return left <= (DimValue)right; }
      public static bool operator >(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return left > (DimValue)right; }
      public static bool operator >=(ElectricFieldIntensityVoltPerMetreValue left, ElectricFieldIntensityVoltPerMetreValue right) { return left >= (DimValue)right; }


      #endregion

      #region Conversion Operators

      /// <summary>
      /// Checks the dimension and then converts to VoltPerMetre, so a DimValue in any electric
      /// field intensity unit is accepted. Other dimensions throw InvalidCastException with the
      /// IncompatibleUnits message.
      /// </summary>
      public static explicit operator ElectricFieldIntensityVoltPerMetreValue(DimValue value)
      {
         if (value.DimUnit.Dimension != Dimension.ElectricFieldIntensity) throw new InvalidCastException(string.Format(Properties.Resources.IncompatibleUnits, value.DimUnit, Dimension.ElectricFieldIntensity));
         return new ElectricFieldIntensityVoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.VoltPerMetre).Value);
      }

      public static implicit operator DimValue(ElectricFieldIntensityVoltPerMetreValue value) { return new DimValue(value.Value, value.Unit); }

      /// <summary>
      /// Widening to the general struct copies the number and labels it VoltPerMetre. The reverse
      /// conversion calls ConvertTo, so a general value in another unit arrives as its VoltPerMetre
      /// number.
      /// </summary>
      public static implicit operator ElectricFieldIntensityValue(ElectricFieldIntensityVoltPerMetreValue value) { return new ElectricFieldIntensityValue(value.Value, value.Unit); }
      public static implicit operator ElectricFieldIntensityVoltPerMetreValue(ElectricFieldIntensityValue value) { return new ElectricFieldIntensityVoltPerMetreValue(value.ConvertTo(ElectricFieldIntensityUnit.VoltPerMetre).Value); }

      /// <summary>
      /// Both double conversions are implicit: reading yields the VoltPerMetre number, and any
      /// double, such as 12, is taken as 12 in VoltPerMetre.
      /// </summary>
      public static implicit operator double(ElectricFieldIntensityVoltPerMetreValue value) { return (double)value.Value; }
      public static implicit operator ElectricFieldIntensityVoltPerMetreValue(double value) { return new ElectricFieldIntensityVoltPerMetreValue(value); }

      #endregion

      #endregion
   }
}
