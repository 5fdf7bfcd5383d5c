/*
 * Carries the changed board and a flag set naming which kinds of its data changed; HasChanged
 * tests that set.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System;

namespace Melnotro.Designer.PcbDrawing
{
    public class BoardDataChangedEventArgs : EventArgs
    {
        public BoardDataChangedEventArgs(IPcbBoardReference boardReference, BoardDataInformationType boardDataChanged)
        {
            BoardReference = boardReference;
            BoardDataChanged = boardDataChanged;
        }

        public IPcbBoardReference BoardReference { get; }

        public BoardDataInformationType BoardDataChanged { get; }

        /// <summary>
        /// True only when every bit of dataType is also set in BoardDataChanged, so a dataType of
        /// zero always matches.
        /// </summary>
        public bool HasChanged(BoardDataInformationType dataType)
        {
            return BoardDataChanged.HasFlag(dataType);
        }
    }
}
