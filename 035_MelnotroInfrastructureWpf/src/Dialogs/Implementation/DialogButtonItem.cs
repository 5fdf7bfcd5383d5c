namespace Melnotro.Infrastructure.Wpf.Dialogs.Implementation
{
  /// <summary>
  /// A button shown in a standard dialog: the standard button it stands for, its caption and, for
  /// a custom button, the parameter it reports back.
  /// </summary>
  public class DialogButtonItem
  {
    public DialogButtonItem(DialogButton button, string caption, object parameter = null)
    {
      Button = button;
      Caption = caption;
      Parameter = parameter;
    }

    public DialogButton Button { get; }

    public string Caption { get; }

    public object Parameter { get; }
  }
}
