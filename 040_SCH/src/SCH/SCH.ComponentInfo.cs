using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentInfo
    {
        // Description:  Offset of these informations within copmonent library reference file 
        [DispId(502791)]
        int GetState_Offset();
        // Description:  Alias of the component within the library 
        [DispId(502792)]
        string GetState_AliasName();
        // Description:  Name of the component 
        [DispId(502793)]
        string GetState_CompName();
        // Description:  Number of parts in the multi-component 
        [DispId(502794)]
        int GetState_PartCount();
        // Description:  Description of the component 
        [DispId(502795)]
        string GetState_Description();

        // Description:  Return the list of pin names separated with delimiter char, where argPartNumber=-1 for all parts or argPartNumber=1...n for specified Part number 
        [DispId(510185)]
        string GetPartName(int argPartNumber);
    }
}
