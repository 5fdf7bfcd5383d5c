using System.Security.Principal;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Security
{
	/// <summary>
	/// A principal provider, when given an authentication information.
	/// </summary>
	public interface IPrincipalFromTokenProvider
	{
		/// <summary>
		/// Gets the principal.
		/// </summary>
		/// <param name="authToken">The authentication information.</param>
		/// <returns></returns>
		IPrincipal GetPrincipal(string authToken);

		/// <summary>
		/// Gets the principal asynchronous.
		/// </summary>
		/// <param name="authToken">The authentication information.</param>
		/// <returns></returns>
		Task<IPrincipal> GetPrincipalAsync(string authToken);
	}
}
