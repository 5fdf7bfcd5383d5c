using System;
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
	public static class IGeneratedPageMetafile2Helper
	{
		/// <summary>
		/// The handle comes back as an object and is converted to UIntPtr by UIntPtrHelper, so the
		/// conversion rules live there, not here.
		/// </summary>
		public static UIntPtr GetMetafileHandle(this EDP.IGeneratedPageMetafile2 generatedpagemetafile2Intf)
		{
			return UIntPtrHelper.FromObject(generatedpagemetafile2Intf.Internal_GetMetafileHandle());
		}
	}
}
