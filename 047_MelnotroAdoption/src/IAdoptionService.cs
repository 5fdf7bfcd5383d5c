/*
 * Declares two asynchronous calls that take the same identifying data: one fetches scenario names
 * and one reports a user event; both take cancellation tokens.
 */
namespace Melnotro.Adoption
{
    using System.Threading;
    using System.Threading.Tasks;
    using Melnotro.Adoption.Dto;

    public interface IAdoptionService
    {
        Task<GetScenariosResponseDto> GetScenarios(GetScenariosRequestDto request, CancellationToken cancellationToken);

        Task CollectEvent(CollectEventRequestDto request, CancellationToken cancellationToken);
    }
}
