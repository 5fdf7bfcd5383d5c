/*
 * Extension methods translate between TFlowRunResult and the Int32 values used by
 * IProcessFlow_Internal. The two run methods pass an IProcessFlowRunner as an object reference and
 * cast the returned number back to TFlowRunResult. RegisterChildRunResult sends a result the other
 * way, as its number.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IProcessFlow_InternalHelper
    {
        public static TFlowRunResult Internal_Run(this IProcessFlow_Internal processflow_internalIntf, System.Boolean argForceLastStage, System.Boolean argForceThisStage, System.Boolean argForceAllStages, IProcessFlowRunner argRunner)
        {
            object _argRunner = (object)argRunner;
            // The three force flags reach Internal_Internal_Run in the same order, and casting the
            // returned Int32 does not confirm that it is a named TFlowRunResult member.
            System.Int32 obj = processflow_internalIntf.Internal_Internal_Run(argForceLastStage, argForceThisStage, argForceAllStages, _argRunner);
            return (TFlowRunResult)obj;
        }

        public static void RegisterChildRunResult(this IProcessFlow_Internal processflow_internalIntf, TFlowRunResult argResult)
        {
            System.Int32 _argResult = (System.Int32)argResult;
            processflow_internalIntf.RegisterChildRunResult(_argResult);
        }

        public static TFlowRunResult Dependencies_Run(this IProcessFlow_Internal processflow_internalIntf, System.Boolean argForce, IProcessFlowRunner argRunner)
        {
            object _argRunner = (object)argRunner;
            System.Int32 obj = processflow_internalIntf.Internal_Dependencies_Run(argForce, _argRunner);
            return (TFlowRunResult)obj;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
