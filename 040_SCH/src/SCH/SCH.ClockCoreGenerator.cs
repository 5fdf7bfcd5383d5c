using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockCoreGenerator
    {
        // Description:  Validates a given clock core to see if it can be used. Returns false if cannot be used. 
        [DispId(509375)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ValidateConfig(object argClockCore);
    }
}
