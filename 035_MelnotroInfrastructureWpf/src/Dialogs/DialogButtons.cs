namespace Melnotro.Infrastructure.Wpf.Dialogs
{
  /// <summary>
  /// Common button sets for the dialog service. Each access returns a new array, so a caller that
  /// changes its copy does not change the set for others.
  /// </summary>
  public static class DialogButtons
  {
    public static DialogButton[] OK => new[] { DialogButton.OK };

    public static DialogButton[] OKCancel => new[] { DialogButton.OK, DialogButton.Cancel };
  }
}
