/*
 * Holds one board layer stack: its id, name, flex flag, ordered layers and named regions of
 * polygon segments, all set once through the constructor. ZTop and ZBottom derive the stack's
 * vertical extent from its first and last layers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    /// <summary>
    /// Контейнер слоёв платы без привязки к платформе
    /// </summary>
    public class BoardLayerStack
    {
        public string Id { get; private set; }

        public string Name { get; private set; }

        public bool IsFlex { get; private set; }

        public BoardLayer[] Stack { get; private set; }

        public Tuple<string, DrawingPolySegment[]>[] Regions { get; private set; }

        /// <summary>
        /// Uses the first layer whose Id differs from the ID built from TV6_Layer.eV6_TopPaste. A
        /// null Stack, or no such layer, gives 0.
        /// </summary>
        public double ZTop => Stack?.FirstOrDefault(x => (x.Id != new V7_Layer(TV6_Layer.eV6_TopPaste).ID))?.ZTop ?? 0;

        public double ZBottom => Stack?.LastOrDefault(x => (x.Id != new V7_Layer(TV6_Layer.eV6_BottomPaste).ID))?.ZBottom ?? 0;

        public BoardLayerStack(string id, string name, bool isFlex, BoardLayer[] stack, Tuple<string, DrawingPolySegment[]>[] regions)
        {
            this.Id = id;
            this.Name = name;
            this.IsFlex = isFlex;
            this.Stack = stack;
            // A null regions argument becomes an empty array, so Regions can be enumerated without
            // a null check. Stack gets no such default.
            this.Regions = regions ?? Enumerable.Empty<Tuple<string, DrawingPolySegment[]>>().ToArray();
        }
    }
}
