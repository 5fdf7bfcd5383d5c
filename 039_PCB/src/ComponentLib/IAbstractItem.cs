/*
 * Declares the dispatch interface that groups and component definitions extend. It holds an ID
 * string, a parent group, model choices, parameters, a lookup of a parameter by name, and an
 * integer state index. Members that hand back untyped objects are hidden from IntelliSense through
 * EditorBrowsable and are bound by their DispId numbers.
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
	public interface IAbstractItem : IGloballyIdentifiedObject, IAbstractObject
	{
		[DispId(510529)]
		string GetID();

		[DispId(510530)]
		void SetId(string argValue);

		[DispId(510531)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetParentGroup();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510532)]
		void SetParentGroup(object argValue);

		[DispId(510533)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_ModelChoices();

		[DispId(510534)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_Parameters();

		[DispId(510535)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_FindParameterByName(string argName);

		[DispId(510536)]
		int GetStateIndex();

		[DispId(510537)]
		void SetStateIndex(int argValue);

	}
}
