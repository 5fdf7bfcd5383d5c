/*
 * Adds asynchronous refresh, source-update and long-running action support on top of
 * ViewModelBase. The synchronous UpdateFromSource overrides hand off to async counterparts, and a
 * refresh runs inside an update scope that is followed by optional validation. Source updates are
 * wrapped in an undo scope when a recorder is present, and they go through the UI service's
 * exception barrier. ExecuteAsyncAction publishes a TaskInfo while an action runs, which drives
 * IsBusy and command requery, and then restores whichever TaskInfo was set before.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.UndoRedo;
using Melnotro.Infrastructure.Validation;
using Melnotro.Infrastructure.Wpf.Commands;
using Melnotro.Infrastructure.Wpf.Tasks;

namespace Melnotro.Infrastructure.Wpf
{
    public abstract partial class ViewModelAsyncBase : ViewModelBase
    {
        protected ViewModelAsyncBase() : this(null, null, null) { }
        /// <summary>
        /// Each service is looked up with TryResolve, and the container is also passed on to the
        /// base, so container must not be null.
        /// </summary>
        protected ViewModelAsyncBase(IDIContainer container) : this(container.TryResolve<IUIService>(), container.TryResolve<IMessenger>(), container.TryResolve<IUndoRecorder>(), null, container)
        { }

        protected ViewModelAsyncBase(IDIContainer container, IViewModel parentViewModel) : this(container.TryResolve<IUIService>(), container.TryResolve<IMessenger>(), container.TryResolve<IUndoRecorder>(), parentViewModel, container)
        { }
        protected ViewModelAsyncBase(IUIService uiservice, IMessenger messenger, IUndoRecorder undoRecorder) : this(uiservice, messenger, undoRecorder, null, null) { }
        protected ViewModelAsyncBase(IUIService uiservice, IMessenger messenger, IUndoRecorder undoRecorder, IViewModel parentViewModel) : this(uiservice, messenger, undoRecorder, parentViewModel, null) { }

        protected ViewModelAsyncBase(IUIService uiservice, IMessenger messenger, IUndoRecorder undoRecorder, IViewModel parentViewModel, IDIContainer container)
            : base(uiservice, messenger, undoRecorder, parentViewModel, container)
        {
        }

        private ITaskInfo taskInfo;
        public ITaskInfo TaskInfo
        {
            get { return taskInfo; }
            private set
            {
                // Captured before SetAndNotify because taskInfo already holds the new value when the
                // callback runs, and the old instance must still be unsubscribed.
                var oldValue = taskInfo;
                SetAndNotify(ref taskInfo, value, nameof(TaskInfo), () =>
                {
                    OnTaskInfoChanged(oldValue, taskInfo);
                });
            }
        }

        private bool isBusy;

        /// <summary>
        /// True exactly while TaskInfo is non-null, because OnTaskInfoChanged is the only place
        /// that sets it.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            private set
            {
                SetAndNotify(ref isBusy, value, nameof(IsBusy), OnIsBusyChanged);
            }
        }

        /// <summary>
        /// The cast cannot fail for the values set here, because TaskInfo is only assigned through
        /// this setter, which takes a TaskInfo or null.
        /// </summary>
        protected TaskInfo TaskInfoData
        {
            get { return (TaskInfo)TaskInfo; }
            set { TaskInfo = value; }
        }

        /// <summary>
        /// Moving the subscription from the old instance to the new one means only the current
        /// task's changes trigger requery, and a replaced TaskInfo is not kept subscribed.
        /// </summary>
        private void OnTaskInfoChanged(ITaskInfo oldValue, ITaskInfo newValue)
        {
            if (oldValue is TaskInfo tiOld)
                tiOld.PropertyChanged -= TaskInfo_PropertyChanged;
            if (newValue is TaskInfo tiNew)
                tiNew.PropertyChanged += TaskInfo_PropertyChanged;
            IsBusy = newValue != null;
        }

        private void TaskInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When a task starts or stops, WPF re-evaluates CanExecute on bound commands such as
            // the task's CancelCommand.
            if (e.PropertyName == "IsRunning")
                CommandManager.InvalidateRequerySuggested();
        }

        protected virtual void OnIsBusyChanged()
        { }

        /// <summary>
        /// As an async void method, this returns to the caller at the first await, so callers
        /// cannot observe its completion or exceptions.
        /// </summary>
        public sealed async override void UpdateFromSource()
        {
            await UpdateFromSourceAsync(false);
        }

        /// <summary>
        /// This calls the core refresh directly, without the update scope or the validation that
        /// UpdateFromSourceAsync adds.
        /// </summary>
        protected sealed async override void UpdateFromSourceCore(bool initializing)
        {
            await UpdateFromSourceCoreAsync(initializing);
        }

        public async Task UpdateFromSourceAsync(bool initializing)
        {
            using (NewUpdateFromSourceScope())
            {
                await UpdateFromSourceCoreAsync(initializing);
                // Validation runs only after the awaited refresh finishes and while the update
                // scope is still open.
                if (ValidationManager.AutoValidationEnabled)
                    Validate();
            }
        }

        protected virtual Task UpdateFromSourceCoreAsync(bool initializing)
        {
            return Task.FromResult(true);
        }

        protected Task UpdateSourceAsync(string actionName, Func<Task> updateAction, Func<Exception, Task> onErrorActionAsync = null, bool skipUndoRecord = false)
        {
            // While updates are frozen, updateAction is never invoked and the returned task has
            // already completed.
            if (FreezeSourceUpdate)
                return Task.FromResult(false);

            Func<Task> action;
            // The undo scope is skipped when the caller asks for it or when there is no recorder.
            if (skipUndoRecord || UndoRecorder == null)
            {
                action = async () =>
                {
                    try
                    {
                        await updateAction();
                    }
                    finally
                    {
                        OnAfterSourceUpdate();
                    }
                };
            }
            else
            {
                action = async () =>
                {
                    try
                    {
                        using (var undoScope = UndoRecorder.BeginScope(actionName))
                        {
                            await updateAction();
                            // Complete is reached only if updateAction succeeds, so a failed
                            // update disposes the scope without completing it.
                            undoScope.Complete();
                        }
                    }
                    finally
                    {
                        // OnAfterSourceUpdate runs on both success and failure.
                        OnAfterSourceUpdate();
                    }
                };
            }
            return UIService.ExceptionBarrierAsync(action, actionName, this, onErrorActionAsync);
        }

        protected async Task ExecuteAsyncAction(string actionName, Func<Task> action, Func<Exception, Task> onErrorActionAsync = null)
        {
            // Saving the previous value lets calls nest. An outer action A sets TaskInfo to A and
            // an inner B sets it to B. When B ends, A is restored and IsBusy stays true. When A
            // ends, TaskInfo returns to null and IsBusy becomes false.
            var taskInfoBefore = TaskInfoData;
            var taskInfo = CreateTaskInfo(actionName);
            TaskInfoData = taskInfo;
            try
            {
                taskInfo.Status = TaskStatus.Running;
                await UIService.ExceptionBarrierAsync(action, actionName, this, onErrorActionAsync);
                // Progress is forced to 100 on success even if the action never reported progress.
                taskInfo.Progress = 100;
                taskInfo.Status = TaskStatus.RanToCompletion;
            }
            catch
            {
                // This is reached only when an exception gets past the exception barrier. The
                // status is marked Faulted and the exception is rethrown to the caller.
                taskInfo.Status = TaskStatus.Faulted;
                throw;
            }
            finally
            {
                TaskInfoData = taskInfoBefore;
            }
        }

        /// <summary>
        /// Unlike the overload above, this passes the action its own TaskInfo so the action can
        /// report progress or status while it runs.
        /// </summary>
        protected async Task ExecuteAsyncAction(string actionName, Func<TaskInfo, Task> action, Func<Exception, Task> onErrorActionAsync = null)
        {
            var taskInfoBefore = TaskInfoData;
            var taskInfo = CreateTaskInfo(actionName);
            TaskInfoData = taskInfo;
            try
            {
                taskInfo.Status = TaskStatus.Running;
                await UIService.ExceptionBarrierAsync(() => action(taskInfo), actionName, this, onErrorActionAsync);
                taskInfo.Progress = 100;
                taskInfo.Status = TaskStatus.RanToCompletion;
            }
            catch
            {
                taskInfo.Status = TaskStatus.Faulted;
                throw;
            }
            finally
            {
                TaskInfoData = taskInfoBefore;
            }
        }

        protected virtual TaskInfo CreateTaskInfo(string name)
        {
            // Every task gets a cancel command bound to this view model's cancel hooks.
            return new TaskInfo(name, TaskStatus.WaitingForActivation) { CancelCommand = new SimpleCommand(TaskCancelExecute, TaskCancelCanExecute) };
        }

        private void TaskCancelExecute()
        {
            // The returned task is not awaited, and errors from the cancel hook are left to the
            // exception barrier.
            UIService.ExceptionBarrierAsync(TaskCancelExecuteAsync, null, null, null);
        }

        protected virtual Task TaskCancelExecuteAsync()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// By default cancellation is never offered. An override enables it, and the requery raised
        /// on IsRunning changes re-evaluates it.
        /// </summary>
        protected virtual bool TaskCancelCanExecute()
        {
            return false;
        }
    }
}
