/*
 * Holds add-in settings: the active project, a local-files test-mode flag, and the current design
 * handed on to export.
 */
namespace Melnotro.Designer.Mcad.NXAddIn {
    public class AddInConfiguration
    {
        public Melnotro.Designer.Mechatronic.Contracts.ProjectData Project { get; set; }

        public bool LocalFilesTestMode { get; set; }

        // to pass info to Export
        public Melnotro.Designer.Mechatronic.Contracts.IDesignData CurrentDesign { get; set; }
    }
}
