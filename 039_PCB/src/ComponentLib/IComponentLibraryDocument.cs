/*
 * Declares the dispatch interface of an open component library document. It holds the document's
 * component set and acts as a factory for library objects: each internal_Create member returns an
 * untyped object of the kind its name gives, such as a model link, parameter, part choice, group
 * or component definition. DestroyAbstractObject takes such an object back, and
 * UpdateItemToLatestRevision is keyed by an item GUID string.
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
	public interface IComponentLibraryDocument
	{
		[DispId(510644)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetComponentSet();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510645)]
		void SetComponentSet(object argValue);

		[DispId(510646)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateModelLink();

		[DispId(510647)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateModelChoice();

		[DispId(510648)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateRequiredParameter();

		[DispId(510649)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateRequiredModel();

		[DispId(510650)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateParameter();

		[DispId(510651)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreatePartChoice();

		[DispId(510652)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreatePartChoiceListChoice();

		[DispId(510653)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreatePartChoiceListLink();

		[DispId(510654)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateGroup();

		[DispId(510655)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateComponentDefinition();

		[DispId(510656)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateComponentSet();

		[DispId(510657)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void DestroyAbstractObject(object argbstractObject);

		/// <summary>
		/// The string is passed by ref, so the host can replace it and the caller's variable holds
		/// the new value after the call; a literal cannot be passed here.
		/// </summary>
		[DispId(510658)]
		void Refresh(ref string argParameters);

		[DispId(510659)]
		void UpdateItemToLatestRevision(string argItemGUID);
	}
}
