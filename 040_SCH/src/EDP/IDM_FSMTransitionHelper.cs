using DXP;
using Cylelor.Collections;
using Cylelor.Collections.Interfaces;
using Cylelor.Common;
using Cylelor.Common.Interfaces;
using Cylelor.Controls;
using Cylelor.Controls.Interfaces;
using System.Drawing.Design;
using Cylelor.SDK.Interfaces.IEditor.Sch;
using Cylelor.SDK.Interfaces.IEditor.WaveSchComponents;
using Cylelor.SDK.Interfaces.General;
using Cylelor.Design.Interfaces;
using Cylelor.PCB.Interfaces;

namespace EDP
{
	public static class IDM_FSMTransitionHelper
	{
		/// <summary>
		/// Both ends of a transition are typed with "as", so a missing or mistyped state comes back
		/// as null.
		/// </summary>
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
