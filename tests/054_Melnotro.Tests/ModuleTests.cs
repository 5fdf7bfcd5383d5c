/*
 * Runs the EDMD collaboration module inside the PcbHost host and checks the board, the host log,
 * the collaboration window's texts and the IDX files it writes. Session copies the sample board
 * and baseline into a fresh temp folder. Session.Start reads the board, creates the client and
 * loads the module into it; Run and Click then pump window messages so results are visible to the
 * next assertion. File dialogs are answered from the static DialogAnswerer.File, which each test
 * sets before the command that opens a dialog. Dispose closes the collaboration windows, resets
 * that static value and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.EdmdCollaboration.Tests
{
    /// <summary>
    /// The module started through its plug-in factory by stubs/PcbHost on the sample board, with the sample IDX
    /// baseline chosen in the file dialog.
    /// </summary>
    public class ModuleTests
    {
        /// <summary>
        /// Runs the command through Program.Run alone, without Session.Start.
        /// </summary>
        [Fact]
        public void ImportEDMDBaseline_puts_the_baselines_outline_holes_and_cutout_on_the_board_and_saves_the_state()
        {
            using (var session = new Session())
            {
                // This replaces the writer set by the Session constructor, so only this run's
                // output is checked.
                var log = new StringWriter();
                HostLog.Out = log;
                // The import's file dialog is answered with the session's copy of the baseline.
                DialogAnswerer.File = session.Baseline;

                Program.Run(typeof(EdmdCollaborationModule).Assembly.Location, "ImportEDMDBaseline", "", session.BoardFile, new string[0]);

                Assert.Contains("board outline now: 0,0 2400,0 2400,1800 0,1800", log.ToString());
                Assert.Contains("board object added: pad Name=H1 Layer=eV6_MultiLayer XLocation=150 YLocation=150 HoleType=eRoundHole HoleSize=125", log.ToString());
                Assert.Contains("board object added: region Name=Slot 1 Kind=eRegionKind_BoardCutout Layer=eV6_MultiLayer points=1000,1250;1300,1250;1300,1400;1000,1400", log.ToString());
                // The state file goes into the demo.PcbDoc_EDMD folder inside the session folder.
                Assert.Contains("file written: " + Path.Combine(session.Edmd, "AD_EDMD_State.xml"), log.ToString());
                // The imported baseline is kept in that folder as ECAD Baseline.idx.
                Assert.True(File.Exists(Path.Combine(session.Edmd, "ECAD Baseline.idx")));
            }
        }

        [Fact]
        public void Collaboration_window_shows_the_state_and_sends_the_boards_changes()
        {
            using (var session = new Session())
            {
                // Start must come first, since Run and Click use the client and window it creates.
                session.Start();
                // The window is opened before any import, so it shows the no-collaboration text.
                session.Run("ShowMCADCollaborationWindow");
                Assert.Contains("No collaboration yet: import an EDMD baseline.", session.WindowTexts());

                // Start already pointed the dialog answer at the baseline.
                session.Run("ImportEDMDBaseline");
                Assert.Contains("State: Ready to send or receive changes.", session.WindowTexts());

                session.Click("Send Changes");

                // The board's holes that the baseline lacks are proposed as added.
                Assert.True(File.Exists(Path.Combine(session.Edmd, "ECAD Changes 1.idx")));
                Assert.Contains("State: Sent proposed changes. Waiting for response.", session.WindowTexts());
                // The texts are sorted so the check does not depend on the order of the window's
                // controls.
                Assert.Equal(new[] { "Free-MH1: New (Proposed)", "J1-1: New (Proposed)", "J1-2: New (Proposed)" },
                    session.WindowTexts().Where(x => x.Contains(": New")).OrderBy(x => x));
            }
        }

        [Fact]
        public void Received_change_set_is_answered_the_accepted_move_made_on_the_board_and_the_rejected_one_not()
        {
            using (var session = new Session())
            {
                session.Start();
                // Here the baseline is imported before the window opens, and the window still
                // shows the change set loaded later.
                session.Run("ImportEDMDBaseline");
                session.Run("ShowMCADCollaborationWindow");
                // In mils: H1 goes to (200, 150) and H2 to (2250, 300).
                DialogAnswerer.File = session.MakeChangeSet(("Free-H1", 200, 150), ("Free-H2", 2250, 300));

                session.Click("Load Changes...");
                var boxes = All(session.Window).OfType<CheckBox>().ToList();
                Assert.Equal(new[] { "Free-H1: Updated (Proposed)", "Free-H2: Updated (Proposed)" }, boxes.Select(x => x.Text));
                Assert.Contains("State: Received proposed changes.", session.WindowTexts());
                // Unchecking the second box rejects H2's move.
                boxes[1].Checked = false;
                session.Click("Send Response");

                // H1's accepted move: 200 x 10000, 150 x 10000.
                Assert.Equal((2000000, 1500000), session.Hole("H1"));
                // H2 stays at (2250, 150) mil, not the proposed (2250, 300).
                Assert.Equal((22500000, 1500000), session.Hole("H2"));
                Assert.True(File.Exists(Path.Combine(session.Edmd, "ECAD Response 1.idx")));
                Assert.Contains("State: Ready to send or receive changes.", session.WindowTexts());
            }
        }

        /// <summary>
        /// Depth-first: each control is followed by all of its descendants, in Controls order.
        /// </summary>
        static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>A copy of the sample board and baseline, and the stand-in host with the module loaded from its factory.</summary>
        sealed class Session : IDisposable
        {
            /// <summary>
            /// A new GUID per session keeps sessions from sharing files.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "054.Module." + Guid.NewGuid().ToString("N"));
            readonly Form mainWindow = new Form { ShowInTaskbar = false };
            DialogAnswerer answerer;
            Board board;
            /// <summary>
            /// Set by Start; null until then, which is why Dispose uses ?.
            /// </summary>
            Client client;

            public Session()
            {
                // A new host session: the framework's cached host handles are dropped, as when a session ends.
                DXP.GlobalVars.CleanUp();
                // Clearing both hosts' globals keeps a session from reusing handles cached by the
                // one before it.
                PCB.GlobalVars.CleanUp();
                Directory.CreateDirectory(Folder);
                string samples = Path.Combine(Path.GetDirectoryName(typeof(ModuleTests).Assembly.Location), "samples");
                File.Copy(Path.Combine(samples, "board.txt"), BoardFile);
                File.Copy(Path.Combine(samples, "baseline.idx"), Baseline);
                HostLog.Out = new StringWriter();
            }

            public string BoardFile => Path.Combine(Folder, "board.txt");
            public string Baseline => Path.Combine(Folder, "baseline.idx");
            public string Edmd => Path.Combine(Folder, "demo.PcbDoc_EDMD");
            /// <summary>
            /// Single throws unless exactly one open form has this title.
            /// </summary>
            public Form Window => Application.OpenForms.Cast<Form>().Single(x => x.Text == "MCAD Collaboration");

            public void Start()
            {
                board = PcbHost.BoardFile.Read(BoardFile);
                answerer = new DialogAnswerer();
                client = new Client(board, new string[0], mainWindow);
                // This creates the window's handle without showing it.
                mainWindow.CreateControl();
                client.AddModule(Program.Load(typeof(EdmdCollaborationModule).Assembly.Location, client));
                DialogAnswerer.File = Baseline;
            }

            public void Run(string command)
            {
                string parameters = "";
                // Commands are sent with the EDMD: prefix and an empty parameter string passed by
                // ref.
                client.Run("EDMD:" + command, ref parameters, null);
                // DoEvents runs queued window messages so the window's updates are visible to the
                // next assertion.
                Application.DoEvents();
            }

            public void Click(string button)
            {
                // Single throws if no button, or more than one, has this exact text.
                All(Window).OfType<Button>().Single(x => x.Text == button).PerformClick();
                Application.DoEvents();
            }

            public List<string> WindowTexts() => GuiManager.Texts(Window).ToList();

            public (int, int) Hole(string name)
            {
                // The pad is found by its Name property, and its location is returned in board
                // coordinates.
                Primitive pad = board.Primitives.Single(x => x.Kind == PCB.TObjectId.ePadObject && x.Get<string>("Name") == name);
                return (pad.Get<int>("XLocation"), pad.Get<int>("YLocation"));
            }

            /// <summary>An MCAD change set moving baseline holes (mils), written with the module's own IDX writer.</summary>
            public string MakeChangeSet(params (string Hole, int X, int Y)[] moves)
            {
                var exchange = new Exchange();
                ICollaborationData baseline = exchange.Load(Baseline, DataImportReason.ImportBaseline);
                // Loading the baseline a second time gives a separate object to move, leaving
                // baseline unchanged for the comparison.
                ICollaborationData moved = exchange.Load(Baseline, DataImportReason.ImportBaseline);
                foreach (var move in moves)
                    moved.GetBoardObjectByDesignator(move.Hole).Location = new BoardPoint(move.X * 10000, move.Y * 10000);
                var changes = new DataChanges
                {
                    Items = moves.Select(x => new DataChangeItem { ObjectDesignator = x.Hole, ChangeType = DataChangeType.PlacementChanged, State = DataChangeState.Proposed }).ToArray()
                };
                // The returned path is copied into the session folder, and the copy is what the
                // dialog is pointed at.
                string file = exchange.SaveChanges(moved, baseline, changes, "MCAD Changes 1.idx");
                string copy = Path.Combine(Folder, "MCAD Changes 1.idx");
                File.Copy(file, copy);
                exchange.Dispose();
                return copy;
            }

            public void Dispose()
            {
                // ToList takes a snapshot first, because disposing forms changes OpenForms during
                // enumeration.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Text == "MCAD Collaboration").ToList())
                    form.Dispose();
                client?.Dispose();
                answerer?.Dispose();
                mainWindow.Dispose();
                // Resetting the static answer keeps it from leaking into the next test.
                DialogAnswerer.File = null;
                Directory.Delete(Folder, true);
            }
        }
    }
}
