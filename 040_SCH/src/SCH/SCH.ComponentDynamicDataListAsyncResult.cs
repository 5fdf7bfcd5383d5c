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
    public interface IComponentDynamicDataListAsyncResult : SCH.IPartCatalog2AsyncResult
    {
        /// <summary>
        /// Read only after the asynchronous result has completed, since the list is produced by
        /// that operation.
        /// </summary>
        [DispId(513754)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentDynamicDataList();
    }
}
