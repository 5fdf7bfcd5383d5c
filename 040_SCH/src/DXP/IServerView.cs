/*
 * A dispatch interface for a view that extends IExternalForm: it reports whether the view is a
 * panel and gives its name, and it saves and restores the view's state as strings.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerView : IExternalForm
	{

		#region COM Interface Wrapper Methods

		[DispId(60)]
		bool GetIsPanel();

		[DispId(61)]
		string GetViewName();

		[DispId(62)]
		string GetViewState();

		[DispId(63)]
		void SetViewState(string argstate);

		[DispId(64)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ReceiveNotification(object argNotification);

		/// <summary>
		/// Favorites state has its own string getter and setter, separate from GetViewState and
		/// SetViewState, and the getter takes a flag.
		/// </summary>
		[DispId(65)]
		string GetFavoritesViewState(bool argAddFavoriteView);

		[DispId(66)]
		void SetFavoritesViewState(string argstate);

		#endregion

	}
}
