/*
 * Plain data for a counter hole: a name and id plus a list of diameter steps, each with its own
 * depth, diameter and material.
 */
using PCB;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable
{
    public class CounterHole
    {
        public CounterHole()
        {

        }
        public string Name { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// The constructor leaves this list null until a caller assigns it.
        /// </summary>
        public List<CounterHoleDiameter> Diameters { get; set; }
    }

    public class CounterHoleDiameter
    {
        public double Depth { get; set; }
        public double Diameter { get; set; }
        public TCounterHoleMaterial Material { get; set; }
    }
}
