/*
 * Dispatch interface with one hidden call that writes an advanced component report to a file name
 * for a library type, taking the library info as an object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGenerateReport
{
    [DispId(503378)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void GenerateComponentReportAdvanced(
        object argGetLibInfo,
        string argFileName,
        string argLibType);
}
