/*
 * Builds a cube-shaped template body in a Creo solid, and later deletes it. Create sketches a
 * square outline named template_outline and extrudes it blind into template_extrude. It keeps both
 * features so Remove can delete them. Remove does nothing for either feature that was never
 * created.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    class TemplateCube
    {
        ProFeature extrude;
        ProFeature sketch;

        public void Create(ProSolid solid, GeometryTransformService transformService)
        {
            // The square is 100*1000 board units per side at the origin. The extrude depth below
            // uses the same value through AdToCreo, so the body's edges are equal.
            List<CurveSegment> rectSketch = RectanglePad.CreateRectangleSketch(
                new BoardPoint(0, 0, 0),
                new BoardPoint(100*1000, 100*1000, 0),
                0,
                transformService);

            SketchedCurveFactory.Properties sketchProps = SketchedCurveFactory.DefaultProperties("template_outline");
            sketch = SketchedCurveFactory.CreateSketchedCurve(solid, rectSketch, sketchProps);
            // The extrude refers to the outline by its ModelItemId, so the sketch must exist
            // before the extrude is built.
            int sketcherId = sketch.ModelItemId;

            var extrudeParams = new ExtrudeFactory.Parameters
            {
                Name = "template_extrude",
                SketcherId = sketcherId,
                DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE,
                DepthFromValue = 0,
                DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
                DepthToValue = transformService.AdToCreo(100*1000),
                RemoveMaterial = false
            };

            extrude = ExtrudeFactory.CreateExtrude(solid, extrudeParams);
        }

        /// <summary>
        /// The extrude is removed before the sketch it was built from.
        /// </summary>
        public void Remove()
        {
            extrude?.Remove();
            sketch?.Remove();
        }
    }
}
