/*
 * Checks that a DecimalTextBox left with text that does not parse commits its last number and
 * shows it again.
 */
using System.Windows.Forms;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The property pages' editors take what is typed into them.
    /// </summary>
    public class PropertyPageEditorTests
    {
        [Fact]
        public void A_decimal_box_left_with_text_that_is_no_number_commits_the_number_it_showed()
        {
            // A shown form is needed for Focus to succeed and for leaving the box to take place.
            using (var window = new Form())
            {
                // As the board views' custom scale box.
                var customScale = new DecimalTextBox { Dock = DockStyle.Top };
                var next = new DecimalTextBox { Dock = DockStyle.Top };
                window.Controls.Add(customScale);
                window.Controls.Add(next);
                customScale.PropertyValue = 2.5;
                double? committed = null;
                customScale.PropertyValueChangeCommitted += (sender, e) => committed = customScale.PropertyValue;
                window.Show();

                Assert.True(customScale.MaskBox.Focus());
                customScale.MaskBox.Text = "two";
                // Moving focus to the next box leaves the first one, which is when its text is
                // taken.
                Assert.True(next.MaskBox.Focus());

                Assert.Equal(2.5, committed);
                // ToString uses the current culture, as the box's own text does.
                Assert.Equal(2.5.ToString(), customScale.MaskBox.Text);
            }
        }
    }
}
