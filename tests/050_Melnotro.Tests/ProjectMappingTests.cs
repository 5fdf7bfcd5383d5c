/*
 * Builds the project-mapping form over an empty item list with root "ROOT", lays it out, and
 * checks that the grid ends exactly where the button panel starts, and that the panel reaches the
 * bottom of the client area.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    public class ProjectMappingTests
    {
        [Fact]
        public void The_mapping_grid_ends_where_the_button_panel_begins()
        {
            using (var form = new MbaProjectMapping(new ProjectMappingVM(new List<ProjectMappingItemVM>(), "ROOT")))
            {
                form.PerformLayout();
                // Both controls are looked up by name, so a renamed control makes the indexer
                // return null and the test fail here.
                var grid = form.Controls["dataGridView1"];
                var buttons = form.Controls["buttonsPanel"];

                Assert.Equal(buttons.Top, grid.Bottom);
                Assert.Equal(form.ClientSize.Height, buttons.Bottom);
            }
        }
    }
}
