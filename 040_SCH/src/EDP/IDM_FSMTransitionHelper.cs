/*
 * Typed from and to states of a transition. Together with DM_OutputTransition, a caller can walk
 * from state to transition to state.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IDM_FSMTransitionHelper
	{
		public static EDP.IDM_FSMState DM_FromState(this EDP.IDM_FSMTransition dm_fsmtransitionIntf)
		{
			return dm_fsmtransitionIntf.Internal_DM_FromState() as EDP.IDM_FSMState;
		}
		public static EDP.IDM_FSMState DM_ToState(this EDP.IDM_FSMTransition dm_fsmtransitionIntf)
		{
			return dm_fsmtransitionIntf.Internal_DM_ToState() as EDP.IDM_FSMState;
		}
	}
}
