/*
 * Fetches 3D body model files for board component types from the server vault into a folder beside
 * the saved board. DownloadStandaloneComponentModel gets that folder from GetImportedModelsPath,
 * skips a type that has no free 3D body and no component with an empty pattern, and then either
 * reuses a file already in the folder or downloads one from the vault's first download URL. A
 * downloaded file that starts with the zip signature is unpacked in a temporary folder. The first
 * file with the model's extension in the archive's Released folder then replaces the archive under
 * the same target name. Any failure during the download is rethrown as an
 * InformationMessageException that names the target file.
 */
using System;
using System.Linq;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;

using Pcb = PCB;
using System.ComponentModel.Composition;
using System.Net;
using Ionic.Zip;
using System.Text;

namespace Melnotro.Designer.Mechatronic.Platform
{
    internal class ModelsImporter
    {
        /// <summary>
        /// Unpack needs a subfolder with this name inside the archive and throws if the extracted
        /// archive has none.
        /// </summary>
        const string ModelArchiveReleasedFolderName = "Released";

        /// <summary>
        /// Builds '&lt;board folder&gt;\&lt;board name&gt; &lt;platform name&gt;
        /// Collaboration\Imported 3D Models' and creates it if it is missing; for example, board
        /// file Main.PcbDoc gives the folder 'Main &lt;platform name&gt; Collaboration\Imported 3D
        /// Models' beside it.
        /// </summary>
        public static string GetImportedModelsPath(Pcb.IPCB_Board board)
        {
            var boardFilePath = board.GetState_FileName();
            var boardFileFolderPath = Path.GetDirectoryName(boardFilePath);
            // A board that has never been saved has no folder part in its file name, so no path
            // can be built from it.
            if (String.IsNullOrEmpty(boardFileFolderPath))
                throw new InformationMessageException("Cannot locate board file path. Please make sure your board has been saved.");
            var boardFileName = Path.GetFileNameWithoutExtension(boardFilePath);
            var resultPath = Path.Combine(boardFileFolderPath, boardFileName + " " + PlatformStrings.PlatformName + " Collaboration\\Imported 3D Models");
            if (!Directory.Exists(resultPath))
                Directory.CreateDirectory(resultPath);

            return resultPath;
        }

        public static void DownloadStandaloneComponentModel(BoardComponentType componentType, Pcb.IPCB_Board board, bool force = false)
        {

            var serverManager = EDP.Utils.GetDXPServerManager();
            var vault = DXP.IEDMS_DXPServerManagerHelper.GetEnterpriseVault(serverManager);

            // The vault and the folder are resolved before the early return, so an unsaved board
            // throws even for a type that needs no download.
            var modelsPath = GetImportedModelsPath(board);

            // Goes on only if some component is a free 3D body or has an empty pattern; otherwise
            // ModelFilePath is left unchanged.
            if (!componentType.Components.Any(c => c.IsFree3DBody) && !componentType.Components.Any(c => String.IsNullOrEmpty(c.Pattern)))
            {
                return;
            }

            // A missing extension is set to '.x_t' on the model data itself, so Unpack later
            // searches the archive for that extension.
            if (String.IsNullOrEmpty(componentType.BodyShape.ModelData.ModelFileExtension))
            {
                componentType.BodyShape.ModelData.ModelFileExtension = ".x_t";
            }
            // The file name is the display name plus the extension; for example, display name
            // 'Header' with '.x_t' gives 'Header.x_t' in the models folder.
            string targetFileName = Path.Combine(modelsPath, componentType.BodyShape.ModelData.ModelDisplayName + componentType.BodyShape.ModelData.ModelFileExtension);

            // Without force, a file already at the target path is reused and is not compared with
            // the server revision.
            if (!force && File.Exists(targetFileName))
                componentType.BodyShape.ModelData.ModelFilePath = targetFileName;
            else
            {
                DownLoadModel(componentType.BodyShape.ModelData, board, vault, targetFileName);
                // ModelFilePath is set even when the download returned early and wrote no file.
                componentType.BodyShape.ModelData.ModelFilePath = targetFileName;
            }
        }

