using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description:  Full information about a component.  Use ComponentInfo to get all but the
    //                Parameters strings. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentFullInfo : SCH.IComponentInfo
    {
        // Description:  Parameter string describing the component 
        [DispId(510197)]
        string GetState_Parameters();
    }
}
