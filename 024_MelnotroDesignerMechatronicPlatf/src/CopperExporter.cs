/*
 * Declares an internal class with no fields or methods, so it holds no state and does nothing; the
 * aliases above name the sketch types for tracks, arcs, poly outlines and copper areas, and the
 * class body uses none of them.
 */
using Melnotro.Designer.Mechatronic.Contracts.Exceptions;
using EDP = DXP;
using Pcb = PCB;
using Melnotro.Designer.Mechatronic.Contracts;
using TrackSketch = Melnotro.Designer.Mechatronic.Contracts.Sketch<Melnotro.Designer.Mechatronic.Contracts.Sketches.TrackAttributes>;
using ArcSketch = Melnotro.Designer.Mechatronic.Contracts.Sketch<Melnotro.Designer.Mechatronic.Contracts.Sketches.ArcAttributes>;
using PolyOutlineSketch = Melnotro.Designer.Mechatronic.Contracts.Sketch<Melnotro.Designer.Mechatronic.Contracts.Sketches.PolyOutlineSketchAttributes>;
using CopperAreaSketch = Melnotro.Designer.Mechatronic.Contracts.Sketch<Melnotro.Designer.Mechatronic.Contracts.Sketches.CopperAreaAttributes>;

namespace Melnotro.Designer.Mechatronic.Platform
{
    internal class CopperExporter
    {
    }

}
