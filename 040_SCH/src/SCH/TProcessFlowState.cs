/*
 * Gives a process flow state; unlike TFlowState it has no failed or running value, so missing is 2
 * here and none is 3.
 */
namespace SCH
{
public enum TProcessFlowState
{
eFlowState_UpToDate = 0,
eFlowState_OutOfDate = 1,
eFlowState_Missing = 2,
eFlowState_None = 3,
}
}
