/*
 * Declares a dispatch interface for automated release: setters for an int release mode, a local
 * folder, OutJob template and file names and source generation, plus Run taking a project file
 * name and callback, and Terminate.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IAutomaticReleaser
{
    [DispId(523249)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetReleaseMode();

    [DispId(523250)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetReleaseMode(int argValue);

    [DispId(523251)]
    string GetLocalReleaseFolder();

    [DispId(523252)]
    void SetLocalReleaseFolder(string argValue);

    [DispId(523452)]
    void SetOutJobTemplateName(string argValue);

    /// <summary>
    /// Run takes the callback as plain object, so the compiler cannot check that what is passed
    /// fits the callback's expected members.
    /// </summary>
    [DispId(522717)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool Run(string argProjectFileName, object argCallback);

    [DispId(522718)]
    void Terminate();

    [DispId(523999)]
    void SetOutJobFileName(string argFabOutJobFileName, string argAsmOutJobFileName);

    [DispId(524000)]
    void SetGenerateSource(bool argValue);
}
