/*
 * Reads and writes a component body's projection side, texture placement, 3D model, snap points
 * and axes, and creates, replaces or destroys its model. Getters call an Internal_ accessor and
 * either cast the result with as or wrap it in a new CoordPoint or CoordPoint3D. Setters turn
 * enums into int and typed objects into ICoordPoint, ICoordPoint3D or object before calling the
 * body's own member. The ref methods pass the model through a local object and copy it back
 * afterwards, so whatever the body leaves there becomes the caller's reference.
 */
namespace PCB
{
    public static class IPCB_ComponentBodyHelper
    {
        static public TBoardSide GetBodyProjection(this IPCB_ComponentBody pcb_componentbodyIntf)
        {
            // The cast to TBoardSide does not check the range, so an int with no named member
            // arrives as an unnamed enum value.
            return (TBoardSide)pcb_componentbodyIntf.Internal_GetBodyProjection();
        }
        static public void SetBodyProjection(this IPCB_ComponentBody pcb_componentbodyIntf, TBoardSide argValue)
        {
            // Passing the int is what makes the next call bind to the interface's own member. The
            // enum argument would match this extension again and recurse without end.
            int i = (int)argValue;
            pcb_componentbodyIntf.SetBodyProjection(i);
        }
        static public PCB.CoordPoint GetTextureCenter(this IPCB_ComponentBody pcb_componentbodyIntf)
        {
            // Both texture getters wrap the accessor's result in a fresh CoordPoint. A result that
            // is not an ICoordPoint reaches that constructor as null.
            return new CoordPoint(pcb_componentbodyIntf.Internal_GetTextureCenter() as ICoordPoint);
        }
        static public PCB.CoordPoint GetTextureSize(this IPCB_ComponentBody pcb_componentbodyIntf)
        {
            return new CoordPoint(pcb_componentbodyIntf.Internal_GetTextureSize() as ICoordPoint);
        }
        static public void SetTextureCenter(this IPCB_ComponentBody pcb_componentbodyIntf, PCB.CoordPoint argValue)
        {
            ICoordPoint i = argValue;
            pcb_componentbodyIntf.SetTextureCenter(i);
        }
        static public void SetTextureSize(this IPCB_ComponentBody pcb_componentbodyIntf, PCB.CoordPoint argValue)
        {
            ICoordPoint i = argValue;
            pcb_componentbodyIntf.SetTextureSize(i);
        }
        static public PCB.IPCB_Model ModelFactory_FromFilename(this IPCB_ComponentBody pcb_componentbodyIntf, string argFileName, bool argWatchDirectory)
        {
            // The file name and watch flag go through unchanged. The new model comes back cast
            // with as, so null means no IPCB_Model was returned.
            return pcb_componentbodyIntf.Internal_ModelFactory_FromFilename(argFileName, argWatchDirectory) as IPCB_Model;
        }
        static public PCB.IPCB_Model GetModel(this IPCB_ComponentBody pcb_componentbodyIntf)
        {
            return pcb_componentbodyIntf.Internal_GetModel() as IPCB_Model;
        }
        static public void SetModel(this IPCB_ComponentBody pcb_componentbodyIntf, PCB.IPCB_Model argValue)
        {
            object i = argValue;
            pcb_componentbodyIntf.SetModel(i);
        }
        static public PCB.CoordPoint3D GetState_SnapPoint(this IPCB_ComponentBody pcb_componentbodyIntf, int argIndex)
        {
            // argIndex is handed on unchecked, so its valid range is whatever the body's snap
            // point accessor accepts.
            return new CoordPoint3D(pcb_componentbodyIntf.Internal_GetState_SnapPoint(argIndex) as ICoordPoint3D);
        }
        static public void SetState_SnapPoint(this IPCB_ComponentBody pcb_componentbodyIntf, int argIndex, PCB.CoordPoint3D argPoint)
        {
            ICoordPoint3D i = argPoint;
            pcb_componentbodyIntf.SetState_SnapPoint(argIndex, i);
        }
        /// <summary>
        /// Radius, height and colour are passed unchanged. The colour is a uint, and no unit
        /// conversion happens here.
        /// </summary>
        static public PCB.IPCB_Model ModelFactory_CreateCylinder(this IPCB_ComponentBody pcb_componentbodyIntf, int argRadius, int argHeight, uint argColor)
        {
            return pcb_componentbodyIntf.Internal_ModelFactory_CreateCylinder(argRadius, argHeight, argColor) as IPCB_Model;
        }
        static public PCB.IPCB_Model ModelFactory_CreateSphere(this IPCB_ComponentBody pcb_componentbodyIntf, int argRadius, uint argColor)
        {
            return pcb_componentbodyIntf.Internal_ModelFactory_CreateSphere(argRadius, argColor) as IPCB_Model;
        }
        static public PCB.IPCB_Model ModelFactory_CreateExtruded(this IPCB_ComponentBody pcb_componentbodyIntf, int argMinZ, int argMaxZ, uint argColor)
        {
            return pcb_componentbodyIntf.Internal_ModelFactory_CreateExtruded(argMinZ, argMaxZ, argColor) as IPCB_Model;
        }
        static public bool ModelFactory_UpdateModel(this IPCB_ComponentBody pcb_componentbodyIntf, int argRadius, int argHeight, T3DModelType argModelType)
        {
            int i = (int)argModelType;
            return pcb_componentbodyIntf.ModelFactory_UpdateModel(argRadius, argHeight, i);
        }
        static public PCB.IPCB_Model ModelFactory_Create(this IPCB_ComponentBody pcb_componentbodyIntf, T3DModelType argModelType)
        {
            int i = (int)argModelType;
            return pcb_componentbodyIntf.Internal_ModelFactory_Create(i) as IPCB_Model;
        }
        static public PCB.IPCB_Axis AddAxis(this IPCB_ComponentBody pcb_componentbodyIntf)
        {
            return pcb_componentbodyIntf.Internal_AddAxis() as IPCB_Axis;
        }
        static public PCB.IPCB_Axis GetAxis(this IPCB_ComponentBody pcb_componentbodyIntf, int argIndex)
        {
            return pcb_componentbodyIntf.Internal_GetAxis(argIndex) as IPCB_Axis;
        }
        /// <summary>
        /// The model travels through a local object by reference and is cast back with as. If the
        /// body clears or changes that reference, the caller's variable follows, and anything that
        /// is not an IPCB_Model becomes null.
        /// </summary>
        static public void ModelFactory_Destroy(this IPCB_ComponentBody pcb_componentbodyIntf, ref PCB.IPCB_Model argValue)
        {
            object i = argValue;
            pcb_componentbodyIntf.ModelFactory_Destroy(ref i);
            argValue = i as IPCB_Model;
        }
        static public void ModelFactory_Replace(this IPCB_ComponentBody pcb_componentbodyIntf, T3DModelType argModelType, ref PCB.IPCB_Model argValue)
        {
            // This uses the same ref round trip as ModelFactory_Destroy, with the model type
            // passed as its int value first.
            int i = (int)argModelType;
            object j = argValue;
            pcb_componentbodyIntf.ModelFactory_Replace(i, ref j);
            argValue = j as IPCB_Model;
        }
        static public PCB.IPCB_Model ModelFactory_FromVault(this IPCB_ComponentBody pcb_componentbodyIntf, string argTitle, string argVaultGUID, string argItemGUID, string argItemRevisionGUID)
        {
            return pcb_componentbodyIntf.Internal_ModelFactory_FromVault(argTitle, argVaultGUID, argItemGUID, argItemRevisionGUID) as IPCB_Model;
        }
    }
}
