namespace Melnotro.Ipc2581.Ipc2581Processing
{
    /// <summary>
    /// Builds the serializable IPC-2581 document of one revision from a host board.
    /// </summary>
    public interface IIPC2581PCBProcessor
    {
        object ParsePCB(PCB.IPCB_Board rootBoard, bool isWiseSupport);
    }
}
