/*
 * Exposes the two distances of a distance-type extrude feature as properties. Both are read once
 * in the constructor and cached. A setter given a new value rebuilds the feature definition
 * through SetOffsets, passing the other cached distance, and updates its cache only afterwards, so
 * a failing rebuild leaves the cached values unchanged.
 */
using System;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
    public class ExtrudeLengthWrapper
    {
        private readonly ExtrudeFeature extrudeFeature;

        private double length1;
        private double length2;

        public double Length1
        {
            get => length1;
            set
            {
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("First extrude length must be > 0");
                }

                // An unchanged value skips rebuilding the feature.
                if (value == length1)
                {
                    return;
                }

                SetOffsets(value, length2);

                length1 = value;
            }
        }

        public double Length2
        {
            get => length2;
            set
            {
                // Zero is allowed here and means a one-directional extrude; see SetOffsets.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("Second extrude length must be >= 0");
                }

                if (value == length2)
                {
                    return;
                }

                SetOffsets(length1, value);

                length2 = value;
            }
        }

        public ExtrudeLengthWrapper(ExtrudeFeature extrudeFeature)
        {
            // Only distance extents are accepted, because GetValue and SetOffsets cast the extents
            // to DistanceExtent.
            if (extrudeFeature.Definition.ExtentType != PartFeatureExtentEnum.kDistanceExtent)
            {
                throw new ArgumentException("Extrude of type kDistanceExtent expected!");
            }

            this.extrudeFeature = extrudeFeature;

            length1 = GetValue(true);
            length2 = GetValue(false);
        }

        private void SetOffsets(double length1, double length2)
        {
            // A new definition is built from the existing profile as a surface operation and keeps
            // the current first direction. Assigning it replaces the old definition.
            var extrudeDefinition = (extrudeFeature.Parent as PartComponentDefinition).Features.ExtrudeFeatures
                .CreateExtrudeDefinition(extrudeFeature.Definition.Profile, PartFeatureOperationEnum.kSurfaceOperation);
            extrudeDefinition.SetDistanceExtent(length1, ((DistanceExtent)extrudeFeature.Definition.Extent).Direction);
            // A zero second length adds no second extent. For example, (5, 0) gives a
            // one-directional extrude of 5.
            if (length2 != 0)
            {
                extrudeDefinition.SetDistanceExtentTwo(length2);
            }

            extrudeFeature.Definition = extrudeDefinition;
        }

        private double GetValue(bool isFirstDirection)
        {
            var extrudeDefinition = extrudeFeature.Definition;

            if (isFirstDirection)
            {
                return Convert.ToDouble(((DistanceExtent)extrudeDefinition.Extent).Distance.Value);
            }
            else
            {
                if (extrudeDefinition.IsTwoDirectional)
                {
                    return Convert.ToDouble(((DistanceExtent)extrudeDefinition.ExtentTwo).Distance.Value);
                }
                else
                {
                    // A one-directional extrude reports zero, the same value SetOffsets treats as
                    // having no second extent.
                    return 0;
                }
            }
        }
    }
}
