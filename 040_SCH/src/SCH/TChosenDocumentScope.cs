/*
 * Chooses which documents an operation covers, and eScope_None at 0 is the default.
 */
namespace SCH
{
public enum TChosenDocumentScope
{
eScope_None = 0,
eScope_SingleDocument = 1,
eScope_ProjectDocuments = 2,
eScope_OpenDocuments = 3,
}
}
