/*
 * A dispatch interface for a view tied to a document, combining IExternalForm and IServerView with
 * owner lookup, auto-zoom and a status bar refresh.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerDocumentView : IExternalForm, IServerView
	{

		#region COM Interface Wrapper Methods

		/// <summary>
		/// Returns an untyped COM object that callers must cast, and the EditorBrowsable attribute
		/// hides it from code completion.
		/// </summary>
		[DispId(113)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetOwnerDocument();

		[DispId(114)]
		void PerformAutoZoom();

		[DispId(115)]
		void UpdateStatusBar();

		#endregion

	}
}
