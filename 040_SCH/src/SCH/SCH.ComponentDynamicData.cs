using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description:  ManufacturerLookup: auto-part change functions are part of this interface. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentDynamicData
    {
        // Description:  Get user's manufacturer part choice. 
        [DispId(513737)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoice();

        // Description:  Get list of supplier's component information. 
        [DispId(513738)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSupplierComponentList();
    }
}
