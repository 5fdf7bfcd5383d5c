/*
 * Lets IPCB_ObjectClass1 layer membership be tested, added and removed with TV6_Layer values. Each
 * value is sent to the interface as its underlying integer.
 */
namespace PCB;


public static class IPCB_ObjectClass1Helper
{
    public static bool IsLayerMember(this IPCB_ObjectClass1 pcb_objectclass1Intf, TV6_Layer argL)
    {
        int i = (int)argL;
        return pcb_objectclass1Intf.IsLayerMember(i);
        
    }

    /// <summary>
    /// No check is made here that argL is a defined TV6_Layer member.
    /// </summary>
    public static void AddLayerMember(this IPCB_ObjectClass1 pcb_objectclass1Intf, TV6_Layer argL)
    {
        int i = (int)argL;
        pcb_objectclass1Intf.AddLayerMember(i);
        
    }

    public static void RemoveLayerMember(this IPCB_ObjectClass1 pcb_objectclass1Intf, TV6_Layer argL)
    {
        int i = (int)argL;
        pcb_objectclass1Intf.RemoveLayerMember(i);
        
    }

}
