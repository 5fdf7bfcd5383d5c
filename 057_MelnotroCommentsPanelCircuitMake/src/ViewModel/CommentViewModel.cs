/*
 * Holds the display state of one comment: author, date and text copied from a Comment record, plus
 * edit, expand, visibility and resolved flags and the commands its buttons bind to. Every property
 * except Comment, ParentThread and EditCommentButtonCommand raises PropertyChanged only when its
 * value actually changes, so repeated assignments stay silent. ThreadViewModel.OnCommentsChanged
 * fills in ParentThread, IsStartComment and IsResolved. Nothing here assigns the commands or
 * visibility flags, so they start null or false.
 */
using System;
using System.Windows.Input;
using Melnotro.CommentsPanel.Contracts.Data;

namespace Melnotro.CommentsPanel.CircuitMaker.ViewModel {
    class CommentViewModel : ViewModelBase {
        private string text;
        private string author;
        private DateTime date;
        private bool editMode;
        private string commitEditButtonText;
        private bool showEditCommentButton;
        private bool isTextExpanded;
        private ICommand showFullMessageButtonCommand;
        private ICommand commitEditButtonCommand;
        private ICommand deleteCommentButtonCommand;
        private ICommand replyCommand;
        private ICommand resolveOrReopenCommand;
        private bool replyButtonVisible;
        private bool resolveOrReopenButtonVisible;
        private bool isResolved;
        private bool isStartComment;


        /// <summary>
        /// The constructor only delegates to UpdateFromComment, so a new instance and a refreshed
        /// one carry the same fields.
        /// </summary>
        public CommentViewModel(Comment comment) {
            UpdateFromComment(comment);
        }

        /// <summary>
        /// Replaces the wrapped record and copies its author, date and text; the comment must be
        /// non-null, since Comment is assigned before its members are read. UI state such as
        /// EditMode, IsTextExpanded and the commands is left as it was.
        /// </summary>
        public void UpdateFromComment(Comment comment) {
            Comment = comment;
            Author = comment.Author;
            Date = comment.Date;
            Text = comment.Text;
        }

        /// <summary>
        /// Changeable only through UpdateFromComment and raises no change notification, so bindings
        /// should go through Author, Date and Text.
        /// </summary>
        public Comment Comment { get; private set; }

        public string Text {
            get {
                return text;
            }
            set {
                // String equality compares contents, so assigning an equal but separate string
                // raises no event.
                if (text == value) {
                    return;
                }

                text = value;
                OnPropertyChanged("Text");
            }
        }

        public string Author {
            get {
                return author;
            }
            set {
                if (author == value) {
                    return;
                }

                author = value;
                OnPropertyChanged("Author");
            }
        }

        public DateTime Date {
            get {
                return date;
            }
            set {
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // counts as unchanged and is not stored.
                if (date == value) {
                    return;
                }

                date = value;
                OnPropertyChanged("Date");
            }
        }

        /// <summary>
        /// Plain auto-property with no notification; ThreadViewModel sets it to itself each time it
        /// regroups its comments.
        /// </summary>
        public ThreadViewModel ParentThread { get; set; }

        /// <summary>
        /// Starts false; nothing in this class toggles it, so the flag only stores and announces
        /// whatever a binding or caller sets.
        /// </summary>
        public bool EditMode {
            get {
                return editMode;
            }
            set {
                if (editMode == value) {
                    return;
                }

                editMode = value;
                OnPropertyChanged("EditMode");
            }
        }

        public string CommitEditButtonText {
            get {
                return commitEditButtonText;
            }
            set {
                if (commitEditButtonText == value) {
                    return;
                }

                commitEditButtonText = value;
                OnPropertyChanged("CommitEditButtonText");
            }
        }

        public bool ShowEditCommentButton {
            get {
                return showEditCommentButton;
            }
            set {
                if (showEditCommentButton == value) {
                    return;
                }

                showEditCommentButton = value;
                OnPropertyChanged("ShowEditCommentButton");
            }
        }

        public bool IsTextExpanded {
            get {
                return isTextExpanded;
            }
            set {
                if (isTextExpanded == value) {
                    return;
                }

                isTextExpanded = value;
                OnPropertyChanged("IsTextExpanded");
            }
        }

        public ICommand ShowFullMessageButtonCommand {
            get {
                return showFullMessageButtonCommand;
            }
            set {
                // ICommand comparison here is by reference, so only a different command object
                // triggers the notification; the same holds for the other command properties.
                if (showFullMessageButtonCommand == value) {
                    return;
                }

                showFullMessageButtonCommand = value;
                OnPropertyChanged("ShowFullMessageButtonCommand");
            }
        }

        public ICommand CommitEditButtonCommand {
            get {
                return commitEditButtonCommand;
            }
            set {
                if (commitEditButtonCommand == value) {
                    return;
                }

                commitEditButtonCommand = value;
                OnPropertyChanged("CommitEditButtonCommand");
            }
        }

        /// <summary>
        /// Unlike the other commands this one raises no PropertyChanged, so a binding only picks it
        /// up if it is set before the binding reads it.
        /// </summary>
        public ICommand EditCommentButtonCommand { get; set; }

        public ICommand DeleteCommentButtonCommand {
            get {
                return deleteCommentButtonCommand;
            }
            set {
                if (deleteCommentButtonCommand == value) {
                    return;
                }

                deleteCommentButtonCommand = value;
                OnPropertyChanged("DeleteCommentButtonCommand");
            }
        }


        public ICommand ReplyCommand {
            get {
                return replyCommand;
            }
            set {
                if (replyCommand == value) {
                    return;
                }

                replyCommand = value;
                OnPropertyChanged("ReplyCommand");
            }
        }

        public ICommand ResolveOrReopenCommand {
            get {
                return resolveOrReopenCommand;
            }
            set {
                if (resolveOrReopenCommand == value) {
                    return;
                }

                resolveOrReopenCommand = value;
                OnPropertyChanged("ResolveOrReopenCommand");
            }
        }

        public bool ReplyButtonVisible {
            get {
                return replyButtonVisible;
            }
            set {
                if (replyButtonVisible == value) {
                    return;
                }

                replyButtonVisible = value;
                OnPropertyChanged("ReplyButtonVisible");
            }
        }

        public bool ResolveOrReopenButtonVisible {
            get {
                return resolveOrReopenButtonVisible;
            }
            set {
                if (resolveOrReopenButtonVisible == value) {
                    return;
                }

                resolveOrReopenButtonVisible = value;
                OnPropertyChanged("ResolveOrReopenButtonVisible");
            }
        }

        /// <summary>
        /// Copied from the thread by ThreadViewModel.OnCommentsChanged; setting it here does not
        /// change the thread's own IsResolved.
        /// </summary>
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

        /// <summary>
        /// True only for the earliest-dated comment of a thread, as chosen by
        /// ThreadViewModel.OnCommentsChanged.
        /// </summary>
        public bool IsStartComment {
            get {
                return isStartComment;
            }
            set {
                if (isStartComment == value) {
                    return;
                }

                isStartComment = value;
                OnPropertyChanged("IsStartComment");
            }
        }

    }
}
