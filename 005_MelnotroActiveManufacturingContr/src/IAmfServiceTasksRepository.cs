using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// Abstracts Amf tasks access.
    /// </summary>
    public interface IAmfServiceTasksRepository : IReadOnlyRepository<Guid, AmfTaskStateDto>
    {
        /// <summary>
        /// Cancels a task.
        /// </summary>
        /// <param name="taskId">The task ID.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task CancelTask(Guid taskId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Monitors progress of a task.
        /// </summary>
        /// <param name="taskId">The task ID.</param>
        /// <param name="progress">The progress information.</param>
        /// <param name="waitForTask">Specify whether method waits until task is completed.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task MonitorProgress(Guid taskId, IProgress<double> progress, bool waitForTask = false, CancellationToken cancellationToken = default(CancellationToken));
    }
}
