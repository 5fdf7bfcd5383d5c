/*
 * Downloads a component's missing body model through the vault and unpacks it next to the board. A
 * zip holding a note and the model under "Released/" is written to a temporary folder. A
 * ModelVault is then published that answers any revision with that zip's file URI.
 * DownloadStandaloneComponentModel passes the type's ModelIdOnServer to the vault and stores the
 * extracted model under the board's imported models path. The type's ModelFilePath is set to that
 * file, and its content must be the .step entry's, not the note's. The folder and the published
 * server are removed in finally.
 */
using System;
using System.IO;
using DXP;
using EdmsHost;
using Ionic.Zip;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Platform.Tests
{
    public class ModelImportTests
    {
        [Fact]
        public void Missing_body_model_is_downloaded_from_the_vault_and_taken_out_of_its_released_archive()
        {
            // A folder with a unique name, so parallel or repeated runs do not share files.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var archive = Path.Combine(folder, "download.zip");
            using (var zip = new ZipFile())
            {
                // A second entry in the same folder, so the test shows the model entry is the one
                // taken.
                zip.AddEntry("Released/notes.txt", "not the model");
                zip.AddEntry("Released/housing.step", "ISO-10303-21; housing");
                zip.Save(archive);
            }
            // The vault hands out the archive as a file URI instead of a server address.
            var vault = new ModelVault(new Uri(archive).AbsoluteUri);
            EdmsInterface.Publish(new ServerManager(vault).Proxy);
            try
            {
                var type = new BoardComponentType { Id = "HOUSING" };
                type.Components.Add(new BoardComponent { Id = "B1", Designator = "B1", ComponentType = type, IsFree3DBody = true });
                // Display name and extension together give "housing.step", the file name the
                // assertion expects.
                type.BodyShape = new ComponentBodyShape { ModelData = new Board3dBodyModelData { ModelDisplayName = "housing", ModelFileExtension = ".step", ModelIdOnServer = "{REV-7}" } };
                // The board file lives in the test folder; the imported models path is derived
                // from this board.
                var board = new SavedBoard(Path.Combine(folder, "demo.PcbDoc"));

                ModelsImporter.DownloadStandaloneComponentModel(type, (IPCB_Board)board.Proxy);

                // The type's ModelIdOnServer reaches the vault unchanged as the revision argument.
                Assert.Equal("{REV-7}", vault.RequestedRevision);
                Assert.Equal(Path.Combine(ModelsImporter.GetImportedModelsPath((IPCB_Board)board.Proxy), "housing.step"), type.BodyShape.ModelData.ModelFilePath);
                // The extracted file holds the .step entry's text.
                Assert.Equal("ISO-10303-21; housing", File.ReadAllText(type.BodyShape.ModelData.ModelFilePath));
            }
            finally
            {
                EdmsInterface.Publish(null);
                // Deletes the folder recursively with the archive in it.
                Directory.Delete(folder, true);
            }
        }
    }

    internal sealed class SavedBoard : HostObject
    {
        private readonly string fileName;
        public SavedBoard(string fileName) { this.fileName = fileName; }
        protected override Type[] Interfaces => new[] { typeof(IPCB_Board) };
        public string GetState_FileName() => fileName;
    }

    /// <summary>The linked vault answering a revision's download address.</summary>
    internal sealed class ModelVault : HostObject
    {
        private readonly string url;
        public ModelVault(string url) { this.url = url; }
        public string RequestedRevision { get; private set; }
        protected override Type[] Interfaces => new[] { typeof(IEDMS_Vault) };
        /// <summary>
        /// Records the requested revision and ignores the flags, callback and context; every
        /// revision gets the same URL.
        /// </summary>
        public object Internal_GetItemRevisionDownloadURLs(string revisionGuids, ITransportSet flags, object callback, object context)
        {
            RequestedRevision = revisionGuids;
            return new UrlResult(url);
        }
    }

    internal sealed class UrlResult : HostObject
    {
        private readonly string url;
        public UrlResult(string url) { this.url = url; }
        protected override Type[] Interfaces => new[] { typeof(IULB_URLResult) };
        /// <summary>
        /// The result holds a list with the single URL.
        /// </summary>
        public object Internal_GetURLs() => new Urls(url);
    }

    internal sealed class Urls : HostObject
    {
        private readonly string url;
        public Urls(string url) { this.url = url; }
        protected override Type[] Interfaces => new[] { typeof(IStrings) };
        /// <summary>
        /// Exactly one URL, returned for any index.
        /// </summary>
        public int GetCount() => 1;
        public string GetItem(int index) => url;
    }
}
