// The two V7 layer tests the layer-stack parser (LSMParser.GetGoalType) asks for that the host
// declarations (040 PCB.V7_Layer) leave out, as 037's V7_LayerKinds answers them. Dielectric and
// coverlay layers exist only in V7: a layer whose ID carries a V6 layer is never one of them. A
// V7-only layer ID has bit 24 set and its kind in bits 16-23 (4 dielectric), as 019's
// LayerStackDataService.CreateLayer reads it; no file gives the coverlay layers' encoding, so that
// test answers false.
namespace PCB
{
    public static class V7_LayerKinds
    {
        public static bool IsDielectricLayer(this V7_Layer layer)
        {
            return (layer.ID & 0x01000000u) != 0 && ((layer.ID >> 16) & 0xFFu) == 4;
        }

        public static bool IsCoverlayOutlineLayer(this V7_Layer layer)
        {
            return false;
        }
    }
}
