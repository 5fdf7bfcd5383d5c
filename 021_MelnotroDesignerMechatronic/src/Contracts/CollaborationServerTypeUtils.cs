/*
 * Converts collaboration server types to and from their member-name text, returning a
 * caller-supplied default when the text cannot be parsed.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class CollaborationServerTypeUtils
    {
        public static string ConvertToString(CollaborationServerType value)
        {
            return value.ToString();
        }

        public static CollaborationServerType ConvertToEnum(string value, CollaborationServerType defaultValue)
        {
            try
            {
                // Null, empty or wrongly cased text such as "cloudserver" throws here and yields
                // defaultValue.
                return (CollaborationServerType)System.Enum.Parse(typeof(CollaborationServerType), value);
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
