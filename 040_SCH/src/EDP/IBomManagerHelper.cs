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
	public static class IBomManagerHelper
	{
		public static EDP.IBomManagerOptions GetOptions(this EDP.IBomManager bommanagerIntf)
		{
			return bommanagerIntf.Internal_GetOptions() as EDP.IBomManagerOptions;
		}
		public static EDP.IBomSchema GetSchema(this EDP.IBomManager bommanagerIntf)
		{
			return bommanagerIntf.Internal_GetSchema() as EDP.IBomSchema;
		}
		/// <summary>
		/// The encoding enum is passed as its int value.
		/// </summary>
		public static void ExportSchemaEncoding(this EDP.IBomManager bommanagerIntf, System.String argExporterName, System.String argFileName, EDP.TBomExportEncoding argEncoding)
		{
			int i=(int)argEncoding;
			bommanagerIntf.ExportSchemaEncoding(argExporterName, argFileName, i);
		}
	}
}
