/*
 * Three dialog results; OK is 0 and is therefore the default.
 */
namespace EDP
{
  public enum TDialogResult
  {
    eDialogResultOK,
    eDialogResultCancel,
    eDialogResultBack
  }
}
