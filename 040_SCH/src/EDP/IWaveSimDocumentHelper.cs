/*
 * Typed wrappers for building and querying a wave simulation document: rows by index, types by
 * name, signals by name or unique id, and signal groups. Creation calls pass names, type names and
 * style names straight through. Only the type kind enum is converted to int, and only the group is
 * converted to object. Each result is narrowed with as, so a mismatch gives null.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IWaveSimDocumentHelper
	{
		public static IWaveRow GetProperty_Row(this EDP.IWaveSimDocument wavesimdocumentIntf, int argIndex)
		{
			return wavesimdocumentIntf.Internal_GetProperty_Row(argIndex) as IWaveRow;
		}
		public static IWaveType AddType(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName, EDP.TWaveTypeKind argTypeKind)
		{
			int i=(int)argTypeKind;
			return wavesimdocumentIntf.Internal_AddType(argName, i) as IWaveType;
		}
		/// <summary>
		/// Looks up by name a type that AddType may have created; the interface result is narrowed
		/// to IWaveType.
		/// </summary>
		public static IWaveType GetType(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName)
		{
			return wavesimdocumentIntf.Internal_GetType(argName) as IWaveType;
		}
		public static IWaveSignal AppendSignal(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName, System.String argTypeName, System.String argStyleName)
		{
			return wavesimdocumentIntf.Internal_AppendSignal(argName, argTypeName, argStyleName) as IWaveSignal;
		}
		public static IWaveSignal AddSignal(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName, System.String argTypeName)
		{
			return wavesimdocumentIntf.Internal_AddSignal(argName, argTypeName) as IWaveSignal;
		}
		/// <summary>
		/// argLeft and argRight are passed as given; this wrapper does no check on their order or
		/// range.
		/// </summary>
		public static IWaveSignal AddSignalUnc(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName, System.String argTypeName, int argLeft, int argRight)
		{
			return wavesimdocumentIntf.Internal_AddSignalUnc(argName, argTypeName, argLeft, argRight) as IWaveSignal;
		}
		public static IWaveSignal GetSignal(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName)
		{
			return wavesimdocumentIntf.Internal_GetSignal(argName) as IWaveSignal;
		}
		public static IWaveSignal GetSignalByUid(this EDP.IWaveSimDocument wavesimdocumentIntf, int argUniqueId)
		{
			return wavesimdocumentIntf.Internal_GetSignalByUid(argUniqueId) as IWaveSignal;
		}
		public static IWaveSignalGroup AddSignalGroup(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName, System.String argStyleName)
		{
			return wavesimdocumentIntf.Internal_AddSignalGroup(argName, argStyleName) as IWaveSignalGroup;
		}
		/// <summary>
		/// The group is upcast to object, and the new signal is added by name with its own style
		/// name.
		/// </summary>
		public static IWaveSignal AddSignalToGroup(this EDP.IWaveSimDocument wavesimdocumentIntf, System.String argName, EDP.IWaveSignalGroup argGroup, System.String argStyleName)
		{
			object i=(object)argGroup;
			return wavesimdocumentIntf.Internal_AddSignalToGroup(argName, i, argStyleName) as IWaveSignal;
		}
	}
}
