/*
 * Drives the drawing plug-in's UI through its composed services inside real WinForms windows. A
 * saved document holding a line and a note is loaded into a drawing UI and activated, and the
 * Bookmarks panel view the module then holds lists the note under its sheet. The note defaults
 * editor and the note properties page are shown, typed into and left, and the committed width or
 * text is checked. A whole-number box left with non-numeric text goes back to its number. The
 * Container helper builds the catalog without chosen exports so that mocks can take their place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using Moq;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The Bookmarks panel the bookmark service makes shows the drawing open in the editor; the WinForms property
    /// pages take what is typed into their editors' text boxes.
    /// </summary>
    public class BookmarksAndPageEditorTests
    {
        [WpfFact]
        public void A_drawing_opened_in_the_editor_shows_its_bookmarkable_items_under_their_sheet_in_the_bookmarks_panel()
        {
            // GetTempFileName creates an empty file; the finally block deletes it whether or not
            // the assertions pass.
            string file = Path.GetTempFileName();
            using (var window = new Form())
            using (var client = new Client(null, new string[0], window))
            {
                try
                {
                    // The module the plug-in's UI service works for; the stored defaults and preferences in place of its own.
                    var module = new Mock<DXP.ServerModule>((DXP.IClient)client.Proxy, "PcbDrawing") { CallBase = true }.Object;
                    // The parts exporting these two contracts are dropped from the catalog, so
                    // each mock below is the single export of its contract.
                    var container = Container(typeof(IPrimitiveDefaultsService), typeof(IPreferencesService));
                    container.ComposeExportedValue(Mock.Of<IPrimitiveDefaultsService>());
                    container.ComposeExportedValue(Mock.Of<IPreferencesService>());
                    var services = container.GetExportedValue<IComponentCompositionService>();
                    services.Resolve<IUiService>().Initialize(module, false);

                    var serializer = services.Resolve<IDataSerializationService>();
                    DrawingDocument drawing = DocumentFileTests.NewDocument();
                    // The line is saved alongside the note, but the panel assertions find only the
                    // note under the sheet, so the line is not listed as a bookmark.
                    drawing.Pages[0].Items.Add(new LineDocumentItem(drawing) { StartPoint = new System.Windows.Point(10, 20), EndPoint = new System.Windows.Point(110, 20) });
                    drawing.Pages[0].Items.Add(new NoteDocumentItem(drawing));
                    using (var stream = File.Create(file))
                        serializer.SaveDocument(drawing, stream);

                    // Opened as the server document does: the file's document in the editor, which is then activated.
                    IDrawingDocumentUI ui = services.Resolve<IUiService>().CreateDrawingDocumentUi();
                    using (var stream = File.OpenRead(file))
                        ui.Document = serializer.LoadDocument(stream);
                    ui.OnDocumentActivated();

                    // After activation the module must hold exactly one BookmarksPanelView among
                    // its views, or Single throws.
                    var panelView = Enumerable.Range(0, module.GetViewCount()).Select(module.Internal_GetViews).OfType<BookmarksPanelView>().Single();
                    // The view's form hosts the WPF panel in a single ElementHost; the items of
                    // its named TreeView are the sheets, each with its bookmarked items as
                    // children.
                    var panel = (BookmarksPanelWpf)panelView.Frm.Controls.OfType<ElementHost>().Single().Child;
                    var tree = (System.Windows.Controls.ItemsControl)panel.FindName("TreeView");
                    var sheet = Assert.Single(tree.ItemsSource.Cast<BookmarkTreeItem>());
                    Assert.Equal("Sheet1", sheet.Caption);
                    var note = Assert.Single(sheet.Items);
                    Assert.Equal("Note", note.Caption);
                    // The bookmark refers to the note instance in the loaded document the UI
                    // holds, not to the one in the drawing that was saved.
                    Assert.Same(ui.Document.Pages[0].Items.OfType<NoteDocumentItem>().Single(), note.Item);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [WpfFact]
        public void A_note_width_typed_on_the_note_defaults_page_becomes_the_default_notes_width()
        {
            var services = DocumentFileTests.Compose();
            var preferencesUi = services.Resolve<IPreferencesUIService>();
            preferencesUi.Initialized();
            DrawingDocument defaults = DocumentFileTests.NewDocument();
            var note = new NoteDocumentItem(defaults);
            defaults.Pages[0].Items.Add(note);

            // The kind's editor as the primitive defaults options page shows it for the default note.
            var editor = preferencesUi.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Note);
            // The editor gets its imports from the composed services before its default note is
            // set and UiInitialized runs.
            services.SatisfyImportsOnce(editor);
            editor.DefaultPrimitive = note;
            editor.UiInitialized();
            using (var window = new Form())
            {
                editor.EditorControl.Dock = DockStyle.Fill;
                window.Controls.Add(editor.EditorControl);
                // The form is shown so the boxes are visible; Focus returns false on a control
                // that cannot take focus, which the asserts would catch.
                window.Show();

                var width = (LengthTextBox)editor.EditorControl.Controls.Find("widthTextBox", true).Single();
                Assert.True(width.MaskBox.Focus());
                width.MaskBox.Text = "20";
                // Moving on to the next box leaves the editor, which commits what was typed (in mm).
                Assert.True(((LengthTextBox)editor.EditorControl.Controls.Find("horzSpacingTextBox", true).Single()).MaskBox.Focus());

                // 20 mm is stored as 20 × 72 / 25.4 ≈ 56.692913 in the note's Width, compared to
                // nine decimal places.
                Assert.Equal(56.692913385826771, note.Width, 9);
            }
        }

        [WpfFact]
        public void Add_parameter_on_the_note_page_inserts_the_chosen_parameter_at_the_caret_in_the_elements_text()
        {
            string parameter = "=Title";
            var parameters = new Mock<IDrawingDocumentParameterUiService>();
            // SelectParameter reports success and hands back "=Title" through its out parameter,
            // as a user's choice would.
            parameters.Setup(p => p.SelectParameter(It.IsAny<DrawingDocument>(), out parameter)).Returns(true);
            // The assembly's own parameter UI service is left out, so the mock is the only one the
            // note page can import.
            var container = Container(typeof(IDrawingDocumentParameterUiService));
            container.ComposeExportedValue(parameters.Object);
            var services = container.GetExportedValue<IComponentCompositionService>();

            DrawingDocument document = DocumentFileTests.NewDocument();
            var element = new NoteElementItem { Text = "Rev A" };
            var note = new NoteDocumentItem(document);
            note.Elements.Add(element);
            note.SelectedElement = element;
            document.Pages[0].Items.Add(note);

            // The note's page as its document factory makes it for the selected note.
            var factory = container.GetExportedValues<IDocumentFactory>().Single(f => f.DocumentItemType == DrawingDocumentItemType.Note);
            var viewModel = factory.CreatePropertiesViewModel(new DialogMeasurementUnitConversionsProvider(services), null);
            // CreatePropertiesEditingUi is called by reflection on the factory's own type, with
            // the view model just made.
            var page = (PropertiesUIBase)factory.GetType().GetMethod("CreatePropertiesEditingUi").Invoke(factory, new object[] { viewModel });
            using (var window = new Form())
            {
                page.Dock = DockStyle.Fill;
                window.Controls.Add(page);
                // Setting Items loads the note's selected element into the page, so the memo box
                // shows its "Rev A".
                page.Items = new List<DrawingDocumentItem> { note };
                window.Show();

                var text = (StringMemoEdit)page.Controls.Find("descriptionMemoEdit", true).Single();
                Assert.Equal("Rev A", text.MaskBox.Text);
                text.MaskBox.Focus();
                text.MaskBox.SelectionStart = 3;
                ((System.Windows.Forms.Button)page.Controls.Find("paramButton", true).Single()).PerformClick();

                // With the caret at 3, after "Rev", the page inserts "=Title " (seven characters)
                // there. "Rev" + "=Title " + " A" gives "Rev=Title  A" with two spaces, and the
                // caret moves to 3 + 7 = 10, just after the insertion.
                Assert.Equal("Rev=Title  A", element.Text);
                Assert.Equal(10, text.SelectionStart);
            }
        }

        [Fact]
        public void A_whole_number_box_left_with_text_that_is_no_number_commits_the_number_it_showed()
        {
            using (var window = new Form())
            {
                // As the BOM page's page height box: a minimum of 1.
                var pageHeight = new IntTextBox { MinValue = 1, Dock = DockStyle.Top };
                var next = new IntTextBox { Dock = DockStyle.Top };
                window.Controls.Add(pageHeight);
                window.Controls.Add(next);
                pageHeight.PropertyValue = 40;
                int? committed = null;
                // The handler reads PropertyValue when the commit event fires, so committed holds
                // the value the box commits, or stays null if the event never fires.
                pageHeight.PropertyValueChangeCommitted += (sender, e) => committed = pageHeight.PropertyValue;
                window.Show();

                Assert.True(pageHeight.MaskBox.Focus());
                pageHeight.MaskBox.Text = "forty";
                // Leaving for the next box commits. "forty" is no number, so the box commits 40,
                // the value it held, and shows "40" again.
                Assert.True(next.MaskBox.Focus());

                Assert.Equal(40, committed);
                Assert.Equal("40", pageHeight.MaskBox.Text);
            }
        }

        /// <summary>The part's container (as DocumentFileTests.Compose) without the parts exporting the given contracts.</summary>
        private static CompositionContainer Container(params Type[] replaced)
        {
            // Each type becomes its MEF contract name. For example,
            // Container(typeof(IPreferencesService)) drops every part in the drawing assembly that
            // exports IPreferencesService, and the caller composes its own value for that
            // contract.
            var contracts = replaced.Select(AttributedModelServices.GetContractName).ToList();
            var catalog = new FilteredCatalog(new AssemblyCatalog(typeof(DrawingDocument).Assembly),
                part => !part.ExportDefinitions.Any(e => contracts.Contains(e.ContractName)));
            var container = new CompositionContainer(catalog, true);
            // As in Compose, the container is exported both as ExportProvider and as
            // CompositionContainer, so parts importing either contract receive this container.
            container.ComposeExportedValue<ExportProvider>(container);
            container.ComposeExportedValue(container);
            return container;
        }
    }
}
