/*
 * Late-bound view of a document structure that can be walked. A path lookup and indexed
 * sub-structure access return further untyped structure objects, and a hidden call returns the
 * document itself. Count methods pair with the indexed calls for both logical sub-structures and
 * source documents.
 */
namespace EDP;

using System.ComponentModel;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentStructure
{
    [DispId(500606)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetDocStructureForPath(string argPath);

    /// <summary>
    /// The hidden accessors return object, so each result must be cast before any further calls can
    /// be made on it.
    /// </summary>
    [DispId(500607)]
    int DM_GetLogicalSubStructureCount();

    [DispId(500608)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetLogicalSubStructure(int argIndex);

    [DispId(500609)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetDocument();

    [DispId(500610)]
    int DM_GetSourceDocumentCount();

    [DispId(500611)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetSourceDocument(int argIndex);

    [DispId(500612)]
    string DM_GetDesignItemId();

    [DispId(500613)]
    string DM_GetSourceLibraryName();
}
