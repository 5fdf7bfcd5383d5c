/*
 * Shared settings for every Creo design context: the configuration, a folder path for downloaded
 * models and the target assembly, all null until assigned.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class DesignContextBase
    {
        #region Public Properties
        public CreoDesignDataConfiguration Configuration { get; set; }
        public string DownloadedModelsFolderPath { get; set; }
        public CreoApp.CreoHost.ProAssembly Assembly { get; set; }
        #endregion Public Properties
    }
}
