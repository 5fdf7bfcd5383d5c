using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Security
{
	/// <summary>
	/// An authentication token provider.
	/// </summary>
	public interface IAuthTokenProvider
	{
		/// <summary>
		/// Gets the authentication token.
		/// </summary>
		/// <returns></returns>
		string GetAuthToken();
		/// <summary>
		/// Asynchronous counterpart of GetAuthToken, returning the same token.
		/// </summary>
		Task<string> GetAuthTokenAsync();
	}
}
