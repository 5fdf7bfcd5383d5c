namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Window showing the progress of a task run by IDialogService.ShowProgress; its content is the
  /// ProgressViewModel of the task.
  /// </summary>
  public interface IProgressWindow : IWindow
  {
  }
}
