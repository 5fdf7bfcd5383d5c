/*
 * Keeps the revision history of the connected project, newest first, in step with the repository
 * service. A project change clears all state under syncRoot and loads a first page of up to ten
 * revisions. OnLoadMoreMessages appends older pages, and server notifications trigger a fetch of
 * revisions added since the last known total. Each load runs on the thread pool under syncRoot and
 * then picks LastEcadRevision as the newest Mechanical-domain entry. Notifications that carry a
 * change application id are raised as IncomingChangeApplication instead.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using DesignRevisionData = Melnotro.Designer.Mechatronic.Contracts.DesignRevisionData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;





namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
	public class ServerActivitiesData : INotifyPropertyChanged
	{
		private const int RevisionItemsInPage = 10;
		[Import] private IRepositoryService repositoryService;
		[Import] private IPluginServerConnectionService connectionService;
		[Import] private INotificationService notificationService;

		private int totalRevisionsCount;
		private ProjectData connectedProject;

		private DesignRevisionData[] history;
		private DesignRevisionData lastEcadRevision;
		private DesignRevisionData acknowledgingActivity;
		private bool canLoadMore;
		private readonly object syncRoot = new object();
		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler<ChangeApplicationNotification> IncomingChangeApplication;

		#region Properties
		public IEnumerable<DesignRevisionData> History
		{
			get
			{
				if (this.history == null)
					return Enumerable.Empty<DesignRevisionData>();

				var enumerable = this.history;

				return enumerable;
			}
			private set
			{
				if (Equals(this.history, value))
					return;

				// ToArray copies the sequence, so later changes to the caller's list don't reach
				// History; null stays null, and the getter turns it into an empty sequence.
				this.history = value?.ToArray();

				this.OnPropertyChanged("History");
			}
		}

		public DesignRevisionData LastEcadRevision
		{
			get
			{
				return this.lastEcadRevision;
			}
			set
			{
				if (ReferenceEquals(this.lastEcadRevision, value))
					return;

				// A different object with the same ID counts as no change, so no PropertyChanged
				// is raised.
				if (null != this.lastEcadRevision && this.lastEcadRevision.ID == value?.ID)
					return;

				this.lastEcadRevision = value;

				this.OnPropertyChanged("LastEcadRevision");
			}
		}

		public DesignRevisionData AcknowledgingActivity
		{
			get
			{
				return this.acknowledgingActivity;
			}
			set
			{
				this.acknowledgingActivity = value;
				this.OnPropertyChanged();
			}
		}

		public bool CanLoadMore
		{
			get { return this.canLoadMore; }
			private set
			{
				if (this.canLoadMore == value)
					return;

				this.canLoadMore = value;
				this.OnPropertyChanged();
			}
		}

		public string HistoryHeader
		{
			get { return string.Format(LocalizedStrings.History__0_, this.totalRevisionsCount); }
		}

		private int HistoryLength
		{
			get
			{
				if (this.history == null)
					return 0;

				return this.history.Length;
			}
		}
		#endregion

		#region Constructors
		public ServerActivitiesData(IComponentCompositionService compositionService)
		{
			// Fills the [Import] fields; it must come before the subscriptions below, which use
			// notificationService.
			compositionService.SatisfyImportsOnce(this);

			this.History = new List<DesignRevisionData>();
			this.notificationService.NewNotificationEx += this.NotificationServiceNewNotificationEx;
			this.notificationService.OnNewNotificationHandler += this.NotificationServiceOnNewNotificationHandler;
		}

		~ServerActivitiesData()
		{
			this.notificationService.NewNotificationEx -= this.NotificationServiceNewNotificationEx;
			this.notificationService.OnNewNotificationHandler -= this.NotificationServiceOnNewNotificationHandler;
		}
		#endregion

		#region Methods
		private void NotificationServiceOnNewNotificationHandler(object sender, NewNotificationEventArgs e)
		{
			this.OnReceiveNotification();
		}

		private void NotificationServiceNewNotificationEx(object sender, NewNotificationEventExArgs e)
		{
			// A payload that deserializes to a ChangeApplicationNotification with a non-empty
			// ChangeApplicationGuid goes to IncomingChangeApplication; anything else is handled as
			// a plain notice to check for new revisions.
			if ((StringUtilities.TryDeserialize<ChangeApplicationNotification>(e.Message?.Data, out var changeApplicationNotification)) &&
				!string.IsNullOrEmpty(changeApplicationNotification.ChangeApplicationGuid))
				this.IncomingChangeApplication?.Invoke(this, changeApplicationNotification);
			else
				this.OnReceiveNotification();
		}

		private void OnReceiveNotification()
		{
			this.OnCheckNewMessagesAsync().ContinueWith(res =>
			{
				// Result is true when the check ran, so the newest Mechanical revision is picked
				// again.
				if (res.Result)
					this.UpdateLastRevision();
			});
		}

		public Task<bool> OnProjectChanged(ProjectData project)
		{
			// Waits for any running load, which holds the same lock, before clearing the state of
			// the previous project.
			lock (this.syncRoot)
			{
				this.LastEcadRevision = null;
				this.History = null;
				this.CanLoadMore = false;
				this.totalRevisionsCount = 0;
				this.connectedProject = project;
			}

			if (project == null)
				return Task.FromResult(false);

			try
			{
				var firstTask = Task.Run(() =>
				{
					lock (this.syncRoot)
					{
						// Skips the load if another OnProjectChanged call replaced the project
						// before this task got the lock.
						if (this.connectedProject == project)
							this.LoadRevisionsFromService(project);
					}
				});
				return firstTask.ContinueWith(t =>
				{
					// A failed load yields false and leaves LastEcadRevision null from the reset.
					if (t.Exception != null)
						return false;

					this.UpdateLastRevision();
					return true;
				});
			}
			catch (Exception)
			{
			}

			return Task.FromResult(false);
		}

		public Task<bool> OnCheckNewMessagesAsync()
		{
			if (this.connectedProject == null)
				return Task.FromResult(false);

			try
			{
				return Task.Run(() =>
				{
					lock (this.syncRoot)
						this.InsertNewRevisionsFromService(this.connectedProject);
					return true;
				});
			}
			catch (Exception)
			{
			}
			return Task.FromResult(false);
		}

		public void SendMessageNotification(IEnumerable<NotificationMessage> notificatioMessages, string PushDescription)
		{
			if (connectedProject == null)
				return;
			// Explicit messages are sent one by one; when there are none, a single notice with the
			// project ID and PushDescription is sent instead.
			if (notificatioMessages != null && notificatioMessages.Any())
				foreach (var message in notificatioMessages)
					this.notificationService.SendNotification(message);
			else if (connectedProject != null)
				this.notificationService.SendNotification(connectedProject.ID, PushDescription);

		}

		public void OnLoadMoreMessages()
		{
			if (this.connectedProject == null)
				return;

			try
			{
				Task.Run(() => { lock (this.syncRoot) this.LoadRevisionsFromService(this.connectedProject); })
					.ContinueWith(t => this.UpdateLastRevision());
			}
			catch (Exception)
			{
			}
		}

		private void UpdateLastRevision()
		{
			// History is newest first, so the first Mechanical-domain entry is the latest one; the
			// result is null when there is none.
			this.LastEcadRevision = this.History.FirstOrDefault(i => i.Domain == RepositoryDomain.Mechanical);
		}

		private Task<int> GetRevisionCount(ProjectData projectData)
		{
			return Task.Run(() => this.repositoryService.GetRevisionCount(this.connectionService.Connection, projectData));
		}

		private Task<DesignRevisionData[]> GetRevisions(ProjectData projectData, int offset, int countLoad)
		{
			return Task.Run(() => this.repositoryService.GetRevisions(this.connectionService.Connection, projectData, null, offset, countLoad).ToArray());
		}

		private void InsertNewRevisionsFromService(ProjectData projectData)
		{
			var totalRevisionCountTask = this.GetRevisionCount(projectData);

			// There is nothing new when the server count equals the known total; Result blocks
			// until the count arrives.
			if (totalRevisionCountTask.Result == this.totalRevisionsCount)
				return;

			// Only the revisions past the known total are fetched: with 25 known and 28 on the
			// server, the offset is 25 and the count is 3.
			var countLoad = (totalRevisionCountTask.Result - this.totalRevisionsCount);
			var offset = this.totalRevisionsCount;
			var revisions = this.GetRevisions(projectData, offset, countLoad);

			if (revisions.Result != null && revisions.Result.Any())
			{
				// The page is reversed and put in front, so the new revisions lead the
				// newest-first history; the total only moves when revisions came back, so an empty
				// reply is retried on the next check.
				this.History = Enumerable.Reverse(revisions.Result).Concat(this.History);
				this.totalRevisionsCount = totalRevisionCountTask.Result;
			}

			this.CanLoadMore = this.totalRevisionsCount > this.HistoryLength;
		}

		private void LoadRevisionsFromService(ProjectData projectData)
		{
			// With history already loaded, new revisions are pulled in first so the total and the
			// history length stay in step; otherwise only the total is read.
			if (this.HistoryLength > 0)
				this.InsertNewRevisionsFromService(projectData);
			else
				this.totalRevisionsCount = this.GetRevisionCount(projectData).Result;
			// toLoadCount is the number of older revisions not yet in History, and the page takes
			// the last ten or fewer of them: with a total of 25 and 10 loaded, toLoad is 15,
			// loadCount 10 and offset 5, fetching offsets 5 to 14; the next call gets 5 at offset
			// 0.
			var toLoadCount = this.totalRevisionsCount - this.HistoryLength;

			var loadCount = toLoadCount < RevisionItemsInPage ? toLoadCount : RevisionItemsInPage;
			var offset = toLoadCount - loadCount;
			var revisions = this.GetRevisions(projectData, offset, loadCount);

			if (revisions.Result != null && revisions.Result.Any())
			{
				// Appends the page, oldest last, after the current entries and skips IDs already
				// present.
				var list = new List<DesignRevisionData>(History);
				foreach (var revision in Enumerable.Reverse(revisions.Result))
					if(!list.Any(r => r.ID == revision.ID))
						list.Add(revision);
				
				this.History = list;
			}

			// More can be loaded while the server total exceeds the loaded count.
			this.CanLoadMore = this.totalRevisionsCount > this.HistoryLength;
		}

		private void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
}
