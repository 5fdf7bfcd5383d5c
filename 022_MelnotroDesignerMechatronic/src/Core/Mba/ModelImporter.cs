using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;

namespace Melnotro.Designer.Mechatronic.Core.Mba
{
    /// <summary>
    /// Downloads missing STEP files, then converts each distinct model once and records the
    /// converted path on every matching entry.
    /// </summary>
    public abstract class ModelImporter
    {
        private readonly IServerConnectionService serverConnectionService;
        private readonly IRepositoryService repositoryService;
        private readonly string partExtension;

        public ModelImporter(ProjectDirectoryStructure directoryStructure, IRepositoryService repositoryService,
            IErrorHandlingService errorHandlingService,
            IServerConnectionService serverConnectionService,
            string partExtension)
        {
            DirectoryStructure = directoryStructure;
            this.repositoryService = repositoryService;
            ErrorHandlingService = errorHandlingService;
            this.partExtension = partExtension;
            this.serverConnectionService = serverConnectionService;
        }

        /// <summary>
        /// Directory path where PCB conversion is outputting
        /// </summary>
        protected ProjectDirectoryStructure DirectoryStructure { get; }

        /// <summary>
        /// To output logic messages to UI
        /// </summary>
        protected IErrorHandlingService ErrorHandlingService { get; }


        public void Import(IEnumerable<Board3dBodyModelData> models, UiProgressData progressData)
        {
            // Materialised once so the emptiness check and later enumerations do not re-run a lazy
            // source.
            IEnumerable<Board3dBodyModelData> modelsData = models as Board3dBodyModelData[] ?? models.ToArray();
            if (!modelsData.Any())
            {
                return;
            }

            progressData?.Update("Downloading step files", true, -1);
            // Nothing is converted unless a server connection is available.
            bool downloadedAll = DownloadStepData(modelsData);
            if (!downloadedAll)
            {
                return;
            }

            // Runs after download and before any conversion, matching the contract of
            // PreviousToConversion.
            PreviousToConversion();
            Convert(modelsData, progressData);
        }

        /// <summary>
        /// Method is called after all step files are downloaded, but before conversion is started
        /// </summary>
        protected virtual void PreviousToConversion()
        {

        }

        protected abstract string GetHash(string partPath);

        protected abstract string ConvertModel(Board3dBodyModelData model);

        private bool DownloadStepData(IEnumerable<Board3dBodyModelData> modelsToAdd)
        {
            // A null connection status means no server, and the import stops without downloading.
            ServerConnectionData server = serverConnectionService.CheckConnectionStatus(true);
            if (server is null)
            {
                return false;
            }

            repositoryService.DownloadMissing3dBodyModels(server, modelsToAdd.ToList(), DirectoryStructure.OriginDirectory,
                DirectoryStructure.OriginDirectory);
            return true;
        }

        private void Convert(IEnumerable<Board3dBodyModelData> models, UiProgressData progressData)
        {
            Board3dBodyModelData[] modelsData = models as Board3dBodyModelData[] ?? models.ToArray();
            if (!modelsData.Any())
            {
                return;
            }

            using var scope = new ScopesLogger(ErrorHandlingService);

            // Entries sharing a display name share one converted file, so only the first of each
            // group is converted.
            List<IGrouping<string, Board3dBodyModelData>> grouped = modelsData.GroupBy(data => data.ModelDisplayName).ToList();
            int stepValu = 0;
            // Integer division, so progress may not reach 100; with 3 groups step is 33 and the
            // last update shows 66.
            int step = 100 / grouped.Count;
            for (int i = 0; i < grouped.Count; i++)
            {
                IGrouping<string, Board3dBodyModelData> group = grouped[i];
                Board3dBodyModelData first = group.First();

                progressData?.Update(stepValu, $"Converting {first.ModelPartName}");

                // A missing source file aborts the whole conversion, leaving later groups without
                // a converted path.
                if (!File.Exists(first.ModelFilePath))
                {
                    ErrorHandlingService.LogError($"Failed to import, no model downloaded: {first.ModelDisplayName}");
                    return;
                }

                string convertedPartPath = GetConvertedPartPath(first);
                string partHash = first.ModelFileHash;
                // Conversion is skipped only when the converted file exists and its hash equals
                // the model's recorded hash.
                if (IsUpTodate(convertedPartPath, partHash))
                {
                    scope.Debug($"Model up to date: {first.ModelFilePath}");
                }
                else
                {
                    // May yield null or empty on failure, which is then assigned to every entry in
                    // the group.
                    convertedPartPath = ConvertModelAndLog(first);
                }

                foreach (Board3dBodyModelData data in group.AsEnumerable())
                {
                    data.ConvertedModelFileName = convertedPartPath;
                }

                stepValu += step;
            }
        }

        protected virtual string GetConvertedPartPath(Board3dBodyModelData model)
        {
            // Output name comes from the display name plus the extension given to the constructor.
            return Path.Combine(DirectoryStructure.ConvertedDirectory, $"{model.ModelDisplayName}{partExtension}");
        }

        /// <summary>
        /// Virtual so the existence check can be replaced, for example in tests.
        /// </summary>
        protected virtual bool DoesFileExist(string path)
        {
	        return File.Exists(path);
        }

        private bool IsUpTodate(string convertedPartPath, string shouldHash)
        {
            if (!DoesFileExist(convertedPartPath))
            {
                return false;
            }

            string partHash = GetHash(convertedPartPath);
            // An empty or null hash counts as outdated, forcing reconversion.
            return !string.IsNullOrEmpty(partHash) && partHash.Equals(shouldHash);
        }

        private string ConvertModelAndLog(Board3dBodyModelData model)
        {
            using var scope = new ScopesLogger(ErrorHandlingService);

            scope.Debug($"Importing {model.ModelFilePath}");
            string partPathToUse = ConvertModel(model);
            // Failure is only logged; the caller still receives the empty result.
            if (string.IsNullOrEmpty(partPathToUse))
            {
                ErrorHandlingService.LogError($"Failed to convert step file: {model.ModelFilePath}");
            }

            return partPathToUse;
        }
    }
}
