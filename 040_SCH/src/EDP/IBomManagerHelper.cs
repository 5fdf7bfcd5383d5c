/*
 * Typed access to a BOM manager's options and schema, and an export call that casts the encoding
 * enum to int. The schema leads to components, parameter definitions and totals through
 * IBomSchemaHelper.
 */
using System;
using DXP;
using System.Drawing.Design;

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
		public static void ExportSchemaEncoding(this EDP.IBomManager bommanagerIntf, System.String argExporterName, System.String argFileName, EDP.TBomExportEncoding argEncoding)
		{
			int i=(int)argEncoding;
			bommanagerIntf.ExportSchemaEncoding(argExporterName, argFileName, i);
		}
	}
}
