/*
 * Declares the dispatch interface for a component definition. It is an item that also carries an
 * item HRID, a revision ID and a revision GUID as strings, an item naming scheme that can only be
 * read, and a part choice list choice passed as an untyped object. Its ID, parent group and
 * parameters come from the inherited item interface.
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
	public interface IComponentDefinition : IAbstractItem, IGloballyIdentifiedObject, IAbstractObject
	{
		[DispId(510624)]
		string GetItemHRID();

		[DispId(510625)]
		void SetItemHRID(string argValue);

		[DispId(510626)]
		string GetRevisionId();

		[DispId(510627)]
		void SetRevisionId(string argValue);

		[DispId(510628)]
		string GetRevisionGUID();

		[DispId(510629)]
		void SetRevisionGUID(string argValue);

		[DispId(510630)]
		string GetItemNamingScheme();

		[DispId(510631)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object internal_GetPartChoiceListChoice();

		[DispId(510632)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetPartChoiceListChoice(object argValue);

	}
}
