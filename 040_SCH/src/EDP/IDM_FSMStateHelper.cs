/*
 * Returns a state's output transition at an index as IDM_FSMTransition, or null on a type
 * mismatch.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IDM_FSMStateHelper
	{
		public static EDP.IDM_FSMTransition DM_OutputTransition(this EDP.IDM_FSMState dm_fsmstateIntf, int argIndex)
		{
			return dm_fsmstateIntf.Internal_DM_OutputTransition(argIndex) as EDP.IDM_FSMTransition;
		}
	}
}
