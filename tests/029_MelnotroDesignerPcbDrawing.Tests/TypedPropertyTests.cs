/*
 * Checks that typed values reach items. One test types into the page height box of a standard page
 * control bound to a mocked page view model; the other writes the designator of a harness
 * component view model to its view.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Moq;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// What is typed into the properties of a paged table and of a harness component view reaches the item.
    /// </summary>
    public class TypedPropertyTests
    {
        [Fact]
        public void A_page_height_box_left_with_text_that_is_no_number_commits_the_height_the_item_has()
        {
            var item = new Mock<IItemPageViewModel>();
            // SetupProperty keeps whatever the control writes, starting at 40, so a wrong commit
            // would show in the final check.
            item.SetupProperty(i => i.MaxPageHeight, 40);
            item.SetupGet(i => i.LimitPageHeight).Returns(true);
            using (var window = new Form())
            {
                var page = new StandardPageControl { Dock = DockStyle.Top, UnitsConversionsProvider = Mock.Of<IMeasurementUnitConversionsProvider>() };
                // CommandsService is not public, so a mock is set by reflection.
                typeof(StandardBaseControl).GetProperty("CommandsService", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, Mock.Of<ICommandsService>());
                var next = new TextBox { Dock = DockStyle.Top };
                window.Controls.Add(page);
                window.Controls.Add(next);
                page.ItemPageObject = item.Object;
                window.Show();
                // Find searches nested controls by name, and Single requires exactly one match.
                var pageHeight = (IntTextBox)page.Controls.Find("maxPageHeightTextBox", true).Single();

                Assert.True(pageHeight.MaskBox.Focus());
                pageHeight.MaskBox.Text = "forty";
                Assert.True(next.Focus());

                // Leaving the box with unparsable text left the height at 40.
                Assert.Equal(40, item.Object.MaxPageHeight);
            }
        }

        [WpfFact]
        public void A_designator_typed_for_a_harness_component_view_becomes_its_designator()
        {
            DrawingDocument document = DocumentFileTests.NewDocument();
            var view = new HarnessComponentView(document, null, "J1");
            document.Pages[0].Items.Add(view);
            // The view model edits the views in Items, here the one view added to the page.
            var viewModel = new HarnessComponentViewModel(null, DocumentFileTests.Compose(), null) { Items = new[] { view } };

            viewModel.ComponentDesignator = "J2";

            Assert.Equal("J2", view.Designator);
        }
    }
}
