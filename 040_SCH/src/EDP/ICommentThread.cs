/*
 * Late-bound interface for a comment thread with ids, status, text, numbering, author, closed
 * state, kind, creation and modification stamps, and assignee. Most of these have getter and
 * setter pairs. It also hands back its comments through an out ICommentList, offers Internal_Clone
 * returning an untyped object, and stores named extra string properties.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentThread
    {
        [DispId(525402)] string GetThreadId();
        [DispId(525404)] string GetEntityId();
        [DispId(525453)] string GetDocumentUniqueId();
        /// <summary>
        /// Status is a plain int; its values are not defined in this interface.
        /// </summary>
        [DispId(525466)] int GetStatus();
        [DispId(525422)] string GetText();
        [DispId(525459)] string GetNumber();
        [DispId(525419)] string GetAuthorUniqueId();
        [DispId(525472)] bool GetIsClosed();
        [DispId(525382)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetKind();
        [DispId(525427)] string GetCreatedBy();
        /// <summary>
        /// Created and modified times are doubles, not DateTime, and the interface does not state
        /// their unit or epoch.
        /// </summary>
        [DispId(525406)] double GetCreatedAt();
        [DispId(525391)] string GetModifiedBy();
        [DispId(525381)] double GetModifiedAt();
        /// <summary>
        /// The assignee can be read as an id string or, through the hidden Internal_GetAssignedTo,
        /// as an untyped object. Neither has a setter.
        /// </summary>
        [DispId(525386)] string GetAssignedToId();
        [DispId(525429)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetAssignedTo();
        [DispId(525495)] void SetThreadId(string argValue);
        [DispId(525417)] void SetEntityId(string argValue);
        [DispId(525390)] void SetDocumentUniqueId(string argValue);
        [DispId(525395)] void SetStatus(int argValue);
        [DispId(525397)] void SetText(string argValue);
        [DispId(525493)] void SetNumber(string argValue);
        [DispId(525414)] void SetAuthorUniqueId(string argValue);
        [DispId(525461)] void SetIsClosed(bool argValue);
        [DispId(525452)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void SetKind(int argValue);
        [DispId(525512)] void SetCreatedBy(string argValue);
        [DispId(525375)] void SetCreatedAt(double argValue);
        [DispId(525451)] void SetModifiedBy(string argValue);
        [DispId(525501)] void SetModifiedAt(double argValue);
        /// <summary>
        /// Named Get but returns void; the list comes back through the out ICommentList parameter.
        /// </summary>
        [DispId(525413)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void GetComments(out ICommentList argComments);
        [DispId(525384)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_Clone();
        /// <summary>
        /// AddOrSetExtraProperty and GetExtraProperty key string values by name.
        /// </summary>
        [DispId(525460)] void AddOrSetExtraProperty(string argName, string argValue);
        [DispId(525411)] string GetExtraProperty(string argName);
        /// <summary>
        /// GetThreadNumber is a separate member from GetNumber, with its own DispId, and neither
        /// GetThreadNumber nor GetIsNew has a setter.
        /// </summary>
        [DispId(530077)] string GetThreadNumber();
        [DispId(530363)] bool GetIsNew();
    }
}
