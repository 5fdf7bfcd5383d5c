
namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    /// <summary>
    /// EnumConverter - Generates generic functions which can convert enumeration and its string representation
    /// </summary>
    public static class EnumConverter
    {
        /// <summary>
        /// Convert enumeration type to its string representation
        /// </summary>
        /// <param name="enumObj">Enumeration object</param>
        /// <returns>Enumeration string representation</returns>
        public static string EnumToString(this System.Enum enumObj)
        {
            return enumObj.ToString();
        }

        /// <summary>
        /// Convert string representation of enumeration to enum type
        /// </summary>
        /// <typeparam name="T">Enumeration type</typeparam>
        /// <param name="str">String representation of enumeration type</param>
        /// <returns>Enumeration type</returns>
        public static T StringToEnum<T>(string str) where T : struct
        {
            T enumObj;
            if (!string.IsNullOrEmpty(str) && System.Enum.TryParse<T>(str, out enumObj))
            {
                if (!System.Enum.IsDefined(typeof(T), enumObj))
                    return default(T);

                return enumObj;
            }

            return default(T);
        }
    }
}
