/*
 * Adding an ITaskDescriptor returns an ITaskState; GetState and Cancel take a task Guid and also
 * return states, each pairing its descriptor with a non-null progress report and a nullable
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Melnotro.Infrastructure.Data.Progress;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Threading.Tasks
{
    public interface ITaskManager
    {
        IEnumerable<ITaskState> GetAllTasks();

        ITaskState AddTask(ITaskDescriptor taskDescriptor);

        ITaskState GetState(Guid taskId);

        ITaskState Cancel(Guid taskId);
    }

    public interface ITaskState
    {
        ITaskDescriptor Desc { get; }

        [NotNull]
        IProgressReport Progress { get; }

        [CanBeNull]
        object Result { get; }
    }
}
