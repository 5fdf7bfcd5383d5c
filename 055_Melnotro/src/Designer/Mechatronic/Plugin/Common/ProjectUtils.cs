/*
 * Downloads a design revision to a temporary file, imports it as design data and adds generated
 * properties, then deletes the file. The request uses the proxy the repository service picks for
 * the design URL and sends the vault session ID and the user agent as headers.
 */
using System.IO;
using System.Net;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
    public static class ProjectUtils
    {
        public static IDesignData DownloadDesignData(
            DesignRevisionData revision, 
            IRepositoryService repositoryService,
            IDesignImportService designImportService,
            IErrorHandlingService errorHandlingService,
            ServerConnectionData connection,
            ILocalSettings localSettings, 
            CancellationToken cancellationToken)
        {
            // GetTempFileName creates an empty file on disk, so the path exists before the
            // download starts. The finally block removes it on every exit path.
            string path = Path.GetTempFileName();
            try
            {
                var webClient = new WebClient() {Proxy = repositoryService.GetWebProxy(revision.DesignUrl)};

                using (webClient)
                {
                    webClient.Headers.Add("SessionID", connection.VaultSessionID);
                    // When no error handling service is given, the null-conditional operator makes
                    // the header value null.
                    webClient.Headers[HttpRequestHeader.UserAgent] = errorHandlingService?.UserAgent;
                    webClient.DownloadFile(revision.DesignUrl, path);
                }

                // Cancellation is checked only after the download finishes, so the download itself
                // runs to the end. A cancelled call returns null instead of importing.
                if (cancellationToken.IsCancellationRequested)
                    return null;

                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The import uses a fresh context and no server settings cache.
                    IDesignData projectData = designImportService.ImportDesign(fileStream, new DataImportContext(), (ServerSettingsLazyCache)null);

                    var pg = new PropertyGenerator(errorHandlingService, localSettings);
                    // The generated properties are written into the same object that is then
                    // returned.
                    pg.UpdateDesignWithGeneratedProperties(projectData);
                    
                    return projectData;
                }
            }
            finally
            {
                // Errors while deleting the file are swallowed, so they cannot replace the result
                // or an exception from the try block.
                try
                {
                    if (File.Exists(path))
                        File.Delete(path);
                }
                catch
                {
                }
            }
        }
    }
}
