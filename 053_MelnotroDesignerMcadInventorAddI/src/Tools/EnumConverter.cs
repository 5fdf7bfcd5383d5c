using System;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tools
{
   public static class EnumConverter
   {
      /// <summary>
      /// Returns string representation for the enum
      /// </summary>
      /// <param name="enumObj">the enum to convert</param>
      /// <returns>string representation of the enum</returns>
      public static string EnumToString(this Enum enumObj)
      {
         return enumObj.ToString();
      }

      /// <summary>
      /// Returns enum bases on it's string representation
      /// </summary>
      /// <typeparam name="T">Enum type</typeparam>
      /// <param name="str">String representation of the enum</param>
      /// <returns>Enum</returns>
      public static T StringToEnum<T>(this string str) where T : struct
      {
         // Numeric strings such as "42" also parse. IsDefined then rejects values with no named
         // member, and null, empty or unmatched text gives default(T).
         if (!String.IsNullOrEmpty(str) && Enum.TryParse(str, out T result))
         {
            if (!Enum.IsDefined(typeof(T), result))
               return default(T);

            return result;
         }

         // If there is no matching type return default.
         return default(T);
      }
   }
}
