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
	public static class IBomManagerOptionsHelper
	{
		public static EDP.TBomIncludeNotFitted GetIncludeNotFitted2(this EDP.IBomManagerOptions bommanageroptionsIntf)
		{
			// The suffix 2 members exchange the enum as an int in both directions.
			return (EDP.TBomIncludeNotFitted)(bommanageroptionsIntf.Internal_GetIncludeNotFitted2());
		}
		public static void SetIncludeNotFitted2(this EDP.IBomManagerOptions bommanageroptionsIntf, EDP.TBomIncludeNotFitted argValue)
		{
			int i=(int)argValue;
			bommanageroptionsIntf.SetIncludeNotFitted2(i);
		}
	}
}
