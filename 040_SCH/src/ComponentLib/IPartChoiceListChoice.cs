/*
 * Links a part choice to a part choice list link. The link is read and written as an untyped
 * object through Internal_GetPartChoiceListLink and SetPartChoiceListLink, which IDispatch binds
 * by DispId.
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
	public interface IPartChoiceListChoice : IAbstractObject
	{
		[
			DispId(510622),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		object Internal_GetPartChoiceListLink();

		[
			DispId(510623),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		void SetPartChoiceListLink(object argValue);
	}
}
