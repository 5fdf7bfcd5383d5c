/*
 * Models a chunk of data tied to a target address. The address and length are get/set pairs, and
 * the data is read and written one uint element at a time by index, so filling a chunk takes one
 * dispatch call per element.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDataChunkImageInterface {
        
        [DispId(508709)]
        uint GetTargetAddr();
        
        [DispId(508710)]
        void SetTargetAddr(uint argnewVal);
        
        [DispId(508711)]
        uint GetDataLen();
        
        [DispId(508712)]
        void SetDataLen(uint argValue);
        
        [DispId(508713)]
        uint GetDataArray(uint argIndex);
        
        [DispId(508714)]
        void SetDataArray(uint argIndex, uint argValue);
    }
}
