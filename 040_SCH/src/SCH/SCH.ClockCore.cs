using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClockCore
    {
        // Description:  Returns clock constraint object given the name. Null will returned if the name is null or empty. Use IClockConstraint.IsNull to check the return result. 
        [DispId(509438)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindClockConstraintByName(string argName);
    }
}
