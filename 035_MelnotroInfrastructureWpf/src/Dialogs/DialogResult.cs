/*
 * Outcomes a dialog can return, with None at zero, so each value sits one above the DialogButton
 * of the same name.
 */
namespace Melnotro.Infrastructure.Wpf.Dialogs
{
  public enum DialogResult
  {
    None = 0,
    Cancel,
    Ok,
    Yes,
    No,
    Ignore,
    Accept,
    Custom
  }
}