        /// <summary>
        /// Only the first download URL is used; a null result or empty list returns silently,
        /// leaving no file written.
        /// </summary>
        /// <summary>The form the multi-board model cache calls (the board is not used).</summary>
        internal static void DownLoadModel(Board3dBodyModelData modeldata, DXP.IEDMS_Vault vault, string targetFileName) =>
            DownLoadModel(modeldata, null, vault, targetFileName);

        /// <summary>
        /// The board argument is never read in this method.
        /// </summary>
        private static void DownLoadModel(Board3dBodyModelData modeldata,
                                          Pcb.IPCB_Board board,
                                          DXP.IEDMS_Vault vault,
                                          string targetFileName)
        {
            try
            {
                var vaultflags = new DXP.TEDMS_VaultFlagSet(new DXP.TEDMS_VaultFlag[] { default(DXP.TEDMS_VaultFlag) });
                // Asks the vault for the download URLs of the model's item revision on the server,
                // identified by ModelIdOnServer.
                var url = DXP.IEDMS_VaultHelper.GetItemRevisionDownloadURLs(vault, modeldata.ModelIdOnServer, vaultflags, null, null);
                if (url == null)
                    return;
                var urllist = DXP.IULB_URLResultHelper.GetURLs(url);
                var count = urllist.GetCount();
                if (count == 0)
                    return;
                var dndurl = urllist.GetItem(0);

                using (var client = new WebClient())
                {
                    // Any file already at the target path is overwritten by the download, which is
                    // what a forced download relies on.
                    client.DownloadFile(dndurl, targetFileName);
                }

                // A zip download is replaced in place by the model file it contains, so callers
                // always find the model under the same target name.
                if (IsFileAZipArchive(targetFileName))
                    Unpack(targetFileName, modeldata.ModelFileExtension);
            }
            catch (Exception e)
            {
                // Errors from the vault, the download, Unpack and file access are all wrapped with
                // the target path so the message names the file.
                throw new InformationMessageException("Exception while Download Missing 3dBody Model: " + targetFileName, e);
            }
        }

        private static void Unpack(string targetFileName, string fileExtension)
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each unpack its own folder
            // under the system temp path.
            string tempFolderName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string modelReleasedFolderName = Path.Combine(tempFolderName, ModelArchiveReleasedFolderName);

            Directory.CreateDirectory(tempFolderName);

            var zip = ZipFile.Read(targetFileName);
            try
            {
                zip.ExtractAll(tempFolderName);
                // The archive is disposed before the delete below, because the open archive can
                // keep the file locked.
                zip.Dispose();
                File.Delete(targetFileName);

                if (!Directory.Exists(modelReleasedFolderName))
                    throw new Exception("'Released' folder not found in 3D model archive.");


                // With pattern "*" + ".x_t", the first matching file in enumeration order is taken
                // if there are several.
                string modelSourceFilename = Directory.EnumerateFiles(modelReleasedFolderName, "*" + fileExtension).FirstOrDefault();
                if (modelSourceFilename == null)
                    throw new Exception("3D model file not found in archive.");
                // File.Copy does not overwrite, so it succeeds only because the archive at this
                // path was deleted above.
                File.Copy(modelSourceFilename, targetFileName);
            }
            finally
            {
                // The temporary folder is removed whether extraction and copying succeeded or
                // threw.
                IoUtilities.DeleteFolderAndItsContents(tempFolderName);
            }
        }

        /// <summary>
        /// Reads the first two bytes and compares them with "PK", the start of the zip signature; a
        /// file shorter than two bytes counts as not a zip.
        /// </summary>
        private static bool IsFileAZipArchive(string fileName)
        {
            var expectedHeader = "PK";
            var buff = new byte[expectedHeader.Length];

            using (var fs = File.OpenRead(fileName))
            {
                if (fs.Read(buff, 0, expectedHeader.Length) != expectedHeader.Length)
                    return false;
                var headerStr = Encoding.ASCII.GetString(buff, 0, expectedHeader.Length);
                return headerStr == expectedHeader;
            }
        }
    }
}
