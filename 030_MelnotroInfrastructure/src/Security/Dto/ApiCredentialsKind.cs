using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Security.Dto
{
	/// <summary>
	/// API credentials kind. This enum identifies a source of the credentials to be used and names a static property that should produce this credentials.
	/// </summary>
	/// <seealso cref="Melnotro.Infrastructure.Security.SecurityConstants" />
	[DataContract(Namespace = SecurityConstants.ContractNamespace)]
    public enum ApiCredentialsKind
    {
		/// <summary>
		/// Using a symmetric key as credentials.
		/// </summary>
		[EnumMember]
        SecretKey,
		/// <summary>
		/// Using a certificate resolved by id as credentials.
		/// </summary>
		[EnumMember]
        RSA,
		/// <summary>
		/// Using a X509 certificate as credentials.
		/// </summary>
		[EnumMember]
        X509Certificate
    }
}
