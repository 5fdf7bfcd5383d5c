/*
 * Gives a flow's state, with up to date at 0 and none last at 5.
 */
namespace SCH
{
public enum TFlowState
{
eState_UpToDate = 0,
eState_OutOfDate = 1,
eState_Failed = 2,
eState_Missing = 3,
eState_Running = 4,
eState_None = 5,
}
}
