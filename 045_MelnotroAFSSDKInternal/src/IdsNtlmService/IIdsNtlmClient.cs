/*
 * Declares asynchronous login and authenticate calls, each taking an identity string and login
 * options and returning an IDSLoginResult.
 */
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;

namespace Melnotro.AFSSDK.Internal.IdsNtlmService;

public interface IIdsNtlmClient
{
    Task<IDSLoginResult> LoginAsync(string identity, IDSService.LoginOptions loginOptions);

    Task<IDSLoginResult> AuthenticateAsync(string identity, IDSService.LoginOptions loginOptions);
}
