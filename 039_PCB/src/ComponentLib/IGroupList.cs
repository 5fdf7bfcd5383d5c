/*
 * A late-bound list of groups that adds its own Add and indexed getter to the shared object-list
 * contract, both hidden from IntelliSense.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ComponentLib
{ 
// ----------------------------------------------------------------------
    // INTERFACE: IGroupList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGroupList : IAbstractObjectList, IAbstractObject
    {
        /// <summary>
        /// Add returns an int rather than void, and this contract does not say what the number
        /// means.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca96)]
        int
            Add(object argItem);

        [DispId(0x0007ca97)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argI);
    }
}
