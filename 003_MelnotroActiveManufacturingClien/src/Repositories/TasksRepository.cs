/*
 * Tracks long-running server tasks through the OData Tasks set. A task can be cancelled, or polled
 * until it reaches a final state while its progress is pushed to an IProgress<double>. The public
 * methods link the caller's token with the unit of work's timeout, open a named read scope and
 * route failures through UnitOfWork.HandleError. MonitorProgressCore does the polling inside a
 * scope supplied by its caller. The protected overrides key tasks by TaskId for
 * ClientRepositoryBase.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using Microsoft.OData.Client;
using System.Threading;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.ActiveManufacturing.Client.Default;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using AmfTaskStateDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskStateDto;
using AmfTaskProgressDto = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfTaskProgressDto;
using AmfProgressStatus = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfProgressStatus;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    internal class TasksRepository : ClientRepositoryBase<Guid, AmfTaskStateDto, Contracts.Dto.AmfTaskStateDto>, IAmfServiceTasksRepository
    {
        public TasksRepository(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork)
        {}



        /// <summary>
        /// Invokes the task's bound Cancel action on the server. Completion of this call means the
        /// request finished, not that the task has stopped.
        /// </summary>
        public async System.Threading.Tasks.Task CancelTask(Guid taskId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation("CancelTask", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Tasks.ByKey(taskId).Cancel().ExecuteAsync();
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// With waitForTask set, a task the server does not know yet (a 404) is treated as waiting
        /// instead of as an error, so monitoring can begin before the task exists.
        /// </summary>
        public async Task MonitorProgress(Guid taskId, IProgress<double> progress, bool waitForTask = false, 
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation("MonitorProgress", cancellationToken))
                {
                    await MonitorProgressCore(operationScope, taskId, progress, waitForTask, cancellationToken);
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Neither opens nor disposes a scope, so code that already holds one can call it. It
        /// returns normally on RanToCompletion or Canceled and throws on Faulted.
        /// </summary>
        internal static async Task MonitorProgressCore(IOperationScope<OperationContext> operationScope, Guid taskId, IProgress<double> progress, 
            bool waitForTask, CancellationToken cancellationToken)
        {
            AmfTaskProgressDto taskProgress = null;
            var isFinished = false;

            while (!isFinished)
            {
                var oc = operationScope.OperationContext;
                var ds = oc.ODataClient;

                // Cancellation is checked only at the top of each round, so it is noticed after at
                // most one request plus the 500 ms pause.
                if (cancellationToken.IsCancellationRequested)
                {
                    // This is a best-effort server-side cancel. Any failure is swallowed so the
                    // caller still receives the OperationCanceledException thrown below.
                    try
                    {
                        await ds.Tasks.ByKey(taskId).Cancel().ExecuteAsync();
                    }
                    catch {}

                    cancellationToken.ThrowIfCancellationRequested();
                }

                AmfTaskStateDto taskState;
                try
                {
                    taskState = await ds.Tasks.ByKey(taskId).GetValueAsync();
                    // Detaching stops the client context from tracking this instance, so each
                    // later poll materializes a fresh object.
                    ds.Detach(taskState);
                }
                catch (DataServiceQueryException ex)
                {
                    // Any other status code, or a 404 when waitForTask is false, is rethrown.
                    if (waitForTask && ex.Response.StatusCode == 404)
                    {
                        // This placeholder has status WaitingToRun, which is not final, so the
                        // loop keeps polling. Its Progress value is left at the type's default.
                        taskState = new AmfTaskStateDto
                        {
                            TaskId = taskId,
                            Progress = new AmfTaskProgressDto
                            {
                                Status = AmfProgressStatus.WaitingToRun,
                                StatusTime = DateTime.UtcNow,
                            }
                        };
                    }
                    else
                        throw;
                }

                taskProgress = taskState.Progress;

                // Every round reports the current value, even when it has not changed since the
                // last poll.
                progress.Report(taskProgress.Progress);

                // Only these three statuses end the loop. Any other status, the placeholder's
                // WaitingToRun included, leads to another poll after a 500 ms delay.
                isFinished = taskProgress.Status == AmfProgressStatus.RanToCompletion || 
                    taskProgress.Status == AmfProgressStatus.Canceled || 
                    taskProgress.Status == AmfProgressStatus.Faulted;

                if (!isFinished)
                    await Task.Delay(500);
            }

            // Only Faulted becomes an exception, and a task ending as Canceled returns normally.
            // When Error is null or its message is empty, the message becomes "Unknown error".
            if (taskProgress.Status == AmfProgressStatus.Faulted)
            {
                var errorMessage = taskProgress.Error?.Message;
                if (string.IsNullOrEmpty(errorMessage))
                    errorMessage = "Unknown error";

                throw new Exception(errorMessage);
            }
        }



        protected override string ItemTypeDisplayName
        {
            get { return "Task"; }
        }

        /// <summary>
        /// Tasks are keyed by TaskId, not Id, on both the OData and the contract types.
        /// </summary>
        protected override Guid GetDataKey(AmfTaskStateDto data)
        {
            return data.TaskId;
        }

        protected override Guid GetDtoKey(Contracts.Dto.AmfTaskStateDto dto)
        {
            return dto.TaskId;
        }

        protected override Expression<Func<AmfTaskStateDto, bool>> FilterByKey(Guid key)
        {
            return data => data.TaskId == key;
        }

        protected override IQueryable<AmfTaskStateDto> FilterByKeys(IQueryable<AmfTaskStateDto> source, Guid[] keys)
        {
            return source.WherePropertyIn(keys, x => x.TaskId);
        }

        protected override DataServiceQuery<AmfTaskStateDto> GetDataSet(Container client)
        {
            return client.Tasks;
        }

        protected override DataServiceQuerySingle<AmfTaskStateDto> GetSingle(DataServiceQuery<AmfTaskStateDto> dataSet, Guid key)
        {
            return dataSet.ByKey(key);
        }
    }
}
