/*
 * Typed extension methods for a 3D model. They replicate it, read and set its model type and
 * origin, and add it to an IOccWrapper view or assembly with a transformation and a name. The
 * model type crosses as an int, the origin as an ICoordPoint wrapped in a CoordPoint, and the
 * other objects as plain objects.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_ModelHelper
    {
      public static IPCB_Model I_Replicate(this IPCB_Model pcb_modelIntf)
      {
        // The replica is cast back to IPCB_Model, or becomes null if another type comes back.
        var impl = pcb_modelIntf.Internal_I_Replicate();
        return impl as IPCB_Model;
      }

      public static IPCB_Model I_ReplicateToGeneric(this IPCB_Model pcb_modelIntf)
      {
        // Same cast as I_Replicate, but through the model's separate Internal_I_ReplicateToGeneric
        // entry point.
        var impl = pcb_modelIntf.Internal_I_ReplicateToGeneric();
        return impl as IPCB_Model;
      }

      public static T3DModelType GetState_ModelType(this IPCB_Model pcb_modelIntf)
      {
        // The int from the model is converted to T3DModelType with a cast; no check on the value
        // is made here.
        int value = pcb_modelIntf.Internal_GetState_ModelType();
        return (T3DModelType)value;
      }

      /// <summary>
      ///Set primitive model type
      /// </summary>
      /// <param name="pcb_modelIntf"></param>
      /// <param name="argValue"></param>
      public static void SetState_ModelType(this IPCB_Model pcb_modelIntf, T3DModelType argValue)
      {
          var argi1 = (int) argValue;
          pcb_modelIntf.SetState_ModelType(argi1);
      }

      /// <summary>
      ///Model origin.  {X: MilsToCoord(300); Y: MilsToCoord(400)}
      /// </summary>
      /// <param name="pcb_modelIntf"></param>
      /// <returns></returns>
      public static CoordPoint GetOrigin(this IPCB_Model pcb_modelIntf)
      {
          // The raw point is cast to ICoordPoint and wrapped in a new CoordPoint for the caller.
          var impl = pcb_modelIntf.Internal_GetOrigin();
          return new CoordPoint(impl as ICoordPoint);
      }

      /// <summary>
      ///Model origin.  {X: MilsToCoord(300); Y: MilsToCoord(400)}
      /// </summary>
      /// <param name="pcb_modelIntf"></param>
      /// <param name="argValue"></param>
      public static void SetOrigin(this IPCB_Model pcb_modelIntf, CoordPoint argValue)
      {
          // The CoordPoint is cast to ICoordPoint, the form the model's SetOrigin takes.
          var argi1 = (ICoordPoint) argValue;
          pcb_modelIntf.SetOrigin(argi1);
      }

      public static void AddTo(this IPCB_Model pcb_modelIntf, IOccWrapper argViewWrapper, IPCB3D_Transformation argITransformation, string argName)
      {
        // The view wrapper and transformation are passed as plain objects, followed by the name
        // unchanged.
        var argi1 = (object) argViewWrapper;
        var argi2 = (object) argITransformation;
        pcb_modelIntf.AddTo(argi1, argi2, argName);
      }

      public static void AddToAssembly(this IPCB_Model pcb_modelIntf, IOccWrapper argViewWrapper, int argssemblyIndex, IPCB3D_Transformation argITransformation, string argName)
      {
        // The assembly index goes between the wrapper and the transformation, in the order the
        // model's AddToAssembly takes.
        var argi1 = (object) argViewWrapper;
        var argi2 = (object) argITransformation;
        pcb_modelIntf.AddToAssembly(argi1, argssemblyIndex, argi2, argName);
      }

    }
}
