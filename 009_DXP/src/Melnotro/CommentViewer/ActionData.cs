/*
 * Carries one comment action as flat strings that serialize to JSON, with project, document,
 * thread and comment fields travelling together. Each Get method rebuilds one contract object from
 * its own fields only.
 */
using System.Runtime.Serialization;

namespace Melnotro.CommentViewer {
	/// <summary>
	/// DataContract with a DataMember on each field makes the field names the JSON keys, so
	/// renaming a field changes the message format that the receiving side must parse.
	/// </summary>
	[DataContract]
	public struct ActionData {
		[DataMember] public string ProjectGUID;
		[DataMember] public string DocumentID;
		[DataMember] public string DocumentNAME;
		[DataMember] public string ThreadGUID;
		[DataMember] public string ThreadDATE;
		[DataMember] public string ThreadDATA;
		[DataMember] public string ThreadSTATUS;
		[DataMember] public string CommentGUID;
		[DataMember] public string CommentAUTHOR;
		[DataMember] public string CommentDATE;
		[DataMember] public string CommentTEXT;

		/// <summary>
		/// GUID and date pass through SetGuid and SetDate, the counterparts of the GetGuid and
		/// GetDate calls that fill these strings in Utils.SendPushNotification.
		/// </summary>
		public Melnotro.CommentsPanel.Contracts.Data.Comment GetComment() {
			Melnotro.CommentsPanel.Contracts.Data.Comment comment = new Melnotro.CommentsPanel.Contracts.Data.Comment();
			comment.SetGuid(CommentGUID);
			comment.Author = CommentAUTHOR;
			comment.SetDate(CommentDATE);
			comment.Text = CommentTEXT;
			return comment;
		}

		public Melnotro.CommentsPanel.Contracts.Data.CommentThread GetThread() {
			Melnotro.CommentsPanel.Contracts.Data.CommentThread thread = new Melnotro.CommentsPanel.Contracts.Data.CommentThread();
			thread.SetGuid(ThreadGUID);
			thread.SetDate(ThreadDATE);
			thread.Data = ThreadDATA;
			// ThreadSTATUS holds the string from GetResolvedStatus when sending and is handed back
			// to SetResolvedStatus here.
			thread.SetResolvedStatus(ThreadSTATUS);
			return thread;
		}

		public Melnotro.CommentsPanel.Contracts.Data.CommentThreadGroup GetGroup() {
			Melnotro.CommentsPanel.Contracts.Data.CommentThreadGroup group = new Melnotro.CommentsPanel.Contracts.Data.CommentThreadGroup();
			group.Identifier = DocumentID;
			group.DocumentName = DocumentNAME;
			return group;
		}
	}
}
