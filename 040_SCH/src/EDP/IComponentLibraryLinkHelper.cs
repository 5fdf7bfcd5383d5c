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
	public static class IComponentLibraryLinkHelper
	{
		/// <summary>
		/// The library identifier kind crosses as an int in both directions, matching the
		/// ILibraryInterface wrappers.
		/// </summary>
		public static EDP.TLibIdentifierKind DM_LibIdentifierKind(this EDP.IComponentLibraryLink componentlibrarylinkIntf)
		{
			return (EDP.TLibIdentifierKind)(componentlibrarylinkIntf.Internal_DM_LibIdentifierKind());
		}
		public static void DM_SetLibIdentifierKind(this EDP.IComponentLibraryLink componentlibrarylinkIntf, EDP.TLibIdentifierKind argValue)
		{
			int i=(int)argValue;
			componentlibrarylinkIntf.DM_SetLibIdentifierKind(i);
		}
	}
}
