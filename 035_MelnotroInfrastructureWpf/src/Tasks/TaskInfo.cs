/*
 * Observable record of a background task's name, status, progress and cancel command, for binding
 * in WPF views. It implements IProgress<double>, so it can be handed straight to work that reports
 * progress. Status changes also raise notifications for the four derived state flags.
 */
using Melnotro.Infrastructure.Data;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Melnotro.Infrastructure.Wpf.Tasks
{
    public class TaskInfo : ObservableObject, ITaskInfo, IProgress<double>
    {
        private string name;
        /// <summary>
        /// Starts as WaitingForActivation, so none of the derived flags is true until a status is
        /// set.
        /// </summary>
        private TaskStatus status = TaskStatus.WaitingForActivation;
        private double progress;
        private ICommand cancelCommand;

        public TaskInfo() { }

        public TaskInfo(string name, TaskStatus status = TaskStatus.WaitingForActivation)
        {
            Name = name;
            Status = status;
        }

        public TaskStatus Status
        {
            get => status;
            // The derived flags have no fields of their own, so their change notifications are
            // raised here alongside Status.
            set => SetAndNotify(ref status, value, nameof(Status), () =>
            {
                OnPropertyChanged(nameof(IsRunning));
                OnPropertyChanged(nameof(IsCompleted));
                OnPropertyChanged(nameof(IsCanceled));
                OnPropertyChanged(nameof(IsFaulted));
            });
        }

        public bool IsRunning => Status == TaskStatus.Running;

        /// <summary>
        /// True for every final state, faulted and canceled included, so IsCompleted on its own
        /// does not mean success.
        /// </summary>
        public bool IsCompleted => Status == TaskStatus.RanToCompletion || Status == TaskStatus.Faulted || Status == TaskStatus.Canceled;

        public bool IsCanceled => Status == TaskStatus.Canceled;

        public bool IsFaulted => Status == TaskStatus.Faulted;

        public string Name
        {
            get => name;
            set => Set(ref name, value);
        }

        public double Progress
        {
            get => progress;
            set => Set(ref progress, value);
        }

        public void Report(double value)
        {
            // Goes through the Progress setter, so bound views are notified of each reported
            // value.
            Progress = value;
        }

        public ICommand CancelCommand
        {
            get => cancelCommand;
            set => Set(ref cancelCommand, value);
        }
    }
}
