/*
 * Drives the real editor through StackText.RunEditor. Private controls are reached by field name
 * with Ui.Field, clicked with PerformClick, or edited through grid cells with Ui.EditCell, so
 * renaming any of these fields breaks the tests. The steps depend on their order, because most
 * actions work on the layer or stack that is selected at that moment. After the editor closes, the
 * text it handed back is parsed and checked.
 */
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Xunit;
using static Melnotro.Designer.LayerStackManager.Tests.Ui;

namespace Melnotro.Designer.LayerStackManager.Tests
{
    public class EditStackTests
    {
        [Fact]
        public void Run_PresetFromTheMenu_LoadsThePresetsLayers()
        {
            string result;
            StackText.RunEditor(StackText.TwoLayerBoard(), main =>
            {
                var editor = Field<object>(main, "editorUI");
                var items = Field<ContextMenuStrip>(editor, "PresetsContextMenu").Items;
                // Both presets must be in the menu, in this order, before the second one is
                // clicked.
                Assert.Equal(new[] { "2 Layers", "4 Layers" }, items.Cast<ToolStripItem>().Select(x => x.Text));

                // Asked whether unsaved data may be lost: yes.
                AnswerNextMessageBox(DialogResult.Yes);
                // The answer timer is armed before the click because the confirmation box is modal
                // and blocks PerformClick until it is answered.
                items[1].PerformClick();

                // The four-layer preset brings eleven layers, with Prepreg 1, Mid 1, Core 1, Mid 2
                // and Prepreg 2 between the outer copper layers.
                Assert.Equal(new[] { "Top Overlay", "Top Solder", "Top Layer", "Prepreg 1", "Mid 1", "Core 1", "Mid 2", "Prepreg 2", "Bottom Layer", "Bottom Solder", "Bottom Overlay" },
                    ((IEditorUI)editor).MasterStack.Layers.Select(x => x.Name));
                // Cancel closes the main window, which ends Run so that RunEditor can return.
                Field<Button>(editor, "CancelBtn").PerformClick();
            }, out result);
        }

        [Fact]
        public void Run_StackFilter_ShowsOnlyTheChosenKindOfStack()
        {
            // Adds a second substack at index 1 that is marked SERVICE=TRUE, so the two filter
            // modes each show a different stack.
            var managed = "|LAYERSUBSTACK_V8_1ID={5A0F3C2E-0000-4000-8000-000000000002}|LAYERSUBSTACK_V8_1NAME=Managed|LAYERSUBSTACK_V8_1ISFLEX=False"
                          + "|LAYERSUBSTACK_V8_1SHOWTOPDIELECTRIC=False|LAYERSUBSTACK_V8_1SHOWBOTTOMDIELECTRIC=False|LAYERSUBSTACK_V8_1TYPE=0"
                          + "|LAYERSUBSTACK_V8_1USEDBYPRIMS=FALSE|LAYERSUBSTACK_V8_1SERVICE=TRUE";
            string result;
            // TrimEnd removes the board's closing "|" because the added text starts with "|"; the
            // final "|" then closes the text again.
            StackText.RunEditor(StackText.TwoLayerBoard().TrimEnd('|') + managed + "|", main =>
            {
                var ui = (IEditorUI)Field<object>(main, "editorUI");
                var filter = Field<ComboBox>(ui.StackExplorerUI, "StackFilterComboBox");
                string[] Shown() => ui.MasterStack.FilteredSubstacks.Select(x => x.Name).ToArray();

                Assert.Equal(new[] { "Board Layer Stack", "Managed" }, Shown());
                // Setting SelectedValue alone is enough to apply the filter; no other control is
                // touched.
                filter.SelectedValue = SubstackFilterMode.Service;
                Assert.Equal(new[] { "Managed" }, Shown());
                // When the selected stack is filtered out, the selection moves to the one that is
                // still shown.
                Assert.Equal("Managed", ui.SelectedStack.Name);
                filter.SelectedValue = SubstackFilterMode.NonService;
                Assert.Equal(new[] { "Board Layer Stack" }, Shown());
                Field<Button>(ui, "CancelBtn").PerformClick();
            }, out result);
        }

