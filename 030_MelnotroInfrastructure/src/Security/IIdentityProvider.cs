using System.Security.Principal;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Security
{
	/// <summary>
	/// An identity provider.
	/// </summary>
	public interface IIdentityProvider
	{
		/// <summary>
		/// Gets the identity.
		/// </summary>
		/// <returns></returns>
		IIdentity GetIdentity();

		/// <summary>
		/// Gets the identity asynchronous.
		/// </summary>
		/// <returns></returns>
		Task<IIdentity> GetIdentityAsync();
	}
}
