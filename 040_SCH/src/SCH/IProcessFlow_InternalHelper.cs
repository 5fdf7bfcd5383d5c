/*
 * Typed entry points into a process flow. Internal_Run and Dependencies_Run pass the runner as an
 * object along with their force flags, then cast the raw outcome to TFlowRunResult.
 * RegisterChildRunResult goes the other way: it turns a TFlowRunResult into its integer value
 * before handing it to the flow.
 */
using SCH;

namespace SCH
{
public static class IProcessFlow_InternalHelper
{
    /// <summary>
    /// The three force flags are forwarded unchanged and in the same order, so swapping arguments
    /// here would silently change which stages are forced.
    /// </summary>
    public static TFlowRunResult Internal_Run(this IProcessFlow_Internal processflow_internalIntf, System.Boolean argForceLastStage, System.Boolean argForceThisStage, System.Boolean argForceAllStages, IProcessFlowRunner argRunner)
    {
        object i = argRunner;
        return (TFlowRunResult)processflow_internalIntf.Internal_Internal_Run(argForceLastStage, argForceThisStage, argForceAllStages, i);
    }

    public static void RegisterChildRunResult(this IProcessFlow_Internal processflow_internalIntf, TFlowRunResult argResult)
    {
        int i = (int)argResult;
        processflow_internalIntf.RegisterChildRunResult(i);
    }

    public static TFlowRunResult Dependencies_Run(this IProcessFlow_Internal processflow_internalIntf, System.Boolean argForce, IProcessFlowRunner argRunner)
    {
        object i = argRunner;
        return (TFlowRunResult)processflow_internalIntf.Internal_Dependencies_Run(argForce, i);
    }


}
}
