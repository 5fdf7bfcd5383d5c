/*
 * Exposes a PCB board object together with its IPCB_BoardEx2 counterpart, both settable.
 */
namespace Melnotro.Designer.Mechatronic.Platform.Interfaces
{
    public interface IPCBBoardAggregation
    {
        PCB.IPCB_Board PcbBoard { get; set; }
        PCB.IPCB_BoardEx2 PcbBoardEx2 { get; set; }
    }
}
