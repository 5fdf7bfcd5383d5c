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
        static readonly DateTime Monday = new DateTime(2026, 3, 2, 9, 30, 0);

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static object Prop(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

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

        static IEnumerable<Comment> Comments(Control threadPanel) =>
            ((System.Collections.IEnumerable)threadPanel.GetType().GetField("commentAgregates", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(threadPanel)).Cast<object>().Select(a => (Comment)Prop(a, "Comment"));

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

        static string Date(DateTime local) => local.ToString("yyyy-MM-dd HH:mm:ss");

        [Fact]
        public void ShowCommentsPanel_ListsTheFocusedProjectsThreadsByDocument()
        {
            using (var host = StartWithTwoThreads(out _))
            {
                Assert.True(host.Panel.Visible);
                Assert.Equal(new[] { "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host));

                host.Panel.CommentPanel.SetShowGroupsStatus(true);
                Assert.Equal(new[] { "doc Board.PcbDoc", "Ann Lee, " + Date(Monday.AddHours(1)) + ": Move C3",
                    "doc Main.SchDoc", "Bob Stone, " + Date(Monday) + ": Check R1 value" }, Shown(host));
                Assert.Contains("melnotro.dxp.comments 5", host.Broadcasts);
            }
        }
    }
}
