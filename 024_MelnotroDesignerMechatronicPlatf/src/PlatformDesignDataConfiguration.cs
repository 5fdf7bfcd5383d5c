/*
 * Holds design-data settings: a local folder for test models, and switches for exporting component
 * parameters and copper, keeping copper to top and bottom only, and closing PCBs after loading.
 */
using Pcb = PCB;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public class PlatformDesignDataConfiguration
    {
        public string LocalTestModelsFolderPath { get; set; }
        public bool ExportComponentParameters { get; set; }
        public bool ExportCopper { get; set; }
        public bool ExportTopAndBottomCopperOnly { get; set; }
        public bool ClosePcbsAfterLoad { get; set; }
    }
}
