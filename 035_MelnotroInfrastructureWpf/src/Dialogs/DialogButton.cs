/*
 * Buttons a dialog can offer, numbered from Cancel at zero through Custom at six.
 */
namespace Melnotro.Infrastructure.Wpf.Dialogs
{
  public enum DialogButton
  {
    Cancel = 0,
    OK = 1,
    Yes = 2,
    No = 3,
    Ignore = 4,
    Accept = 5,
    Custom = 6,
  }
}
