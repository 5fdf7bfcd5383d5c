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
	public static class ISpaceBallHelper
	{
		/// <summary>
		/// Listeners are handed over as plain objects, so removing one needs the same instance that
		/// was added.
		/// </summary>
		public static void RemoveListener(this EDP.ISpaceBall spaceballIntf, EDP.ISpaceBallListener argListener)
		{
			object i=(object)argListener;
			spaceballIntf.RemoveListener(i);
		}
		public static void AddListener(this EDP.ISpaceBall spaceballIntf, EDP.ISpaceBallListener argListener)
		{
			object i=(object)argListener;
			spaceballIntf.AddListener(i);
		}
	}
}
