using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Thickness, width and height are returned in internal coordinate units, not millimetres or
    /// mils, so convert them before showing them to a user.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfo_Board
    {
        /// <summary>
        /// Gets the informations if the board is a rigidflex board or not.
        ///  Returns true if the board is rigidflex, false otherwise.
        /// </summary>
        [DispId(522509)]
        bool GetIsRigidFlexBoard();

        /// <summary>
        /// Gets the thickness of the board in internal coords.
        /// Returns the thickness of the board.
        /// </summary>
        [DispId(522510)]
        int GetBoardThickness();

        /// <summary>
        /// Gets the width of the board in internal coords.
        /// Returns the width of the board.
        /// </summary>
        [DispId(522511)]
        int GetWidth();

        /// <summary>
        /// Gets the height of the board in internal coords.
        /// Returns the height of the board.
        /// </summary>
        [DispId(522512)]
        int GetHeight();
    }
}
