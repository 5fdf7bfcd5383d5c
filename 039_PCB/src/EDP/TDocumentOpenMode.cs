/*
 * Three open modes; OpenAll is 0 and is the default value.
 */
namespace EDP
{
  public enum TDocumentOpenMode
  {
    eDOM_OpenAll,
    eDOM_FocusOpen,
    eDOM_DoNotFocusOpen
  }
}
