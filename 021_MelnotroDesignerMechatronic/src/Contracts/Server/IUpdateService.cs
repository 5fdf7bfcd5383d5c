/*
 * Declares an update checker that takes an MCAD alias, describes the available updates, downloads
 * files and can be switched on or off.
 */
using Melnotro.Designer.Mechatronic.Contracts.Updates;

namespace Melnotro.Designer.Mechatronic.Contracts.Server
{
    public interface IUpdateService
    {
        void SetMcadAlias(string mcadAlias);
        UpdatesDescriptor GetUpdatesDescription();
        void DownloadFile(string serverPath, string localPath);
        bool IsEnabled { get; set; }
    }
}
