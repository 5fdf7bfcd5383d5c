namespace Melnotro.Ipc2581.PcbProcessing.Objects
{
    using BoardLayers;

    /// <summary>
    /// Back-drill results for a board; the setters are internal so only the processing assembly
    /// fills them in.
    /// </summary>
    public class BoardBackDrilling
    {
        public bool HasBackDrill { get; internal set; }

        /// <summary>
        /// Expected length of the stub on the bottom side of the board after back drilling is done
        /// </summary>
        public int BottomUnusedStub { get; internal set; }

        /// <summary>
        /// Expected length of the stub on the top side of the board after back drilling is done
        /// </summary>
        public int TopUnusedStub { get; internal set; }

        /// <summary>
        /// Signal Layer that back drilling should stop cutting on the top side of the board
        /// </summary>
        public IBoardLayer TopBackDrillStopLayer { get; internal set; }

        /// <summary>
        /// Signal Layer that back drilling should stop cutting on the bottom side of the board
        /// </summary>
        public IBoardLayer BottomBackDrillStopLayer { get; internal set; }

        /// <summary>
        /// Oversize of back drill (amount to make back drill larger)
        /// </summary>
        public int HoleOversize { get; internal set; }
    }
}
