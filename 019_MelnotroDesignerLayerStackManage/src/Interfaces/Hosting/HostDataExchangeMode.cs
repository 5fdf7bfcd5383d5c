/*
 * Public choice of channel for exchanging data with the host: files, memory-mapped files or the
 * CLR.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Hosting {
    public enum HostDataExchangeMode {
        FileSystem,
        MemoryMappedFiles,
        Clr,
    }
}
