/*
 * A dispatch interface for a module that creates, counts, lists and destroys documents and views,
 * takes idle and notification callbacks, and exposes its client, command launcher, handle and
 * process control. Documents and views are each read as a count plus an indexed hidden getter.
 * Every Internal_ member passes or returns untyped COM objects that the caller casts. Calls bind
 * by DispId, which is numbered 116 to 134 here, so changing any number breaks the calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerModule
	{

		#region COM Interface Wrapper Methods

		[DispId(116)]
		void ApplicationIdle();

		[DispId(117)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ReceiveNotification(object argNotification);

		[DispId(118)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateDocument(string argKind, string argFileName);

		[DispId(119)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void DestroyDocument(object argDocument);

		[DispId(120)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetClient();

		[DispId(121)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCommandLauncher();

		[DispId(122)]
		int GetDocumentCount();

		[DispId(123)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetDocuments(int argIndex);

		[DispId(124)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetHandle();

		[DispId(125)]
		string GetModuleName();

		[DispId(126)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetProcessControl();

		[DispId(127)]
		int GetViewCount();

		[DispId(128)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetViews(int argIndex);

		[DispId(129)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateOptionsView(string argName);

		[DispId(130)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateServerView(string argName);

		[DispId(131)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateServerDocView(string argName, object argDocument);

		/// <summary>
		/// Counterpart of AddServerView, and both take the view as an untyped object.
		/// </summary>
		[DispId(132)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveServerView(object argView);

		[DispId(133)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddServerView(object argView);

		/// <summary>
		/// Takes the same kind and file name as Internal_CreateDocument, plus a flag for whether
		/// the new document shows in the tree.
		/// </summary>
		[DispId(134)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateDocumentShowOrHide(string argKind, string argFileName, bool argShowInTree);

		#endregion

	}
}
