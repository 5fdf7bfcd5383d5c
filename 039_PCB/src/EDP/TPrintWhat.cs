/*
 * Four print targets; all documents is 0 and is the default.
 */
namespace EDP
{
  public enum TPrintWhat
  {
    ePrintAllDocuments,
    ePrintActiveDocument,
    ePrintSelection,
    ePrintScreenRegion
  }
}
