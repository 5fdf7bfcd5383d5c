// Plain stand-in for the host's workspace-server connection (PcbHost): the server manager the host library
// EDMSInterface.dll hands to plug-ins (stubs/EdmsHost publishes it), with its session, its discovery service (which
// lists no services), the signed-in user, the other users by GUID, an in-memory comments service (threads of managed
// projects, comments, resolve/reopen, display preferences), the notification service the clients' push messages go
// through, and the thread holder the host sends with its comments notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;

namespace PcbHost
{
    public sealed class EdmsServerManager : HostObject
    {
        private readonly Dictionary<string, EdmsUser> users = new Dictionary<string, EdmsUser>(StringComparer.OrdinalIgnoreCase);
        private readonly string session = Guid.NewGuid().ToString("N");

        public EdmsServerManager(string userName, string fullName)
        {
            User = AddUser(userName, fullName);
            Comments = new EdmsCommentsService(this);
            Notifications = new EdmsNotificationService();
        }

        /// <summary>The signed-in user; the comments service writes new comments in this user's name.</summary>
        public EdmsUser User { get; }
        public EdmsCommentsService Comments { get; }
        public EdmsNotificationService Notifications { get; }

        protected override Type[] Interfaces => new[] { typeof(IEDMS_DXPServerManager) };

        public EdmsUser AddUser(string userName, string fullName)
        {
            var user = new EdmsUser(Guid.NewGuid().ToString("B").ToUpperInvariant(), userName, fullName);
            users[user.GetGUID()] = user;
            return user;
        }

        /// <summary>
        /// This stub always reports itself connected and keeps the one session id it drew at
        /// construction; the host's server manager reports its actual connection and session.
        /// </summary>
        public bool IsConnected() => true;
        public string GetSessionID() => session;
        public object Internal_GetDiscoveryService() => Discovery;

        /// <summary>The server's services by kind; the stand-in runs none of them.</summary>
        public EdmsDiscovery Discovery { get; } = new EdmsDiscovery();
        public object Internal_GetUserInfo() => User;
        public object Internal_GetCommentsService() => Comments;
        public object Internal_GetNotificationService() => Notifications;

        /// <summary>The user's full name; an unknown GUID gives an empty name.</summary>
        public string GetUserNameByGUID(string guid) => guid != null && users.TryGetValue(guid, out EdmsUser user) ? user.GetFullName() : "";
    }

    public sealed class EdmsUser : HostObject
    {
        private readonly string guid, userName, fullName;

        public EdmsUser(string guid, string userName, string fullName)
        {
            this.guid = guid;
            this.userName = userName;
            this.fullName = fullName;
        }

        protected override Type[] Interfaces => new[] { typeof(IEDMS_DXPServerUserInfo) };

        public string GetGUID() => guid;
        public string GetUserName() => userName;
        public string GetFullName() => fullName;
        /// <summary>
        /// Every user here reports no administrator right, whoever they are; the host's user info
        /// reports the user's actual right.
        /// </summary>
        public bool GetIsAdmin() => false;
    }

    /// <summary>The addresses of the server's services by kind; an unknown kind has none (empty).</summary>
    public sealed class EdmsDiscovery : HostObject
    {
        public Dictionary<string, string> Services { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        protected override Type[] Interfaces => new[] { typeof(IEDMS_DiscoveryServiceManager) };

        public string GetServiceURL(string kind) => Services.TryGetValue(kind, out string url) ? url : "";
        public string IDServiceUrl() => GetServiceURL("IDS");
        public string ProjectsServiceUrl() => GetServiceURL("PROJECTS");
    }

    /// <summary>Threads and comments kept in memory; times are OLE Automation dates in local time.</summary>
    public sealed class EdmsCommentsService : HostObject
    {
        public const int StatusOpen = 1, StatusClosed = 2;

        private readonly EdmsServerManager server;
        private readonly List<EdmsCommentThread> threads = new List<EdmsCommentThread>();

