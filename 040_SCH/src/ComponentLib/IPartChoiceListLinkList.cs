/*
 * Lists part choice list links, and also stores an item naming scheme string and a parent group
 * object. Each member is bound through IDispatch by its DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IPartChoiceListLinkList : ComponentLib.IAbstractObjectList
	{
		[
			DispId(510635)
		]
		string GetItemNamingScheme();

		[
			DispId(510636)
		]
		void SetItemNamingScheme(string argValue);

		/// <summary>
		/// The parent group comes back as object, and SetParentGroup takes the same untyped value,
		/// so neither side is type-checked at compile time.
		/// </summary>
		[
			DispId(510637),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetParentGroup();

		[
			DispId(510638),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetParentGroup(object argValue);

		[
			DispId(510639),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		int Add(object argItem);

		/// <summary>
		/// Callers reach the item count through the name Count_1; IDispatch binds it by its DispId
		/// only.
		/// </summary>
		[
			DispId(510640)
		]
		int Count_1();

		[
			DispId(510641),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_Get(int argI);

		[
			DispId(514087)
		]
		void Delete(int argI);
	}
}
