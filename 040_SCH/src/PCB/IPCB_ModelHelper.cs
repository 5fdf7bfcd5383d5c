/*
 * Adapts a model's copy, type, origin, source and 3D assembly calls to typed arguments. Enums
 * travel as ints, the origin converts between the CoordPoint value and ICoordPoint, and the view
 * wrapper and transformation are widened to object when the model is added to a 3D view. Replica
 * results are narrowed with as, so a result that is not a model comes back null.
 */
using PCB;

namespace PCB
{
    public static class IPCB_ModelHelper
    {
        public static IPCB_Model I_Replicate(this IPCB_Model pcb_modelIntf)
        {
            return pcb_modelIntf.Internal_I_Replicate() as IPCB_Model;
        }
        public static IPCB_Model I_ReplicateToGeneric(this IPCB_Model pcb_modelIntf)
        {
            return pcb_modelIntf.Internal_I_ReplicateToGeneric() as IPCB_Model;
        }
        public static T3DModelType GetState_ModelType(this IPCB_Model pcb_modelIntf)
        {
            // Casting the int back to T3DModelType does no range check; an unknown value becomes
            // an unnamed enum value.
            return (T3DModelType)pcb_modelIntf.Internal_GetState_ModelType();
        }

        public static void SetState_ModelType(this IPCB_Model pcb_modelIntf, T3DModelType argValue)
        {
            int argValueAsInt = (int)argValue;
            pcb_modelIntf.SetState_ModelType(argValueAsInt);
        }

        public static CoordPoint GetOrigin(this IPCB_Model pcb_modelIntf)
        {
            // The untyped origin is narrowed to ICoordPoint and wrapped in a new CoordPoint; a
            // result of another type reaches the constructor as null.
            return new CoordPoint(pcb_modelIntf.Internal_GetOrigin() as ICoordPoint);
        }

        public static void SetOrigin(this IPCB_Model pcb_modelIntf, CoordPoint argValue)
        {
            // The CoordPoint is turned into an ICoordPoint by explicit cast before being handed
            // over.
            ICoordPoint argValueAsIntf = (ICoordPoint)argValue;
            pcb_modelIntf.SetOrigin(argValueAsIntf);
        }

        public static void AddTo(this IPCB_Model pcb_modelIntf, IOccWrapper argViewWrapper, IPCB3D_Transformation argITransformation, string argName)
        {
            object argViewWrapperAsIntf = (object)argViewWrapper;
            object argITransformationAsIntf = (object)argITransformation;
            pcb_modelIntf.AddTo(argViewWrapperAsIntf, argITransformationAsIntf, argName);
        }
        /// <summary>
        /// argssemblyIndex is passed unchecked alongside the wrapper, transformation and name;
        /// AddTo above is the form without an index.
        /// </summary>
        public static void AddToAssembly(this IPCB_Model pcb_modelIntf, IOccWrapper argViewWrapper, int argssemblyIndex, IPCB3D_Transformation argITransformation, string argName)
        {
            object argViewWrapperAsIntf = (object)argViewWrapper;
            object argITransformationAsIntf = (object)argITransformation;
            pcb_modelIntf.AddToAssembly(argViewWrapperAsIntf, argssemblyIndex, argITransformationAsIntf, argName);
        }
        public static TModelSource GetModelSource(this IPCB_Model pcb_modelIntf)
        {
            return (TModelSource)pcb_modelIntf.Internal_GetModelSource();
        }

        public static void SetModelSource(this IPCB_Model pcb_modelIntf, TModelSource argValue)
        {
            int argValueAsInt = (int)argValue;
            pcb_modelIntf.SetModelSource(argValueAsInt);
        }

        /// <summary>
        /// Same as AddToAssembly with an extra uint colour passed through unchanged.
        /// </summary>
        public static void AddToAssembly2(this IPCB_Model pcb_modelIntf, IOccWrapper argViewWrapper, int argssemblyIndex, IPCB3D_Transformation argITransformation, string argName, uint argColor)
        {
            object argViewWrapperAsIntf = (object)argViewWrapper;
            object argITransformationAsIntf = (object)argITransformation;
            pcb_modelIntf.AddToAssembly2(argViewWrapperAsIntf, argssemblyIndex, argITransformationAsIntf, argName, argColor);
        }
    }
}
