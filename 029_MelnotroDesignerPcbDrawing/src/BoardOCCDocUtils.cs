/*
 * Positions a component type's OCC shape in board coordinates and extracts designators from
 * component label names. GetComponentTransformedShape works on a clone of the type's shape. It
 * applies the component rotation, then a flip for bottom-side parts, then a translation from the
 * board origin, in that order.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Infrastructure.OccProxyWrapper.Meshing;
using Melnotro.Designer.PcbDrawing.Infrastructure.OccProxyWrapper.Services;
using Melnotro.Designer.PcbDrawing.Interfaces.Services;
using Melnotro.Designer.PcbDrawing.Retrieval.LayerInfo;
using Melnotro.Designer.PcbDrawing.Tools;
using OccProxy;
using Melnotro.Designer.PcbDrawing.Retrieval.LayerInfo.StackupComponentExtensions;

namespace Melnotro.Designer.PcbDrawing;

static class BoardOCCDocUtils
{
    /// <summary>
    /// Returns null when the component type has no shape. The transforms are applied to the result
    /// of Clone, not to the type's own shape.
    /// </summary>
    public static OCCShape GetComponentTransformedShape(IMeasurementUnitsService measurementUnitsService, DrawingComponent component, Rect outlineBounds, double bottomZ,
        double topZ, Point boardOrigin)
    {
        if (component.ParentComponentType.Shape != null)
        {

            bool isBottom = component.BoardSide == BoardSide.Bottom;


            // The later flip about the X axis maps (x, y) to (x, −y) and so reverses the sense of
            // rotation. Negating the angle first keeps the final orientation right; for example,
            // 90° on the bottom is applied as −90° before the flip.
            int componentOnLayerSign = isBottom ? -1 : 1;

            var compShape = component.ParentComponentType.Shape.Clone();
                    
            using (var shapeManager = new ShapeManager())
            {
                if (component.Rotation != 0)
                {
                    using (var tx = new OccProxy.Transform())
                    {
                        tx.SetRotate(new Point3D(0, 0, 0), new Vec3D(0, 0, 1),
                            MathService.ToRadians(component.Rotation * componentOnLayerSign));
                        shapeManager.TransformShape(compShape, tx);
                    }
                }

                // Flipping about the X axis through the origin, before the translation, turns the
                // part upside down about its own origin rather than about the board's.
                if (isBottom)
                {
                    using (var tx = new OccProxy.Transform())
                    {
                        tx.SetRotate(new Point3D(0, 0, 0), new Vec3D(1, 0, 0), MathService.ToRadians(180));
                        shapeManager.TransformShape(compShape, tx);
                    }
                }


                // Offsets are measured in points from the board origin and converted to
                // millimetres. For example, location X 720 with origin X 0 becomes
                // PointsToMms(720). Z is bottomZ for bottom-side parts and topZ otherwise.
                double deltaX = measurementUnitsService.PointsToMms(component.Location.X - boardOrigin.X);
                double deltaY = measurementUnitsService.PointsToMms(component.Location.Y - boardOrigin.Y);
                double deltaZ = measurementUnitsService.PointsToMms((component.BoardSide == BoardSide.Bottom
                    ? bottomZ
                    : topZ));


                using (var tx = new OccProxy.Transform())
                {
                    tx.SetTranslate(new Vec3D(deltaX, deltaY, deltaZ));
                    shapeManager.TransformShape(compShape, tx);
                }
            }

            return compShape;
        }

        return null;
    }

    /// <summary>
    /// Returns the text before the first "_ID_": "U1_ID_42" gives "U1". Empty pieces are dropped,
    /// so "_ID_7" gives "7", and an empty label gives "".
    /// </summary>
    public static string GetDesignatorFromCompLabelName(string compLabel)
    {
        string[] split = compLabel.Split(new string[] { "_ID_" }, StringSplitOptions.RemoveEmptyEntries);

        if (split.Count() > 0)
        {
            return split[0];
        }

        return "";
    }
}
