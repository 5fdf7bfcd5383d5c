/*
 * Shows comments for the host program as groups of threads of comments, and keeps the shown tree
 * in step with changes made here and changes reported from elsewhere. The WPF control is wrapped
 * in a WinForms UserControl for the host, which drives it through the ICommentPanel methods. A
 * user's action first changes the view model tree and then raises one of the public events.
 * Changes from other clients are queued under a lock and applied on the UI thread by a 50 ms
 * background timer, one per tick and only while no draft is open. At most one draft (new thread,
 * reply or edited comment) is open at a time, tracked by editingMode and editingComment, and every
 * exit path goes through ExitEditingMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Windows.Forms.Integration;
using Melnotro.CommentsPanel.Contracts.Data;
using Melnotro.CommentsPanel.Contracts.UI;
using Melnotro.CommentsPanel.CircuitMaker.ViewModel;
using System.Windows.Threading;
using System.Windows.Media;

namespace Melnotro.CommentsPanel.CircuitMaker {
  /// <summary>
  /// Says which kind of draft is open, which decides what ExitEditingMode undoes; None also lets
  /// the timer apply queued outside changes.
  /// </summary>
  public enum CommentEditingMode {
    None,
    CreateThread,
    ReplyToThread,
    EditComment
  }
  /// <summary>
  /// Interaction logic for CommentPanel.xaml
  /// </summary>
  public partial class CommentPanel : UserControl, ICommentPanel {
    // Changes coming from the other clients, have to be applied in the UI thread in order not to collide with a user's edit.
    // This queue stores the actions corresponding to such changes.
    Queue<Action> changesFromOutsideQueue = new Queue<Action>();

    /// <summary>
    /// InitializeComponent must run first, so the XAML elements exist before the control is wrapped
    /// and the timer starts polling.
    /// </summary>
    public CommentPanel() {
      InitializeComponent();
      InitializeWinFormsHost();
      InitializeOutsideChangesCheckTimer();
    }

    void InitializeOutsideChangesCheckTimer() {
      // Background priority lets input and rendering run before each tick; at 50 ms the queue
      // drains at most about 20 changes per second.
      var timer = new DispatcherTimer(DispatcherPriority.Background);
      timer.Tick += OutsideChangesDispatcherTimer_Tick;
      timer.Interval = TimeSpan.FromMilliseconds(50);
      timer.Start();
    }

    #region CommentPanel interface implementation
    /// <summary>
    /// These events are raised after the view model has already been changed locally; most handlers
    /// run on the UI thread under a wait cursor.
    /// </summary>
    public event ExtendedCommentEventHandler CommentThreadCreated;
    public event CommentThreadEventHandler CommentThreadSelected;
    public event CommentThreadEventHandler CommentThreadStatusChanged;
    public event CommentThreadEventHandler CommentThreadDeselected;
    public event CommentThreadEventHandler CommentThreadDeleted;
    public event ExtendedCommentEventHandler CommentAdded;
    public event CommentEventHandler CommentChanged;
    public event CommentEventHandler CommentDeleted;

    /// <summary>
    /// selectedThread changes only through SetSelectedThread.
    /// </summary>
    public bool HasActiveThread() {
      return selectedThread != null;
    }

    public void SetActiveDocument(string docName) {
      currentDocumentName = docName;
      // Scrolls back to the top before the groups are filtered for the new document.
      RootScrollViewer.ScrollToVerticalOffset(0.0);
      UpdateGroupFilter();
    }

    public void CloseDocument() {
      // While groups for all documents are hidden, a null name leaves visible only groups whose
      // Header is also null.
      currentDocumentName = null;
      UpdateGroupFilter();
    }

    public void SetShowClosedStatus(bool showClosedFlag) {
      // The host passes "show closed", so it is inverted into a filter-out flag.
      filterOutResolvedThreads = !showClosedFlag;
      UpdateThreadFilter();
    }

    public System.Windows.Forms.UserControl Control {
      // Returns the WinForms wrapper built in the constructor, not this WPF control.
      get { return winFormsUserControl; }
    }

    public void SetShowGroupsStatus(bool showGroupsFlag) {
      // Groups are expanded again every time, whether showing groups is switched on or off.
      showCommentsForAllDocuments = showGroupsFlag;
      UpdateGroupFilter();
      if (viewModel == null)
        return; // No viewmodel yet.

      // Expand all groups.
      foreach (var group in viewModel.Groups)
        group.IsCollapsed = false;
    }

    public void AddComments(IList<CommentExtended> comments) {
      // Replaces the whole tree; both filters are reapplied because the freshly built view models
      // carry no filter state.
      viewModel = BuildViewModel(comments);
      DataContext = viewModel;
      UpdateThreadFilter();
      UpdateGroupFilter();
    }

    /// <summary>
    /// Adds a draft thread with one draft comment in CreateThread mode; the host hears of it
    /// through CommentThreadCreated only when POST is pressed, and through CommentThreadDeleted if
    /// it is cancelled.
    /// </summary>
    public void AddCommentThread(Comment comment, CommentThread thread, CommentThreadGroup group) {
      ExpandGroup(group);

      var threadGroupViewModel = viewModel.Groups.FirstOrDefault(x => x.Id == group.Identifier);
      if (threadGroupViewModel == null) {
        threadGroupViewModel = CreateThreadGroupViewModel(group);
        viewModel.Groups.Add(threadGroupViewModel);
        viewModel.OnGroupsChanged();
      }

      var commentViewModel = new CommentViewModel(comment);
      // On the draft, the delete button acts as cancel.
      commentViewModel.DeleteCommentButtonCommand = new RelayCommand(OnCancelThreadCreationButtonClick);
      commentViewModel.Date = DateTime.Now;
      // EnterEditingMode first cancels any draft already open.
      EnterEditingMode(commentViewModel, CommentEditingMode.CreateThread);
      commentViewModel.CommitEditButtonText = "POST";
      commentViewModel.CommitEditButtonCommand = new RelayCommand(delegate(object x) {
        var commentVM = (CommentViewModel) x;
        // The text is copied into the model before ExitEditingMode removes the draft thread, so
        // the new thread shows again only when it comes back through AddComment or AddComments.
        comment.Text = commentVM.Text;
        comment.Date = DateTime.Now;

        // Leaving edit mode before raising the event sets editingMode to None, which lets queued
        // outside changes run again.
        ExitEditingMode();

        RunWithWaitCursor(
          () => {
            if (CommentThreadCreated != null)
              CommentThreadCreated(comment, thread, group);
          });
      });

      var threadViewModel = new ThreadViewModel(thread);
      threadViewModel.AllComments.Add(commentViewModel);
      threadViewModel.OnCommentsChanged();

      threadGroupViewModel.Threads.Add(threadViewModel);
      threadGroupViewModel.OnThreadsChanged();

      // Only the thread is scrolled into view, not the individual comment.
      EnsureElementVisible(threadGroupViewModel, threadViewModel, null);
    }

    public void AddCommentThread(CommentThread thread) {
    }

    public void AddComment(CommentExtended commentEx) {
      // Unlike the queued overload, this runs at once and also scrolls to and selects the comment.
      OnCommentAddedOnServer(commentEx, true);
    }

    public void Clear() {
      // Afterwards the filter methods do nothing until AddComments builds a new tree.
      viewModel = null;
      DataContext = null;
    }

    public void DeselectCommentThreads() {
      SetSelectedThread(null);
    }

    /// <summary>
    /// Finds the thread by Guid across all groups and expands its group; if no group holds it, the
    /// selection is cleared instead.
    /// </summary>
    public void SelectCommentThread(CommentThread thread) {
      ThreadViewModel threadViewModel = null;
      foreach (var group in viewModel.Groups) {
        threadViewModel = group.Threads.FirstOrDefault(x => x.Id == thread.Guid);
        if (threadViewModel != null) {
          group.IsCollapsed = false;
          break;
        }
      }
      SetSelectedThread(threadViewModel);
    }
    #endregion

    #region CommentPanel interface methods that can be called from outside
    public void AddComment(Comment comment, CommentThread thread, CommentThreadGroup group) {
      // This function can be called from another thread or instance.
      EnqueueChangeFromOutsideAction(() => {
        // False: a remote change neither scrolls nor changes the selection.
        OnCommentAddedOnServer(new CommentExtended {
          Group = group,
          Thread = thread,
          Comment = comment
        }, false);
      });
    }

    public void ModifyComment(Comment comment) {
      // This function can be called from another thread or instance.
      EnqueueChangeFromOutsideAction(() => {
        var commentViewModel = FindCommentViewModel(comment);
        // A comment not in the tree is ignored.
        if (commentViewModel == null)
          return;

        commentViewModel.UpdateFromComment(comment);
      });
    }

    public void ModifyCommentThreadStatus(CommentThread thread) {
      // This function can be called from another thread or instance.
      EnqueueChangeFromOutsideAction(() => {
        var threadViewModel = FindThreadViewModel(thread);
        if (threadViewModel == null)
          return;

        // IsResolved and CommentThread are updated together; the filter then hides the thread if
        // resolved threads are being filtered out.
        threadViewModel.IsResolved = thread.Resolved;
        threadViewModel.CommentThread = thread;
        threadViewModel.OnCommentsChanged();
        UpdateThreadFilter();
      });
    }

    public void DeleteComment(Comment comment) {
      // This function can be called from another thread or instance.
      EnqueueChangeFromOutsideAction(() => {
        var commentViewModel = FindCommentViewModel(comment);
        if (commentViewModel == null)
          return;

        var threadViewModel = commentViewModel.ParentThread;
        var groupViewModel = threadViewModel.ParentGroup;
        // Deleting the only comment removes the whole thread instead of leaving an empty one.
        var lastCommentInThreadDeleted = threadViewModel.AllComments.Count == 1;
        if (lastCommentInThreadDeleted) {
          groupViewModel.Threads.Remove(threadViewModel);
          groupViewModel.OnThreadsChanged();
        }
        else {
          threadViewModel.AllComments.Remove(commentViewModel);
          threadViewModel.OnCommentsChanged();
        }
      });
    }

    public void SetCurrentUserName(string userName) {
      currentUserName = userName;
    }
    #endregion

    /// <summary>
    /// The WPF control becomes the child of an ElementHost that fills a WinForms UserControl; both
    /// fill their parent.
    /// </summary>
    void InitializeWinFormsHost() {
      winFormsUserControl = new System.Windows.Forms.UserControl();
      winFormsUserControl.Dock = System.Windows.Forms.DockStyle.Fill;

      winFormsHost = new ElementHost();
      winFormsHost.Dock = System.Windows.Forms.DockStyle.Fill;
      winFormsHost.Child = this;

      winFormsUserControl.Controls.Add(winFormsHost);
    }

    /// <summary>
    /// Does nothing without a view model. A thread is hidden only when resolved threads are filtered out and
    /// the thread is resolved.
    /// </summary>
    void UpdateThreadFilter() {
      if (viewModel == null)
        return; // No viewmodel yet.

      foreach (ThreadGroupViewModel threadGroup in viewModel.Groups) {
        foreach (ThreadViewModel thread in threadGroup.Threads) {
          // Example: with closed threads hidden, a resolved thread gets IsFilteredOut true and an
          // open one false.
          thread.IsFilteredOut = filterOutResolvedThreads && thread.IsResolved;
        }
      }
    }

    void UpdateGroupFilter() {
      if (viewModel == null)
        return; // No viewmodel yet.

      foreach (ThreadGroupViewModel threadGroup in viewModel.Groups) {
        // Example: with groups off and current document "A", a group headed "B" is hidden and one
        // headed "A" stays; with groups on, none is hidden and all headers show.
        threadGroup.IsFilteredOut = !showCommentsForAllDocuments && (currentDocumentName != threadGroup.Header);
        threadGroup.ShowGroupHeader = showCommentsForAllDocuments;
      }
    }

    /// <summary>
    /// Walks down group, thread and comment containers and brings the deepest one it finds into
    /// view. When a child container has not been generated, it falls back to its parent.
    /// </summary>
    void EnsureElementVisible(ThreadGroupViewModel group, ThreadViewModel thread, CommentViewModel comment) {
      // The flag lets these requests past GroupsStackPanel_RequestBringIntoView, which swallows
      // all others.
      allowBringIntoViewRequests = true;
      try {
        var container = GroupsItemsControl.ItemContainerGenerator.ContainerFromItem(group) as FrameworkElement;
        if (container == null)
          return;

        if (thread == null) {
          container.BringIntoView();
          return;
        }

        var threadsItemsControl = container.FindFirstChild<ItemsControl>();
        if (threadsItemsControl == null) {
          // Applying the template builds the container's visual tree, so a newly created container
          // has its inner ItemsControl.
          container.ApplyTemplate();
          threadsItemsControl = container.FindFirstChild<ItemsControl>();
        }
        var threadContainer = threadsItemsControl.ItemContainerGenerator.ContainerFromItem(thread) as FrameworkElement;
        if (threadContainer == null) {
          container.BringIntoView();
          return;
        }

        if (comment == null) {
          threadContainer.BringIntoView();
          return;
        }

        var commentsItemsControl = threadContainer.FindFirstChild<ItemsControl>();
        if (commentsItemsControl == null) {
          threadContainer.ApplyTemplate();
          commentsItemsControl = threadContainer.FindFirstChild<ItemsControl>();
        }

        var commentContainer = commentsItemsControl.ItemContainerGenerator.ContainerFromItem(comment) as
          FrameworkElement;
        if (commentContainer == null) {
          threadContainer.BringIntoView();
          return;
        }

        commentContainer.BringIntoView();
      }
      finally {
        // Reset in finally, so early returns and exceptions still close the window for requests.
        allowBringIntoViewRequests = false;
      }
    }

    /// <summary>
    /// Only an existing comment being edited needs its text restored. A new thread draft is cancelled
    /// as by its cancel button: reported as deleted, then removed. Other drafts are removed by
    /// ExitEditingMode.
    /// </summary>
    void CancelEditing() {
      if (editingMode == CommentEditingMode.EditComment)
        editingComment.Text = oldValueOfCommentBeingEdited;
      else if (editingMode == CommentEditingMode.CreateThread && editingComment != null) {
        OnCancelThreadCreationButtonClick(editingComment);
        return;
      }
      ExitEditingMode();
    }

    void EnterEditingMode(CommentViewModel commentViewModel, CommentEditingMode editingMode) {
      // Cancelling first keeps at most one draft open: the previous one is removed or reverted
      // before the new one is tracked.
      CancelEditing();
      this.editingMode = editingMode;
      this.editingComment = commentViewModel;
      commentViewModel.EditMode = true;

      // Focuses the first visible TextBox under the scroll viewer, if any.
      var tb = RootScrollViewer.FindFirstChild<TextBox>(x => x.IsVisible);
      if (tb != null)
        tb.Focus();
    }

    /// <summary>
    /// The override is cleared in finally, so a throwing handler does not leave the wait cursor
    /// stuck.
    /// </summary>
    void RunWithWaitCursor(Action action) {
      try {
        Mouse.OverrideCursor = Cursors.Wait;
        action();
      }
      finally {
        Mouse.OverrideCursor = null;
      }
    }

    void ExpandGroup(CommentThreadGroup group) {
      var threadPanelViewModel = viewModel.Groups.FirstOrDefault(x => x.Id == group.Identifier);
      if (threadPanelViewModel != null)
        threadPanelViewModel.IsCollapsed = false;
    }

    /// <summary>
    /// Raises CommentThreadDeleted for the draft's thread even though it was never reported as
    /// created, then removes the draft.
    /// </summary>
    void OnCancelThreadCreationButtonClick(object c) {
      var comment = (CommentViewModel) c;
      RunWithWaitCursor(
        () => {
          if (CommentThreadDeleted != null)
            CommentThreadDeleted(comment.ParentThread.CommentThread);
        });
      ExitEditingMode();
    }

    void OnCancelReplyButtonClick(object c) {
      var comment = (CommentViewModel) c;
      ExitEditingMode();
    }

    /// <summary>
    /// A reply draft is dropped from its thread's comments.
    /// </summary>
    void ExitReplyMode(CommentViewModel comment) {
      var thread = comment.ParentThread;
      thread.AllComments.Remove(comment);
      thread.OnCommentsChanged();
    }

    /// <summary>
    /// A new thread draft is removed with its whole thread.
    /// </summary>
    void ExitThreadCreationMode(CommentViewModel comment) {
      var thread = comment.ParentThread;
      var group = thread.ParentGroup;
      group.Threads.Remove(thread);
      group.OnThreadsChanged();
    }

    /// <summary>
    /// Puts back the normal edit and delete buttons; the delete command replaces the cancel command
    /// set while editing.
    /// </summary>
    void ExitCommentEditingMode(CommentViewModel comment) {
      comment.EditMode = false;
      comment.ShowEditCommentButton = true;
      comment.DeleteCommentButtonCommand = new RelayCommand(OnDeleteCommentButtonClick);
    }

    void ExitEditingMode() {
      // The guard makes repeated calls do nothing.
      if (editingComment == null || editingMode == CommentEditingMode.None)
        return;

      switch (editingMode) {
        case CommentEditingMode.CreateThread:
          ExitThreadCreationMode(editingComment);
          break;
        case CommentEditingMode.ReplyToThread:
          ExitReplyMode(editingComment);
          break;
        case CommentEditingMode.EditComment:
          ExitCommentEditingMode(editingComment);
          break;
        default:
          // Only reached if CommentEditingMode gets a value this switch does not handle.
          throw new InvalidOperationException();
      }

      // Cleared only after the undo step, so the timer resumes only once the tree is back to
      // normal.
      editingMode = CommentEditingMode.None;
      editingComment = null;
    }

    /// <summary>
    /// An unknown group or thread is created on the fly.
    /// </summary>
    void OnCommentAddedOnServer(CommentExtended commentEx, bool bringIntoViewAndSelect) {
      var group = commentEx.Group;
      var thread = commentEx.Thread;
      var comment = commentEx.Comment;
      // A missing group is created, as in AddCommentThread.
      var threadGroupViewModel = viewModel.Groups.FirstOrDefault(x => x.Id == group.Identifier);
      if (threadGroupViewModel == null) {
        threadGroupViewModel = CreateThreadGroupViewModel(group);
        viewModel.Groups.Add(threadGroupViewModel);
        viewModel.OnGroupsChanged();
        // A new group starts unfiltered, so the document filter is applied to it at once.
        UpdateGroupFilter();
      }
      // The thread is looked up only within the group of this comment.
      var threadViewModel = threadGroupViewModel.Threads.FirstOrDefault(x => x.Id == thread.Guid);
      if (threadViewModel == null) {
        threadViewModel = CreateThreadViewModelFromServer(thread);
        threadGroupViewModel.Threads.Add(threadViewModel);
        threadGroupViewModel.OnThreadsChanged();
      }

      var commentViewModel = CreateCommentViewModelFromServer(comment);
      threadViewModel.AllComments.Add(commentViewModel);
      threadViewModel.OnCommentsChanged();
      // A newly created thread needs the resolved filter applied.
      UpdateThreadFilter();

      if (bringIntoViewAndSelect) {
        EnsureElementVisible(threadGroupViewModel, threadViewModel, commentViewModel);
        EnsureThreadIsSelected(threadViewModel);
      }
    }

    /// <summary>
    /// Example: moving from A to B marks B selected, raises Deselected(A), then Selected(B);
    /// reselecting A raises Deselected(A) and then Selected(A).
    /// </summary>
    void EnsureThreadIsSelected(ThreadViewModel threadViewModel) {
      var previouslySelectedThread = selectedThread;
      SetSelectedThread(threadViewModel);

      if (previouslySelectedThread != null && CommentThreadDeselected != null)
        CommentThreadDeselected(previouslySelectedThread.CommentThread);

      // Resolved threads are not announced as selected. The handler runs through the delegate's
      // BeginInvoke, off the UI thread. Its callback posts back to the dispatcher to refocus this
      // panel.
      if (threadViewModel != null && CommentThreadSelected != null && !threadViewModel.IsResolved) {
        Action bw = delegate() {
          CommentThreadSelected(threadViewModel.CommentThread);
        };
        bw.BeginInvoke(delegate(IAsyncResult x) {
          this.Dispatcher.BeginInvoke(new Action(() => {
            this.Focus();
          }));
        }, null);
      }
    }

    void OnShowFullMessageButtonClick(object c) {
      var comment = (CommentViewModel) c;
      comment.IsTextExpanded = true;
    }

    /// <summary>
    /// Comments that came from the host get every button: edit, delete, reply, resolve and show
    /// full text.
    /// </summary>
    CommentViewModel CreateCommentViewModelFromServer(Comment comment) {
      return new CommentViewModel(comment) {
        DeleteCommentButtonCommand = new RelayCommand(OnDeleteCommentButtonClick),
        EditCommentButtonCommand = new RelayCommand(OnEditCommentButtonClick),
        ShowEditCommentButton = true,
        ShowFullMessageButtonCommand = new RelayCommand(OnShowFullMessageButtonClick),
        ReplyCommand = new RelayCommand(OnReplyToThreadCommand),
        ReplyButtonVisible = true,
        ResolveOrReopenCommand = new RelayCommand(OnResolveOrReopenCommand),
        ResolveOrReopenButtonVisible = true
      };
    }

    /// <summary>
    /// Adds an empty reply by the current user to the end of the thread. REPLY removes the draft
    /// before raising CommentAdded, so the reply shows again when it comes back through AddComment.
    /// </summary>
    void OnReplyToThreadCommand(object c) {
      var comment = (CommentViewModel) c;
      var threadViewModel = comment.ParentThread;
      var groupViewModel = threadViewModel.ParentGroup;

      var newComment = new Comment {
        Text = "",
        Date = DateTime.Now,
        Author = currentUserName
      };
      var commentViewModel = new CommentViewModel(newComment);
      commentViewModel.DeleteCommentButtonCommand = new RelayCommand(OnCancelReplyButtonClick);
      commentViewModel.Date = DateTime.Now;
      EnterEditingMode(commentViewModel, CommentEditingMode.ReplyToThread);
      commentViewModel.CommitEditButtonText = "REPLY";
      commentViewModel.CommitEditButtonCommand = new RelayCommand(delegate(object x) {
        var commentVM = (CommentViewModel) x;
        newComment.Text = commentVM.Text;
        newComment.Date = DateTime.Now;

        ExitEditingMode();

        RunWithWaitCursor(
          () => {
            if (CommentAdded != null)
              CommentAdded(newComment, threadViewModel.CommentThread, groupViewModel.CommentThreadGroup);
          });
      });

      threadViewModel.AllComments.Add(commentViewModel);
      threadViewModel.OnCommentsChanged();

      EnsureElementVisible(groupViewModel, threadViewModel, commentViewModel);
    }

    void OnSelectThreadCommand(object t) {
      var thread = (ThreadViewModel) t;
      EnsureThreadIsSelected(thread);
    }

    ThreadViewModel CreateThreadViewModelFromServer(CommentThread thread) {
      return new ThreadViewModel(thread) {
        SelectThreadCommand = new RelayCommand(OnSelectThreadCommand)
      };
    }

    /// <summary>
    /// Toggles the state locally first, then tells the host, then refilters, so a newly resolved
    /// thread can vanish when closed threads are hidden.
    /// </summary>
    void OnResolveOrReopenCommand(object c) {
      var comment = (CommentViewModel) c;
      var thread = comment.ParentThread;
      var group = thread.ParentGroup;

      thread.IsResolved = !thread.IsResolved;
      // Reading, changing and writing back CommentThread keeps the change in effect whether that
      // type is a class or a struct.
      var ct = thread.CommentThread;
      ct.Resolved = thread.IsResolved;
      thread.CommentThread = ct;
      thread.OnCommentsChanged();

      RunWithWaitCursor(
        () => {
          if (CommentThreadStatusChanged != null)
            CommentThreadStatusChanged(ct);
        });

      UpdateThreadFilter();
    }

    void SetSelectedThread(ThreadViewModel threadViewModel) {
      // Clearing the old flag first means this method leaves at most one thread marked selected.
      if (selectedThread != null)
        selectedThread.IsSelected = false;

      selectedThread = threadViewModel;
      if (selectedThread != null) {
        selectedThread.IsSelected = true;
        EnsureElementVisible(selectedThread.ParentGroup, selectedThread, null);
      }
    }

    void OutsideChangesDispatcherTimer_Tick(object sender, EventArgs e) {
      // While a draft is open nothing is dequeued, so outside changes wait and cannot disturb the
      // user's edit.
      if (editingMode != CommentEditingMode.None)
        return;
      Action action = null;
      // Only the dequeue is locked and the action runs outside the lock. One action per tick means
      // ten queued changes take at least ten ticks, about 500 ms.
      lock (changesFromOutsideQueue) {
        if (changesFromOutsideQueue.Count > 0)
          action = changesFromOutsideQueue.Dequeue();
      }
      if (action != null)
        action();
    }

    void EnqueueChangeFromOutsideAction(Action action) {
      // The lock makes enqueueing from other threads safe against the timer's dequeue.
      lock (changesFromOutsideQueue) {
        changesFromOutsideQueue.Enqueue(action);
      }
    }

    /// <summary>
    /// Linear search of every comment by Guid, returning the first match or null.
    /// </summary>
    CommentViewModel FindCommentViewModel(Comment comment) {
      foreach (var threadGroup in viewModel.Groups) {
        foreach (var thread in threadGroup.Threads) {
          foreach (var c in thread.AllComments) {
            if (c.Comment.Guid == comment.Guid) {
              return c;
            }
          }
        }
      }
      return null;
    }

    ThreadViewModel FindThreadViewModel(CommentThread thread) {
      foreach (var threadGroup in viewModel.Groups) {
        foreach (var t in threadGroup.Threads) {
          if (t.CommentThread.Guid == thread.Guid) {
            return t;
          }
        }
      }
      return null;
    }

    void OnDeleteCommentButtonClick(object c) {
      var comment = (CommentViewModel) c;
      var thread = comment.ParentThread;
      var group = thread.ParentGroup;

      // Deleting a thread's start comment deletes the whole thread.
      bool needToDeleteEntireThread = thread.StartComment == comment;

      RunWithWaitCursor(
        () => {
          // For a whole thread, CommentDeleted is raised for each comment in order and then
          // CommentThreadDeleted. Otherwise only the one comment goes, and its thread is
          // reselected.
          if (needToDeleteEntireThread) {
            group.Threads.Remove(thread);
            group.OnThreadsChanged();

            foreach (var comment1 in thread.AllComments)
              if (CommentDeleted != null)
                CommentDeleted(comment1.Comment);

            if (CommentThreadDeleted != null)
              CommentThreadDeleted(thread.CommentThread);
          }
          else {
            thread.AllComments.Remove(comment);
            thread.OnCommentsChanged();

            if (CommentDeleted != null)
              CommentDeleted(comment.Comment);

            EnsureThreadIsSelected(thread);
          }
        });
    }

    void OnCancelCommentEditingButtonClick(object c) {
      var comment = (CommentViewModel) c;
      // Restores the text saved when editing began.
      comment.Text = oldValueOfCommentBeingEdited;
      ExitEditingMode();
    }

    void OnEditCommentButtonClick(object c) {
      var comment = (CommentViewModel) c;
      oldValueOfCommentBeingEdited = comment.Text;
      EnterEditingMode(comment, CommentEditingMode.EditComment);
      comment.ShowEditCommentButton = false;
      // SAVE, like POST and REPLY, is commit-button text read by the XAML.
      comment.CommitEditButtonText = "SAVE";
      comment.DeleteCommentButtonCommand = new RelayCommand(OnCancelCommentEditingButtonClick);
      // Commit writes the text into the model comment, leaves edit mode, raises CommentChanged and
      // reselects the thread; the view model keeps the edited text.
      comment.CommitEditButtonCommand = new RelayCommand(
        x => {
          var commentVM = (CommentViewModel) x;
          var commentData = commentVM.Comment;
          commentData.Text = commentVM.Text;

          ExitEditingMode();

          RunWithWaitCursor(
            () => {
              if (CommentChanged != null)
                CommentChanged(commentData);
            });

          EnsureThreadIsSelected(commentVM.ParentThread);
        });
    }

    void OnToggleGroupExpansionCommand(object g) {
      var group = (ThreadGroupViewModel) g;
      group.IsCollapsed = !group.IsCollapsed;
    }

    ThreadGroupViewModel CreateThreadGroupViewModel(CommentThreadGroup group) {
      return new ThreadGroupViewModel(group) {
        ToggleGroupExpansionCommand = new RelayCommand(OnToggleGroupExpansionCommand)
      };
    }

    /// <summary>
    /// Builds the tree in one pass, merging threads by Guid and groups by Identifier. Comments keep
    /// input order, and change notifications fire once at the end. Example: (g1,t1,c1), (g1,t1,c2),
    /// (g2,t2,c3) gives two groups, with t1 holding c1 and c2.
    /// </summary>
    RootViewModel BuildViewModel(IList<CommentExtended> comments) {
      var threadGroups = new Dictionary<String, ThreadGroupViewModel>();
      var threads = new Dictionary<Guid, ThreadViewModel>();
      foreach (var c in comments) {
        var group = c.Group;
        var thread = c.Thread;

        ThreadViewModel threadViewModel;
        if (!threads.TryGetValue(thread.Guid, out threadViewModel)) {
          threadViewModel = CreateThreadViewModelFromServer(thread);
          threads.Add(thread.Guid, threadViewModel);
        }

        threadViewModel.AllComments.Add(CreateCommentViewModelFromServer(c.Comment));

        ThreadGroupViewModel threadGroupViewModel;
        if (!threadGroups.TryGetValue(group.Identifier, out threadGroupViewModel)) {
          threadGroupViewModel = CreateThreadGroupViewModel(group);
          threadGroups.Add(group.Identifier, threadGroupViewModel);
        }

        // A thread listed under two groups is added to both; the check only stops it repeating
        // within one group.
        if (!threadGroupViewModel.Threads.Any(x => x.Id == threadViewModel.Id))
          threadGroupViewModel.Threads.Add(threadViewModel);
      }
      foreach (var threadGroup in threadGroups.Values) {
        threadGroup.OnThreadsChanged();
        foreach (var thread in threadGroup.Threads)
          thread.OnCommentsChanged();
      }

      // Groups appear in the dictionary's enumeration order.
      var rootViewModel = new RootViewModel(threadGroups.Values);
      rootViewModel.OnGroupsChanged();
      return rootViewModel;
    }

    void GroupsStackPanel_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e) {
      // Marking the request handled stops it from scrolling, so only EnsureElementVisible moves
      // the view.
      e.Handled = !allowBringIntoViewRequests;
    }

    void RootScrollViewer_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
      var ht = VisualTreeHelper.HitTest(this, e.GetPosition(this));
      // A click on empty background (a Grid or the ScrollViewer) clears the selection.
      if (ht.VisualHit is Grid || ht.VisualHit is ScrollViewer) {
        EnsureThreadIsSelected(null);
      }
    }

    void EditingTextBox_KeyDown(object sender, KeyEventArgs e) {
      // Escape cancels the open draft the same way as its cancel button.
      if (e.Key == Key.Escape) {
        CancelEditing();
        return;
      }
      // Ctrl+Enter, including with other modifiers held, commits through the draft's own commit
      // command.
      if (e.Key == Key.Return && ((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.None)) {
        editingComment.CommitEditButtonCommand.Execute(editingComment);
      }
    }


    ElementHost winFormsHost;
    System.Windows.Forms.UserControl winFormsUserControl;
    RootViewModel viewModel;
    bool filterOutResolvedThreads;
    bool showCommentsForAllDocuments;
    string currentDocumentName;
    ThreadViewModel selectedThread;
    /// <summary>
    /// Defaults to None, so the timer applies queued changes from the start.
    /// </summary>
    CommentEditingMode editingMode;
    /// <summary>
    /// Text saved when an edit starts, restored on cancel.
    /// </summary>
    string oldValueOfCommentBeingEdited;
    /// <summary>
    /// The draft being edited, or null when editingMode is None.
    /// </summary>
    CommentViewModel editingComment;
    /// <summary>
    /// True only while EnsureElementVisible runs.
    /// </summary>
    bool allowBringIntoViewRequests;

    /// <summary>
    /// Author of replies created here; null until SetCurrentUserName is called.
    /// </summary>
    string currentUserName;
  }
}
