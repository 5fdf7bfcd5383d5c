/*
 * Converts component body shapes between the contract enum and the V1 data enum through two plain
 * static methods. Each checks the four shapes in turn and returns the matching member of the other
 * enum. Any other value throws a plain Exception, so an undefined body type is never converted to
 * a guessed shape.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// The explicit values fix Generic, Extruded, Sphere and Cylinder at 0 to 3, whatever their
    /// declaration order.
    /// </summary>
    public enum DrawingComponentBodyTypeData
    {
        Generic = 0,
        Extruded = 1,
        Sphere = 2,
        Cylinder = 3,
    }

    internal static class DrawingComponentBodyTypeDataConverter
    {
        public static DrawingComponentBodyTypeData FromObject(DrawingComponentBodyType obj)
        {
            if (obj == DrawingComponentBodyType.Generic)
            {
                return DrawingComponentBodyTypeData.Generic;
            }

            if (obj == DrawingComponentBodyType.Extruded)
            {
                return DrawingComponentBodyTypeData.Extruded;
            }

            if (obj == DrawingComponentBodyType.Sphere)
            {
                return DrawingComponentBodyTypeData.Sphere;
            }

            if (obj == DrawingComponentBodyType.Cylinder)
            {
                return DrawingComponentBodyTypeData.Cylinder;
            }

            throw new Exception();
        }

        public static DrawingComponentBodyType ToObject(DrawingComponentBodyTypeData data)
        {
            if (data == DrawingComponentBodyTypeData.Generic)
            {
                return DrawingComponentBodyType.Generic;
            }

            if (data == DrawingComponentBodyTypeData.Extruded)
            {
                return DrawingComponentBodyType.Extruded;
            }

            // Cylinder is tested before Sphere here, the reverse of FromObject. Each test compares
            // one distinct value, so the order does not change any result.
            if (data == DrawingComponentBodyTypeData.Cylinder)
            {
                return DrawingComponentBodyType.Cylinder;
            }

            if (data == DrawingComponentBodyTypeData.Sphere)
            {
                return DrawingComponentBodyType.Sphere;
            }

            throw new Exception();
        }
    }
}
