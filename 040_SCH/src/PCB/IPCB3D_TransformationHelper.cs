/*
 * Forwards matrix products between two transformations, widening the argument transformation to
 * object so the call binds to the interface's untyped parameter; Multiply and PreMultiply differ
 * only in the member they reach, and the int result is returned unchanged.
 */
using PCB;

namespace PCB
{
    public static class IPCB3D_TransformationHelper
    {
        public static int Multiply(this IPCB3D_Transformation pcb3d_transformationIntf, IPCB3D_Transformation argtransform)
        {
            object argtransformAsIntf = (object)argtransform;
            return pcb3d_transformationIntf.Multiply(argtransformAsIntf);
        }

        public static int PreMultiply(this IPCB3D_Transformation pcb3d_transformationIntf, IPCB3D_Transformation argtransform)
        {
            object argtransformAsIntf = (object)argtransform;
            return pcb3d_transformationIntf.PreMultiply(argtransformAsIntf);
        }
    }
}
