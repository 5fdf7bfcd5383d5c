/*
 * Signs and verifies byte arrays with RSA, PKCS#1 v1.5 padding and SHA-256. Both operations use
 * one certificate, which is read from an embedded resource the first time it is needed.
 */
namespace Melnotro.Adoption.Security
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    public static class SecurityHelper
    {
        public static X509Certificate2 SigningCertificate => signingCertificate.Value;

        public static byte[] SignData(byte[] data)
        {
            // The certificate must hold an RSA private key. The signature is as long as the key in
            // bytes, for example 256 bytes for a 2048-bit key.
            return SigningCertificate.GetRSAPrivateKey().SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        public static bool VerifySignature(byte[] data, byte[] signature)
        {
            // Uses the same key and settings as SignData. A signature that does not match the data
            // gives false instead of an exception.
            return SigningCertificate.GetRSAPrivateKey().VerifyData(data, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        private static X509Certificate2 LoadSigningCertificate()
        {
            var assembly = Assembly.GetExecutingAssembly();
            using (Stream stream = assembly.GetManifestResourceStream("Melnotro.Adoption.Resources.Melnotro.Adoption.pfx"))
            {
                // Sizes the buffer from the resource stream's full length and fills it with one
                // read.
                var bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                return new X509Certificate2(bytes, "<certificate-password>");
            }
        }

        /// <summary>
        /// Lazy waits to load until SigningCertificate is first read and runs the loader once
        /// across threads. If loading failed, later reads throw the same exception.
        /// </summary>
        private static Lazy<X509Certificate2> signingCertificate = new Lazy<X509Certificate2>(LoadSigningCertificate);
    }
}
