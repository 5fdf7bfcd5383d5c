/*
 * Declares a dispatch-only COM contract for an options page form, extending IExternalForm. It can
 * be initialized for a document path, entered and left, saved, and reset to defaults. Individual
 * controls are read and written as string pairs.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDocumentOptionsView : IExternalForm
{
    /// <summary>
    /// Takes the path of the document whose options the view shows.
    /// </summary>
    [DispId(568)]
    void Initialize(string argDocumentPath);

    [DispId(569)]
    bool CanClose();

    [DispId(570)]
    void Save();

    [DispId(571)]
    void SetState_Default();

    [DispId(572)]
    bool SupportsDefaults();

    [DispId(573)]
    void Enter();

    [DispId(574)]
    void Leave();

    /// <summary>
    /// Control state is keyed and valued by strings, so any typing or parsing is up to the
    /// implementer.
    /// </summary>
    [DispId(575)]
    void SetControlState(string argId, string argValue);

    [DispId(576)]
    string GetControlState(string argId);
}
}
