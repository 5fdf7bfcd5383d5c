/*
 * Reads and writes router cost settings on IPCB_SpecctraRouterOptions using typed enums. Costs,
 * sort kind and sort direction go to the interface as integers and come back through casts to
 * TCCTCost, TCCTSort or TCCTSortDir, while per-layer tax values stay double. Per-layer members
 * take a TV6_Layer sent as its integer, and the others take no layer. Each getter has a setter of
 * matching name, and the wrappers hold no state of their own.
 */
namespace PCB;


public static class IPCB_SpecctraRouterOptionsHelper
{
    /// <summary>
    /// The layer is sent as its integer, and the returned cost is cast to TCCTCost without checking
    /// that it is a defined member. An unlisted layer or cost value therefore passes through
    /// unchanged.
    /// </summary>
    public static TCCTCost GetState_LayerCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
    {
        int i = (int)argL;
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_LayerCost(i));
        
    }

    /// <summary>
    /// The per-layer WW cost is read separately from both the plain layer cost and the
    /// layer-independent GetState_WwCost.
    /// </summary>
    public static TCCTCost GetState_LayerWWCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
    {
        int i = (int)argL;
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_LayerWWCost(i));
        
    }

    /// <summary>
    /// Takes no layer, and the raw value is cast to TCCTCost with no range check.
    /// </summary>
    public static TCCTCost GetState_WwCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_WwCost());
        
    }

    public static TCCTCost GetState_CrossCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_CrossCost());
        
    }

    public static TCCTCost GetState_ViaCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_ViaCost());
        
    }

    public static TCCTCost GetState_OffGridCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_OffGridCost());
        
    }

    public static TCCTCost GetState_OffCenterCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_OffCenterCost());
        
    }

    public static TCCTCost GetState_SideExitCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_SideExitCost());
        
    }

    public static TCCTCost GetState_SqueezeCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTCost)(pcb_specctrarouteroptionsIntf.Internal_GetState_SqueezeCost());
        
    }

    /// <summary>
    /// Only the layer is converted, and the tax comes back as the interface's double with no
    /// rounding here.
    /// </summary>
    public static double GetState_LayerTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
    {
        int i = (int)argL;
        return pcb_specctrarouteroptionsIntf.GetState_LayerTax(i);
        
    }

    public static double GetState_LayerWWTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL)
    {
        int i = (int)argL;
        return pcb_specctrarouteroptionsIntf.GetState_LayerWWTax(i);
        
    }

    /// <summary>
    /// The raw value is cast to TCCTSort without checking that it names a defined member.
    /// </summary>
    public static TCCTSort GetState_SortKind(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTSort)(pcb_specctrarouteroptionsIntf.Internal_GetState_SortKind());
        
    }

    /// <summary>
    /// The raw value is cast to TCCTSortDir without checking that it names a defined member.
    /// </summary>
    public static TCCTSortDir GetState_SortDir(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf)
    {
        return (TCCTSortDir)(pcb_specctrarouteroptionsIntf.Internal_GetState_SortDir());
        
    }

    /// <summary>
    /// Both enums are converted to integers, and the interface receives the layer first, then the
    /// cost.
    /// </summary>
    public static void SetState_LayerCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, TCCTCost argValue)
    {
        int i = (int)argL;
        int j = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_LayerCost(i, j);
        
    }

    /// <summary>
    /// Same conversion as SetState_LayerCost, but it targets the per-layer WW cost.
    /// </summary>
    public static void SetState_LayerWWCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, TCCTCost argValue)
    {
        int i = (int)argL;
        int j = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_LayerWWCost(i, j);
        
    }

    /// <summary>
    /// The cost is sent as its integer and is not tied to any layer.
    /// </summary>
    public static void SetState_WwCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_WwCost(i);
        
    }

    public static void SetState_CrossCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_CrossCost(i);
        
    }

    public static void SetState_ViaCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_ViaCost(i);
        
    }

    public static void SetState_OffGridCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_OffGridCost(i);
        
    }

    public static void SetState_OffCenterCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_OffCenterCost(i);
        
    }

    public static void SetState_SideExitCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_SideExitCost(i);
        
    }

    public static void SetState_SqueezeCost(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTCost argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_SqueezeCost(i);
        
    }

    /// <summary>
    /// The layer is converted to an integer, and the double tax is forwarded unchanged.
    /// </summary>
    public static void SetState_LayerTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, double argValue)
    {
        int i = (int)argL;
        pcb_specctrarouteroptionsIntf.SetState_LayerTax(i, argValue);
        
    }

    public static void SetState_LayerWWTax(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TV6_Layer argL, double argValue)
    {
        int i = (int)argL;
        pcb_specctrarouteroptionsIntf.SetState_LayerWWTax(i, argValue);
        
    }

    /// <summary>
    /// The sort kind is sent as its integer. GetState_SortKind casts it back.
    /// </summary>
    public static void SetState_SortKind(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTSort argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_SortKind(i);
        
    }

    /// <summary>
    /// The direction is sent as its integer. GetState_SortDir casts it back.
    /// </summary>
    public static void SetState_SortDir(this IPCB_SpecctraRouterOptions pcb_specctrarouteroptionsIntf, TCCTSortDir argValue)
    {
        int i = (int)argValue;
        pcb_specctrarouteroptionsIntf.SetState_SortDir(i);
        
    }

}
