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
	public static class ISpaceBallListenerHelper
	{
		public static void DoSensorInput(this EDP.ISpaceBallListener spaceballlistenerIntf, EDP.SpaceBallVector argTranslation, EDP.SpaceBallVector argxis, float argngle)
		{
			// These explicit casts turn the vector values into ISpaceBallVector; the angle goes
			// through as is.
			EDP.ISpaceBallVector i=(EDP.ISpaceBallVector)argTranslation;
			EDP.ISpaceBallVector j=(EDP.ISpaceBallVector)argxis;
			spaceballlistenerIntf.DoSensorInput(i, j, argngle);
		}
	}
}
