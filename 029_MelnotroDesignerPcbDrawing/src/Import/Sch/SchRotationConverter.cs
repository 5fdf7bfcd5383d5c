/*
 * Maps schematic quarter-turn rotations one-to-one onto counterclockwise orthogonal rotations, so
 * eRotate90 becomes Ccw90. Any unrecognized value becomes Ccw0, meaning no rotation.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchRotationConverter
{
    internal static OrthogonalRotation ToInternal(SCH.TRotationBy90 rotation)
    {
        switch (rotation)
        {
            case SCH.TRotationBy90.eRotate0:
                return OrthogonalRotation.Ccw0;
            case SCH.TRotationBy90.eRotate90:
                return OrthogonalRotation.Ccw90;
            case SCH.TRotationBy90.eRotate180:
                return OrthogonalRotation.Ccw180;
            case SCH.TRotationBy90.eRotate270:
                return OrthogonalRotation.Ccw270;
            default:
                return OrthogonalRotation.Ccw0;
        }
    }
}
