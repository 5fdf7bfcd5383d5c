/*
 * Converts between NX part files and STEP AP214 files using the NX data exchange translators. Each
 * direction deletes any existing output file, builds a translator from the session's DexManager,
 * commits it and destroys it in finally. NX errors are logged and returned as false. Both
 * translators read their settings files from the folder named by the session's STEP214UG_DIR
 * environment variable.
 */
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using NXOpen;
using System.IO;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    public static class StepConverter
    {
        private const string StepVariable = "STEP214UG_DIR";

        private const string StepSettingFileName = "ugstep214.def";

        /// <summary>
        /// Converts .prt file to .step file
        /// </summary>
        public static bool PartToStep(string partPath, string stepPath)
        {
            // Deleting first means the File.Exists check after Commit can only find a file written
            // by this export.
            if (File.Exists(stepPath))
            {
                File.Delete(stepPath);
            }

            var session = Session.GetSession();
            var creator = session.DexManager.CreateStepCreator();

            creator.ExportFrom = StepCreator.ExportFromOption.ExistingPart;
            creator.ExportAs = StepCreator.ExportAsOption.Ap214;
            // Export uses ugstep214.def from that folder; import uses step214ug.def.
            creator.SettingsFile = Path.Combine(session.GetEnvironmentVariableValue(StepVariable), StepSettingFileName);
            creator.ExportSelectionBlock.SelectionScope = ObjectSelector.Scope.SelectedObjects;

            creator.ObjectTypes.Solids = true;
            creator.ObjectTypes.Surfaces = true;
            creator.InputFile = partPath;
            creator.OutputFile = stepPath;

            creator.ProcessHoldFlag = true;
            creator.FileSaveFlag = false;
            // Layers 1 through 256 are included in the export.
            creator.LayerMask = "1-256";

            try
            {
                creator.Commit();
                // Success depends on the output file existing, not merely on Commit returning.
                return File.Exists(stepPath);
            }
            catch (NXException e)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error("Part could not be converter into step.", e);
                return false;
            }
            finally
            {
                // Destroy runs on both success and failure, releasing the translator.
                creator.Destroy();
            }
        }

        /// <summary>
        /// Convert .step file to .prt file
        /// </summary>
        public static bool StepToPart(string stepPath, string partPath, Step214Importer.ImportToOption destination)
        {
            // Returns true once Commit returns without an NXException. Unlike PartToStep, it does
            // not check that the output file exists.
            if (File.Exists(partPath))
            {
                File.Delete(partPath);
            }

            Step214Importer importer = GetImporter(stepPath, partPath, destination);

            try
            {
                importer.Commit();
                return true;
            }
            catch (NXException e)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error("Step file could not be converter into NX part.", e);
                return false;
            }
            finally
            {
                importer.Destroy();
            }
        }

        private static Step214Importer GetImporter(string stepPath, string partPath, Step214Importer.ImportToOption destination)
        {
            Session session = Session.GetSession();
            Step214Importer importer = session.DexManager.CreateStep214Importer();
            importer.SettingsFile = Path.Combine(session.GetEnvironmentVariableValue(StepVariable), "step214ug.def");
            importer.ObjectTypes.Solids = true;
            importer.ObjectTypes.Surfaces = true;
            importer.InputFile = stepPath;
            importer.OutputFile = partPath;
            importer.ProcessHoldFlag = true;
            // The STEP assembly structure is flattened into one part, and the result is not opened
            // after import.
            importer.FlattenAssembly = true;
            importer.FileOpenFlag = false;
            importer.ImportTo = destination;
            importer.SetMode(NXOpen.BaseImporter.Mode.NativeFileSystem);

            MechatronicAddIn.ErrorHandlingService.Logger.Debug("Importer settings: " + importer.SettingsFile);

            return importer;
        }
    }
}
