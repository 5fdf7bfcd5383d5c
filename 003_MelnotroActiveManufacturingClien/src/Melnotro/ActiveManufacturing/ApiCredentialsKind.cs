/*
 * Three credential kinds numbered 0 to 2, with SecretKey as the default value.
 */
namespace Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing
{
    internal enum ApiCredentialsKind
    {
        SecretKey,
        RSA,
        X509Certificate
    }
}