        [Fact]
        public void Run_EditsTheStackAndHandsTheResultToTheHost()
        {
            string result;
            int status = StackText.RunEditor(StackText.FourLayerBoard(), main =>
            {
                var editor = Field<object>(main, "editorUI");
                var ui = (IEditorUI)editor;
                var stackEditor = Field<object>(editor, "stackEditorUI");
                var master = ui.MasterStack;
                // These local functions query the stack again on every call, so they see the
                // layers as they are after each step.
                Layer L(string name) => master.Layers.First(x => x.Name == name);
                string[] Names() => master.EditableLayers.Select(x => x.Name).ToArray();

                // Refused: the outer copper layers cannot be deleted, so Delete stays disabled.
                ui.SelectedLayer = L("Top Layer");
                // A Button's PerformClick does nothing while the button is disabled, so the click
                // on the next line must leave all 11 layers (3 + 5 + 3 in FourLayerBoard).
                Assert.False(Field<Button>(stackEditor, "DeleteLayerButton").Enabled);
                Field<Button>(stackEditor, "DeleteLayerButton").PerformClick();
                Assert.Equal(11, master.Layers.Count);

                // Add a signal layer below Core 1, rename it in the grid, add a dielectric below it.
                ui.SelectedLayer = L("Core 1");
                // The new signal layer goes below the selected Core 1 and becomes the selection,
                // which EditCell and the next Add then use.
                Field<ToolStripMenuItem>(stackEditor, "AddLayerMenuItem").PerformClick();
                Assert.IsType<SignalLayer>(ui.SelectedLayer);
                EditCell(stackEditor, ui.SelectedLayer, "LayerNameColumn", "Mid 3");
                Field<ToolStripMenuItem>(stackEditor, "AddDielectricMenuItem").PerformClick();
                var newDielectric = (DielectricLayer)ui.SelectedLayer;
                // Skip(4) jumps over Top Overlay, Top Solder, Top Layer and Prepreg 1; the new
                // dielectric's name is taken from the layer because the test does not set it.
                Assert.Equal(new[] { "Mid 1", "Core 1", "Mid 3", newDielectric.Name, "Mid 2" }, Names().Skip(4).Take(5));

                // Thickness and material of a dielectric, typed into the grid.
                ui.SelectedLayer = L("Core 1");
                // Typed without a unit on a metric stack, 0.6 is taken as millimetres and saved as
                // "0.6mm".
                EditCell(stackEditor, L("Core 1"), "ThicknessColumn", "0.6");
                EditCell(stackEditor, L("Core 1"), "DielectricMaterialColumn", "FR-4 HF");

                // Move Mid 3 up above Core 1.
                ui.SelectedLayer = L("Mid 3");
                Field<Button>(stackEditor, "MoveLayerUpButton").PerformClick();
                Assert.Equal(new[] { "Mid 1", "Mid 3", "Core 1" }, Names().Skip(4).Take(3));

                // Remove Mid 2; undo brings it back, redo removes it again.
                ui.SelectedLayer = L("Mid 2");
                // Undo and redo act only on this last deletion; every check uses the same Names()
                // view.
                Field<Button>(stackEditor, "DeleteLayerButton").PerformClick();
                Assert.DoesNotContain("Mid 2", Names());
                Field<Button>(editor, "UndoButton").PerformClick();
                Assert.Contains("Mid 2", Names());
                Field<Button>(editor, "RedoButton").PerformClick();
                Assert.DoesNotContain("Mid 2", Names());

                // Advanced view: add a substack and disable Mid 3 in it.
                Field<Button>(editor, "SwitchModeButton").PerformClick();
                Field<Button>(ui.StackExplorerUI, "AddStackButton").PerformClick();
                Assert.Equal(2, master.Substacks.Count);
                Assert.Same(master.Substacks[1], ui.SelectedStack);
                ui.SelectedLayer = L("Mid 3");
                // The new substack is the selected one, so clearing IsEnabled turns Mid 3 off
                // there only.
                EditCell(stackEditor, L("Mid 3"), "IsEnabledColumn", false);

                // Buildup: Layer Pairs, confirmed, re-types the inner dielectrics.
                AnswerNextMessageBox(DialogResult.Yes);
                // Choosing Layer Pairs asks for confirmation before it re-types the dielectrics;
                // the answer was armed just before.
                Field<ComboBox>(editor, "BuildupTypeComboBox").SelectedValue = BuildupType.LayerPairs;

                // OK ends Run with status 1 and hands the saved stack text back through result.
                Field<Button>(editor, "OkButton").PerformClick();
            }, out result);

            Assert.Equal(1, status);
            var values = StackText.Parse(result);
            var names = StackText.LayerNames(values);
            // 11 layers + Mid 3 + the new dielectric − Mid 2 gives 12; names[7] is the new
            // dielectric, whatever name it was saved under.
            Assert.Equal(new[] { "Top Overlay", "Top Solder", "Top Layer", "Prepreg 1", "Mid 1", "Mid 3", "Core 1", names[7], "Prepreg 2", "Bottom Layer", "Bottom Solder", "Bottom Overlay" }, names);
            // Maps a layer name to its index in the saved text. Example: Core 1 at index 6 reads
            // LAYER_V8_6DIELHEIGHT.
            string Layer(string name, string key) => values["LAYER_V8_" + names.IndexOf(name) + key];
            Assert.Equal("0.6mm", Layer("Core 1", "DIELHEIGHT"));
            Assert.Equal("FR-4 HF", Layer("Core 1", "DIELMATERIAL"));
            Assert.Equal("SIGNAL", Layer("Mid 3", "TYPE"));
            // Layer Pairs: prepreg and core alternate from the top copper down.
            Assert.Equal(new[] { "2", "1", "2", "1" }, new[] { "Prepreg 1", "Core 1", names[7], "Prepreg 2" }.Select(n => Layer(n, "DIELTYPE")));
            // The style written back is 0, where the board was loaded with STYLE=3.
            Assert.Equal("0", values["LAYERMASTERSTACK_V8STYLE"]);
            // Mid 3 is on in the board stack and off in the new substack (CONTEXT 1 = disabled).
            var newStackId = values["LAYERSUBSTACK_V8_1ID"];
            Assert.Equal("0", Layer("Mid 3", "_" + StackText.SubstackId + "CONTEXT"));
            Assert.Equal("1", Layer("Mid 3", "_" + newStackId + "CONTEXT"));
        }
    }
}
