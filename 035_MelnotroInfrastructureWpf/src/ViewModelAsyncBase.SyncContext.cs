using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Wpf
{
    public abstract partial class ViewModelAsyncBase
    {
        /// <summary>
        /// The synchronization context the view model was created on (the UI thread's).
        /// </summary>
        private readonly SynchronizationContext syncContext = SynchronizationContext.Current;

        /// <summary>
        /// Runs <paramref name="func"/> on the view model's synchronization context, e.g. a message
        /// handler called on a worker thread; directly when there is no context or it is the
        /// current one.
        /// </summary>
        protected Task InvokeOnSyncContextAsync(Func<Task> func) => syncContext.InvokeAsync(func);
    }
}
