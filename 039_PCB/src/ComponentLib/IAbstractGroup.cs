/*
 * Declares a late-bound COM interface for a group in the component library. It gets and sets a
 * naming scheme and a path string, and reads or replaces its component set, sub-groups and
 * component definitions as untyped objects. Calls are dispatched by DispId through IDispatch, so
 * each attribute's number, not the member's name or order, picks the host member that runs.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAbstractGroup : IAbstractItem, IGloballyIdentifiedObject, IAbstractObject
	{
		[DispId(510539)]
		string GetItemNamingScheme();

		[DispId(510540)]
		void SetItemNamingScheme(string argValue);

		[DispId(510541)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetComponentSet();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510542)]
		void SetComponentSet(object argValue);

		[DispId(510543)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_Groups();

		[DispId(510544)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_ComponentDefinitions();

		[DispId(510545)]
		string GetPath();

		[DispId(510546)]
		void SetPAth(string argValue);

	}
}
