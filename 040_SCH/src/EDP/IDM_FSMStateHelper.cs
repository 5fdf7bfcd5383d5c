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
	public static class IDM_FSMStateHelper
	{
		public static EDP.IDM_FSMTransition DM_OutputTransition(this EDP.IDM_FSMState dm_fsmstateIntf, int argIndex)
		{
			// The index goes through unchecked, and a result that is not a transition comes back
			// as null.
			return dm_fsmstateIntf.Internal_DM_OutputTransition(argIndex) as EDP.IDM_FSMTransition;
		}
	}
}
