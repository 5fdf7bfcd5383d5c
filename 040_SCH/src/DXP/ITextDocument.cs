/*
 * A dispatch interface to a text editor document. It covers line access and saving, cursor and
 * jump navigation, selection, masking and highlighting, text replacement, refreshing preferences
 * and syntax, and read-only and modified-state checks. Positions are passed as separate integers:
 * x and y pairs, or column, line, length and height.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITextDocument
		{

		#region COM Interface Wrapper Methods

		[DispId(989)]
		int LineCount();

		/// <summary>
		/// Unlike SetLine, the line text comes back through a ref string rather than as a return
		/// value, so C# requires the caller's variable to be assigned before the call.
		/// </summary>
		[DispId(990)]
		void GetLine(int argIndex, ref string argValue);

		[DispId(991)]
		void SetLine(int argIndex, string argValue);

		[DispId(992)]
		void SaveToFile(string argFileName);

		[DispId(993)]
		int CurrentLineNumber();

		[DispId(994)]
		void ReceivePreferencesChanged();

		[DispId(995)]
		void SendPreferencesChanged();

		[DispId(996)]
		void SetFocus();

		[DispId(997)]
		void JumpTo(int argX, int argY, bool argCentered);

		[DispId(998)]
		void JumpToOffset(int argOffset);

		[DispId(999)]
		void MarkWordRight();

		[DispId(1000)]
		void MarkLine();

		[DispId(1001)]
		void MaskBlock(int argColumn, int argLine, int argLength, int argHeight);

		[DispId(1002)]
		void SelectBlock(int argColumn, int argLine, int argLength, int argHeight);

		[DispId(1003)]
		void ClearMask();

		[DispId(1004)]
		void ClearSelection();

		[DispId(1005)]
		void ClearGraph();

		[DispId(1006)]
		bool GetModifiedSinceAction();

		[DispId(1007)]
		void SetModifiedSinceAction(bool argValue);

		[DispId(1008)]
		bool IsReadOnly();

		[DispId(1009)]
		void HighlightFoundRect(int argX1, int argY1, int argX2, int argY2);

		[DispId(1010)]
		void TempHighlightLine(int argIndex, string argStyleName);

		[DispId(1011)]
		void ReplaceText(int argX, int argY, int argLen, string argNewText);

		/// <summary>
		/// Both coordinates come back through out parameters.
		/// </summary>
		[DispId(1012)]
		void GetCursorPosition(out int argPosX, out int argPosY);

		/// <summary>
		/// A hidden variant of GetTextAtCursor that passes an ITransportSet of delimiters to
		/// exclude, which is an IUnknown interface rather than a dispatch one.
		/// </summary>
		[DispId(1013)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		string GetTextAtCursorEx(ITransportSet argExcludeDelimiters);

		[DispId(1014)]
		void ImportEditorSettingsFromTasking(bool argSendNotification);

		[DispId(1015)]
		void ImportEditorSettingsFromVisualStudio(bool argSendNotification);

		[DispId(1016)]
		bool GetLineVisibility(int argIndex);

		[DispId(1017)]
		string GetWideText();

		[DispId(1018)]
		void UpdateSyntax();

		[DispId(1019)]
		bool IsSelectedTextPresent();

		[DispId(1020)]
		string GetSelectedText();

		[DispId(1021)]
		void BeginUpdate();

		[DispId(1022)]
		void EndUpdate();

		[DispId(1856)]
		string GetTextAtCursor();

		#endregion

	}
}
