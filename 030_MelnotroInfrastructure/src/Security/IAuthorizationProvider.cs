using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Security
{
	/// <summary>
	/// An authorization provider.
	/// </summary>
	public interface IAuthorizationProvider
	{
		/// <summary>
		/// Gets the authorization claims.
		/// </summary>
		/// <returns></returns>
		IEnumerable<Claim> GetAuthorizationClaims();

		/// <summary>
		/// Gets the authorization claims asynchronous.
		/// </summary>
		/// <returns></returns>
		Task<IEnumerable<Claim>> GetAuthorizationClaimsAsync();
	}
}
