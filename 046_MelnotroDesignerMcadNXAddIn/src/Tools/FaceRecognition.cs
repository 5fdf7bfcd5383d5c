/*
 * Finds the planar face of a body that faces straight up or straight down along Z, together with
 * an NX Direction on that face. The Feature overload finds the body in the feature's owning part
 * by the feature's journal identifier and passes it to the Part/Body overload. That overload
 * creates a forward Direction on every planar face and keeps the highest upward face or the lowest
 * downward one, judged by the Direction origin's Z.
 */
using System;
using System.Linq;
using NXOpen;
using NXOpen.Features;
using NXOpen.VectorArithmetic;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    /// <summary>
    /// Class for FaceRecognition related extension methods.
    /// </summary>
    public static class FaceRecognition
    {
        /// <summary>
        /// Gets the top / bottom face and associated Direction.
        /// </summary>
        /// <param name="feature">The feature.</param>
        /// <param name="faceType">The face type.</param>
        /// <returns>The tuple of the top / bottom face and direction</returns>
        public static Tuple<Face, Direction> GetFaceDirection(Feature feature, FeatureFaceType faceType)
        {
            Part part = feature.OwningPart as Part;
            Body body = part.Bodies.FindObject(feature.JournalIdentifier);
            return GetFaceDirection(part, body, faceType);
        }

        public static Tuple<Face, Direction> GetFaceDirection(Part part, Body body, FeatureFaceType faceType)
        {
            bool searchTop = faceType.Equals(FeatureFaceType.Top);
            bool searchBottom = faceType.Equals(FeatureFaceType.Bottom);
            
            var faces = body.GetFaces();
            var top = new Vector3(0, 0, 1);
            var faceDirections = faces
                .Where(f => f.SolidFaceType == Face.FaceType.Planar)
                .Select((face) => new
                {                    
                    outerFace = face,
                    direction = part.Directions.CreateDirection(face, Sense.Forward, SmartObject.UpdateOption.WithinModeling)
                }).ToList();

            NXOpen.Face resultFace = null;
            NXOpen.Direction resultDirection = null;
            foreach (var fd in faceDirections)
            {
                var vector = fd.direction.Vector;            
                // Dotting with (0,0,1) picks out the normal's Z part, rounded to two places, so a
                // Z of 0.998 still counts as facing up.
                var dot = Math.Round(top.Dot(new Vector3(vector.X, vector.Y, vector.Z)), 2);

                if (dot.Equals(1) && searchTop || dot.Equals(-1) && searchBottom)
                {
                    // The strict comparison keeps the first face found when two share an origin Z.
                    // If nothing matches, or faceType is neither Top nor Bottom, both tuple items
                    // stay null.
                    if (resultFace == null || (searchTop && fd.direction.Origin.Z > resultDirection.Origin.Z) || (searchBottom && fd.direction.Origin.Z < resultDirection.Origin.Z))
                    {
                        resultFace = fd.outerFace;
                        resultDirection = fd.direction;
                    }
                }
            }

            return new Tuple<Face, Direction>(resultFace, resultDirection);
        }
    }
}
