/*
 * Measures an extrude's thickness by opening an extrude builder on it and taking the absolute gap
 * between its start and end limits, so start 0 and end 1.6 give 1.6. The builder is destroyed
 * before the value is returned.
 */
using System;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class ExtrudeExtensions
    {
        public static double GetExtrusionThickness(this Extrude extrude)
        {
            var builder = extrude.OwningPart.Features.CreateExtrudeBuilder(extrude);
            double thickness = Math.Abs(builder.Limits.StartExtend.Value.NumberValue - builder.Limits.EndExtend.Value.NumberValue);
            builder.Destroy();
            return thickness;
        }
    }
}
