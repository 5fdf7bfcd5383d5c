/*
 * Supplies change-set ids through one asynchronous, int-returning method.
 */
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IChangeSetIdProvider
    {
        Task<int> GetNextChangeSetId();
    }
}
