/*
 * Groups the comments of one CommentThread: AllComments holds every comment, and OnCommentsChanged
 * sorts it by date, marks the earliest as StartComment and copies the rest into ReplyComments.
 * Each recomputation stamps every comment with this thread as parent and with the thread's
 * resolved state. StartComment and ReplyComments change only when OnCommentsChanged runs, so edits
 * to AllComments need a following call. Thread id, date and resolved flag are copied once from the
 * CommentThread in the constructor.
 */
using Melnotro.CommentsPanel.Contracts.Data;
using System;
using System.Windows.Input;
using System.Linq;
using System.Collections.ObjectModel;

namespace Melnotro.CommentsPanel.CircuitMaker.ViewModel {
    class ThreadViewModel : ViewModelBase {
        /// <summary>
        /// Set while OnCommentsChanged runs so that a nested call, for example from a handler
        /// reacting to the sort's Clear and Add notifications, returns at once instead of
        /// recursing.
        /// </summary>
        private bool skipOnCommentsChanged;

        private CommentViewModel startComment;
        private bool isSelected;
        private bool isResolved;
        private bool isFilteredOut;
        private ICommand selectThreadCommand;


        public ThreadViewModel(CommentThread thread) {
            CommentThread = thread;

            Id = thread.Guid;
            Date = thread.Date;
            IsResolved = thread.Resolved;

            // Both collections start empty, so the call below leaves StartComment null and
            // ReplyComments empty.
            AllComments = new System.Collections.ObjectModel.ObservableCollection<CommentViewModel>();
            ReplyComments = new System.Collections.ObjectModel.ObservableCollection<CommentViewModel>();

            OnCommentsChanged();
        }


        public void OnCommentsChanged() {
            if (skipOnCommentsChanged) {
                return;
            }

            skipOnCommentsChanged = true;

            if (AllComments.Count > 0) {
                // Sorting ascending by date puts the earliest comment first; with dates 10:05,
                // 10:00 and 10:10 the 10:00 comment becomes StartComment and the other two become
                // replies in that order.
                AllComments.Sort(x => x.Date);
                StartComment = AllComments.First();

                StartComment.ParentThread = this;
                StartComment.IsStartComment = true;
                StartComment.IsResolved = IsResolved;
            }

            // Replies are rebuilt from scratch on every call, so a comment removed from
            // AllComments also disappears here.
            ReplyComments.Clear();
            if (AllComments.Count > 1) {
                foreach (CommentViewModel comment in AllComments.Skip(1)) {
                    comment.ParentThread = this;
                    comment.IsStartComment = false;
                    // IsResolved reaches the comments only through this method, so a later change
                    // to the thread's IsResolved shows on them after the next OnCommentsChanged.
                    comment.IsResolved = IsResolved;
                    ReplyComments.Add(comment);
                }
            }

            skipOnCommentsChanged = false;
        }

        public CommentThread CommentThread { get; set; }
        public ThreadGroupViewModel ParentGroup { get; set; }

        /// <summary>
        /// Id and Date are copied from the thread at construction and raise no change notification.
        /// </summary>
        public Guid Id { get; set; }
        public DateTime Date { get; set; }

        public CommentViewModel StartComment {
            get {
                return startComment;
            }
            set {
                if (startComment == value) {
                    return;
                }

                startComment = value;
                OnPropertyChanged("StartComment");
            }
        }

        public ObservableCollection<CommentViewModel> ReplyComments { get; private set; }
        public ObservableCollection<CommentViewModel> AllComments { get; private set; }

        public bool IsSelected {
            get {
                return isSelected;
            }
            set {
                if (isSelected == value) {
                    return;
                }

                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsResolved {
            get {
                return isResolved;
            }
            set {
                if (isResolved == value) {
                    return;
                }

                isResolved = value;
                OnPropertyChanged("IsResolved");
            }
        }

        public bool IsFilteredOut {
            get {
                return isFilteredOut;
            }
            set {
                if (isFilteredOut == value) {
                    return;
                }

                isFilteredOut = value;
                OnPropertyChanged("IsFilteredOut");
            }
        }

        public ICommand SelectThreadCommand {
            get {
                return selectThreadCommand;
            }
            set {
                if (selectThreadCommand == value) {
                    return;
                }

                selectThreadCommand = value;
                OnPropertyChanged("SelectThreadCommand");
            }
        }
    }

}
