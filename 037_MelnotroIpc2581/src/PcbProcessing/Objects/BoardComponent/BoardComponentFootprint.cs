/*
 * Builds the footprint of a placed component in footprint-local coordinates. Parse takes a replica
 * of the host component and resets it to the top layer, zero rotation and the origin. It then
 * collects the replica's pads, bodies and overlay primitives. Pads and silkscreen become board
 * objects, and heights come from the bodies. The outline comes from the bodies or, when there are
 * none, from a box around the pads and silkscreen.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
    using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

    using DXP;
    using PCB;

    /// <summary>
    /// One footprint pattern in its own coordinate space, as produced by Parse.
    /// </summary>
    public class BoardComponentFootprint
    {
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Null when the footprint has no bodies, no pads and no silkscreen.
        /// </summary>
        public PolyShape Outline { get; set; }

        /// <summary>
        /// Holds only primitives that sat on the top or bottom overlay layer.
        /// </summary>
        public IBoardPrimitive[] TopSilkscreen { get; set; }
        public IBoardPrimitive[] BottomSilkscreen { get; set; }
        public BoardFootprintPad[] Pads { get; set; }

        /// <summary>
        /// The tallest body's height when bodies exist, otherwise the height stored on the
        /// component.
        /// </summary>
        public InternalMeasure Height { get; set; }
        /// <summary>
        /// Zero unless bodies exist, and then the lowest standoff among them.
        /// </summary>
        public InternalMeasure StandoffHeight { get; set; }

        /// <summary>
        /// Parse does not fill this.
        /// </summary>
        public BoardComponent[] Components { get; set; }

        /// <summary>
        /// The library file name and the pattern joined by a colon, for example "parts.lib:R0603".
        /// </summary>
        public String Oem { get; set; }

        /// <summary>
        /// Taken from the original placement's layer, not from the normalized replica. Null when no
        /// board layer matches.
        /// </summary>
        public IBoardLayer Layer { get; set; }

        /// <summary>
        /// Reduces the source library path to its file name, so "libs/parts.lib" gives "parts.lib".
        /// </summary>
        public static string GetComponentLibrary(IPCB_Component pcbComponent)
        {
            string fullPath = pcbComponent.GetState_SourceFootprintLibrary();
            fullPath = Path.GetFileName(fullPath);
            return fullPath;
        }

        public static BoardComponentFootprint Parse(IPCB_Component pcbComponent, Board board)
        {
            // The layer, rotation and location are set on the object that ReplicateWithChildren
            // returns, not on pcbComponent. Every coordinate read afterwards is then relative to
            // the footprint origin.
            IPCB_Component pcbComponentInBoardCoords = (IPCB_Component)pcbComponent.ReplicateWithChildren();
            pcbComponentInBoardCoords.SetState_Layer(TV6_Layer.eV6_TopLayer);
            pcbComponentInBoardCoords.SetState_Rotation(0);
            pcbComponentInBoardCoords.SetState_XLocation(0);
            pcbComponentInBoardCoords.SetState_YLocation(0);
            
            List<IPCB_Pad> pads = new List<IPCB_Pad>();
            List<IPCB_ComponentBody> bodies = new List<IPCB_ComponentBody>();
            List<IPCB_Primitive> topSilkscreenPrimitives = new List<IPCB_Primitive>();
            List<IPCB_Primitive> bottomSilkscreenPrimitives = new List<IPCB_Primitive>();

            GetComponentChildPrimitives(pcbComponentInBoardCoords, topSilkscreenPrimitives, bottomSilkscreenPrimitives, pads, bodies);

            // Description, library name and Layer are read from the original component. The
            // pattern name and the starting height come from the normalized replica.
            var result = new BoardComponentFootprint()
                             {
                                 Name = pcbComponentInBoardCoords.GetState_Pattern(),
                                 Description = GetFootprintDescription(pcbComponent),
                                 Height = new InternalMeasure(pcbComponentInBoardCoords.GetState_Height()),
                                 StandoffHeight = new InternalMeasure(0),
                                 Oem = string.Format("{0}:{1}", GetComponentLibrary(pcbComponent), pcbComponentInBoardCoords.GetState_Pattern()),
                                 Layer = board.Layers.FirstOrDefault(l => l.Tv6Type == pcbComponent.GetState_Layer())
                             };

            List<BoardFootprintPad> parsedPads = new List<BoardFootprintPad>();
            BoardFootprintPad parsedPad;

            // Pads that TryParse rejects are dropped without an error.
            foreach (var pad in pads)
            {
                if (BoardFootprintPad.TryParse(pad, result, board, out parsedPad))
                {
                    parsedPads.Add(parsedPad);
                }
            }

            result.Pads = parsedPads.ToArray();

            // Each overlay primitive can expand into several board primitives. The collector
            // passes only tracks, arcs, polygons and fills here, which are the kinds the parser
            // handles.
            result.TopSilkscreen = topSilkscreenPrimitives.SelectMany(x => ParseSilkscreenPrimitives(x, board)).ToArray();
            result.BottomSilkscreen = bottomSilkscreenPrimitives.SelectMany(x => ParseSilkscreenPrimitives(x, board)).ToArray();

            int bodiesCount = bodies.Count;

            // Bodies with overall heights 40 and 60 and standoffs 2 and 5 give a height of 60 and
            // a standoff of 2.
            if (bodiesCount > 0)
            {
                result.Height = new InternalMeasure(bodies.Max(x => x.GetOverallHeight()));
                result.StandoffHeight = new InternalMeasure(bodies.Min(x => x.GetStandoffHeight()));
            }


            // If there is no silkscreen/component outline
            // We set outline as bounding box around pads
            if (bodiesCount == 0)
            {
                List<Rectangle> bboxList = new List<Rectangle>();

                // Each non-empty source adds one box, and the outline is the box around those
                // boxes. It stays null when the pads and both overlays are empty.
                if (result.Pads.Length > 0)
                {
                    bboxList.Add(Shape.CalculateBoundingBox(result.Pads.SelectMany(x => x.ShapesOnLayers.Select(y => y.Geometry.BoundingBox)).ToArray()));
                }

                if (result.TopSilkscreen.Length > 0)
                {
                    bboxList.Add(Shape.CalculateBoundingBox(result.TopSilkscreen.Select(x => x.BoundingBox)));
                }

                if (result.BottomSilkscreen.Length > 0)
                {
                    bboxList.Add(Shape.CalculateBoundingBox(result.BottomSilkscreen.Select(x => x.BoundingBox)));
                }

                if (bboxList.Count > 0)
                {
                    result.Outline = Shape.CalculateBoundingBox(bboxList);
                }
            }
            else if (bodiesCount == 1)
            {
                // A single body gives its first contour as the outline. Any other contours of that
                // polygon are not used.
                result.Outline = PolyShape.ParseFirstContour(bodies[0].GetGeometricPolygon());
            }
            else
            {
                // With several bodies the outline is the bounding box of their first contours, so
                // it is a rectangle even when the bodies are not.
                IList<PolyShape> outlines = bodies.Select(x => PolyShape.ParseFirstContour(x.GetGeometricPolygon())).ToList<PolyShape>();

                result.Outline = Shape.CalculateBoundingBox(outlines);
            }

            return result;
        }

        /// <summary>
        /// Walks the component's group once. Pads and bodies go into their own lists, and tracks,
        /// arcs, polygons and fills go into the top or bottom overlay list by layer.
        /// </summary>
        private static void GetComponentChildPrimitives(IPCB_Component component, List<IPCB_Primitive> topSilkscreenPrimitives, List<IPCB_Primitive> bottomSilkscreenPrimitives, List<IPCB_Pad> pads, List<IPCB_ComponentBody> componentBodies)
        {
            var iterator = component.GroupIterator_Create();
            try
            {
                //Get the objects from component.
                TObjectSet objectSet = new TObjectSet { TObjectId.ePadObject, TObjectId.eComponentBodyObject, TObjectId.eTrackObject, TObjectId.eArcObject, TObjectId.ePolyObject, TObjectId.eFillObject };

                iterator.AddFilter_ObjectSet(objectSet);
                iterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(objectSet, objectSet.Count)));
                IPCB_Primitive pcbObject = iterator.FirstPCBObject();
                while (pcbObject != null)
                {
                    TObjectId objectId = pcbObject.GetState_ObjectID();

                    if (objectId == TObjectId.ePadObject)
                    {
                        pads.Add(pcbObject as IPCB_Pad);
                    }
                    else if (objectId == TObjectId.eComponentBodyObject)
                    {
                        componentBodies.Add(pcbObject as IPCB_ComponentBody);
                    }
                    else
                    {
                        // Primitives that are not on either overlay layer are left out entirely.
                        var layer = pcbObject.GetState_Layer();

                        if (layer == TV6_Layer.eV6_TopOverlay)
                        {
                            topSilkscreenPrimitives.Add(pcbObject);
                        }
                        else if (layer == TV6_Layer.eV6_BottomOverlay)
                        {
                            bottomSilkscreenPrimitives.Add(pcbObject);
                        }
                    }

                    pcbObject = iterator.NextPCBObject();
                }
            }
            finally
            {
                // The iterator is destroyed in finally, so it is released even when reading a
                // primitive throws.
                component.GroupIterator_Destroy(ref iterator);
            }

        }

        private static IEnumerable<IBoardPrimitive> ParseSilkscreenPrimitives(IPCB_Primitive pcbPrimitive, Board board)
        {
            // Any other object kind yields null.
            switch (pcbPrimitive.GetState_ObjectID())
            {
                case TObjectId.eTrackObject:
                    return BoardRoute.Parse(pcbPrimitive as IPCB_Track, board);
                case TObjectId.eArcObject:
                    return BoardRoute.Parse(pcbPrimitive as IPCB_Arc, board);
                case TObjectId.ePolyObject:
                    return BoardPolygon.Parse(pcbPrimitive as IPCB_Polygon, board);
                case TObjectId.eFillObject:
                    return BoardFill.Parse(pcbPrimitive as IPCB_Fill, board);
            }

            return null;
        }

        /// <summary>
        /// Joins the source description and the footprint description with " / ". When only the
        /// first exists, the trailing separator is removed, so "Resistor" and null give "Resistor".
        /// When both are null, the pattern name is used.
        /// </summary>
        private static string GetFootprintDescription(IPCB_Component pcbComponent)
        {
            string fpComponentDescription = pcbComponent.GetState_SourceDescription();
            string fpLibraryDescription = pcbComponent.GetState_FootprintDescription();
            string description = String.Empty;

            if (fpComponentDescription != null)
            {
                description += fpComponentDescription + " / ";
            }
            if (fpLibraryDescription != null)
            {
                description += fpLibraryDescription;
            }

            if (description == String.Empty)
            {
                description = pcbComponent.GetState_Pattern();
            }
            else if (description.EndsWith(" / "))
            {
                description = description.Remove(description.Length - " / ".Length, " / ".Length);
            }

            return description;
        }
    }


}
