/*
 * Converts the four orthogonal rotations, Ccw0 to Ccw270, between OrthogonalRotation in the model
 * and BoardViewRotationData in the V1 data, with static FromObject and ToObject methods that pair
 * members of the same name.
 */
using System;
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardViewRotationDataConverter
    {
        public static BoardViewRotationData FromObject(OrthogonalRotation obj)
        {
            switch (obj)
            {
                case OrthogonalRotation.Ccw0: return BoardViewRotationData.Ccw0;
                case OrthogonalRotation.Ccw90: return BoardViewRotationData.Ccw90;
                case OrthogonalRotation.Ccw180: return BoardViewRotationData.Ccw180;
                case OrthogonalRotation.Ccw270: return BoardViewRotationData.Ccw270;
                // A rotation other than the four listed members throws a plain Exception, so no
                // value is rounded or defaulted.
                default: throw new Exception();
            }
        }

        public static OrthogonalRotation ToObject(BoardViewRotationData data)
        {
            switch (data)
            {
                case BoardViewRotationData.Ccw0: return OrthogonalRotation.Ccw0;
                case BoardViewRotationData.Ccw90: return OrthogonalRotation.Ccw90;
                case BoardViewRotationData.Ccw180: return OrthogonalRotation.Ccw180;
                case BoardViewRotationData.Ccw270: return OrthogonalRotation.Ccw270;
                // Loading an unlisted data value throws the same way.
                default: throw new Exception();
            }
        }
    }
}
