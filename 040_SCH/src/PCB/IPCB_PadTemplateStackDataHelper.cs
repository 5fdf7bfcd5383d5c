/*
 * Extension methods that let IPCB_PadTemplateStackData be used with typed values: getters wrap the
 * untyped results of its Internal_ methods in PolySegment, V7_LayerBase, PadViaThermalReliefData
 * or an enum, and setters pass wrappers through their interfaces and enums as ints. Because the
 * PolySegment and V7_LayerBase constructors treat null as empty, their getters return a
 * default-valued object rather than null when the internal result is missing or of another type.
 */
namespace PCB;

public static class IPCB_PadTemplateStackDataHelper
{
    public static PolySegment GetState_CustomShape(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, int argIndex)
    {
        return new PolySegment(pcb_padtemplatestackdataIntf.Internal_GetState_CustomShape(argIndex) as IPolySegment);
    }    
    
    public static IPCB_CustomShapeInfo GetState_CustomShapeInfo(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf)
    {
        // Unlike the other getters this one does no wrapping, so it returns null when the result
        // is not an IPCB_CustomShapeInfo.
        return pcb_padtemplatestackdataIntf.Internal_GetState_CustomShapeInfo() as IPCB_CustomShapeInfo;
    }    
    
    public static V7_LayerBase GetState_Layer(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf)
    {
        return new V7_LayerBase(pcb_padtemplatestackdataIntf.Internal_GetState_Layer() as IV7_Layer);
    }
    
    public static TShape GetState_Shape(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf)
    {
        return (TShape) pcb_padtemplatestackdataIntf.Internal_GetState_Shape();
    }
    
    public static TShapeSubKind GetState_ShapeSubKind(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf)
    {
        return (TShapeSubKind) pcb_padtemplatestackdataIntf.Internal_GetState_ShapeSubKind();
    }
    
    public static PadViaThermalReliefData GetState_ThermalRelief(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf)
    {
        return new PadViaThermalReliefData(pcb_padtemplatestackdataIntf.Internal_GetState_ThermalRelief() as IPadViaThermalReliefData);
    }
    
    /// <summary>
    /// argIndex is passed unchanged; this helper does no range check of its own.
    /// </summary>
    public static void SetState_CustomShape(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, int argIndex, PolySegment argValue)
    {
        IPolySegment i = argValue;
        pcb_padtemplatestackdataIntf.SetState_CustomShape(argIndex, i);
    }
    
    public static void SetState_Layer(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, V7_LayerBase argValue)
    {
        IV7_Layer i = argValue;
        pcb_padtemplatestackdataIntf.SetState_Layer(i);
    }
    
    public static void SetState_Shape(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, TShape argValue)
    {
        int i = (int) argValue;
        pcb_padtemplatestackdataIntf.SetState_Shape(i);
    }
    
    public static void SetState_ShapeSubKind(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, TShapeSubKind argValue)
    {
        int i = (int) argValue;
        pcb_padtemplatestackdataIntf.SetState_ShapeSubKind(i);
    }
    
    public static void SetState_ThermalRelief(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, PadViaThermalReliefData argValue)
    {
        IPadViaThermalReliefData i = argValue;
        pcb_padtemplatestackdataIntf.SetState_ThermalRelief(i);
    }
    
    /// <summary>
    /// Same interface conversion as SetState_CustomShape, but the segment goes to AddSegment with
    /// no index.
    /// </summary>
    public static void AddSegment(this IPCB_PadTemplateStackData pcb_padtemplatestackdataIntf, PolySegment argSegment)
    {
        IPolySegment i = argSegment;
        pcb_padtemplatestackdataIntf.AddSegment(i);
    }
}
