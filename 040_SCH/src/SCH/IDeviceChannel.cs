/*
 * Lets a caller open a device channel, learning from the bool result whether it opened, and close
 * it again.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceChannel {
        
        [DispId(503425)]
        bool OpenChannel();
        
        [DispId(503426)]
        void CloseChannel();
    }
}
