/*
 * Declares a dispatch-only COM contract that invalidates, saves and looks up document previews.
 * Every member is hidden from completion lists, and document arguments and results are untyped
 * objects.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentPreviewManager
{
    [DispId(322)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void InvalidatePreview(object argServerDocument);

    /// <summary>
    /// The boolean is passed through to the implementer and chooses whether generation is forced.
    /// </summary>
    [DispId(323)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SavePreview(object argServerDocument, bool argForceGeneration);

    /// <summary>
    /// Looks a preview up by path rather than by document object, and returns it untyped.
    /// </summary>
    [DispId(324)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindPreview(string argDocumentPath, bool argForceGeneration);
}
}
