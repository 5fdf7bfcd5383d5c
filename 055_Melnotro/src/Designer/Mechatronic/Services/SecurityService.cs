// Protection of the saved sign-in secrets (ISecurityService: 041's credentials store and server connection, 044/059's
// sign-in views). No part held the class. The stored text is the secret encrypted for the current Windows user
// (data protection API), base64; secrets are held in memory as SecureString.
using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Services
{
    [Export(typeof(ISecurityService))]
    public class SecurityService : ISecurityService
    {
        public string EncryptString(SecureString input)
        {
            var data = Encoding.UTF8.GetBytes(ToInsecureString(input));
            return Convert.ToBase64String(ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser));
        }

        /// <summary>Throws for text that is not (or no longer) this user's encrypted data.</summary>
        public SecureString DecryptString(string encryptedData)
        {
            var data = ProtectedData.Unprotect(Convert.FromBase64String(encryptedData), null, DataProtectionScope.CurrentUser);
            return ToSecureString(Encoding.UTF8.GetString(data));
        }

        public SecureString ToSecureString(string input)
        {
            var result = new SecureString();
            foreach (var c in input ?? string.Empty)
                result.AppendChar(c);
            result.MakeReadOnly();
            return result;
        }

        public string ToInsecureString(SecureString input)
        {
            if (input == null)
                return string.Empty;
            var pointer = Marshal.SecureStringToBSTR(input);
            try
            {
                return Marshal.PtrToStringBSTR(pointer);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(pointer);
            }
        }
    }
}
