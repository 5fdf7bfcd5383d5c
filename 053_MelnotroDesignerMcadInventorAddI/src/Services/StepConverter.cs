using System;
using System.IO;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.Services
{
    /// <summary>
    /// Class to convert step files to Inventor parts and vice versa.
    /// </summary>
    public static class StepConverter
    {
        #region constance

        const int Ap214Setting = 3; // Default Value (ApplicationProtocolSetting_AP214IS_PART particular)
        /// <summary>
        /// This is the ID used to look up the STEP translator add-in. If lookup or export fails,
        /// the exception is caught inside PartToStep.
        /// </summary>
        const string StepAddinId = "{90AF7F40-0C01-11D5-8E83-0010B541CD80}";
        #endregion

        /// <summary>
        /// Converts step part into Inventor's native PartDocument.
        /// </summary>
        /// <param name="inventor"> Inventor's application.</param>
        /// <param name="stepPath">Path to the part in STEP format.</param>
        /// <returns>Inventor's part.</returns>
        public static PartDocument StepToPart(Application inventor, string stepPath)
        {
            // A new part document is created visible, and the STEP file is imported into it as a
            // multi-body part.
            PartDocument partDoc = inventor.Documents.Add(DocumentTypeEnum.kPartDocumentObject, "", true) as PartDocument;
            var importedPartComponentDefinition = partDoc.ComponentDefinition.ReferenceComponents.ImportedComponents;
            try
            {
                var importedPartDefinition = importedPartComponentDefinition.CreateDefinition(stepPath);
                (importedPartDefinition as ImportedGenericComponentDefinition).ImportedAssemblyOrganizationType = ImportedAssemblyOrganizationTypeEnum.kImportedAsMultiBodyPart;
                (importedPartDefinition as ImportedGenericComponentDefinition).IncludeAll();
                importedPartComponentDefinition.Add(importedPartDefinition);
            }
            catch (Exception ex)
            {
                // Any import failure is logged and null is returned, so callers must check for
                // null.
                StandardAddInServer.ErrorHandlingService.LogError(String.Format("Step file {0} could not be converter into part.", stepPath), ex);
                return null;
            }

            return partDoc;
        }

        /// <summary>
        /// Saves Inventor part document as a step file.
        /// </summary>
        /// <param name="inventor">Inventor's application.</param>
        /// <param name="documentToConvert">Inventor's document (for say, it could be opened part).</param>
        /// <param name="stepPath">Path where the step file should be placed.</param>
        public static bool PartToStep(Application inventor, Document documentToConvert, string stepPath)
        {
            // Removing an old file first means the final File.Exists check reflects only this
            // export. A failed delete throws, because it is outside the try.
            if (File.Exists(stepPath))
                File.Delete(stepPath);

            TranslationContext transContext = inventor.TransientObjects.CreateTranslationContext();
            transContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            NameValueMap options = inventor.TransientObjects.CreateNameValueMap();
            // The option selects AP214 output.
            options.set_Value("ApplicationProtocolType", Ap214Setting);

            DataMedium dataMedium = inventor.TransientObjects.CreateDataMedium();
            dataMedium.FileName = stepPath;

            try
            {
                (inventor.ApplicationAddIns.get_ItemById(StepAddinId) as TranslatorAddIn).SaveCopyAs(documentToConvert, transContext, options, dataMedium);
            }
            catch (Exception ex)
            {
                StandardAddInServer.ErrorHandlingService.LogError(String.Format("Part {0} could not be converter into step.", documentToConvert.FullFileName), ex);
                return false;
            }

            // Returns true only if the translator actually wrote the file. Errors raised during
            // export are logged and give false.
            return File.Exists(stepPath);
        }
    }
}
