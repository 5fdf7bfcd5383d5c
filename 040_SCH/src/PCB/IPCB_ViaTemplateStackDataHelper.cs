/*
 * Layer and thermal relief access for IPCB_ViaTemplateStackData, in the same form as the pad
 * template helpers: getters wrap untyped Internal_ results, setters pass the wrapper through its
 * interface.
 */
namespace PCB;

public static class IPCB_ViaTemplateStackDataHelper
{
    public static V7_LayerBase GetState_Layer(this IPCB_ViaTemplateStackData pcb_viatemplatestackdataIntf)
    {
        // A missing or mistyped layer result reaches V7_LayerBase as null and yields a default
        // layer rather than null.
        return new V7_LayerBase(pcb_viatemplatestackdataIntf.Internal_GetState_Layer() as IV7_Layer);
    }
    
    
    public static PadViaThermalReliefData GetState_ThermalRelief(this IPCB_ViaTemplateStackData pcb_viatemplatestackdataIntf)
    {
        return new PadViaThermalReliefData(pcb_viatemplatestackdataIntf.Internal_GetState_ThermalRelief() as IPadViaThermalReliefData);
    }
    
    public static void SetState_Layer(this IPCB_ViaTemplateStackData pcb_viatemplatestackdataIntf, V7_LayerBase argValue)
    {
        IV7_Layer i = argValue;
        pcb_viatemplatestackdataIntf.SetState_Layer(i);
    }



    public static void SetState_ThermalRelief(this IPCB_ViaTemplateStackData pcb_viatemplatestackdataIntf, PadViaThermalReliefData argValue)
    {
        IPadViaThermalReliefData i = argValue;
        pcb_viatemplatestackdataIntf.SetState_ThermalRelief(i);
    }
}
