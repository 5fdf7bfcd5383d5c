// Host helpers over the layer objects (written for 007's design data, which reads layers by these
// names): the name, thickness and dielectric data of a layer object, and the kind of an electrical
// layer's return structure.
namespace PCB
{
    public static class IPCB_ElectricalLayerHelper
    {
        public static TMechanicalLayerKind GetReturnStructureKind(IPCB_ElectricalLayer pcb_electricallayerIntf)
        {
            return (TMechanicalLayerKind)pcb_electricallayerIntf.Internal_GetReturnStructureKind();
        }
    }

    public static class IPCB_LayerObjectNameHelper
    {
        /// <summary>
        /// Every layer object of the board (the board's layer iterator).
        /// </summary>
        public static IPCB_LayerObjectIterator BoardIterator_LayerObjects(this IPCB_Board pcb_boardIntf)
        {
            return pcb_boardIntf.LayerIterator();
        }

        public static string GetState_Name(this IPCB_LayerObject pcb_layerobjectIntf)
        {
            return pcb_layerobjectIntf.GetState_LayerName();
        }

        /// <summary>
        /// Copper thickness of an electrical layer, height of a dielectric one, 0 for other layers.
        /// </summary>
        public static double GetState_Thickness(this IPCB_LayerObject pcb_layerobjectIntf)
        {
            if (pcb_layerobjectIntf is IPCB_ElectricalLayer electrical)
                return electrical.GetState_CopperThickness();
            if (pcb_layerobjectIntf is IPCB_DielectricLayer dielectric)
                return dielectric.GetState_DielectricHeight();
            return 0;
        }

        public static string GetState_Material(this IPCB_DielectricLayer pcb_dielectriclayerIntf)
        {
            return pcb_dielectriclayerIntf.GetState_DielectricMaterial();
        }

        public static double GetState_DielectricByFrequency(this IPCB_DielectricLayer pcb_dielectriclayerIntf)
        {
            return pcb_dielectriclayerIntf.GetState_DielectricConstant();
        }
    }

    /// <summary>
    /// A board layer as the newer layer API gives it: its V6 id, name and copper weight (oz).
    /// </summary>
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Layer
    {
        TV6_Layer GetState_LayerID();
        string GetState_Name();
        double GetCopperWeight();
    }

    /// <summary>
    /// The class of a V6 layer id (what kind of layer of the stack it is).
    /// </summary>
    public enum TV6_LayerClass
    {
        eLayerClass_Other,
        eLayerClass_Electrical,
        eLayerClass_Dielectric,
        eLayerClass_Mask,
        eLayerClass_Paste,
        eLayerClass_Overlay,
        eLayerClass_Mechanical,
    }

    /// <summary>
    /// The standard use of a V6 layer id.
    /// </summary>
    public enum TV6_LayerDefaultType
    {
        eDefaultType_Other,
        eDefaultType_Signal,
        eDefaultType_Plane,
        eDefaultType_Mask,
        eDefaultType_Paste,
        eDefaultType_Overlay,
        eDefaultType_Mechanical,
    }
}
