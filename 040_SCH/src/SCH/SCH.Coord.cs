using System.Runtime.InteropServices;

namespace SCH
{
    // Description:  Internal for US/metric conversion handling. 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoord
    {
        // Description:  Get double representation in mils.  Use with caution! 
        [DispId(507228)]
        double GetX();
        // Description:  Get double representation in mils.  Use with caution! 
        [DispId(507230)]
        double GetY();
    }
}
