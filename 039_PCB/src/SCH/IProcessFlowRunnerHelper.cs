/*
 * Passes a stage to a runner's FlowStageStarting, widening the IProcessFlow to object so that the
 * runner's own member is called.
 */
namespace SCH
{
    public static class IProcessFlowRunnerHelper
    {
        public static void FlowStageStarting(this SCH.IProcessFlowRunner processflowrunnerIntf, SCH.IProcessFlow argStage)
        {
            object dmproxy_temptargetargument_2 = argStage;
            processflowrunnerIntf.FlowStageStarting(dmproxy_temptargetargument_2);
        }
    }
}
