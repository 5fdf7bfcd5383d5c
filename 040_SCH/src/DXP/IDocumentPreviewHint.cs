/*
 * Declares a dispatch-only COM contract for a hover preview. Callers can activate it for a
 * document path, a preview or a document chooser at a screen position, and can later deactivate
 * it. It also reports the path and position it was last activated at.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentPreviewHint
{
    [DispId(325)]
    string Get_ActivatedPath();

    /// <summary>
    /// Returns the IPoint position that goes with Get_ActivatedPath.
    /// </summary>
    [DispId(326)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPoint Internal_Get_ActivatedPos();

    [DispId(327)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ActivateDocumentPath(string argDocumentPath, IPoint argPos);

    /// <summary>
    /// In addition to the path and position, this takes an int mouse gap; its unit is not stated in
    /// this contract.
    /// </summary>
    [DispId(328)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ActivateDocumentPreview(string argDocumentPath, IPoint argPos, int argMouseGap);

    [DispId(329)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ActivateDocumentChooser(string argProjectPath, IPoint argPos);

    /// <summary>
    /// The boolean chooses whether deactivation happens immediately.
    /// </summary>
    [DispId(330)]
    void DeActivate(bool argImmediate);
}
}
