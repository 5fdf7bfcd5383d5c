/*
 * Tests the comment panel's view models, built by hand: each helper makes a model object, wraps it
 * in its view model, adds the children and then calls OnCommentsChanged or OnThreadsChanged, the
 * call that lets each view model work out its ordering and links. The first test checks that
 * groups sort by header, threads put the newest first, the earliest comment becomes the start
 * comment with the rest as date-ordered replies, parents are linked and the resolved flag reaches
 * every comment, and that removing the start comment promotes the next one. The second test checks
 * that an update from the server raises PropertyChanged only for the property whose value differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.CommentsPanel.CircuitMaker.ViewModel;
using Melnotro.CommentsPanel.Contracts.Data;
using Xunit;

namespace Melnotro.CommentsPanel.CircuitMaker.Tests
{
    /// <summary>
    /// The view models behind the WPF panel (WPF itself does not run here), put together the way
    /// CommentPanel.BuildViewModel does.
    /// </summary>
    public class ViewModelTests
    {
        /// <summary>
        /// Every comment gets a fresh GUID, so no two share an identity; the day argument sets its
        /// date in January and with it its place in the thread.
        /// </summary>
        static CommentViewModel Comment(string text, int day)
        {
            var comment = new Comment { Author = "Ann", Text = text, Date = new DateTime(2026, 1, day) };
            comment.SetGuid(Guid.NewGuid().ToString());
            return new CommentViewModel(comment);
        }

        /// <summary>
        /// Comments are added in the order given and only then ordered by OnCommentsChanged.
        /// </summary>
        static ThreadViewModel Thread(bool resolved, int day, params CommentViewModel[] comments)
        {
            var thread = new CommentThread { Resolved = resolved, Date = new DateTime(2026, 1, day) };
            thread.SetGuid(Guid.NewGuid().ToString());
            var threadViewModel = new ThreadViewModel(thread);
            foreach (var comment in comments)
                threadViewModel.AllComments.Add(comment);
            threadViewModel.OnCommentsChanged();
            return threadViewModel;
        }

        /// <summary>
        /// The identifier and document name are the same text, and the test expects Header to read
        /// that document name.
        /// </summary>
        static ThreadGroupViewModel Group(string document, params ThreadViewModel[] threads)
        {
            var group = new ThreadGroupViewModel(new CommentThreadGroup { Identifier = document, DocumentName = document });
            foreach (var thread in threads)
                group.Threads.Add(thread);
            group.OnThreadsChanged();
            return group;
        }

        [Fact]
        public void ThreadsAndCommentsAreOrderedAndLinked()
        {
            // Passed to the thread as reply (day 5), middle (day 3), start (day 2), so the
            // expected order start, middle, reply can only come from the dates.
            var reply = Comment("reply", 5);
            var start = Comment("start", 2);
            var older = Thread(true, 1, reply, Comment("middle", 3), start);
            var newer = Thread(false, 4, Comment("only", 4));
            // Group B is listed before group A, and the empty group A must still sort first.
            var root = new RootViewModel(new[] { Group("B.PcbDoc", older, newer), Group("A.SchDoc") });

            Assert.Equal(new[] { "A.SchDoc", "B.PcbDoc" }, root.Groups.Select(g => g.Header));
            var group = root.Groups[1];
            // The thread from day 4 comes before the one from day 1.
            Assert.Equal(new[] { newer, older }, group.Threads);
            Assert.All(group.Threads, t => Assert.Same(group, t.ParentGroup));

            Assert.Same(start, older.StartComment);
            Assert.True(start.IsStartComment);
            Assert.Equal(new[] { "middle", "reply" }, older.ReplyComments.Select(c => c.Text));
            // The older thread is resolved, so each of its comments must report IsResolved and
            // point back to it.
            Assert.All(older.AllComments, c => Assert.True(c.IsResolved && c.ParentThread == older));

            // Removing the start comment makes the next one the start.
            older.AllComments.Remove(start);
            older.OnCommentsChanged();
            Assert.Equal("middle", older.StartComment.Text);
            Assert.Equal(new[] { "reply" }, older.ReplyComments.Select(c => c.Text));
        }

        [Fact]
        public void ACommentFromTheServerNotifiesOnlyWhatChanged()
        {
            var viewModel = Comment("text", 1);
            var changed = new List<string>();
            viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // Same author and date, different text; copying the GUID makes the update the same
            // comment, so only Text should be reported.
            var update = new Comment { Author = "Ann", Text = "new text", Date = viewModel.Date };
            update.SetGuid(viewModel.Comment.GetGuid());
            viewModel.UpdateFromComment(update);

            Assert.Equal(new[] { "Text" }, changed);
        }
    }
}
