/*
 * Groups transmission line records and uses Array.FindIndex to report whether one with a given Id
 * is present.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    public class TransmissionLineStructure
    {
        public TransmissionLineInfo[] Lines { get; set; }

        public bool HasLine(int id)
        {
            return Array.FindIndex(Lines, line => line.Id == id) >= 0;
        }
    }
}
