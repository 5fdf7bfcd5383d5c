/*
 * Reads and writes the positive and negative nets of a differential pair. Getters downcast the
 * interface result to IPCB_Net with as, giving null on a mismatch, and setters pass the net as
 * object.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_DifferentialPairHelper
{
    public static IPCB_Net GetState_PositiveNet (this IPCB_DifferentialPair pcb_differentialpairIntf)
    {
        return pcb_differentialpairIntf.Internal_GetState_PositiveNet (  ) as IPCB_Net ;
    }

    public static IPCB_Net GetState_NegativeNet (this IPCB_DifferentialPair pcb_differentialpairIntf)
    {
        return pcb_differentialpairIntf.Internal_GetState_NegativeNet (  ) as IPCB_Net ;
    }

    public static void SetState_PositiveNet (this IPCB_DifferentialPair pcb_differentialpairIntf, IPCB_Net argValue)
    {
        // The net is not checked for null before the call; the positive and negative setters
        // behave alike.
        object i = argValue;
        pcb_differentialpairIntf.SetState_PositiveNet ( i) ;
    }

    public static void SetState_NegativeNet (this IPCB_DifferentialPair pcb_differentialpairIntf, IPCB_Net argValue)
    {
        object i = argValue;
        pcb_differentialpairIntf.SetState_NegativeNet ( i) ;
    }
}
