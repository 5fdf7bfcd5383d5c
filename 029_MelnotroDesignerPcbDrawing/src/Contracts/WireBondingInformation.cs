using PCB;
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class WireBondingInformation
    {
        /// <summary>
        /// Skips null slots in DiePadLayers, which holds null for every side not yet assigned.
        /// </summary>
        public bool IsDiePadLayer(uint layer) { return Array.Exists(DiePadLayers, l => l != null && l.ID == layer); }

        public Dictionary<string, List<DrawingBoardPad>> BondFingerPads { get; set; } = new Dictionary<string, List<DrawingBoardPad>>();

        /// <summary>
        /// One slot per BoardSide name, so indexing by side works only while BoardSide values run
        /// from zero without gaps.
        /// </summary>
        public V7_Layer[] BondLayers { get; } = new V7_Layer[Enum.GetNames(typeof(BoardSide)).Length];

        public V7_Layer[] DiePadLayers { get; } = new V7_Layer[Enum.GetNames(typeof(BoardSide)).Length];
    }
}
