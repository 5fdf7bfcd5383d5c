using PCB;

namespace Melnotro.Ipc2581.PcbProcessing.Objects
{
    /// <summary>
    /// Electrical net a board primitive belongs to, known by its name. Compared by reference;
    /// Sets in the output are matched by Name.
    /// </summary>
    public class Net
    {
        private static readonly Net empty = new Net(null);

        public Net(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Shared instance for primitives with no net; its Name is null, so no net is written.
        /// </summary>
        public static Net Empty
        {
            get { return empty; }
        }

        public string Name { get; private set; }

        /// <summary>
        /// The net of a host primitive, or Empty when it is on no net.
        /// </summary>
        public static Net Parse(IPCB_Primitive primitive)
        {
            IPCB_Net pcbNet = primitive == null ? null : primitive.GetState_Net();
            if (pcbNet == null)
            {
                return Empty;
            }
            return new Net(pcbNet.GetState_Name());
        }
    }
}
