/*
 * Turns a board body's STEP model into an Inventor part (.ipt) at the path the base importer
 * chooses for it. It also reads back the hash stored in such a part. ConvertModel first clears any
 * old file and any open document at the target path. It then converts the STEP file, stamps the
 * part with server and hash parameters, saves it and closes it. GetHash reads the FileHash
 * parameter that ConvertModel wrote. It reuses an already open document where possible and closes
 * only what it opened itself.
 */
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Services;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design
{
    public class InventorModelImporter : ModelImporter
    {
        private readonly Application inventorApp;

        public InventorModelImporter(ProjectDirectoryStructure directoryStructure, Application inventorApp, IRepositoryService repositoryService, IErrorHandlingService errorHandlingService, IServerConnectionService serverConnectionService) 
            : base(directoryStructure, repositoryService, errorHandlingService, serverConnectionService, partExtension: ".ipt")
        {
            this.inventorApp = inventorApp;
        }

        /// <summary>
        /// Returns the saved part path, or an empty string when the STEP conversion yields no part.
        /// </summary>
        protected override string ConvertModel(Board3dBodyModelData model)
        {
            var targetPath = GetConvertedPartPath(model);
            // The old file is deleted so that SaveAs writes a fresh part instead of meeting an
            // existing one.
            if (System.IO.File.Exists(targetPath))
            {
                System.IO.File.Delete(targetPath);
            }

            // Matching uses string.Equals, which is ordinal and case-sensitive. A path that
            // differs only in letter case is not treated as open.
            if (inventorApp.Documents.AsEnumerable().FirstOrDefault(d => d.FullFileName.Equals(targetPath)) is PartDocument openedPart)
            {
                openedPart.Close(true);
            }

            var part = StepConverter.StepToPart(inventorApp, model.ModelFilePath);
            if (part == null)
            {
                return string.Empty;
            }

            // Parameters are set before SaveAs so that they are stored in the saved file.
            UpdateDocumentParameters(model, part);

            part.SaveAs(targetPath, false);
            part.Close(); // close to prevent inventor error REL state doesn't match

            return targetPath;
        }
        /// <summary>
        /// Returns an empty string when the part cannot be opened.
        /// </summary>
        protected override string GetHash(string partPath)
        {
            var part = GetPart(partPath);
            if (part.Part == null)
            {
                return string.Empty;
            }

            var hash = part.Part.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash);
            // A document the user already had open is left open. Only a document opened by this
            // call is closed again.
            if (part.OpenedNow)
            {
                part.Part.Close();
            }

            return hash;
        }

        /// <summary>
        /// OpenedNow tells the caller whether it owns the document and must close it. It is false
        /// both for an already open document and for a failed open, which returns a null part.
        /// </summary>
        private (PartDocument Part, bool OpenedNow) GetPart(string partPath)
        {
            if (inventorApp.Documents.AsEnumerable().FirstOrDefault(d => d.FullFileName.Equals(partPath)) is PartDocument partOpenedInIventor)
            {
                return (partOpenedInIventor, false);
            }

            // If the opened document is not a part, the "as" cast gives null, and that case is
            // logged like a failed open.
            var part = inventorApp.Documents.Open(partPath) as PartDocument;
            if (part == null)
            {
                ErrorHandlingService.Logger.Info($"Part {partPath} could not be opened.");
                return (null, false);
            }


            return (part, true);
        }

        private void UpdateDocumentParameters(Board3dBodyModelData model, PartDocument part)
        {
            using (var logger = new ScopesLogger(ErrorHandlingService))
            {
                logger.Trace("Setting up model properties");

                // The file-hash value written here is the one GetHash later reads back from the
                // saved part.
                part.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIsMbaPartBody, bool.TrueString);
                part.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer, model.ModelIdOnServer);
                part.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName, model.ModelDisplayName);
                part.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash, model.ModelFileHash);
            }
        }
    }
}
