/*
 * Bridges the comments panel to the host workspace and the EDMS server. The EDMS root object comes
 * from a native library whose handle is cached in a static field, and the comment and notification
 * services are fetched from that root on each call. Outgoing changes go out two ways: as
 * in-process broadcasts through GlobalVars.Client, and as JSON push messages keyed by the managed
 * project GUID, which GetPushNotification turns back into CommentData. GetProjectComments reads
 * all threads of a project and flattens them into one CommentExtended per comment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.IO;
using Melnotro.CommentsPanel.Contracts.Data;
using DXP;

namespace Melnotro.CommentViewer
{
	public static class Utils
	{
		/// <summary>
		/// Zero means not loaded yet or the load failed, so a failed load is retried on the next
		/// call, while a nonzero handle is reused and never loaded again.
		/// </summary>
		private static IntPtr edmsInterfaceLibraryHandle = IntPtr.Zero;

		/// <summary>
		/// Shape of the native export: it writes an IUnknown pointer to ptr, and a return of 0 is
		/// taken as success.
		/// </summary>
		private delegate int InterfaceEntry(out IntPtr ptr);

		public static IEDMS_DXPServerManager GetDXPServerManager()
		{
			IEDMS_DXPServerManager EDMSInterfacesRoot = null;
			if (edmsInterfaceLibraryHandle == IntPtr.Zero)
			{
				edmsInterfaceLibraryHandle = WindowsAPI.LoadLibrary("EDMSInterface.dll");
			}
			if (edmsInterfaceLibraryHandle != IntPtr.Zero)
			{
				// Only the library handle is cached; the export is looked up and called anew on
				// each call.
				InterfaceEntry proc = (InterfaceEntry)WindowsAPI.GetFunctionAddress(edmsInterfaceLibraryHandle, "API_GetEDMS_DXPServerManager", typeof(InterfaceEntry));
				IntPtr unknown;
				if (proc(out unknown) == 0)
				{
					// A nonzero result, or an object that does not implement the interface, leaves
					// null, which each caller in this class checks.
					EDMSInterfacesRoot = Marshal.GetObjectForIUnknown(unknown) as IEDMS_DXPServerManager;
				}
			}
			return EDMSInterfacesRoot;
		}

		/// <summary>
		/// Returns null rather than throwing when the client or workspace is missing, and callers
		/// treat null as having no project.
		/// </summary>
		public static IDXPProject GetFocusedProject()
		{
			IClient client = GlobalVars.Client;
			if (client == null) return null;
			IDXPWorkSpace workSpace = client.GetDXPWorkspace();
			if (workSpace == null) return null;
			return workSpace.DM_FocusedProject();
		}

		/// <summary>
		/// An empty thread is broadcast with a null holder and needs no focused project; a
		/// non-empty thread with no focused project sends nothing at all.
		/// </summary>
		public static void SendThreadNotification(CommentThread thread, CommentsNotificationCode notificationCode)
		{
			EDMS_CommentThreadHolder ctHolder = null;
			if (!thread.GetEmptyStatus())
			{
				IDXPProject project = GetFocusedProject();
				if (project == null) return;
				ctHolder = new EDMS_CommentThreadHolder();
				ctHolder.Data = thread.Data;
				ctHolder.ThreadId = thread.GetGuid();
				ctHolder.ProjectUniqID = project.DM_ManagedProjectGUID();
			}
			// GlobalVars.Client must be set by this point, since the empty-thread path reaches
			// here without any null check.
			GlobalVars.Client.BroadcastNotification(
					new BaseNotification(
							"melnotro.dxp.comments",
							(int)notificationCode,
							ctHolder
					)
			);
		}

		public static void SendPreferencesChangedNotification()
		{
			GlobalVars.Client.BroadcastNotification(
					new SystemNotification(NotificationCode.SystemNotificationCode.SystemPreferencesChanged)
			);
		}

		public static IEDMS_CommentsService GetCommentService()
		{
			IEDMS_DXPServerManager EDMSManager = GetDXPServerManager();

			if (EDMSManager == null)
				return null;

			return EDMSManager.GetCommentsService();
		}

		public static IEDMS_NotificationService GetNotificationService()
		{
			IEDMS_DXPServerManager EDMSManager = GetDXPServerManager();

			if (EDMSManager == null)
				return null;

			return EDMSManager.GetNotificationService();
		}

		public static string GetFocusedDocument()
		{
			IClient client = GlobalVars.Client;
			if (client == null) return null;
			IDXPWorkSpace workSpace = client.GetDXPWorkspace();
			if (workSpace == null) return null;
			if (workSpace.DM_FocusedDocument() == null) return null;
			return workSpace.DM_FocusedDocument().DM_FileName();
		}

		/// <summary>
		/// data is a list of key=value entries separated by '|'; the first entry containing
		/// DocumentUniqueID wins and the text between its first and second '=' is returned, so
		/// "A=1|DocumentUniqueID=X|B=2" gives "X".
		/// </summary>
		public static string GetIdentifier(string data)
		{
			var dataSplit = data.Split('|');
			var entry = dataSplit.FirstOrDefault(s => s.Contains("DocumentUniqueID"));
			if (entry == null) return null;
			return entry.Split('=')[1];
		}

		public static string GetDocumentNameByData(string data)
		{
			var dataSplit = data.Split('|');
			var entry = dataSplit.FirstOrDefault(s => s.Contains("DocumentName"));
			if (entry == null) return null;
			return entry.Split('=')[1];
		}

		/// <summary>
		/// Prefers the file name of the focused project's document with that id, then the
		/// DocumentName entry in data, then "&lt;UnknownDocument&gt;" when that entry is missing or
		/// empty. A null focused project raises a NullReferenceException that also ends in
		/// "&lt;UnknownDocument&gt;".
		/// </summary>
		public static string GetDocumentName(string identifier, string data)
		{
			try
			{
				var document = GetFocusedProject().DM_GetDocumentByDocumentId(identifier);
				if (document != null)
				{
					return GetFocusedProject().DM_GetDocumentByDocumentId(identifier).DM_FileName();
				}

				var documentName = GetDocumentNameByData(data);
				if (string.IsNullOrEmpty(documentName))
				{
					return "<UnknownDocument>";
				}

				return documentName;
			}
			catch (NullReferenceException )
			{
				return "<UnknownDocument>";
			}
		}

		/// <summary>
		/// Returns null when either the server manager or its user info is unavailable.
		/// </summary>
		public static string CurrentUser()
		{
			IEDMS_DXPServerManager EDMSManager = GetDXPServerManager();

			if (EDMSManager == null) return null;
			IEDMS_DXPServerUserInfo user = EDMSManager.GetUserInfo();
			if (user == null) return null;
					return user.GetFullName();
	}

		/// <summary>
		/// Sends the comment with a freshly created thread and group, so the thread and document
		/// fields of the message hold whatever those new objects report.
		/// </summary>
		public static void SendPushNotification(string pushNotificationType, Comment comment) {
			SendPushNotification(pushNotificationType, comment, new CommentThread(), new CommentThreadGroup());
		} 

		/// <summary>
		/// Nothing is sent without a focused project, because its managed GUID is both the
		/// ProjectGUID in the payload and the key passed to SendMessage.
		/// </summary>
		public static void SendPushNotification(string pushNotificationType, Comment comment, CommentThread thread, CommentThreadGroup group)
		{
			IDXPProject project = Utils.GetFocusedProject();
			if (project == null) return;
			string managedGuid = project.DM_ManagedProjectGUID();

			CommentData commentData = new CommentData
			{
				Action = pushNotificationType,
				Data = new ActionData
				{
					ProjectGUID = managedGuid,
					DocumentID = group.Identifier, 
					DocumentNAME = group.DocumentName,
					ThreadGUID = thread.GetGuid(),
					ThreadDATE = thread.GetDate(), 
					ThreadDATA = thread.Data, 
					ThreadSTATUS = thread.GetResolvedStatus(),
					CommentGUID = comment.GetGuid(),
					CommentAUTHOR = comment.Author,
					CommentTEXT = comment.Text,
					CommentDATE = comment.GetDate()
				}
			};

			// The JSON is written to a memory stream, rewound and read back as a string; without
			// the Seek the reader would start at the end and return an empty string.
			DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(CommentData));
			MemoryStream stream = new MemoryStream();
			ser.WriteObject(stream, commentData);
			stream.Seek(0, SeekOrigin.Begin);
			string json = new StreamReader(stream).ReadToEnd();

			// When the notification service is unavailable the message is dropped without any
			// error.
			IEDMS_NotificationService notificationService = Utils.GetNotificationService();
			if (notificationService != null)
			{
				notificationService.SendMessage(managedGuid, json);
			}
		}

		/// <summary>
		/// Reverses SendPushNotification: the text is written through a StreamWriter, flushed so
		/// the bytes reach the stream, and rewound before ReadObject parses it as CommentData.
		/// </summary>
		public static CommentData GetPushNotification(string jsonData)
		{
			var ser = new DataContractJsonSerializer(typeof(CommentData));
			MemoryStream stream = new MemoryStream();
			var writer = new StreamWriter(stream);
			writer.Write(jsonData);
			writer.Flush();
			stream.Seek(0, SeekOrigin.Begin);
			return (CommentData) ser.ReadObject(stream);
		}

		/// <summary>
		/// Returns null when the server manager or comment service is missing; otherwise the list
		/// holds one entry per comment, so a thread with no comments adds nothing.
		/// </summary>
		public static IList<CommentExtended> GetProjectComments(string managedProjectGuid)
		{
			var edmsManager = GetDXPServerManager();

			if (edmsManager == null) return null;
			var commentService = GetCommentService();

			if (commentService == null) return null;
			var result = new List<CommentExtended>();
			string errorCode;
			int count = commentService.GetThreadsCount(managedProjectGuid, out errorCode);
			for(int idx = 0; idx < count; idx++)
			{
				var comment = commentService.GetThread(idx, managedProjectGuid, out errorCode);
				var data = comment.GetData();
				// The group's identifier and display name both come from the thread's data string.
				var identifier = GetIdentifier(data); 
				var documentName = GetDocumentName(identifier, data);
				var group = new CommentThreadGroup
				{
					Identifier = identifier,
					DocumentName = documentName
				};
				// This one thread object and the group above are shared by every CommentExtended
				// built from this thread.
				var thread = new CommentThread();
				thread.SetGuid(comment.GetTHREADID());
				thread.Data = comment.GetData();
				// Status 1 counts as unresolved, and any other value marks the thread resolved.
				thread.Resolved = comment.GetStatus() != 1;
				// Server times are OLE Automation dates; FromOADate gives an unspecified-kind
				// value, which ToUniversalTime treats as local time when converting to UTC.
				DateTime stamp = DateTime.FromOADate(comment.GetCREATEDAT());
				thread.Date = stamp.ToUniversalTime();
				var commentCount = comment.GetCommentsCount();
				for (int cIdx = 0; cIdx < commentCount; cIdx++)
				{
					var com = comment.GetComment(cIdx);
					// The author is the user name the server resolves from the creator's GUID, and
					// the shown date is the modification time rather than the creation time.
					var comToDisplay = new Comment
					{
						Author = edmsManager.GetUserNameByGUID(com.GetCreatedByGUID()),
						Text = com.GetText(),
						Date = DateTime.FromOADate(com.GetMODIFIEDAT()).ToUniversalTime(),
					};
					comToDisplay.SetGuid(com.GetGUID());

					var commentExtended = new CommentExtended
					{
						Comment = comToDisplay,
						Thread = thread,
						Group = group
					};

					result.Add(commentExtended);
				}
			}
			return result;
		}
	}
}
