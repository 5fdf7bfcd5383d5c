/*
 * Holds the add-in's shared state: the active project data, a local-files test mode flag and the
 * current design. All three are plain settable properties with no checks, so any can be null.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using System.ComponentModel.Composition.Hosting;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts.Settings;


namespace Melnotro.Designer.Mcad.InventorAddIn
{
    public class AddInConfiguration
    {
        public Melnotro.Designer.Mechatronic.Contracts.ProjectData Project { get; set; }

        public bool LocalFilesTestMode { get; set; }

        public IDesignData CurrentDesign { get; set; }
    }
}
