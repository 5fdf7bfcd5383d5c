using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melnotro.CommentsPanel.Contracts.Data;
using PcbHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melnotro.CommentViewer.Tests
{
    /// <summary>
    /// The comments plug-in started through its factory on the host stand-ins, its panel driven as a user does and
    /// the host's notifications sent to its module. Needs an X display (xvfb-run).
    /// </summary>
    public class CommentsPlugInTests
    {
        /// <summary>
        /// Fixed base time for every seeded thread. Expected lines are built from it and its
        /// offsets through Date, so the assertions never depend on the current clock.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2026, 3, 2, 9, 30, 0);

        /// <summary>
        /// Walks the control tree depth-first and lists each child before its own descendants, so
        /// the result holds every nested control, not just direct children.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Reads a public instance property by name. GetProperty returns null for an unknown name,
        /// so a wrong name fails here with a NullReferenceException.
        /// </summary>
        static object Prop(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

        /// <summary>
        /// Panel types are matched by their type name rather than by a compile-time type. Hidden
        /// panels are dropped, and sorting by Top makes list index follow on-screen order.
        /// </summary>
        static List<Control> ThreadPanels(CommentsHost host) => All(host.Panel)
            .Where(c => c.GetType().Name == "CommentThreadPanel" && c.Visible).OrderBy(c => c.Top).ToList();

        /// <summary>What the panel shows, top to bottom: group headers and each thread's comments (author, date, text).</summary>
        static List<string> Shown(CommentsHost host) => All(host.Panel)
            .Where(c => c.Visible && (c.GetType().Name == "GroupPanel" || c.GetType().Name == "CommentThreadPanel"))
            .OrderBy(c => c.Top)
            .SelectMany(c => c.GetType().Name == "GroupPanel"
                ? new[] { "doc " + ((CommentThreadGroup)Prop(c, "Group")).DocumentName }
                : Comments(c).Select(m => m.Author + ", " + m.GetDate() + ": " + m.Text))
            .ToList();

        /// <summary>
        /// Reads the thread panel's private commentAgregates field and takes each element's Comment
        /// property, in the field's own order.
        /// </summary>
        static IEnumerable<Comment> Comments(Control threadPanel) =>
            ((System.Collections.IEnumerable)threadPanel.GetType().GetField("commentAgregates", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(threadPanel)).Cast<object>().Select(a => (Comment)Prop(a, "Comment"));

        /// <summary>
        /// Raises a click the way a user would without real input, by invoking Control's protected
        /// handler through reflection.
        /// </summary>
        static void Click(Control c)
        {
            // A Button gets OnClick with EventArgs.Empty. Any other control gets OnMouseClick with
            // a single left click at position 0,0.
            var args = c is Button ? (object)EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            typeof(Control).GetMethod(c is Button ? "OnClick" : "OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new[] { args });
            // Pumps pending window messages, so work the handler queued on the message loop runs
            // before the caller asserts.
            Application.DoEvents();
        }

        /// <summary>Types the text into the thread's visible edit box and clicks the button, as the user posts a comment.</summary>
        static void Post(Control threadPanel, string text, string button)
        {
            // Fills the first visible edit box in tree order, which is where the thread takes new
            // text.
            All(threadPanel).OfType<RichTextBox>().First(r => r.Visible).Text = text;
            // Takes the last visible control in tree order whose caption equals the button text.
            // The caller passes "Reply" for an existing thread and "Comment" for a new one.
            Click(All(threadPanel).Last(c => c.Text == button && c.Visible));
        }

        /// <summary>
        /// Single throws when no visible panel, or more than one, holds the thread id, so a lookup
        /// also checks that the thread is shown exactly once.
        /// </summary>
        static Control ThreadOf(CommentsHost host, string threadId) =>
            ThreadPanels(host).Single(t => ((CommentThread)Prop(t, "Thread")).GetGuid() == threadId);

        /// <summary>
        /// Opens the settings panel's only button, then clicks the private menu item stored in the
        /// named field. Field names such as pmiShowAll must match the SettingsPanel source exactly.
        /// </summary>
        static void MenuClick(CommentsHost host, string item)
        {
            var settings = All(host.Panel).OfType<SettingsPanel>().Single();
            Click(All(settings).OfType<Button>().Single());
            ((ToolStripMenuItem)typeof(SettingsPanel).GetField(item, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Turns each sent notification into "key Action", for example "&lt;project guid&gt;
        /// CommentAdded". The Action is cut out of the JSON payload by a regex; when the payload
        /// has no Action field, the failed match leaves an empty string.
        /// </summary>
        static List<string> Pushed(CommentsHost host) => host.Server.Notifications.Sent
            .Select(m => m.Key + " " + System.Text.RegularExpressions.Regex.Match(m.Value, "\"Action\":\"(\\w+)\"").Groups[1].Value).ToList();

        /// <summary>
        /// Seeds three threads: a schematic thread by bob, a PCB thread with no user one hour
        /// later, and a schematic thread in another project that must never appear. The focused
        /// document is set before Start, so the first load already sees it.
        /// </summary>
        static CommentsHost StartWithTwoThreads(out EdmsUser bob)
        {
            var host = new CommentsHost();
            bob = host.Server.AddUser("bob", "Bob Stone");
            host.Server.Comments.AddThread(CommentsHost.ProjectGuid, CommentsHost.SchData, bob, "Check R1 value", Monday);
            host.Server.Comments.AddThread(CommentsHost.ProjectGuid, CommentsHost.PcbData, null, "Move C3", Monday.AddHours(1));
            host.Server.Comments.AddThread("{5D1C3A7E-0000-4000-8000-00000000B002}", CommentsHost.SchData, bob, "other project", Monday);
            host.Workspace.Document = host.Workspace.Project.Documents["SCHID001"];
            host.Start();
            host.Run("ShowCommentsPanel");
            return host;
        }

        /// <summary>
        /// Formats a time the way the expected strings need it; Shown renders dates through
        /// Comment.GetDate, so the two formats must agree.
        /// </summary>
        static string Date(DateTime local) => local.ToString("yyyy-MM-dd HH:mm:ss");

        [Fact]
        public void ShowCommentsPanel_ListsTheFocusedProjectsThreadsByDocument()
        {
            using (var host = StartWithTwoThreads(out _))
            {
                Assert.True(host.Panel.Visible);
                // By default only the focused schematic document's open thread is listed: the PCB
                // thread and the other project's thread stay out.
                Assert.Equal(new[] { "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host));

                // With grouping on, both documents of the focused project get a header, ordered by
                // their position on screen, while the other project's thread is still absent.
                host.Panel.CommentPanel.SetShowGroupsStatus(true);
                Assert.Equal(new[] { "doc Board.PcbDoc", "Ann Lee, " + Date(Monday.AddHours(1)) + ": Move C3",
                    "doc Main.SchDoc", "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host));
                // Showing the panel is announced to the host as code 5 on the comments channel.
                Assert.Contains("melnotro.dxp.comments 5", host.Broadcasts);
            }
        }

        [Fact]
        public void CommentsAndThreads_ReachTheServiceAndThePanel_AndAnEmptyCommentIsRefused()
        {
            using (var host = StartWithTwoThreads(out _))
            {
                var service = host.Server.Comments;
                // Threads[0] is bob's schematic thread, because StartWithTwoThreads adds it first.
                EdmsCommentThread bobs = service.Threads[0];
                Control panel = ThreadOf(host, bobs.GetTHREADID());
                // The thread panel is clicked first, as a user selects it before typing.
                Click(panel);

                Post(panel, "Use 4k7", "Reply");
                // An empty reply is refused: the assertions below still see exactly two comments
                // on both the service and the panel.
                Post(panel, "", "Reply");
                Assert.Equal(new[] { "Check R1 value", "Use 4k7" }, bobs.Comments.Select(c => c.GetText()));
                Assert.Equal(new[] { "Check R1 value", "Use 4k7" }, Comments(panel).Select(c => c.Text));

                // Edits the reply: Edit opens the last comment for editing, its box is the last
                // visible one, and Save writes the new text to the service.
                Click(All(panel).Last(c => c.Text == "Edit"));
                All(panel).OfType<RichTextBox>().Last(r => r.Visible).Text = "Use 4k7, 1%";
                Click(All(panel).Last(c => c.Text == "Save" && c.Visible));
                Assert.Equal("Use 4k7, 1%", bobs.Comments[1].GetText());
                // Requiring a Label skips other controls captioned Delete. The last Delete label
                // belongs to the reply, so the reply is removed.
                Click(All(panel).Last(c => c.Text == "Delete" && c is Label));
                Assert.Equal(new[] { "Check R1 value" }, bobs.Comments.Select(c => c.GetText()));

                // Resolving closes the thread. Closed threads are hidden unless closed ones are
                // shown, which is why Shown is empty until SetShowClosedStatus(true) brings back
                // the Open button.
                Click(All(panel).Last(c => c.Text == "Resolve" && c.Visible));
                Assert.Equal(EdmsCommentsService.StatusClosed, bobs.GetStatus());
                Assert.Empty(Shown(host));
                host.Panel.CommentPanel.SetShowClosedStatus(true);
                Click(All(panel).Last(c => c.Text == "Open" && c.Visible));
                Assert.Equal(EdmsCommentsService.StatusOpen, bobs.GetStatus());

                // Only the first comment is left, so the last Delete label is its own; clicking it
                // removes the whole thread from the service.
                Click(All(panel).Last(c => c.Text == "Delete" && c is Label));
                Assert.DoesNotContain(bobs, service.Threads);
                // One push per accepted action, in order: add, edit, delete reply, resolve,
                // reopen, delete thread. The refused empty post pushed nothing, and every push is
                // keyed by the focused project's guid.
                Assert.Equal(new[] { "CommentAdded", "CommentChanged", "CommentDeleted", "CommentThreadChanged", "CommentThreadChanged", "CommentDeleted" },
                    Pushed(host).Select(p => p.Split(' ')[1]));
                Assert.All(Pushed(host), p => Assert.StartsWith(CommentsHost.ProjectGuid + " ", p));

                // A new thread at a place the host asks for (comments code 3): its first comment makes it on the service.
                host.Notify("melnotro.dxp.comments", 3, new EdmsThreadHolder(null, CommentsHost.SchData + "|New=1").Proxy);
                // The new thread is the only visible panel whose thread reports itself empty, that
                // is, it has no comments yet.
                Control added = ThreadPanels(host).Single(t => ((CommentThread)Prop(t, "Thread")).GetEmptyStatus());
                Post(added, "Add a test point", "Comment");
                // The filter requires at least one comment because the service only holds the
                // thread with content once its first comment has been posted.
                EdmsCommentThread created = service.Threads.Single(t => t.GetData() == CommentsHost.SchData + "|New=1" && t.GetCommentsCount() > 0);
                Assert.Equal(new[] { "Add a test point" }, created.Comments.Select(c => c.GetText()));
                Assert.Equal(new[] { "Ann Lee: Add a test point" }, Comments(ThreadOf(host, created.GetTHREADID())).Select(c => c.Author + ": " + c.Text));
            }
        }

        [Fact]
        public void DisplaySettings_FilterThePanelAndSetTheServicePreferences()
        {
            using (var host = StartWithTwoThreads(out _))
            {
                // Closes the PCB thread directly on the service; the panel does not learn of it by
                // itself, so it is unloaded and loaded again to read the new state.
                host.Server.Comments.CloseThread(host.Server.Comments.Threads[1].GetTHREADID(), out _);
                host.Panel.UnloadComments();
                host.Panel.LoadComments();
                Assert.Equal(new[] { "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host));

                // Show-all lists every document of the project. The PCB header is filtered out
                // because its only thread is closed and so not shown.
                MenuClick(host, "pmiShowAll");
                Assert.Equal(new[] { "doc Main.SchDoc", "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host).Where(l => l != "doc Board.PcbDoc"));
                // Show-closed brings the closed PCB thread back; a second show-all switches back
                // to the focused document only.
                MenuClick(host, "pmiShowClosed");
                Assert.Contains("Ann Lee, " + Date(Monday.AddHours(1)) + ": Move C3", Shown(host));
                MenuClick(host, "pmiShowAll");
                Assert.Equal(new[] { "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host));

                // Turning off the PCB and schematic toggles clears both service preferences, and
                // each change is broadcast once as code 1 on the system channel, which gives the
                // count of 2.
                MenuClick(host, "pmiShowPCB");
                MenuClick(host, "pmiShowShematic");
                Assert.False(host.Server.Comments.Preferences.PCBShowCommentThreads());
                Assert.False(host.Server.Comments.Preferences.SchShowCommentThreads());
                Assert.Equal(2, host.Broadcasts.Count(b => b == "melnotro.dxp.system 1"));
            }
        }

        [Fact]
        public void HostNotifications_MoveThePanelAndGoOnToTheService()
        {
            using (var host = StartWithTwoThreads(out EdmsUser bob))
            {
                EdmsCommentThread bobs = host.Server.Comments.Threads[0];
                // Focus moves to the PCB document on the workspace first; document notification 3
                // makes the panel follow it and list that document's thread.
                host.Workspace.Document = host.Workspace.Project.Documents["PCBID002"];
                host.Notify("melnotro.dxp.document", 3);
                Assert.Equal(new[] { "Ann Lee, " + Date(Monday.AddHours(1)) + ": Move C3" }, Shown(host));
                // After document code 2 nothing is listed, and after code 18 nothing is listed
                // even with grouping on; code 15 restores both headers and both threads, four
                // lines in all.
                host.Notify("melnotro.dxp.document", 2);
                Assert.Empty(Shown(host));
                host.Notify("melnotro.dxp.document", 18);
                host.Panel.CommentPanel.SetShowGroupsStatus(true);
                Assert.Empty(Shown(host));
                host.Notify("melnotro.dxp.document", 15);
                Assert.Equal(4, Shown(host).Count);

                // Comments code 2 with a thread holder makes that thread active; the same code
                // with no argument clears the active thread.
                host.Notify("melnotro.dxp.comments", 2, new EdmsThreadHolder(bobs.GetTHREADID(), bobs.GetData()).Proxy);
                Assert.True(host.Panel.CommentPanel.HasActiveThread());
                host.Notify("melnotro.dxp.comments", 2);
                Assert.False(host.Panel.CommentPanel.HasActiveThread());

                // Code 4 moves the thread to new placement data. The service stores it, and this
                // is the first push of the test, so exactly one CommentThreadChanged is expected.
                host.Notify("melnotro.dxp.comments", 4, new EdmsThreadHolder(bobs.GetTHREADID(), CommentsHost.SchData + "|X=150").Proxy);
                Assert.Equal(CommentsHost.SchData + "|X=150", bobs.GetData());
                Assert.Equal(new[] { CommentsHost.ProjectGuid + " CommentThreadChanged" }, Pushed(host));

                // Bob's client answers in his thread; the server passes the message on (comments code 6).
                string push = "{\"Action\":\"CommentAdded\",\"Data\":{\"ProjectGUID\":\"" + CommentsHost.ProjectGuid + "\",\"DocumentID\":\"SCHID001\"," +
                    "\"DocumentNAME\":\"Main.SchDoc\",\"ThreadGUID\":\"" + bobs.GetTHREADID() + "\",\"ThreadDATE\":\"2026-03-02 09:30:00\"," +
                    "\"ThreadDATA\":\"" + bobs.GetData() + "\",\"ThreadSTATUS\":\"False\",\"CommentGUID\":\"{0B0B0B0B-0000-4000-8000-000000000001}\"," +
                    "\"CommentAUTHOR\":\"Bob Stone\",\"CommentDATE\":\"2026-03-02 11:00:00\",\"CommentTEXT\":\"Done\"}}";
                // The same message is sent first under a foreign project guid and then under the
                // focused one. Only the second lands, so the thread ends with exactly one added
                // "Done".
                host.Notify("melnotro.dxp.comments", 6, new EdmsThreadHolder(null, push.Replace(CommentsHost.ProjectGuid, "{00000000-0000-4000-8000-0000000000FF}")).Proxy);
                host.Notify("melnotro.dxp.comments", 6, new EdmsThreadHolder(null, push).Proxy);
                Assert.Equal(new[] { "Check R1 value", "Done" }, Comments(ThreadOf(host, bobs.GetTHREADID())).Select(c => c.Text));
            }
        }

        [Fact]
        public void WithoutServerConnection_ThePanelStaysEmptyUntilTheServerConnects()
        {
            // Built by hand rather than through StartWithTwoThreads, so that publishing the server
            // can be held back until after start.
            using (var host = new CommentsHost())
            {
                host.Server.Comments.AddThread(CommentsHost.ProjectGuid, CommentsHost.SchData, null, "Check R1 value", Monday);
                host.Workspace.Document = host.Workspace.Project.Documents["SCHID001"];
                // No server is published before Start: the panel opens, and even a document
                // notification leaves it empty.
                EdmsHost.EdmsInterface.Publish(null);
                host.Start();
                host.Run("ShowCommentsPanel");
                host.Notify("melnotro.dxp.document", 15);
                Assert.True(host.Panel.Visible);
                Assert.Empty(Shown(host));

                // Publishing the server proxy and sending system code 24 loads the thread; system
                // code 25 empties the panel again.
                EdmsHost.EdmsInterface.Publish(host.Server.Proxy);
                host.Notify("melnotro.dxp.system", 24);
                Assert.Equal(new[] { "Ann Lee, " + Date(Monday) + ": Check R1 value" }, Shown(host));
                host.Notify("melnotro.dxp.system", 25);
                Assert.Empty(Shown(host));
            }
        }

        [Fact]
        public void CircuitMakerProduct_GetsTheWpfPanel_AnyOtherNameTheWinFormsOne()
        {
            // The lower-case product name starts the WinForms CommentPanel. The second block
            // passes the same name in exact case, which takes the WPF path instead, so the match
            // is case-sensitive.
            using (var host = new CommentsHost("circuitmaker"))
            {
                host.Start();
                Assert.IsType<Melnotro.CommentsPanel.CommentPanel>(host.Panel.CommentPanel);
            }
            using (var host = new CommentsHost("CircuitMaker"))
            {
                // The WPF panel (057, through CommentPanelFactory) needs PresentationFramework, which Mono lacks.
                Exception wpf = Record.Exception(() => host.Start());
                // Start is expected to fail: the message names the missing PresentationFramework
                // assembly, and the stack trace shows the failure came from the mode-dependent UI
                // setup.
                Assert.Contains("PresentationFramework", wpf.Message);
                Assert.Contains("CommentsViewer.InitializeUiDependingOnMode", wpf.StackTrace);
            }
        }
    }
}
