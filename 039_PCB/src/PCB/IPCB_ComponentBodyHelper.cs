/*
 * Typed extension methods over a component body: its projection side, texture centre and size,
 * snap points, axes and attached model, plus factory calls that create, update, replace or destroy
 * models. The interface carries enums as int, points as ICoordPoint or ICoordPoint3D, and models
 * as plain object, so each method converts on the way in and on the way out. Creating a model with
 * a factory method and attaching it with SetModel are separate calls, and nothing in this code
 * links them.
 */
namespace PCB
{
    public static class IPCB_ComponentBodyHelper
    {
        public static TBoardSide GetBodyProjection(this IPCB_ComponentBody pcb_componentbodyIntf) {
            int result = pcb_componentbodyIntf.Internal_GetBodyProjection();
            // Casting an int to an enum never throws in C#, so a value outside TBoardSide's
            // members comes back as an unnamed TBoardSide value.
            return (TBoardSide)result;
        }

        public static void SetBodyProjection(this IPCB_ComponentBody pcb_componentbodyIntf, TBoardSide argValue) {
            // The int local makes the call bind to the interface's int overload. An int cannot
            // convert implicitly to TBoardSide, so the call does not resolve back to this
            // extension.
            int argValueLocalVariable = (int)argValue;
            pcb_componentbodyIntf.SetBodyProjection(argValueLocalVariable);
        }

        public static CoordPoint GetTextureCenter(this IPCB_ComponentBody pcb_componentbodyIntf) {
            object result = pcb_componentbodyIntf.Internal_GetTextureCenter();
            // Centre and size are read through separate accessors, but both arrive as ICoordPoint
            // and are wrapped the same way.
            return new CoordPoint(result as ICoordPoint);
        }

        public static CoordPoint GetTextureSize(this IPCB_ComponentBody pcb_componentbodyIntf) {
            object result = pcb_componentbodyIntf.Internal_GetTextureSize();
            return new CoordPoint(result as ICoordPoint);
        }

        public static void SetTextureCenter(this IPCB_ComponentBody pcb_componentbodyIntf, CoordPoint argValue) {
            ICoordPoint argValueLocalVariable = argValue;
            pcb_componentbodyIntf.SetTextureCenter(argValueLocalVariable);
        }

        public static void SetTextureSize(this IPCB_ComponentBody pcb_componentbodyIntf, CoordPoint argValue) {
            ICoordPoint argValueLocalVariable = argValue;
            pcb_componentbodyIntf.SetTextureSize(argValueLocalVariable);
        }

        public static IPCB_Model ModelFactory_FromFilename(this IPCB_ComponentBody pcb_componentbodyIntf, string argFileName, bool argWatchDirectory) {
            object result = pcb_componentbodyIntf.Internal_ModelFactory_FromFilename(argFileName, argWatchDirectory);
            return result as IPCB_Model;
        }

        public static IPCB_Model GetModel(this IPCB_ComponentBody pcb_componentbodyIntf) {
            object result = pcb_componentbodyIntf.Internal_GetModel();
            return result as IPCB_Model;
        }

        public static void SetModel(this IPCB_ComponentBody pcb_componentbodyIntf, IPCB_Model argValue) {
            // The model is passed as object to match the interface's untyped parameter, and a null
            // model is passed on as null.
            object argValueLocalVariable = argValue;
            pcb_componentbodyIntf.SetModel(argValueLocalVariable);
        }

        public static CoordPoint3D GetState_SnapPoint(this IPCB_ComponentBody pcb_componentbodyIntf, int argIndex) {
            object result = pcb_componentbodyIntf.Internal_GetState_SnapPoint(argIndex);
            // argIndex goes to the interface unchecked, and the 3D result is wrapped like the 2D
            // points above.
            return new CoordPoint3D(result as ICoordPoint3D);
        }

        public static void SetState_SnapPoint(this IPCB_ComponentBody pcb_componentbodyIntf, int argIndex, CoordPoint3D argPoint) {
            ICoordPoint3D argPointLocalVariable = argPoint;
            pcb_componentbodyIntf.SetState_SnapPoint(argIndex, argPointLocalVariable);
        }

        public static IPCB_Model ModelFactory_CreateCylinder(this IPCB_ComponentBody pcb_componentbodyIntf, int argRadius, int argHeight, uint argColor) {
            object result = pcb_componentbodyIntf.Internal_ModelFactory_CreateCylinder(argRadius, argHeight, argColor);
            return result as IPCB_Model;
        }

        public static IPCB_Model ModelFactory_CreateSphere(this IPCB_ComponentBody pcb_componentbodyIntf, int argRadius, uint argColor) {
            object result = pcb_componentbodyIntf.Internal_ModelFactory_CreateSphere(argRadius, argColor);
            return result as IPCB_Model;
        }

        public static IPCB_Model ModelFactory_CreateExtruded(this IPCB_ComponentBody pcb_componentbodyIntf, int argMinZ, int argMaxZ, uint argColor) {
            object result = pcb_componentbodyIntf.Internal_ModelFactory_CreateExtruded(argMinZ, argMaxZ, argColor);
            return result as IPCB_Model;
        }

        public static bool ModelFactory_UpdateModel(this IPCB_ComponentBody pcb_componentbodyIntf, int argRadius, int argHeight, T3DModelType argModelType) {
            // The model type is sent as its int value, and the interface's bool result is returned
            // as is.
            int argModelTypeLocalVariable = (int)argModelType;
            bool result = pcb_componentbodyIntf.ModelFactory_UpdateModel(argRadius, argHeight, argModelTypeLocalVariable);
            return result;
        }

        public static IPCB_Model ModelFactory_Create(this IPCB_ComponentBody pcb_componentbodyIntf, T3DModelType argModelType) {
            int argModelTypeLocalVariable = (int)argModelType;
            object result = pcb_componentbodyIntf.Internal_ModelFactory_Create(argModelTypeLocalVariable);
            return result as IPCB_Model;
        }

        public static IPCB_Axis AddAxis(this IPCB_ComponentBody pcb_componentbodyIntf) {
            object result = pcb_componentbodyIntf.Internal_AddAxis();
            return result as IPCB_Axis;
        }

        public static IPCB_Axis GetAxis(this IPCB_ComponentBody pcb_componentbodyIntf, int argIndex) {
            object result = pcb_componentbodyIntf.Internal_GetAxis(argIndex);
            return result as IPCB_Axis;
        }

        public static void ModelFactory_Destroy(this IPCB_ComponentBody pcb_componentbodyIntf, ref IPCB_Model argValue) {
            // The model goes into an object local because a ref argument must match the parameter
            // type exactly. After the call, the local, which the interface may have changed, is
            // cast back and written to argValue.
            object argValueLocalVariable = argValue;
            pcb_componentbodyIntf.ModelFactory_Destroy(ref argValueLocalVariable);
            // If the interface sets the reference to null, or to anything that is not an
            // IPCB_Model, the caller's variable becomes null.
            argValue = argValueLocalVariable as IPCB_Model;
        }

        public static void ModelFactory_Replace(this IPCB_ComponentBody pcb_componentbodyIntf, T3DModelType argModelType, ref IPCB_Model argValue) {
            int argModelTypeLocalVariable = (int)argModelType;
            // This is the same ref round trip as in ModelFactory_Destroy, with the model type also
            // sent as an int.
            object argValueLocalVariable = argValue;
            pcb_componentbodyIntf.ModelFactory_Replace(argModelTypeLocalVariable, ref argValueLocalVariable);
            argValue = argValueLocalVariable as IPCB_Model;
        }
    }
}
