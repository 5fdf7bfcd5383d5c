/*
 * Projects component bodies into 2D contours for the given view parameters and X rotation. Out
 * parameters report the greatest component height found and whether the projection failed.
 */
using PCB;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IComponentBodyProjectionService
    {
        IEnumerable<DrawingProjectedContour> ProjectComponentBody(IEnumerable<IPCB_ComponentBody> bodies, ComponentBodyProjectedViewParameters viewParameters, double componentRotationX, out double maxComponentHeight, out bool failedToProject);

    }
}
