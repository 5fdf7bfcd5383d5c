/*
 * Declares the dispatch interface of the component library manager, the entry point for finding or
 * creating library documents by file name and for getting the current one. It also repeats the
 * library document's object factory and adds template and template parameter creation. Each get
 * and create result comes back as an untyped object, which the matching helper class casts to its
 * interface.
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
	public interface IComponentLibraryManager
	{
		[DispId(510660)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetComponentLibraryByFileName(string argFileName);

		[DispId(510661)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetCurrentComponentLibrary();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510662)]
		object internal_CreateComponentLibrary(string argFileName);

		[DispId(510663)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateComponentSet();

		[DispId(510664)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateModelLink();

		[DispId(510665)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateModelChoice();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510666)]
		object internal_CreateRequiredParameter();

		[DispId(510667)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateRequiredModel();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510668)]
		object internal_CreateParameter();

		[DispId(510669)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateGroup();

		[DispId(510670)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_CreateComponentDefinition();

		[DispId(510671)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void DestroyAbstractObject(object argbstractObject);

		/// <summary>
		/// These two DispIds lie apart from the manager's other numbers; because dispatch binds by
		/// number, they must stay as declared to keep reaching the template members.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510833)]
		object internal_CreateTemplate();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(510834)]
		object internal_CreateTemplateParameter();
	}
}
