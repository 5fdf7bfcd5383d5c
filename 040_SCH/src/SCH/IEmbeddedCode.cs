/*
 * Dispatch interface for building embedded code by adding include files and individual lines as
 * strings.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEmbeddedCode
{
    [DispId(508798)]
    void AddInclude(string argFile);

    [DispId(508799)]
    void AddLine(string argLine);
}
