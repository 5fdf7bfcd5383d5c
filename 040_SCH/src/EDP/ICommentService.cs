/*
 * Late-bound interface to a comment service. It reports whether commenting is available, looks up,
 * creates, adds and updates comment threads, and drives comment placement and thread popups.
 * Threads are found by a managed-project GUID string plus a thread id, document unique id or
 * requirement item id. Each lookup returns an untyped object that callers cast. Members are
 * matched by DispId through IDispatch, so renaming a method here does not change which host member
 * it reaches, but changing a DispId does.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentService
    {
        /// <summary>
        /// Returns availability as a bool and passes a message back through the out string. The
        /// project is untyped, and the document is named by both unique id and name.
        /// </summary>
        [DispId(525617)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] bool CommentingAvailable(object argProject, string argDocumentUniqueId, string argDocumentName, out string argMessage);
        /// <summary>
        /// Returns a bool and reports a feature state string through the out argument for the given
        /// document kind.
        /// </summary>
        [DispId(525598)] bool CommentsFeatureAvailable(string argDocumentKind, out string argFeatureState);
        [DispId(525508)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetCommentThread(string argManagedProjectGUID, string argThreadId);
        /// <summary>
        /// Takes no arguments and returns an untyped object. AddCommentThread and
        /// UpdateCommentThread likewise accept their thread as object.
        /// </summary>
        [DispId(525400)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_CreateCommentThreadGraphical();
        /// <summary>
        /// Takes a uint bitmap alongside the thread; this interface does not describe how the
        /// bitmap is read.
        /// </summary>
        [DispId(525482)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void AddCommentThread(object argCommentThread, uint argBitmap);
        [DispId(525438)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void UpdateCommentThread(object argCommentThread);
        [DispId(525441)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetDocumentCommentThreads(string argManagedProjectGUID, string argDocumentUniqueId);
        /// <summary>
        /// Same inputs as Internal_GetDocumentCommentThreads, plus the document name.
        /// </summary>
        [DispId(525560)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetDocumentCommentThreadsEx(string argManagedProjectGUID, string argDocumentUniqueId, string argDocumentName);
        /// <summary>
        /// Selects a drawing item carrier by a document kind string and an int item type.
        /// </summary>
        [DispId(525446)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetDrawingItemCarrier(string argDocumentKind, int argItemType);
        /// <summary>
        /// The begin and end placement notifications both take the same comment thread id string.
        /// </summary>
        [DispId(525412)] void OnBeginDrawingItemPlaceProcess(string argCommentThreadId);
        [DispId(525435)] void OnEndDrawingItemPlaceProcess(string argCommentThreadId);
        [DispId(525478)] void ShowCommentThreadPopup(string argManagedProjectGUID, string argThreadId, int argX, int argY);
        /// <summary>
        /// Extends ShowCommentThreadPopup with an int horizontal alignment and header text and
        /// tooltip strings. Coordinates stay as ints.
        /// </summary>
        [DispId(526008)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void ShowCommentThreadPopupEx(string argManagedProjectGUID, string argThreadId, int argX, int argY, int argHorizontalAlignment, string argHeaderText, string argHeaderTooltip);
        [DispId(525380)] void SetActivePopupPosition(int argX, int argY);
        [DispId(525443)] void CloseActiveCommentThreadPopup();
        /// <summary>
        /// Counts threads for one project, with the bool argIncludeNew passed through to the host.
        /// </summary>
        [DispId(525468)] int GetCommentThreadsCount(string argManagedProjectGUID, bool argIncludeNew);
        [DispId(526219)] bool GetShowCommentsOnDocument(string argManagedProjectGUID);
        [DispId(526313)] void ShowCommentsOnDocumentTemporary(string argManagedProjectGUID, string argDocumentUniqueId, string argDocumentName);
        /// <summary>
        /// GetCanPlaceComment and StartPlaceComment take the same parameter string, so a caller can
        /// check with the first before starting with the second.
        /// </summary>
        [DispId(530043)] bool GetCanPlaceComment(string argParameters);
        [DispId(530050)] void StartPlaceComment(string argParameters);
        /// <summary>
        /// Returns results for a search query string as an untyped object.
        /// </summary>
        [DispId(530066)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_SearchUsers(string argSearchQuery);
        [DispId(530074)] void CreateRequirementsTask(string argAssigneeId, string argCommentText);
        [DispId(530075)] void ShowCommentThread(string argManagedProjectGUID, string argThreadId);
        [DispId(530076)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetPlacedRequirementThreads(string argManagedProjectGUID, string argRequirementItemId);
        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [DispId(532192)] bool PreviewPlaceComment();
    }
}
