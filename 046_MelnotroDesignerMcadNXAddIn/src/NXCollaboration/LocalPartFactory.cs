/*
 * Creates new NX part files from the session's default templates, with one method each for
 * assemblies, models and sheet-metal parts. Each method deletes any file already at the target
 * path, fills a FileNew builder with the TemplateManager defaults and that path, and commits it. A
 * failed commit is logged through the error handling service and yields null. The builder is
 * destroyed in every case. Session access comes from the injected HostingService.
 */
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using NXOpen;
using System;
using System.ComponentModel.Composition;
using System.IO;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// Exported for MEF composition; the importing constructor below receives both services from
    /// the container.
    /// </summary>
    [Export]
    public class LocalPartFactory
    {
        private readonly IErrorHandlingService errorHandlingService;
        private readonly HostingService hostingService;

        [ImportingConstructor]
        public LocalPartFactory(
            IErrorHandlingService errorHandlingService,
            HostingService hostingService
        )
        {
            this.errorHandlingService = errorHandlingService;
            this.hostingService = hostingService;
        }

        /// <summary>
        /// Returns the new assembly Part, or null if the commit throws or the committed object is
        /// not a Part; the as-cast gives null without logging anything.
        /// </summary>
        public Part CreateAssembly(string filePath)
        {
            var templateManager = TemplateManager.GetInstance();

            // Any file already at filePath is removed, so the new part is created under the same
            // path.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            var fileNewBuilder = hostingService.McadSession.Parts.FileNew();
            // Template file and units come from the TemplateManager singleton; only the template
            // and ApplicationName differ between the three methods.
            fileNewBuilder.TemplateFileName = templateManager.DefaultAssemblyTemplate;
            fileNewBuilder.UseBlankTemplate = false;
            fileNewBuilder.ApplicationName = "AssemblyTemplate";
            fileNewBuilder.Units = templateManager.DefaultTemplateUnits;
            fileNewBuilder.RelationType = "";
            fileNewBuilder.UsesMasterModel = "No";
            fileNewBuilder.TemplateType = FileNewTemplateType.Item;
            fileNewBuilder.ItemType = "";
            fileNewBuilder.Specialization = "";
            fileNewBuilder.SetCanCreateAltrep(false);
            fileNewBuilder.NewFileName = filePath;
            fileNewBuilder.MasterFileName = "";
            // MakeDisplayedPart is false, so the new part is created without being made the
            // displayed part.
            fileNewBuilder.MakeDisplayedPart = false;
            fileNewBuilder.DisplayPartOption = DisplayPartOption.ReplaceExisting;
            try
            {
                return fileNewBuilder.Commit() as Part;
            }
            catch (Exception e)
            {
                errorHandlingService.LogError("Unable to create assembly part.", e);
                return null;
            }
            finally
            {
                // Runs whether Commit returned or threw, so the builder is always released.
                fileNewBuilder.Destroy();
            }
        }

        /// <summary>
        /// Same steps as CreateAssembly, but with the default model template; returns null when
        /// creation fails.
        /// </summary>
        public Part CreateModel(string filePath)
        {
            var templateManager = TemplateManager.GetInstance();

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            var fileNewBuilder = hostingService.McadSession.Parts.FileNew();
            fileNewBuilder.TemplateFileName = templateManager.DefaultModelTemplate;
            fileNewBuilder.UseBlankTemplate = false;
            fileNewBuilder.ApplicationName = "ModelTemplate";
            fileNewBuilder.Units = templateManager.DefaultTemplateUnits;
            fileNewBuilder.RelationType = "";
            fileNewBuilder.UsesMasterModel = "No";
            fileNewBuilder.TemplateType = FileNewTemplateType.Item;
            fileNewBuilder.ItemType = "";
            fileNewBuilder.Specialization = "";
            fileNewBuilder.SetCanCreateAltrep(false);
            fileNewBuilder.NewFileName = filePath;
            fileNewBuilder.MasterFileName = "";
            fileNewBuilder.MakeDisplayedPart = false;
            fileNewBuilder.DisplayPartOption = DisplayPartOption.ReplaceExisting;
            try
            {
                return fileNewBuilder.Commit() as Part;
            }
            catch (Exception e)
            {
                errorHandlingService.LogError("Unable to create model part.", e);
                return null;
            }
            finally
            {
                fileNewBuilder.Destroy();
            }
        }

        /// <summary>
        /// Same steps again, with the sheet-metal template and its application name; a failure is
        /// logged and gives null.
        /// </summary>
        public Part CreateSheetMetal(string filePath)
        {
            var templateManager = TemplateManager.GetInstance();

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            var fileNewBuilder = hostingService.McadSession.Parts.FileNew();
            fileNewBuilder.TemplateFileName = templateManager.DefaultSheetMetalTemplate;
            fileNewBuilder.UseBlankTemplate = false;
            fileNewBuilder.ApplicationName = "NXSheetMetalTemplate";
            fileNewBuilder.Units = templateManager.DefaultTemplateUnits;
            fileNewBuilder.RelationType = "";
            fileNewBuilder.UsesMasterModel = "No";
            fileNewBuilder.TemplateType = FileNewTemplateType.Item;
            fileNewBuilder.ItemType = "";
            fileNewBuilder.Specialization = "";
            fileNewBuilder.SetCanCreateAltrep(false);
            fileNewBuilder.NewFileName = filePath;
            fileNewBuilder.MasterFileName = "";
            fileNewBuilder.MakeDisplayedPart = false;
            fileNewBuilder.DisplayPartOption = DisplayPartOption.ReplaceExisting;
            try
            {
                return fileNewBuilder.Commit() as Part;
            }
            catch (Exception e)
            {
                errorHandlingService.LogError("Unable to create sheet metal part.", e);
                return null;
            }
            finally
            {
                fileNewBuilder.Destroy();
            }
        }
    }
}
