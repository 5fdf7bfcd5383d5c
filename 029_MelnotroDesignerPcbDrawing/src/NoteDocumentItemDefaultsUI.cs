/*
 * Edits the default note primitive in two parts: a note properties editor hosted in the top panel,
 * and a grid of the note's elements with Add, Up, Down and Delete buttons below it. The properties
 * editor is built only in UiInitialized, so DefaultPrimitive may be set before or after that call,
 * and both paths feed the editor and rebind the grid. Each button builds a note command and runs
 * it through the commands service, then refreshes the grid. The note's SelectedElement links grid
 * focus and the buttons: focus changes write it, and SetFocusedRow writes it back to the grid
 * under the updatingSelection flag.
 */
using System.Diagnostics.CodeAnalysis;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    [ExcludeFromCodeCoverage]
    public partial class NoteDocumentItemDefaultsUI : UserControl, IPrimitiveDefaultsEditingUI
    {
        /// <summary>
        /// Kept only so UiInitialized can build the properties view model and editor.
        /// </summary>
        private IMeasurementUnitConversionsProvider unitsConversionsProvider;
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// Set by MEF composition, not by the constructor; UpdateButtons and the button handlers
        /// need both imports in place.
        /// </summary>
        [Import]
        private INoteElementActionsService noteElementActionsService;

        [Import]
        private ICommandsService commandsService;

        public NoteDocumentItemDefaultsUI(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui)
        {
            this.unitsConversionsProvider = unitsConversionsProvider;
            this.componentCompositionService = componentCompositionService;
            InitializeComponent();
        }

        public UserControl EditorControl
        {
            get { return this; }
        }

        /// <summary>
        /// Stays null until UiInitialized runs, which is how the DefaultPrimitive setter tells
        /// whether the editor exists yet.
        /// </summary>
        NoteDocumentItemPropertiesUI noteUi;

        public DrawingDocumentItem DefaultPrimitive
        {
            get
            {
                return defaultPrimitive;
            }
            // Before UiInitialized this only stores the value; afterwards it also feeds the editor
            // and rebinds the grid.
            set
            {
                this.defaultPrimitive = value;
                if(noteUi != null)
                {
                    noteUi.Items = new List<DrawingDocumentItem>() { value };
                    NoteElementsToUI();
                }
            }
        }

        private DrawingDocumentItem defaultPrimitive;

        public void UiInitialized()
        {
            noteUi = new NoteDocumentItemPropertiesUI(this.componentCompositionService, new NotePropertiesViewModel(this.unitsConversionsProvider, this.componentCompositionService, null, PropertiesEditingUiMode.PrimitiveDefaults));
            noteUi.Parent = noteUiHostPanel;

            if (this.defaultPrimitive != null)
                noteUi.Items = new List<DrawingDocumentItem>() { this.defaultPrimitive };

            // Sizes the host panel from the editor's EffectiveHeight.
            noteUiHostPanel.Height = noteUi.EffectiveHeight;
            noteUi.Dock = DockStyle.Fill;
            noteUi.Show();
            NoteElementsToUI();
        }

        private void NoteElementsToUI()
        {
            // Binds the grid straight to the note's Elements list, replacing the designer's
            // binding source, so grid row handles match list indexes.
            this.notesGridControl.DataSource = (this.defaultPrimitive as NoteDocumentItem).Elements;
        }

        private void UpdateButtons()
        {
            // Add is never disabled; the other three buttons ask the actions service about the
            // current SelectedElement.
            var note = (defaultPrimitive as NoteDocumentItem);
            deleteButton.Enabled = noteElementActionsService.CanDeleteElement(note, note.SelectedElement);
            moveDownButton.Enabled = noteElementActionsService.CanMoveElementDown(note, note.SelectedElement);
            moveUpButton.Enabled = noteElementActionsService.CanMoveElementUp(note, note.SelectedElement);
        }

        private bool updatingSelection = false;

        private void MainGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles mean no data row is focused, so the selection is left alone; the
            // buttons are refreshed in every case.
            if (!updatingSelection && e.FocusedRowHandle >= 0)
                (defaultPrimitive as NoteDocumentItem).SelectedElement = (defaultPrimitive as NoteDocumentItem).Elements[e.FocusedRowHandle];
            UpdateButtons();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            NoteDocumentItem note = (defaultPrimitive as NoteDocumentItem);
            NoteAddElementCommand command = new NoteAddElementCommand() { Add = true, Note = note, Document = note.Document, Element = new NoteElementItem() { Text = "New Element" } };
            commandsService.Execute(command);
            // The command changed Elements outside the grid, so the grid must reload before focus
            // is set. For example, with 3 elements DataRowCount becomes 4 and row 3 is focused,
            // which selects the new element through FocusedRowChanged.
            notesGridControl.RefreshDataSource();
            mainGridView.FocusedRowHandle = mainGridView.DataRowCount - 1;
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            NoteDocumentItem note = (defaultPrimitive as NoteDocumentItem);
            NoteMoveElementCommand command = new NoteMoveElementCommand() { Down = false, Note = note, Document = note.Document, Element = note.SelectedElement };
            commandsService.Execute(command);
            notesGridControl.RefreshDataSource();
            // Moves focus so it follows the element that just moved.
            SetFocusedRow();
        }

        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            NoteDocumentItem note = (defaultPrimitive as NoteDocumentItem);
            NoteMoveElementCommand command = new NoteMoveElementCommand() { Down = true, Note = note, Document = note.Document, Element = note.SelectedElement };
            commandsService.Execute(command);
            notesGridControl.RefreshDataSource();
            SetFocusedRow();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            NoteDocumentItem note = (defaultPrimitive as NoteDocumentItem);
            // Deletion uses the add command with Add set to false. Unlike the move handlers, it
            // sets no focus afterwards.
            NoteAddElementCommand command = new NoteAddElementCommand() { Add = false, Note = note, Document = note.Document, Element = note.SelectedElement };
            commandsService.Execute(command);
            notesGridControl.RefreshDataSource();
        }

        private void SetFocusedRow()
        {
            // Stops FocusedRowChanged from writing the selection back while focus is set from it;
            // finally clears the flag even if setting focus throws.
            updatingSelection = true;
            try
            {
                NoteDocumentItem note = (defaultPrimitive as NoteDocumentItem);
                mainGridView.FocusedRowHandle = note.Elements.IndexOf(note.SelectedElement);
            }
            finally
            {
                updatingSelection = false;
            }
        }

        private void MainGridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Any committed row edit marks the owning document as modified.
            defaultPrimitive.Document.IsModified = true;
        }
    }
}
