/*
 * Declares a dispatch callback for release progress: stage messages, errors, whether termination
 * is allowed or under way, and completion with an untyped result object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IAutomaticReleaseProgressCallback
{
    [DispId(522712)]
    void SetStageMessage(string argMessage);

    [DispId(522713)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Complete(object argReleaseResult);

    [DispId(522714)]
    void SetCanTerminate(bool argValue);

    [DispId(522715)]
    void SetTerminating(bool argValue);

    [DispId(522716)]
    void RaiseError(string argMessage);
}
