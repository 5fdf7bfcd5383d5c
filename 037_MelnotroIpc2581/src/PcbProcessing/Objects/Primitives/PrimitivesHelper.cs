/*
 * True only for a keepout primitive whose layer, rebuilt as a V7_Layer, reports itself as
 * electrical.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives
{
    public static class PrimitivesHelper
    {
        public static bool IsKeepoutPrimitiveOnElectrical(PCB.IPCB_Primitive primitive)
        {
            return primitive.GetState_IsKeepout() &&
                new PCB.V7_Layer(PCB.IPCB_PrimitiveHelper.GetState_V7Layer(primitive)).IsElectricalLayer();
        }
    }
}
