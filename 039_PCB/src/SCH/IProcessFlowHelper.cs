/*
 * Runs and inspects a tree of process flow stages. The Run methods widen an IProcessFlowRunner to
 * object, call the stage's matching Internal_ member, and cast its int to TFlowRunResult with no
 * range check. Stages link to a parent, to indexed children and to indexed dependencies, each set
 * and read back through the stage itself using object widening and as casts.
 * IProcessFlowRunnerHelper.FlowStageStarting is the member on the runner side that takes a stage.
 */
namespace SCH
{
    public static class IProcessFlowHelper
    {
        /// <summary>
        /// The four Run variants differ only in which Internal_ member receives the runner, and
        /// each yields a TFlowRunResult, the same type that LastRunResult reads later.
        /// </summary>
        public static SCH.TFlowRunResult Run(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlowRunner argRunner)
        {
            object dmproxy_temptargetargument_2 = argRunner;
            int dmproxy_result = processflowIntf.Internal_Run(dmproxy_temptargetargument_2);
            return (SCH.TFlowRunResult)(dmproxy_result);
        }

        public static SCH.TFlowRunResult RunIfOutOfDate(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlowRunner argRunner)
        {
            object dmproxy_temptargetargument_2 = argRunner;
            int dmproxy_result = processflowIntf.Internal_RunIfOutOfDate(dmproxy_temptargetargument_2);
            return (SCH.TFlowRunResult)(dmproxy_result);
        }

        public static SCH.TFlowRunResult RunAll(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlowRunner argRunner)
        {
            object dmproxy_temptargetargument_2 = argRunner;
            int dmproxy_result = processflowIntf.Internal_RunAll(dmproxy_temptargetargument_2);
            return (SCH.TFlowRunResult)(dmproxy_result);
        }

        public static SCH.TFlowRunResult RunWholeStage(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlowRunner argRunner)
        {
            object dmproxy_temptargetargument_2 = argRunner;
            int dmproxy_result = processflowIntf.Internal_RunWholeStage(dmproxy_temptargetargument_2);
            return (SCH.TFlowRunResult)(dmproxy_result);
        }

        /// <summary>
        /// FlowState uses TProcessFlowState, not TFlowRunResult, so its result cannot be compared
        /// directly with run results.
        /// </summary>
        public static SCH.TProcessFlowState FlowState(this SCH.IProcessFlow processflowIntf)
        {
            int dmproxy_result = processflowIntf.Internal_FlowState();
            return (SCH.TProcessFlowState)(dmproxy_result);
        }

        /// <summary>
        /// Returns another IProcessFlow, or null when the stage returns null or an object of
        /// another type.
        /// </summary>
        public static SCH.IProcessFlow RunningStage(this SCH.IProcessFlow processflowIntf)
        {
            object dmproxy_result = processflowIntf.Internal_RunningStage();
            return dmproxy_result as SCH.IProcessFlow;
        }

        public static SCH.TFlowRunResult LastRunResult(this SCH.IProcessFlow processflowIntf)
        {
            int dmproxy_result = processflowIntf.Internal_LastRunResult();
            return (SCH.TFlowRunResult)(dmproxy_result);
        }

        public static SCH.IProcessFlow GetParentStage(this SCH.IProcessFlow processflowIntf)
        {
            object dmproxy_result = processflowIntf.Internal_GetParentStage();
            return dmproxy_result as SCH.IProcessFlow;
        }

        /// <summary>
        /// Only forwards to the stage's own SetParentStage; adding this stage to the parent's
        /// children is a separate AddChildStage call on the parent.
        /// </summary>
        public static void SetParentStage(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlow argStage)
        {
            object dmproxy_temptargetargument_2 = argStage;
            processflowIntf.SetParentStage(dmproxy_temptargetargument_2);
        }

        /// <summary>
        /// Children and dependencies are read by int index, and GetChildStage and GetDependency
        /// leave range checks to the stage.
        /// </summary>
        public static SCH.IProcessFlow GetChildStage(this SCH.IProcessFlow processflowIntf, int argIndex)
        {
            object dmproxy_result = processflowIntf.Internal_GetChildStage(argIndex);
            return dmproxy_result as SCH.IProcessFlow;
        }

        public static void AddChildStage(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlow argStage)
        {
            object dmproxy_temptargetargument_2 = argStage;
            processflowIntf.AddChildStage(dmproxy_temptargetargument_2);
        }

        public static SCH.IProcessFlow GetDependency(this SCH.IProcessFlow processflowIntf, int argIndex)
        {
            object dmproxy_result = processflowIntf.Internal_GetDependency(argIndex);
            return dmproxy_result as SCH.IProcessFlow;
        }

        public static void AddDependency(this SCH.IProcessFlow processflowIntf, SCH.IProcessFlow argStage)
        {
            object dmproxy_temptargetargument_2 = argStage;
            processflowIntf.AddDependency(dmproxy_temptargetargument_2);
        }
    }
}
