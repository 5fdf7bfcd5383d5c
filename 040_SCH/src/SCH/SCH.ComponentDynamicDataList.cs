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
    public interface IComponentDynamicDataList : DXP.IInterfaceList
    {
        /// <summary>
        /// Indexed accessor on top of IInterfaceList; argI follows that list's indexing.
        /// </summary>
        [DispId(513739)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentDynamicData(int argI);
    }
}
