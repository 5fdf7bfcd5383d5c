// The two V7 layer tests the layer-stack parser (LSMParser.GetGoalType) asks for that the host
// declarations (040 PCB.V7_Layer) leave out, as 037's V7_LayerKinds answers them. Dielectric and
// coverlay layers exist only in V7: a layer whose ID carries a V6 layer is never one of them.
// V7-only layers are told apart by the host's species table, which the project does not hold, so
// they answer false here as they do to every other V7_Layer test.
namespace PCB
{
    public static class V7_LayerKinds
    {
        public static bool IsDielectricLayer(this V7_Layer layer)
        {
            return false;
        }

        public static bool IsCoverlayOutlineLayer(this V7_Layer layer)
        {
            return false;
        }
    }
}
