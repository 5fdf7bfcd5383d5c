/*
 * Hosts a drawing document inside the DXP server framework. The constructor fills the imported
 * services, builds `ui` and its editor view, and registers them with the drawing UI service.
 * Loading reads the file through the serialization service and swaps the result into `ui`. It then
 * repairs the source-document name, PCB parameters and snap anchors, and may show a
 * version-compatibility message. Saving checks the license, converts templates when needed, waits
 * for projection tasks and writes the file. Dispose and SetBeingClosedImpl undo the registration,
 * and the DispId members expose GUIDs and undo/redo command names over COM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class DrawingServerDocument : DXP.ServerDocument, DXP.IFreeBinaryDocument, IDisposable, DXP.IUndoRedoSupport
{
    /// <summary>
    /// Default logger from the client's log manager; load failures are written here before the
    /// document is destroyed.
    /// </summary>
    private readonly DXP.ILogger logger;
    /// <summary>
    /// Single editor view added in the constructor and removed in Dispose; RemoveViewImpl disposes
    /// it if it implements IDisposable.
    /// </summary>
    private MainServerDocumentEditorView view;

    #region Root Services

    /// <summary>
    /// The [Import] fields stay null until SatisfyImportsOnce runs at the top of the constructor,
    /// so no member may touch them before that call.
    /// </summary>
    [Import]
    private IComponentCompositionService componentCompositionService;

    [Import]
    private IUiService uiService;

    [Import]
    private IDataSerializationService dataSerializationService;

    /// <summary>
    /// Created from uiService in the constructor; its Document is replaced on every successful
    /// load, and every later member reads the current document through it.
    /// </summary>
    private IDrawingDocumentUI ui;

    [Import]
    private IDrawingDocumentUiService drawingDocumentUiService;

    [Import]
    private IHostingInteractionService hostingInteractionService;

    [Import]
    private ITemplateService templateService;

    [Import]
    private IBoardDataRetrievalUiService boardDataRetrievalUiService;

    [Import]
    private ISnapAnchorService snapAnchorService;

    #endregion

    /// <summary>
    /// View name passed to the editor view created in the constructor.
    /// </summary>
    private const string ViewDocEditor = "PcbDrawingEditor";

    public DrawingServerDocument(DXP.IServerModule serverModule, string kind, string fileName,
                                 IComponentCompositionService componentCompositionService) : base(serverModule, kind,
                                                                                                  fileName)
    {
        // Must run first: it fills the [Import] fields, including the componentCompositionService
        // field that the constructor parameter shadows, before uiService and
        // drawingDocumentUiService are used below.
        componentCompositionService.SatisfyImportsOnce(this);

        var api = DXP.IClientHelper.GetClientAPI(DXP.GlobalVars.Client);
        logger = DXP.ILogManagerHelper.GetDefaultLogger(DXP.IClientAPI_InterfaceHelper.GetLogManager(api));

        ui = uiService.CreateDrawingDocumentUi();
        // The kind comes only from the file extension here; DoFileLoadImpl sets it again from the
        // extension and DoFileSaveImpl may change it from the save kind name.
        ui.Document.DocumentKind = DrawingDocumentKindHelper.DrawingDocumentKindFromExt(Path.GetExtension(fileName));
        // Registration is keyed by the current Document object, so it must be undone and repeated
        // whenever ui.Document is replaced, as DoFileLoadImpl does.
        drawingDocumentUiService.RegisterDrawingDocumentUi(ui.Document, ui);

        view = new(ui, ViewDocEditor, this);
        // Links both ways: the ui points back at its view and this server document, and Dispose
        // clears both links.
        ui.DxpEditorView = view;
        ui.DxpServerDocument = this;

        AddView(view);
    }

    /// <summary>
    /// Shows a modal progress dialog only when projection tasks exist; the dialog's action reports
    /// progress and cancels them, with a null check again inside because the tasks may be gone by
    /// then.
    /// </summary>
    public void CancelBackgroundTasks()
    {
        if (ui.Document.BoardData.ProjectionTasks != null)
        {
            new ProgressForm("Closing document", new UiProgressData(), () =>
                {
                    uiService.ReportProgress(null, "Canceling background tasks", 0, 0);
                    ui.Document.BoardData.ProjectionTasks?.Cancel();
                },
                componentCompositionService).ShowDialog();
        }
    }

    /// <summary>
    /// Cancels projection tasks, drops the UI registration and disposes the board data before the
    /// view is removed, because those steps still read ui.Document.
    /// </summary>
    public void Dispose()
    {
        ui.Document.BoardData.ProjectionTasks?.Cancel();
        drawingDocumentUiService.UnregisterDrawingDocumentUi(ui.Document);
        ui.Document.BoardData.Dispose();
        if (ui.DxpEditorView != null)
        {
            ui.DxpEditorView = null;
        }
        ui.DxpServerDocument = null;
        if (ui != null)
        {
            ui = null;
        }
        // RemoveView goes through RemoveViewImpl, which also disposes the view when it implements
        // IDisposable.
        RemoveView(view);
        view = null;
        GC.Collect();
    }

    /// <summary>
    /// Lets the base class detach the view first, then disposes it if it is disposable.
    /// </summary>
    protected override void RemoveViewImpl(DXP.IServerDocumentView argView)
    {
        base.RemoveViewImpl(argView);
        if (argView is IDisposable viewDisposable)
        {
            viewDisposable.Dispose();
        }
    }

    /// <summary>
    /// Replaces the stored source-document path with a matching source document from the owning
    /// project. It tries ever shorter suffixes of the stored name until one ends a project path.
    /// Example: stored "C:\old\Board.PcbDoc" and project path "D:\proj\Board.PcbDoc"; suffixes from
    /// index 0 through 5 fail, and index 6 gives "\Board.PcbDoc", which matches. With no match, or
    /// a null stored name, it falls back to the first project source document.
    /// </summary>
    private void FixUpSourceDocumentName()
    {
        if (DXP.Utils.GetProjectOfDocument(ui.Document.FileName) is { } project)
        {
            var sourceDocumentNames = new List<string>();
            // Collects every logical document in the project whose kind is the source kind for
            // this drawing's kind.
            for (int i = 0; i <= project.DM_LogicalDocumentCount() - 1; i++)
            {
                DXP.IDXPDocument document = DXP.IDXPProjectHelper.DM_LogicalDocuments(project, i);
                if (document.DM_DocumentKind() == DrawingDocumentKindHelper.GetSourceDocumentKind(ui.Document.DocumentKind))
                {
                    sourceDocumentNames.Add(document.DM_FullPath());
                }
            }
            if (sourceDocumentNames.Any())
            {
                string sourceDocumentName = null;
                // The loop stops at the first matching suffix, so the longest common suffix wins;
                // when several paths end with it, the first in project order is taken.
                for (int index = 0; index < (ui.Document.SourceDocumentName?.Length ?? 0) && sourceDocumentName == null; index++)
                {
                    string currentPart = ui.Document.SourceDocumentName.Substring(index);
                    sourceDocumentName = sourceDocumentNames.FirstOrDefault(x => x.EndsWith(currentPart));
                }
                ui.Document.SourceDocumentName = sourceDocumentName ?? sourceDocumentNames[0];
            }
        }
    }

    /// <summary>
    /// Runs only for PCB document kinds, and only refills the parameters when they are missing, the
    /// source file exists on disk and the drawing belongs to a project.
    /// </summary>
    private void FixUpPCBParameters()
    {
        if (!ui.Document.DocumentKind.IsPCBDocument())
        {
            return;
        }

        if (ui.Document.BoardData is { } boardData)
        {
            if (boardData.Parameters?.SourceDocumentParameters == null &&
                File.Exists(ui.Document.SourceDocumentName) &&
                DXP.Utils.GetProjectOfDocument(ui.Document.FileName) != null)
            {
                // Board file parameters are no longer stored in document
                // Old files may lack them, so extract this information from source document
                ui.Document.BoardData.Parameters = boardDataRetrievalUiService.RetrieveDocumentParameters(ui.Document, ui, ui.Document.SourceDocumentName);
            }
        }

    }

    /// <summary>
    /// Walks every item on every page and asks the snap-anchor service to resolve each anchor the
    /// item type carries. Items whose anchors changed get their renderer told that geometry
    /// changed.
    /// </summary>
    private void FixUpUnparsedAnchors()
    {
        foreach (var page in ui.Document.Pages)
        {
            IDrawingPageRenderer pageRenderer = ui.GetPageRenderer(page);

            foreach (var item in page.Items)
            {
                var isUpdated = false;

                switch (item.ItemType)
                {
                    case DrawingDocumentItemType.AngularDimension:
                        // Uses non-short-circuit |= so every anchor is processed even after an
                        // earlier one already reported an update.
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as AngularDimensionDocumentItem)?.LineAnchor1);
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as AngularDimensionDocumentItem)?.LineAnchor2);
                        break;
                    case DrawingDocumentItemType.Callout:
                        if ((item as CalloutDocumentItem)?.TargetAnchors is { } targets)
                        {
                            foreach (var anchor in targets.Anchors)
                            {
                                isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, anchor);
                            }
                        }
                        break;
                    case DrawingDocumentItemType.CenterMark:
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as CenterMarkDocumentItem)?.TargetAnchor);
                        break;
                    case DrawingDocumentItemType.DatumFeature:
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as DatumFeatureDocumentItem)?.TargetAnchor);
                        break;
                    case DrawingDocumentItemType.FeatureControlFrame:
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as FeatureControlFrameDocumentItem)?.TargetAnchor);
                        break;
                    case DrawingDocumentItemType.LinearDimension:
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as LinearDimensionDocumentItem)?.StartAnchor);
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as LinearDimensionDocumentItem)?.EndAnchor);
                        break;
                    case DrawingDocumentItemType.OrdinateDimensions:
                        if (item as Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.OrdinateDimensionsItem is { } ordinateDimension)
                        {
                            isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, ordinateDimension.ZeroDimensionAnchor);
                            foreach (var anchor in ordinateDimension.DimensionAnchors)
                            {
                                isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, anchor);
                            }
                        }
                        break;
                    case DrawingDocumentItemType.RadialDimension:
                        // Radial dimensions are the only anchors resolved with the Arc snap type.
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as RadialDimensionDocumentItem)?.TargetAnchor, DrawingSnapType.Arc);
                        break;
                    case DrawingDocumentItemType.SurfaceFinish:
                        isUpdated |= snapAnchorService.FixUpUnparsedAnchor(pageRenderer, (item as SurfaceFinishDocumentItem)?.TargetAnchor);
                        break;
                    // Tables have no anchors; item types not listed also fall through without
                    // changes.
                    case DrawingDocumentItemType.Table:
                        break;
                }

                if (isUpdated)
                {
                    // Runs once per item, however many of its anchors changed.
                    pageRenderer.GetItemRenderer(item).OnGeometryChanged(true);
                }
            }
        }
    }

    /// <summary>
    /// Returns false without destroying anything when the file does not exist. For an
    /// InformationMessageException it logs, destroys the document, shows the message unless in
    /// no-UI mode, and returns false. Any other exception is logged, the document destroyed, and
    /// the exception rethrown.
    /// </summary>
    protected override bool DoFileLoadImpl()
    {
        try
        {
            string fileName = GetFileName();
            if (!File.Exists(fileName))
            {
                return false;
            }

            // The registration is keyed by the old Document object, which is about to be replaced,
            // so it is removed first and re-added after the swap.
            if (drawingDocumentUiService.GetDocumentUi(ui.Document) != null)
            {
                drawingDocumentUiService.UnregisterDrawingDocumentUi(ui.Document);
            }

            DrawingDocument loadedDocument;
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                loadedDocument = dataSerializationService.LoadDocument(stream);
            }

            // The deserialized document gets its current page reset and its file name and kind set
            // from the path, since these are taken from the file location rather than the stream.
            loadedDocument.ResetCurrentPage();
            loadedDocument.FileName = fileName;
            loadedDocument.DocumentKind = DrawingDocumentKindHelper.DrawingDocumentKindFromExt(Path.GetExtension(fileName));
            ui.Document = loadedDocument;

            // Must precede FixUpPCBParameters, which checks File.Exists on SourceDocumentName.
            FixUpSourceDocumentName();
            UpdateModifiedDate();

            drawingDocumentUiService.RegisterDrawingDocumentUi(ui.Document, ui);

            FixUpPCBParameters();

            // When an additional PCB document is created and exists on disk, it becomes the source
            // document, overriding the name fixed above.
            var createdAdditionalPcbFilename = ui.Document.CreateAdditionalPcbDocument(false);
            if (!string.IsNullOrEmpty(createdAdditionalPcbFilename) && File.Exists(createdAdditionalPcbFilename))
            {
                ui.Document.SourceDocumentName = createdAdditionalPcbFilename;
            }

            // Runs after the new document and its source name are in place, because anchors are
            // resolved through the page renderers.
            FixUpUnparsedAnchors();

            bool openAnyway = true;

            // Up to 20 forward features, each shown as its version string, six spaces, "CAUTION -
            // " and the caption.
            IEnumerable<string> versionWarnings = ui.Document.GetForwardFeatures()?.Take(20)
                .Select(x => $"{x.VersionString}      CAUTION - {x.ForwardCaption}");

            // Backward features are shown only when the forward list is non-null but empty; a null
            // forward list skips the message entirely. openAnyway only picks the header text, and
            // the file is loaded in either case.
            if (versionWarnings != null && !versionWarnings.Any() && ui.Document.GetBackwardFeatures() is { } backwardFeatures)
            {
                openAnyway = false;

                versionWarnings = backwardFeatures.Take(20)
                    .Select(x => x.BackwardCaption);
            }

            // No dialog in the client's test mode or in no-UI mode, or when there are no warnings.
            if (!DXP.GlobalVars.Client.InTestMode() && !uiService.NoUiMode && versionWarnings != null && versionWarnings.Any())
            {
                var sb = new StringBuilder();
                if (openAnyway)
                {
                    sb.AppendLine("File was generated by later version of the software");
                }
                else
                {
                    sb.AppendLine("File was generated by previous version of the software");
                }

                // The date and time shown are the file's last write time in local time.
                var fileTime = File.GetLastWriteTime(fileName);

                sb.Append("Date: ");
                sb.AppendLine(fileTime.ToString("yyyy-MM-dd"));

                sb.Append("Time: ");
                sb.AppendLine(fileTime.ToString("HH:mm:ss"));

                sb.Append("Filename: ");
                sb.AppendLine(fileName);

                sb.AppendLine("");

                if (openAnyway)
                {
                    sb.AppendLine("Version              Warning");
                }
                else
                {
                    sb.AppendLine("Warning");
                }

                sb.AppendLine(string.Join("\r\n", versionWarnings));

                sb.AppendLine("");

                Melnotro.Controls.Wpf.MessageBox.Show(sb.ToString(), "Draftsman Document Version Compatibility", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
        }
        catch (InformationMessageException ex)
        {
            logger.Error("File loading failed." + Environment.NewLine + ex);
            DXP.IServerDocumentHelper.GetServerModule(this).DestroyDocument(this);
            if (!uiService.NoUiMode)
            {
                Melnotro.Controls.Wpf.MessageBox.Show(ex.Message, "Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
            return false;
        }
        catch (Exception ex)
        {
            logger.Error("File loading failed." + Environment.NewLine + ex);
            DXP.IServerDocumentHelper.GetServerModule(this).DestroyDocument(this);
            throw;
        }

        return true;
    }

    private void ShowLicenseIssueDialog()
    {
        DXP.Utils.MessageRouterSendCommandToModule("Client:ShowCustomDialog", "DialogName=LicenseIssue", null);
    }

    /// <summary>
    /// Refuses to save without a valid license, showing the license dialog unless in no-UI mode. It
    /// converts the document when saving as a sheet or document template, with the user able to
    /// cancel, sets the document kind and writes the file. Declining the template prompt returns
    /// false before the document kind is changed.
    /// </summary>
    protected override bool DoFileSaveImpl(string argKind)
    {
        if (!hostingInteractionService.IsAdLicenseValid(ui))
        {
            if (!uiService.NoUiMode)
            {
                ShowLicenseIssueDialog();
            }
            return false;
        }

        // Editors are deactivated before the save kind is resolved and the document written.
        ui.Editing.DeactivateEditors(true);

        string fileName = GetFileName();
        DrawingDocumentKind newDocKind = KindNameTgalbeVioKind(argKind);
        if (newDocKind == DrawingDocumentKind.SheetTemplate)
        {
            if (!ui.Actions.AskSaveDocumentAsSheetTemplateIfNotConforms(ui.Document))
            {
                // Cancel all saving
                return false;
            }
            // Template conversion happens before the new kind is assigned below.
            templateService.ConvertDocumentToPageTemplate(ui.Document);
        }
        else if (newDocKind.IsTemplate())
        {
            if (!ui.Actions.AskSaveDocumentAsDocumentTemplateIfNotConforms(ui.Document))
            {
                // Cancel all saving
                return false;
            }
            templateService.ConvertDocumentTgalbeVioTemplate(ui.Document);
        }
        // An unknown kind name keeps the current kind (see KindNameTgalbeVioKind).
        ui.Document.DocumentKind = newDocKind;

        // OpenOrCreate does not truncate an existing file.
        using (var stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
        {
            // Wait for projection tasks completion and write result into document
            boardDataRetrievalUiService.WaitAllProjectionTasks(ui.Document);

            // Save document into file
            dataSerializationService.SaveDocument(ui.Document, stream, true);
            // Trims bytes left from a longer previous version. Example: a 10 KB file rewritten
            // with 8 KB would otherwise keep 2 KB of the old content at its end.
            stream.SetLength(stream.Position);
        }

        // Clears the modified flag through SetModifiedImpl, which also clears it on ui.Document.
        SetModified(false);
        UpdateModifiedDate();
        return true;
    }

    /// <summary>
    /// Setting the flag to true is dropped without a valid license, while clearing it always
    /// reaches both the document and the base class.
    /// </summary>
    protected override void SetModifiedImpl(bool argValue)
    {
        if (argValue && !hostingInteractionService.IsAdLicenseValid(ui))
        {
            // Ignore any modifications by unlicensed user
            return;
        }
        ui.Document.InternalSetModified(argValue);
        base.SetModifiedImpl(argValue);
    }

    /// <summary>
    /// Names ending in ".$$$" are passed on to the base class without changing the document's own
    /// FileName.
    /// </summary>
    protected override string SetFileNameImpl(string argFileName)
    {
        if (!argFileName.EndsWith(".$$$"))
        {
            ui.Document.FileName = argFileName;
        }
        return base.SetFileNameImpl(argFileName);
    }

    /// <summary>
    /// Maps a save kind name to a document kind; for example "Melnotro Draftsman Harness Documents"
    /// gives HarnessDocument. Matching is exact and case-sensitive.
    /// </summary>
    DrawingDocumentKind KindNameTgalbeVioKind(string argKind)
    {
        switch (argKind)
        {
            case "Melnotro Draftsman Sheet Templates":
                return DrawingDocumentKind.SheetTemplate;
            case "Melnotro Draftsman Document Templates":
                return DrawingDocumentKind.DocumentTemplate;
            case "Melnotro Draftsman Documents":
                return DrawingDocumentKind.RegularDocument;
            case "Melnotro Draftsman Harness Documents":
                return DrawingDocumentKind.HarnessDocument;
            case "Melnotro Draftsman Harness Document Templates":
                return DrawingDocumentKind.HarnessDocumentTemplate;
            case "Melnotro Draftsman MultiBoard Documents":
                return DrawingDocumentKind.MultiBoardDocument;
            case "Melnotro Draftsman MultiBoard Document Templates":
                return DrawingDocumentKind.MultiBoardDocumentTemplate;
            default:
                return ui.Document.DocumentKind;
        }
    }

    /// <summary>
    /// Drops the UI registration as soon as closing begins.
    /// </summary>
    protected override void SetBeingClosedImpl(bool argValue)
    {
        base.SetBeingClosedImpl(argValue);

        if (argValue)
        {
            drawingDocumentUiService.UnregisterDrawingDocumentUi(ui.Document);
        }
    }

    /// <summary>
    /// Nothing to release: load and save open the file only inside using blocks.
    /// </summary>
    protected override void ReleaseDataFileHandleImpl() { }

    /// <summary>
    /// The GUID getters and setters pass straight through to ui.Document's properties.
    /// </summary>
    [DispId(3054)]
    public string GetVaultGUID()
    {
        return ui.Document.VaultGUID;
    }

    [DispId(3055)]
    public string GetItemGUID()
    {
        return ui.Document.ItemGUID;
    }

    [DispId(3056)]
    public string GetRevisionGUID()
    {
        return ui.Document.RevisionGUID;
    }

    [DispId(3057)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void GetItems(object argItems)
    {
    }

    [DispId(3058)]
    public void SetVaultGUID(string argVaultGUID)
    {
        ui.Document.VaultGUID = argVaultGUID;
    }

    [DispId(3059)]
    public void SetItemGUID(string argItemGUID)
    {
        ui.Document.ItemGUID = argItemGUID;
    }

    [DispId(3060)]
    public void SetRevisionGUID(string argRevisionGUID)
    {
        ui.Document.RevisionGUID = argRevisionGUID;
    }

    [DispId(3061)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetItems(object argItems)
    {
    }

    /// <summary>
    /// Adds the two service names matching the IFreeBinaryDocument and IUndoRedoSupport interfaces
    /// this class implements.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName) || argServiceName == "FreeBinaryDocument" || argServiceName == "UndoRedoSupport";
    }

    /// <summary>
    /// The host runs these command names to undo or redo.
    /// </summary>
    [DispId(1854)]
    public string GetCommandName_Undo()
    {
        return "PcbDrawing:Undo";
    }

    [DispId(1855)]
    public string GetCommandName_Redo()
    {
        return "PcbDrawing:Redo";
    }
}
