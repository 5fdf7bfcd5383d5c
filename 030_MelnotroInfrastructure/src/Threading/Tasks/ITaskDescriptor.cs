/*
 * Describes work handed to ITaskManager.AddTask: a factory taking a cancellation token, IProgress
 * and an object, a completion source, a nullable timeout and a CanCancelFunc predicate; the
 * generic form's factory yields Task<TResult>.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Data.Progress;

namespace Melnotro.Infrastructure.Threading.Tasks
{
    public interface ITaskDescriptor
    {
        Guid Id { get;}
        string Name { get; }
        Func<CancellationToken, IProgress, object, Task> TaskFactory { get; }
        TaskCompletionSource<object> CompletionSource { get; }
        object Args { get; }
        TimeSpan? Timeout { get; }
        Func<object, bool> CanCancelFunc { get; }
    }

    public interface ITaskDescriptor<TResult> : ITaskDescriptor
    {
        new Func<CancellationToken, IProgress, object, Task<TResult>> TaskFactory { get; }
    }

}
