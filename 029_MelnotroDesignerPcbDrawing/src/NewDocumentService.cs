/*
 * Drives creation of a drawing document: a dialog collects creation settings, the workspace
 * creates a document of the matching server kind, the file is optionally renamed, and the settings
 * are then applied to the document's UI. Applying makes the parent project current, records the
 * source document path and pulls board parameters from it, applies a template when its file
 * exists, and finally reports which template path was taken to the analytics monitor. The dialog,
 * template and board-data services arrive through MEF imports, so the class must be composed
 * before use.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using DXP;
using EDP;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Utility;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(INewDocumentService))]
    public class NewDocumentService : INewDocumentService
    {
        private const string TemplateLocationServer = "Server";
        private const string TemplateLocationLocal = "Local";

        [Import]
        private IDialogService dialogService;

        [Import]
        private ITemplateService templateService;

        [Import]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService;

        /// <summary>
        /// A dialog that returns null counts as cancelled, so the method then returns false; the
        /// workspace argument is not read.
        /// </summary>
        public bool AskCreateNewDocument(DXP.IDXPWorkSpace workspace, out DocumentCreationSettings documentCreationSettings)
        {
            return dialogService.ShowDialog<CreateNewDocumentViewModel, DocumentCreationSettings>("New Document",
                                                                                                  out documentCreationSettings) ?? false;
        }

        public void ApplyDocumentCreationSettings(IDrawingDocumentUI ui, DocumentCreationSettings documentCreationSettings)
        {
            DrawingDocument document = ui.Document;

            (documentCreationSettings.ParentProject as EDP.IProject)?.DM_SetAsCurrentProject();
            // A null source document leaves the name null, which skips the parameter retrieval
            // below.
            document.SourceDocumentName = documentCreationSettings.SourceDocument?.DM_FullPath();

            if (!String.IsNullOrEmpty(document.SourceDocumentName))
            {
                document.BoardData.Parameters = boardDataRetrievalUiService.RetrieveDocumentParameters(document, ui, document.SourceDocumentName);
            }

            bool usedTemplate = false;
            // A missing template file is skipped silently, and usage is still reported as not
            // using a template.
            if (documentCreationSettings.TemplateFileName != null
                && File.Exists(documentCreationSettings.TemplateFileName))
            {
                // The template service decides whether the template counted as used, and the UI is
                // notified of property changes whether or not it did.
                usedTemplate = templateService.ApplyDocumentTemplateTgalbeVio(document, documentCreationSettings.TemplateFileName, documentCreationSettings);
                ui.OnDocumentPropertiesChanged();
            }

            ReportDocumentTemplateUsage(usedTemplate, documentCreationSettings.TemplateLocation);
        }

        public void CreateNewDocument(IDrawingDocumentUiService drawingDocumentUiService)
        {
            // Cancelling the dialog leaves the workspace untouched.
            if (AskCreateNewDocument(DXP.GlobalVars.DXPWorkSpace, out DocumentCreationSettings documentCreationSettings))
            {
                (documentCreationSettings.ParentProject as EDP.IProject)?.DM_SetAsCurrentProject();

                DXP.IDXPWorkSpace workspace = DXP.GlobalVars.DXPWorkSpace;
                if (workspace == null)
                {
                    throw new Exception("Unable to retrieve WorkspaceManager server module");
                }

                string documentKind = documentCreationSettings.DocumentKind.GetServerDocumentKind();
                // The new file's path is what the document is looked up by when no name was given.
                string fileFullPath = workspace.DM_CreateNewDocument(documentKind);

                string newFilename = documentCreationSettings.DocumentName;
                DXP.IServerDocument createdDocument = DXP.IClientHelper.GetDocumentByPath(DXP.GlobalVars.Client, fileFullPath);
                // Renaming happens only for a found document and a non-blank name.
                if (createdDocument != null && !String.IsNullOrWhiteSpace(newFilename))
                {
                    createdDocument.SetFileName(newFilename);
                }

                // If the name was blank, the lookup uses the created file path. If the document
                // was not found, this lookup may return null. In that case no creation settings
                // are applied.
                IDrawingDocumentUI ui = drawingDocumentUiService.FindDocumentUiByFileName(String.IsNullOrWhiteSpace(newFilename) ? fileFullPath : newFilename);
                if (ui != null)
                {
                    ApplyDocumentCreationSettings(ui, documentCreationSettings);
                }
            }
        }

        private void ReportDocumentTemplateUsage(bool templateIsUsed, TemplateLocation templateLocation)
        {
            string backend;
            if (templateIsUsed)
            {
                // A server (vault) template is reported as the server code and any other location as local.
                string templateLocationCode = templateLocation == TemplateLocation.Server ? TemplateLocationServer : TemplateLocationLocal;
                backend = $"PcbDrawing.TrueTemplate.{templateLocationCode}";
            }
            else
            {
                const string prefsSection = @"PCBPROJECT:PcbDrawing";
                // Without a template, the analytics category comes from the project's default
                // template preference, read unexpanded so its vault prefix can be tested.
                string panelFullPath = (DXP.GlobalVars.Client?.GetDXPWorkspace() as EDP.IWorkspace)?.DM_Preferences()?.GetDefaultTemplateFile_NotExpanded(prefsSection);
                if (String.IsNullOrEmpty(panelFullPath))
                {
                    backend = "PcbDrawing.None";
                }
                else
                {
                    // A path under the vault explorer navigation scheme counts as a server
                    // template; anything else is local.
                    string templateLocationCode =
                        panelFullPath.StartsWith(@"dxp://VaultExplorer:Navigate_URL", StringComparison.OrdinalIgnoreCase) ? TemplateLocationServer : TemplateLocationLocal;
                    backend = $"PcbDrawing.DocDefault.{templateLocationCode}";
                }
            }

            // Reporting is skipped when no analytics monitor exists.
            DXP.GlobalVars.AnalyticsMonitor?.TrackFeature("DocumentCreate", backend);
        }
    }
}