        public EdmsCommentsService(EdmsServerManager server) { this.server = server; }

        public IReadOnlyList<EdmsCommentThread> Threads => threads;
        public EdmsCommentsPreferences Preferences { get; } = new EdmsCommentsPreferences();

        protected override Type[] Interfaces => new[] { typeof(IEDMS_CommentsService) };

        /// <summary>A thread of the project, written by the given user (the signed-in one when null), with a first comment.</summary>
        public EdmsCommentThread AddThread(string projectGuid, string data, EdmsUser author, string text, DateTime at)
        {
            var thread = new EdmsCommentThread(projectGuid, data, at);
            threads.Add(thread);
            if (text != null)
                thread.Comments.Add(new EdmsComment(text, (author ?? server.User).GetGUID(), at));
            return thread;
        }

        public string CreateThread(string projectGuid, string data, out string error)
        {
            error = string.IsNullOrEmpty(projectGuid) ? "The project is not a managed project" : "";
            return error.Length > 0 ? "" : AddThread(projectGuid, data, null, null, DateTime.Now).GetTHREADID();
        }

        public void UpdateThread(string threadId, string data, out string error)
        {
            EdmsCommentThread thread = Thread(threadId, out error);
            if (thread != null) thread.Modify(data, thread.GetStatus());
        }

        public void OpenThread(string threadId, out string error)
        {
            EdmsCommentThread thread = Thread(threadId, out error);
            if (thread != null) thread.Modify(thread.GetData(), StatusOpen);
        }

        public void CloseThread(string threadId, out string error)
        {
            EdmsCommentThread thread = Thread(threadId, out error);
            if (thread != null) thread.Modify(thread.GetData(), StatusClosed);
        }

        public void DeleteThread(string threadId, out string error)
        {
            EdmsCommentThread thread = Thread(threadId, out error);
            if (thread != null) threads.Remove(thread);
        }

        public int GetThreadsCount(string projectGuid, out string error)
        {
            error = "";
            return ThreadsOf(projectGuid).Count();
        }

        public object Internal_GetThread(int index, string projectGuid, out string error)
        {
            EdmsCommentThread thread = ThreadsOf(projectGuid).ElementAtOrDefault(index);
            error = thread == null ? "No thread " + index + " in project " + projectGuid : "";
            return thread;
        }

        /// <summary>An empty text makes no comment: no GUID comes back.</summary>
        public string CreateComment(string threadId, string text, out string error)
        {
            EdmsCommentThread thread = Thread(threadId, out error);
            if (thread == null) return "";
            if (string.IsNullOrWhiteSpace(text))
            {
                error = "The comment text is empty";
                return "";
            }
            var comment = new EdmsComment(text, server.User.GetGUID(), DateTime.Now);
            thread.Comments.Add(comment);
            return comment.GetGUID();
        }

        public void UpdateComment(string commentId, string text, out string error)
        {
            EdmsComment comment = Comment(commentId, out error);
            if (comment != null) comment.Modify(text);
        }

        public void DeleteComment(string commentId, out string error)
        {
            EdmsComment comment = Comment(commentId, out error);
            if (comment != null) threads.First(t => t.Comments.Contains(comment)).Comments.Remove(comment);
        }

        public object Internal_Preferences() => Preferences;

        private IEnumerable<EdmsCommentThread> ThreadsOf(string projectGuid) =>
            threads.Where(t => string.Equals(t.GetENTITYID(), projectGuid, StringComparison.OrdinalIgnoreCase));

        private EdmsCommentThread Thread(string threadId, out string error)
        {
            EdmsCommentThread thread = threads.FirstOrDefault(t => string.Equals(t.GetTHREADID(), threadId, StringComparison.OrdinalIgnoreCase));
            error = thread == null ? "No comment thread " + threadId : "";
            return thread;
        }

