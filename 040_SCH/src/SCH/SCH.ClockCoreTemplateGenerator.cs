using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockCoreTemplateGenerator
    {
        // Description:  Should return true if pre-process is successful.
        [DispId(509426)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool PreProcess(object argClockCoreTemplate);
    }
}
