/*
 * Declares a dispatch factory returning an untyped manager object for a project, a document,
 * either of those paired with a PCB document, two documents to compare, or two system BOM files
 * given by name. All six methods are hidden by EditorBrowsable(Never) and return plain object, and
 * most take plain object too, so the compiler checks neither the arguments passed nor the type of
 * the result.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBomManagerFactory
{
    [DispId(515029)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetManagerForProject(object argProject);

    [DispId(515030)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetManagerForDocument(object argDocument);

    [DispId(515039)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetManagerForProjectPcb(object argProject, object argPcbDocument);

    [DispId(515040)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetManagerForDocumentPcb(object argDocument, object argPcbDocument);

    [DispId(525978)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetManagerForCompareDocuments(object argTargetDocument, object argSourceDocument);

    [DispId(528264)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetManagerForCompareSystemBoms(string argTargetSystemBomFileName, string argSourceSystemBomFileName);
}
