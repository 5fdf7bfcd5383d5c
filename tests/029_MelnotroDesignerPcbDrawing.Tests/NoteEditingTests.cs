/*
 * One fact composes four drawing types, looked up by name in the drawing assembly, and asks the
 * editor factory which editor serves each editing mode of a note. Another fact attaches a listener
 * to the numbering service after one note exists, adds a second note, and checks the count the
 * listener reads.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Moq;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// Editing a note: the editor the document's editing picks for each editing mode of a note.
    /// </summary>
    public class NoteEditingTests
    {
        [Fact]
        public void A_notes_creation_goes_to_the_note_creator_and_its_selection_and_drag_to_the_note_editor()
        {
            var assembly = typeof(DrawingDocument).Assembly;
            // The types are resolved from their full names with GetType, so a renamed type gives
            // null here.
            var catalog = new TypeCatalog(
                assembly.GetType("Melnotro.Designer.PcbDrawing.ComponentCompositionService"),
                assembly.GetType("Melnotro.Designer.PcbDrawing.DrawingItemEditingService"),
                assembly.GetType("Melnotro.Designer.PcbDrawing.NoteDrawingItemCreator"),
                assembly.GetType("Melnotro.Designer.PcbDrawing.NoteDrawingItemEditor"));
            // The true argument makes the container thread-safe.
            var container = new CompositionContainer(catalog, true);
            // The container registers itself for parts that import it; the Moq objects below give
            // the remaining service contracts a value.
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(Mock.Of<ICommandsService>());
            container.ComposeExportedValue(Mock.Of<IBoardDiscoveryService>());
            container.ComposeExportedValue(Mock.Of<IBoardDataRetrievalUiService>());
            container.ComposeExportedValue(Mock.Of<IPrimitiveDefaultsService>());
            var factory = container.GetExportedValue<IDrawingItemEditorFactory>();

            // Returns the editor's type name, or null when the factory has no editor for that
            // mode.
            string EditorFor(DrawingItemEditingMode mode) =>
                factory.TryGetItemEditor(new DrawingItemEditingData { ItemType = DrawingDocumentItemType.Note, EditingMode = mode })?.GetType().Name;

            Assert.Equal("NoteDrawingItemCreator", EditorFor(DrawingItemEditingMode.Creation));
            Assert.Equal("NoteDrawingItemEditor", EditorFor(DrawingItemEditingMode.SelectedItemsEditing));
            Assert.Equal("NoteDrawingItemEditor", EditorFor(DrawingItemEditingMode.ObjectDrag));
        }

        [WpfFact]
        public void A_listener_told_of_an_added_note_reads_the_numbers_with_the_new_notes_elements()
        {
            DrawingDocument document = DocumentFileTests.NewDocument();
            var numbering = new NoteNumberingService();
            var first = new NoteDocumentItem(document);
            first.Elements.Add(new NoteElementItem());
            document.Pages[0].Items.Add(first);
            // The first note is counted before the handler is attached, so its addition does not
            // reach numbersSeen.
            Assert.Single(numbering.GetNoteElementItems(document));

            int numbersSeen = 0;
            // The handler counts at the moment the event fires, not after the add has returned.
            numbering.DocumentNotesChanged += (sender, e) => numbersSeen = numbering.GetNoteElementItems(e.Document).Count();
            var second = new NoteDocumentItem(document);
            second.Elements.Add(new NoteElementItem());
            document.Pages[0].Items.Add(second);

            // Two means the second note's element was already visible to the numbering service
            // when the event was raised.
            Assert.Equal(2, numbersSeen);
        }
    }
}
