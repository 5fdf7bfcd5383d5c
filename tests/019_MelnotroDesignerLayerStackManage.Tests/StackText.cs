using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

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
            var layers = new[]
            {
                "LAYERID=16973830|NAME=Top Overlay",
                "LAYERID=16973834|NAME=Top Solder|DIELTYPE=3|DIELCONST=3.5|DIELHEIGHT=0.01016mm|DIELMATERIAL=Solder Resist",
                "LAYERID=16777217|NAME=Top Layer|COPTHICK=0.035mm|COMPONENTPLACEMENT=1|USEDBYPRIMS=TRUE",
                "TYPE=DIELECTRIC|NAME=Dielectric 1|DIELTYPE=1|DIELCONST=4.8|DIELHEIGHT=0.8mm|DIELMATERIAL=FR-4",
                "LAYERID=16842751|NAME=Bottom Layer|COPTHICK=0.035mm|COMPONENTPLACEMENT=2",
                "LAYERID=16973835|NAME=Bottom Solder|DIELTYPE=3|DIELCONST=3.5|DIELHEIGHT=0.01016mm|DIELMATERIAL=Solder Resist",
                "LAYERID=16973831|NAME=Bottom Overlay",
            };
            var text = "|LAYERMASTERSTACK_V8ID={5A0F3C2E-0000-4000-8000-000000000000}|LAYERMASTERSTACK_V8NAME=Master"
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
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }
    }
}
