/*
 * Declares an asynchronous lookup of package details by product and version, and a separate
 * download of a URL to a local file path; both take cancellation tokens.
 */
namespace Melnotro.Adoption
{
    using System.Threading;
    using System.Threading.Tasks;
    using Melnotro.Adoption.Dto;

    public interface IAdoptionUpdateService
    {
        Task<GetAdoptionPackageInfoResponseDto> GetAdoptionPackageInfo(GetAdoptionPackageInfoRequestDto request, CancellationToken cancellationToken);

        Task DownloadPackage(string url, string filePath, CancellationToken cancellationToken);
    }
}
