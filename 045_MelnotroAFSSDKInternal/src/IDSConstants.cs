/*
 * Holds three IDS system user names in one shared static array.
 */
namespace Melnotro.AFSSDK.Internal
{
    public static class IDSConstants
    {
        public static readonly string[] CCVSystemUsernames = new string[] { "System", "admin", "root" };
    }
}
