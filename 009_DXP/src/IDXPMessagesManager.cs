/*
 * Writes to and clears the message list. Messages are added with a class, text, source, document,
 * image index and two callback pairs, and are removed by class, by document path, by index or all
 * at once. They are read back by count and index. The update and preserve calls are Begin/End
 * pairs by name, and nothing in this declaration makes callers keep them balanced. Dispatch is by
 * DispId, so those numbers must stay as they are.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDXPMessagesManager
    {
		/// <summary>
		/// The arguments are passed by position over dispatch, so reordering these ten parameters
		/// here would send values into the wrong slots on the host side.
		/// </summary>
		[DispId(439)]
		void AddMessage(
			string argMessageClass,
			string argMessageText,
			string argMessageSource,
			string argMessageDocument,
			string argMessageCallBackProcess,
			string argMessageCallBackParameters,
			int argImageIndex,
			bool argReplaceLastMessageIfSameClass,
			string argMessageCallBackProcess2,
			string argMessageCallBackParameters2);
		[DispId(440)]
		void AddMessageParametric(
			string argMessageParams,
			string argMessageCallBackParameters);
		[DispId(441)]
		void ClearMessages();
		[DispId(442)]
		void ClearMessagesOfClass(string argMsgClass);
		[DispId(443)]
		void ClearMessagesForDocument(string argDocumentPath);
		[DispId(444)]
		void ClearMessageByIndex(int argIndex);
		[DispId(445)]
		void BeginUpdate();
		[DispId(446)]
		void EndUpdate();
		[DispId(447)]
		int MessagesCount();
		[DispId(448)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Messages(int argIndex);
		[DispId(449)]
		void BeginPreserve();
		[DispId(450)]
		void EndPreserve();

		[DispId(451)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetMaxErrorLevel();

		/// <summary>
		/// Takes the same ten arguments as AddMessage in the same order, then a trailing details
		/// object.
		/// </summary>
		[DispId(2534)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		void AddMessage2(
			string argMessageClass,
			string argMessageText,
			string argMessageSource,
			string argMessageDocument,
			string argMessageCallBackProcess,
			string argMessageCallBackParameters,
			int argImageIndex,
			bool argReplaceLastMessageIfSameClass,
			string argMessageCallBackProcess2,
			string argMessageCallBackParameters2,
			object argDetails);
    }
}
