/*
 * Computes a stackup group's thickness from its layers and supplies a layer list that is created
 * on first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public static class StackupGroupExtensions
    {
        public static void DefineInternalThickness(this StackupGroupType stackupGroup)
        {
            // Sums the layers, then rounds to InternalMeasure.Precision decimal places;
            // StackupLayer must be non-null, unlike with SafeGetStackupLayers.
            stackupGroup.Thickness = Math.Round(stackupGroup.StackupLayer.Sum(e => e.Thickness), InternalMeasure.Precision);
        }

        public static List<StackupLayerType> SafeGetStackupLayers(this StackupGroupType stackupGroup)
        {
            var result = stackupGroup.StackupLayer;
            if (result == null)
            {
                result = new List<StackupLayerType>();
                stackupGroup.StackupLayer = result;
            }
            return result;
        }
    }
}
