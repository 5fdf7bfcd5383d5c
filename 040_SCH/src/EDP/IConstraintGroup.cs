/*
 * Dispatch interface for a group of constraints tied to a target and a source, each given as a
 * kind string and an ID string. The constraints are read by index through a hidden getter
 * returning object, alongside DM_ConstraintCount.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IConstraintGroup : IDMObject
	{
		[DispId(500556)]
		string DM_TargetKindString();

		[DispId(500557)]
		string DM_TargetId();

		[DispId(500558)]
		int DM_ConstraintCount();

		[DispId(500559)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_DM_Constraints(int argIndex);

		[DispId(500560)]
		string DM_SourceKindString();

		[DispId(500561)]
		string DM_SourceId();
	}
}
