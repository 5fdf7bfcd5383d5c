namespace Melnotro.Data.Dimensional
{
  using System;
  using Melnotro.Data.Dimensional.Properties;
  using Melnotro.Data.Dimensional.TypeConverters;

  partial struct MemoryCapacityKibibitValue : IDimValue
  {
    /// <summary>
    /// A static function to try parsing a string into a MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="s">The string to try parsing</param>
    /// <param name="dv">The resulting value when parsed successfully</param>
    /// <returns>If the parse was successful</returns>
    public static bool TryParse(string s, out MemoryCapacityKibibitValue dv)
    {
      DimValue dimValue;
      // Kibibit is passed as the default unit, so a bare number such as "8" is read as 8 Kibibit.
      bool result = DimValue.TryParse(s, MemoryCapacityKibibitUnit.Instance.Id, out dimValue);

      if (result)
      {
        // The cast checks the dimension and throws InvalidCastException, so a string that parses
        // with a unit from another dimension throws here instead of returning false.
        dv = (MemoryCapacityKibibitValue)dimValue;
        return result;
      }

      // On failure the out value is set to default, a Value of 0, and callers must check the
      // return value before using it.
      dv = default(MemoryCapacityKibibitValue);
      return result;
    }

    /// <summary>
    /// A static function to try parsing a string into a MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="s">The string to try parsing</param>
    /// <param name="provider">An <see cref="IFormatProvider"/> to use as the current culture</param>
    /// <param name="preferences">Dimensional context or null; if not null, the input string can contain unitless values that can to be combined with the <see cref="IDimPreferences.InputUnit" /> from context</param>
    /// <param name="dv">The resulting value when parsed successfully</param>
    /// <returns>If the parse was successful</returns>
    public static bool TryParse(string s, IFormatProvider provider, IDimPreferences preferences, out MemoryCapacityKibibitValue dv)
    {
      DimValue dimValue;
      // Kibibit is the fallback unit for unitless input when preferences do not supply one.
      bool result = DimValue.TryParse(s, provider, preferences, MemoryCapacityKibibitUnit.Instance.Id, out dimValue);

      if (result)
      {
        // A successful parse in another dimension throws here instead of returning false, as in
        // the overload above.
        dv = (MemoryCapacityKibibitValue)dimValue;
        return result;
      }

      dv = default(MemoryCapacityKibibitValue);
      return result;
    }

    /// <summary>
    /// A static factory function to parse a string into a MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="s">The string to parse</param>
    /// <returns>A MemoryCapacityKibibitValue</returns>
    /// <exception cref="ArgumentNullException"><paramref name="s"/> is null</exception>
    /// <exception cref="FormatException"><paramref name="s"/> is not in the correct format</exception>
    /// <exception cref="DimUnitNotRecognizedException">the unit found in the string is not recognized</exception>
    public static MemoryCapacityKibibitValue Parse(string s)
    {
      // Any parse failure throws; a unit from another dimension gives InvalidCastException from
      // the cast.
      return (MemoryCapacityKibibitValue)DimValue.Parse(s, MemoryCapacityKibibitUnit.Instance.Id);
    }

    /// <summary>
    /// A static factory function to parse a string into a MemoryCapacityKibibitValue
    /// </summary>
    /// <param name="s">The string to parse</param>
    /// <param name="provider">An <see cref="IFormatProvider"/> to use as the current culture</param>
    /// <param name="preferences">Dimensional context or null; if not null, the input string can contain unitless values that can to be combined with the <see cref="IDimPreferences.InputUnit" /> from context</param>
    /// <returns>A MemoryCapacityKibibitValue</returns>
    /// <exception cref="ArgumentNullException"><paramref name="s"/> is null</exception>
    /// <exception cref="FormatException"><paramref name="s"/> is not in the correct format</exception>
    /// <exception cref="DimUnitNotRecognizedException">the unit found in the string is not recognized</exception>
    public static MemoryCapacityKibibitValue Parse(string s, IFormatProvider provider, IDimPreferences preferences = null)
    {
      // Parsing uses the given provider for number format, with Kibibit as the default unit.
      return (MemoryCapacityKibibitValue)DimValue.Parse(s, MemoryCapacityKibibitUnit.Instance.Id, provider, preferences);
    }
  }
}
