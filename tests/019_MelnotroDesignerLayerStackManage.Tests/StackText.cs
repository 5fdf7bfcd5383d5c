using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using System.Threading;
using System.Windows.Forms;

// One editor at a time: the WinForms message loop and its open forms are shared.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Melnotro.Designer.LayerStackManager.Tests
{
    /// <summary>
    /// Stacks as the host writes them (|key=value| text) and a UI thread to run the editor on.
    /// </summary>
    internal static class StackText
    {
        public const string SubstackId = "{5A0F3C2E-0000-4000-8000-000000000001}";

        /// <summary>
        /// Two-layer board: overlays and solder masks on both sides, top and bottom copper, one
        /// 0.8 mm core between them; one substack, Custom style, metric.
        /// </summary>
        public static string TwoLayerBoard()
        {
            return Board("", TopSide, new[] { "TYPE=DIELECTRIC|NAME=Dielectric 1|DIELTYPE=1|DIELCONST=4.8|DIELHEIGHT=0.8mm|DIELMATERIAL=FR-4" }, BottomSide);
        }

        /// <summary>
        /// Four-layer board: the two-layer board's sides around prepreg, Mid 1, core, Mid 2, prepreg.
        /// </summary>
        public static string FourLayerBoard()
        {
            return Board("", TopSide, new[]
            {
                "TYPE=DIELECTRIC|NAME=Prepreg 1|DIELTYPE=2|DIELCONST=4.2|DIELHEIGHT=0.2mm|DIELMATERIAL=PP-006",
                "LAYERID=16777218|NAME=Mid 1|COPTHICK=0.035mm",
                "TYPE=DIELECTRIC|NAME=Core 1|DIELTYPE=1|DIELCONST=4.8|DIELHEIGHT=0.71mm|DIELMATERIAL=FR-4",
                "LAYERID=16777219|NAME=Mid 2|COPTHICK=0.035mm",
                "TYPE=DIELECTRIC|NAME=Prepreg 2|DIELTYPE=2|DIELCONST=4.2|DIELHEIGHT=0.2mm|DIELMATERIAL=PP-006",
            }, BottomSide);
        }

        private static readonly string[] TopSide =
        {
            "LAYERID=16973830|NAME=Top Overlay",
            "LAYERID=16973834|NAME=Top Solder|DIELTYPE=3|DIELCONST=3.5|DIELHEIGHT=0.01016mm|DIELMATERIAL=Solder Resist",
            "LAYERID=16777217|NAME=Top Layer|COPTHICK=0.035mm|COMPONENTPLACEMENT=1",
        };

        private static readonly string[] BottomSide =
        {
            "LAYERID=16842751|NAME=Bottom Layer|COPTHICK=0.035mm|COMPONENTPLACEMENT=2",
            "LAYERID=16973835|NAME=Bottom Solder|DIELTYPE=3|DIELCONST=3.5|DIELHEIGHT=0.01016mm|DIELMATERIAL=Solder Resist",
            "LAYERID=16973831|NAME=Bottom Overlay",
        };

        private static string Board(string head, params string[][] parts)
        {
            var layers = parts.SelectMany(x => x).ToArray();
            var text = head + "|LAYERMASTERSTACK_V8ID={5A0F3C2E-0000-4000-8000-000000000000}|LAYERMASTERSTACK_V8NAME=Master"
                       + "|LAYERMASTERSTACK_V8ISFLEX=False|LAYERMASTERSTACK_V8SHOWTOPDIELECTRIC=False|LAYERMASTERSTACK_V8SHOWBOTTOMDIELECTRIC=False"
                       + "|LAYERMASTERSTACK_V8STYLE=3|DISPLAYUNIT=0|PCBFILENAME=Board.PcbDoc"
                       + "|LAYERSUBSTACK_V8_0ID=" + SubstackId + "|LAYERSUBSTACK_V8_0NAME=Board Layer Stack|LAYERSUBSTACK_V8_0ISFLEX=False"
                       + "|LAYERSUBSTACK_V8_0SHOWTOPDIELECTRIC=False|LAYERSUBSTACK_V8_0SHOWBOTTOMDIELECTRIC=False|LAYERSUBSTACK_V8_0TYPE=0"
                       + "|LAYERSUBSTACK_V8_0USEDBYPRIMS=TRUE|LAYERSUBSTACK_V8_0SERVICE=FALSE";
            for (int i = 0; i < layers.Length; i++)
            {
                var prefix = "LAYER_V8_" + i;
                text += "|" + prefix + layers[i].Replace("|", "|" + prefix) + "|" + prefix + "ID={L" + i + "}|" + prefix + "_" + SubstackId + "CONTEXT=0";
            }
            return text + "|";
        }

        /// <summary>
        /// Reads |key=value| text back into pairs.
        /// </summary>
        public static Dictionary<string, string> Parse(string text)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in text.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var i = pair.IndexOf('=');
                result[pair.Substring(0, i)] = pair.Substring(i + 1);
            }
            return result;
        }

        /// <summary>
        /// Names of the saved layers in order.
        /// </summary>
        public static List<string> LayerNames(Dictionary<string, string> values)
        {
            var names = new List<string>();
            for (int i = 0; values.ContainsKey("LAYER_V8_" + i + "NAME"); i++)
                names.Add(values["LAYER_V8_" + i + "NAME"]);
            return names;
        }

        /// <summary>
        /// Runs the action on its own STA thread, as the host's UI thread would, and rethrows what
        /// it threw.
        /// </summary>
        public static void OnUiThread(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                // Windows left behind (the closed editor) are released on their own thread.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        /// <summary>
        /// Starts the editor the way the host does (LayerStackManagerHost.Run with the host's window
        /// as owner) and, once its main window is up, runs the steps on the UI thread. Returns
        /// Run's status and result text.
        /// </summary>
        public static int RunEditor(string input, Action<Form> steps, out string result, HostCallback callback = null)
        {
            int status = 0;
            string output = null;
            Exception stepError = null;
            OnUiThread(() =>
            {
                using (var owner = new Form())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (o, e) =>
                    {
                        var main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MainWindow" && f.Visible);
                        if (main == null)
                            return;
                        timer.Stop();
                        try { steps(main); }
                        catch (Exception ex)
                        {
                            stepError = ex;
                            // Closing asks whether to save the changes made so far: no.
                            Ui.AnswerNextMessageBox(DialogResult.No);
                            main.Close();
                        }
                    };
                    timer.Start();
                    status = new Hosting.LayerStackManagerHost().Run(input, owner.Handle.ToInt64(), null, callback ?? new HostCallback(), out output);
                }
            });
            if (stepError != null)
                throw new Exception("editor step failed", stepError);
            result = output;
            return status;
        }
    }

    internal static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Answers the next message box the editor shows, as the user would.
        /// </summary>
        public static void AnswerNextMessageBox(DialogResult answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Dispose();
                box.DialogResult = answer;
            };
            timer.Start();
        }

        /// <summary>
        /// Types a value into a grid cell of the layer's row, as an edit of the cell does.
        /// </summary>
        public static void EditCell(object stackEditor, Layer layer, string column, object value)
        {
            var row = Field<System.Collections.Generic.Dictionary<Layer, DataGridViewRow>>(stackEditor, "rowsByLayers")[layer];
            row.Cells[Field<DataGridViewColumn>(stackEditor, column).Index].Value = value;
        }
    }

    /// <summary>
    /// The host's side of the callback; the editor calls it only from the drill-pair and impedance
    /// buttons.
    /// </summary>
    internal class HostCallback : Hosting.ILayerStackManagerCallBack
    {
        public List<string> Calls = new List<string>();
        public string LastStackData;

        public void RunDrillPairConfiguration(long modalParentHandle, string stackData, string substackId)
        {
            Calls.Add("DrillPairs " + substackId);
            LastStackData = stackData;
        }

        public void RunImpedanceCalculation(long modalParentHandle, string stackData, string substackId)
        {
            Calls.Add("Impedance " + substackId);
        }
    }
}