        private EdmsComment Comment(string commentId, out string error)
        {
            EdmsComment comment = threads.SelectMany(t => t.Comments)
                .FirstOrDefault(c => string.Equals(c.GetGUID(), commentId, StringComparison.OrdinalIgnoreCase));
            error = comment == null ? "No comment " + commentId : "";
            return comment;
        }
    }

    public sealed class EdmsCommentThread : HostObject
    {
        private readonly string id = Guid.NewGuid().ToString("B").ToUpperInvariant();
        private readonly string projectGuid;
        private readonly double createdAt;
        private string data;
        private int status = EdmsCommentsService.StatusOpen;

        public EdmsCommentThread(string projectGuid, string data, DateTime at)
        {
            this.projectGuid = projectGuid;
            this.data = data;
            createdAt = at.ToOADate();
        }

        public List<EdmsComment> Comments { get; } = new List<EdmsComment>();

        protected override Type[] Interfaces => new[] { typeof(IEDMS_CommentThread) };

        public void Modify(string newData, int newStatus)
        {
            data = newData;
            status = newStatus;
        }

        public string GetTHREADID() => id;
        public string GetENTITYID() => projectGuid;
        public string GetData() => data;
        public int GetStatus() => status;
        public double GetCREATEDAT() => createdAt;
        public int GetCommentsCount() => Comments.Count;
        public object Internal_GetComment(int index) => Comments.ElementAtOrDefault(index);
    }

    public sealed class EdmsComment : HostObject
    {
        private readonly string id = Guid.NewGuid().ToString("B").ToUpperInvariant();
        private readonly string createdBy;
        private string text;
        private double modifiedAt;

        public EdmsComment(string text, string createdBy, DateTime at)
        {
            this.text = text;
            this.createdBy = createdBy;
            modifiedAt = at.ToOADate();
        }

        protected override Type[] Interfaces => new[] { typeof(IEDMS_Comment) };

        public void Modify(string newText)
        {
            text = newText;
            modifiedAt = DateTime.Now.ToOADate();
        }

        public string GetGUID() => id;
        public string GetText() => text;
        public string GetCreatedByGUID() => createdBy;
        public double GetMODIFIEDAT() => modifiedAt;
    }

    /// <summary>Whether the editors draw comment threads on schematic sheets and on boards.</summary>
    public sealed class EdmsCommentsPreferences : HostObject
    {
        private bool sch = true, pcb = true;

        protected override Type[] Interfaces => new[] { typeof(IEDMS_CommentsServicePreferences) };

        public bool SchShowCommentThreads() => sch;
        public bool PCBShowCommentThreads() => pcb;
        public void SetSchShowCommentThreads(bool value) => sch = value;
        public void SetPCBShowCommentThreads(bool value) => pcb = value;
    }

    /// <summary>Messages the clients send each other through the server, by channel (a managed project's GUID).</summary>
    public sealed class EdmsNotificationService : HostObject
    {
        public List<KeyValuePair<string, string>> Sent { get; } = new List<KeyValuePair<string, string>>();

        protected override Type[] Interfaces => new[] { typeof(IEDMS_NotificationService) };

        /// <summary>
        /// The message is only recorded in Sent and logged, and true always comes back, so no other
        /// client receives it; the host's service delivers it through the server.
        /// </summary>
        public bool SendMessage(string channel, string message)
        {
            Sent.Add(new KeyValuePair<string, string>(channel, message));
            HostLog.Print("server message on " + channel + ": " + message);
            return true;
        }
    }

    /// <summary>What the host sends with its comments notifications: a thread (or a pushed message).</summary>
    public sealed class EdmsThreadHolder : HostObject
    {
        private readonly string threadId, data;

        public EdmsThreadHolder(string threadId, string data)
        {
            this.threadId = threadId;
            this.data = data;
        }

        protected override Type[] Interfaces => new[] { typeof(IEDMS_CommentThreadHolder) };

        public string GetCommentThreadGUID() => threadId;
        public string GetCommentThreadData() => data;
    }
}
