/*
 * Runs the primitive-defaults options page by editing a draft document that the defaults service
 * hands out. SetStateControlsImpl loads the draft and lists the distinct item types found on its
 * first page. ShowSelectedEditor then builds the editor for the selected type around the draft's
 * first primitive of that type. GetStateControlsImpl and SetDefaultStateImpl both work on the
 * draft and the editor that are current at that moment. SetStateControlsImpl must therefore run
 * first, because until then draftDocument is null.
 */
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences
{
    /// <summary>
    /// The "PrimitiveDefaults" options page: the kinds of drawing items on the left, the defaults editor of
    /// the chosen kind (from the preferences UI service) on the right. It edits the default primitives of
    /// the draft document; Apply imports the draft into the defaults and saves them, Default restores the
    /// engineering defaults.
    /// </summary>
    public class PreferencesPrimiviteDefaultsFormWpf : DXP.OptionsForm
    {
        private readonly IComponentCompositionService componentCompositionService;
        /// <summary>
        /// IntegralHeight is off, so the list fills the docked height exactly instead of shrinking
        /// to a whole number of rows.
        /// </summary>
        private readonly ListBox primitivesList = new ListBox { Dock = DockStyle.Left, Width = 180, IntegralHeight = false };
        private readonly Panel editorPanel = new Panel { Dock = DockStyle.Fill };

        [Import]
        private IPreferencesUIService preferencesUIService = null;

        [Import]
        private IPrimitiveDefaultsService primitiveDefaultsService = null;

        [Import]
        private IUiService uiService = null;

        private DrawingDocument draftDocument;
        private IPrimitiveDefaultsEditingUI currentUi;

        public PreferencesPrimiviteDefaultsFormWpf(IComponentCompositionService componentCompositionService)
        {
            // A Form must not be top-level to be hosted as a child control inside the options
            // dialog.
            TopLevel = false;
            ClientSize = new Size(600, 400);
            // WinForms docks controls in reverse order of adding, so the list docks Left first and
            // the Fill panel takes the rest; swapping these two lines lets the panel cover the
            // list.
            Controls.Add(editorPanel);
            Controls.Add(primitivesList);

            this.componentCompositionService = componentCompositionService;
            // The [Import] fields stay null until this call, so it must come before
            // preferencesUIService is used on the next line.
            componentCompositionService.SatisfyImportsOnce(this);
            preferencesUIService.Initialized();

            primitivesList.SelectedIndexChanged += (sender, args) => ShowSelectedEditor();
        }

        protected override DXP.IOptionsFormDataManager CreateDataManager()
        {
            return new PreferencesPrimiviteDefaultsFormDataManager(componentCompositionService);
        }

        /// <summary>
        /// The open editor's pending values are written into its primitive first, so the import
        /// below carries them into the defaults; clearing IsModified afterwards makes
        /// GetModifiedImpl report no change.
        /// </summary>
        protected override void GetStateControlsImpl()
        {
            (currentUi as IPreferencesEditingUI)?.ApplyValues();
            primitiveDefaultsService.ImportFromDraftDocument(draftDocument);
            primitiveDefaultsService.SavePrimitiveDefaults();
            draftDocument.IsModified = false;
        }

        /// <summary>
        /// The modified state is read from the draft and the editor in GetModifiedImpl, so this
        /// override resets nothing.
        /// </summary>
        protected override void ClearModified()
        {
        }

        protected override void SetStateControlsImpl()
        {
            draftDocument = primitiveDefaultsService.GetDraftDocument();
            // The selection is kept before the list is cleared, so reloading reopens the same item
            // type when the new draft still has it.
            var selected = primitivesList.SelectedItem;

            primitivesList.Items.Clear();
            // Each type appears once, even when the first page holds several primitives of it;
            // DefaultPrimitive edits only the first of them.
            foreach (var itemType in DraftPrimitives().Select(item => item.ItemType).Distinct())
            {
                primitivesList.Items.Add(itemType);
            }

            // If the previous type is gone, the first entry is selected instead; an empty list
            // selects null and leaves the editor panel blank.
            primitivesList.SelectedItem = selected != null && primitivesList.Items.Contains(selected) ? selected : primitivesList.Items.Cast<object>().FirstOrDefault();
            // The selection event fires only when the index changes, so the editor is rebuilt here
            // as well for the new draft.
            ShowSelectedEditor();
            ClearModified();
        }

        protected override void SetDefaultStateImpl()
        {
            // The reset runs inside the UI service's exception barrier with its error display
            // turned off.
            uiService.ExceptionBarrier(() =>
            {
                primitiveDefaultsService.ApplyEngineeringDefaultsToDraftDocument(draftDocument);
                if (currentUi != null)
                {
                    // currentUi is set only while an item type is selected, so the cast holds; the
                    // editor is handed the draft's primitive of that type again after the defaults
                    // are applied.
                    currentUi.DefaultPrimitive = DefaultPrimitive((DrawingDocumentItemType)primitivesList.SelectedItem);
                }

                (currentUi as IPreferencesEditingUI)?.ResetToDefaults();
                // Marking the draft modified makes GetModifiedImpl return true after a reset.
                draftDocument.IsModified = true;
            }, displayErrorUI: false);
        }

        protected override bool GetModifiedImpl()
        {
            // A change in either the draft or the editor counts; before the first load both sides
            // read as false.
            return (draftDocument?.IsModified ?? false) || ((currentUi as IPreferencesEditingUI)?.IsModified() ?? false);
        }

        protected override int GetNotificationCodeImpl()
        {
            return -1;
        }

        private System.Collections.Generic.IEnumerable<DrawingDocumentItem> DraftPrimitives()
        {
            // Only the first page is read; with no draft or no pages the sequence is empty.
            return draftDocument?.Pages.FirstOrDefault()?.Items ?? Enumerable.Empty<DrawingDocumentItem>();
        }

        private DrawingDocumentItem DefaultPrimitive(DrawingDocumentItemType itemType)
        {
            return DraftPrimitives().FirstOrDefault(item => item.ItemType == itemType);
        }

        private void ShowSelectedEditor()
        {
            // The old editor goes first, so an unselected or unsupported type leaves the panel
            // empty and currentUi null.
            editorPanel.Controls.Clear();
            currentUi = null;
            if (!(primitivesList.SelectedItem is DrawingDocumentItemType itemType))
            {
                return;
            }

            var defaultPrimitive = DefaultPrimitive(itemType);
            // The primitive may be missing, in which case the editor is asked for with a null
            // document.
            currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(itemType, defaultPrimitive?.Document);
            if (currentUi == null)
            {
                return;
            }

            // Order matters: the editor's imports, then its primitive, then UiInitialized, then
            // the values are copied into its controls.
            componentCompositionService.SatisfyImportsOnce(currentUi);
            currentUi.DefaultPrimitive = defaultPrimitive;
            currentUi.UiInitialized();
            (currentUi as IPreferencesEditingUI)?.ValuesToUI();

            currentUi.EditorControl.Dock = DockStyle.Fill;
            editorPanel.Controls.Add(currentUi.EditorControl);
        }
    }
}
