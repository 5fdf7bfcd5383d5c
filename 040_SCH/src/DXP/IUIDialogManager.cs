/*
 * A dispatch interface that shows error, warning and info messages and asks yes/no or OK/cancel
 * questions, each call taking the text and then the caption.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IUIDialogManager
	{

		#region COM Interface Wrapper Methods

		[DispId(5067)]
		void ShowError(string argText, string argCaption);

		[DispId(5068)]
		void ShowWarning(string argText, string argCaption);

		[DispId(5069)]
		void ShowInfo(string argText, string argCaption);

		[DispId(5070)]
		bool ConfirmNoYes(string argText, string argCaption);

		[DispId(5071)]
		bool ConfirmOKCancel(string argText, string argCaption);

		/// <summary>
		/// The three-way confirm returns an int rather than a bool, and it is hidden from code
		/// completion.
		/// </summary>
		[DispId(5134)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_ConfirmNoYesCancel(string argText, string argCaption);

		#endregion

	}
}
