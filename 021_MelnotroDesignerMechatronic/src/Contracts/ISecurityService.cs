/*
 * Declares conversions between plain strings, SecureString values and encrypted text;
 * EncryptString and DecryptString have mirrored signatures.
 */
using System.Security;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public interface ISecurityService
    {
        string EncryptString(SecureString input);
        SecureString DecryptString(string encryptedData);
        SecureString ToSecureString(string input);
        string ToInsecureString(SecureString input);
    }
}
