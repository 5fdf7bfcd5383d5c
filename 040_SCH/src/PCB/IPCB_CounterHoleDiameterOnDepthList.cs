/*
 * Declares a late-bound COM list of counter-hole diameter-at-depth entries that can be added,
 * deleted, cleared and read by index. Items are typed as ICounterHoleDiameterOnDepth rather than
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CounterHoleDiameterOnDepthList
    {

        /// <summary>
        /// Add returns an int, while Delete and Internal_Get take an int index.
        /// </summary>
        [DispId(0x80347)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Add(ICounterHoleDiameterOnDepth argItem);

        [DispId(0x80348)]
        void Delete(int argIndex);

        [DispId(0x80349)]
        void Clear();

        [DispId(0x8034A)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ICounterHoleDiameterOnDepth Internal_Get(int argIndex);

        [DispId(0x8034B)]
        int GetCount();
    }

}
