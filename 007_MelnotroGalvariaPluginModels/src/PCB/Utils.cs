// Host layer-id utilities the Galvaria design data calls as PCB.Utils (no part declared them; kept in this
// part, since a PCB.Utils beside DXP.Utils and EDP.Utils in 040 would make bare "Utils." calls in other
// parts ambiguous): the class and standard use of a V6 layer id.
namespace PCB
{
    public static class Utils
    {
        public static TV6_LayerClass LayerClass_V6_LayerID(TV6_Layer layer)
        {
            var v7 = new V7_Layer(layer);
            if (v7.IsElectricalLayer()) return TV6_LayerClass.eLayerClass_Electrical;
            if (v7.IsSolderMaskLayer()) return TV6_LayerClass.eLayerClass_Mask;
            if (v7.IsPasteMaskLayer()) return TV6_LayerClass.eLayerClass_Paste;
            if (v7.IsOverlayLayer()) return TV6_LayerClass.eLayerClass_Overlay;
            if (v7.IsMechanicalLayer()) return TV6_LayerClass.eLayerClass_Mechanical;
            return TV6_LayerClass.eLayerClass_Other;
        }

        public static TV6_LayerDefaultType LayerDefaultType_OfLayer(TV6_Layer layer)
        {
            var v7 = new V7_Layer(layer);
            if (v7.IsSignalLayer()) return TV6_LayerDefaultType.eDefaultType_Signal;
            if (v7.IsInternalPlaneLayer()) return TV6_LayerDefaultType.eDefaultType_Plane;
            if (v7.IsSolderMaskLayer()) return TV6_LayerDefaultType.eDefaultType_Mask;
            if (v7.IsPasteMaskLayer()) return TV6_LayerDefaultType.eDefaultType_Paste;
            if (v7.IsOverlayLayer()) return TV6_LayerDefaultType.eDefaultType_Overlay;
            if (v7.IsMechanicalLayer()) return TV6_LayerDefaultType.eDefaultType_Mechanical;
            return TV6_LayerDefaultType.eDefaultType_Other;
        }
    }
}
