/*
 * Reports how a flow run ended, where 0 means it did not run.
 */
namespace SCH
{
public enum TFlowRunResult
{
eFlowRun_DidNotRun = 0,
eFlowRun_Cancelled = 1,
eFlowRun_Failure = 2,
eFlowRun_Success = 3,
}
}
