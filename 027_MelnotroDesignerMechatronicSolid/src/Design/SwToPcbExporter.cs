using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design
{
    /// <summary>
    /// Reads the board assembly into design data for a push (no part held the class; written from its caller,
    /// SwBoardDesignService, and the readers beside it): the board part's extrusion gives the outline (its sketch's
    /// outer loop; inner loops are cutouts) and the thickness, the hole features give the holes and cutouts, the
    /// assembly's components give the component types and their placements.
    /// </summary>
    internal class SwToPcbExporter
    {
        public SwBoardDesignData GetDesignData(SwBoardContext boardContext, IErrorHandlingService errorHandlingService)
        {
            var part = boardContext.BoardOutlinePart as ModelDoc2;
            if (part == null)
                throw new InformationMessageException("The assembly holds no board part.");

            if (MultiregionHelper.IsMultiRegionBoard(null, part))
                throw new NotSupportedException("Multi-region (rigid-flex) boards are not read by this add-in.");

            var extrusion = SwDocFeatures.GetDocumentFeatures(part).FirstOrDefault(SwDocFeatures.IsBoardExtrusionFeature);
            if (extrusion == null)
                throw new InformationMessageException("The board part holds no board extrusion.");

            var definition = (ExtrudeFeatureData2)extrusion.GetDefinition();
            var thickness = SwUnitConverter.SwToPcb(definition.GetDepth(true));

            var sketch = SwDocFeatures.GetSubFeatures(extrusion).Select(f => f.GetSpecificFeature() as Sketch).FirstOrDefault(s => s != null);
            if (sketch == null)
                throw new InformationMessageException("The board extrusion has no sketch.");

            var outline = SwShapeFactory.GetBoardSketchShape(sketch);

            var holes = new List<BoardHole>();
            var cutouts = new List<BoardCutout>();
            SwShapeFactory.GetBoardSketchHoles(sketch, holes, cutouts);
            foreach (var holesObject in boardContext.SwBoard.HoleCollector.HolesObjects)
            {
                holes.AddRange(holesObject.RetrieveHoles());
                cutouts.AddRange(holesObject.RetrieveCutouts());
            }

            var componentTypes = SwComponents.GetBoardComponents(boardContext, thickness);

            return new SwBoardDesignData(boardContext, componentTypes, holes, cutouts)
            {
                BoardOutline = outline as ComplexShape ?? new ComplexShape { Shapes = new[] { outline } },
                BoardThickness = thickness
            };
        }
    }
}
