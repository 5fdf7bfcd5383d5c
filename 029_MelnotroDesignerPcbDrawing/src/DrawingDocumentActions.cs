/*
 * Implements the editor actions for a PCB drawing document: DXF, SVG, bitmap and PDF output,
 * printing, page management, undo and redo, item insertion, deletion, clipboard transfer, moving,
 * rotating, zooming, comment threads and table editing. Almost every method either forwards to the
 * DrawingDocumentUI held in `ui` (its Editing controller, page renderers and view operations) or
 * builds a command and runs it through the imported commands service, which is what makes the
 * change undoable. DXF import and DXF, SVG and bitmap export load a separate importers assembly at
 * run time and call its methods by reflection. Deletion, redraw and broken-snap cleanup walk the
 * items snapped to or dependent on a target recursively, sharing a HashSet so each item is handled
 * once per call. The [Import] fields start as null and are filled later by composition, and
 * Dispose clears `ui`, so members that read it fail after disposal.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Controls.Wpf.Dialogs;
using DialogService = Melnotro.Controls.Wpf.Dialogs.DialogService;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Table;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.PcbEntities;
using Melnotro.Designer.PcbDrawing.Implementation.Printing;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Notes;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.UI;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Properties;
using DevExpress.Pdf;
using DevExpress.Xpf.PdfViewer;
using DXP;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using Rect = System.Windows.Rect;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    class DrawingDocumentActions : IDrawingDocumentActions, IDisposable, IDrawingDocumentTableActions
    {
        /// <summary>
        /// Shared by the open dialog in ImportFromDxf and the save dialog in ExportToDxf, so both
        /// show and accept only .dxf files.
        /// </summary>
        const string DxfFilter = "DXF Documents|*.dxf";
        /// <summary>
        /// Internal option key read by PrintDocument; only when the option exists and reads true
        /// does printing go through PrintDialogService instead of the PdfViewerControl page-setup
        /// path.
        /// </summary>
        const string NewPrintDialogKey = "UI.Unification.PrintPreviewDialog";

        #region Private Members
        /// <summary>
        /// Owning UI object; every Document and DrawingControl access goes through it. Dispose sets
        /// it to null, and no member checks for that.
        /// </summary>
        DrawingDocumentUI ui;

        /// <summary>
        /// Filled by MEF composition after construction; the null initializers mean any call made
        /// before imports are satisfied dereferences null.
        /// </summary>
        [Import]
        ICommandsService commandsService = null;

        [Import]
        IComponentCompositionService componentCompositionService = null;

        [Import]
        IMeasurementUnitsService measurementUnitsService = null;

        [Import]
        IDialogService dialogService = null;

        [Import]
        IBoardDiscoveryService boardDiscoveryService = null;

        [Import]
        IBoardDataRetrievalUiService boardDataRetrievalUiService = null;

        [Import]
        ITemplateService templateService = null;

        /// <summary>
        /// Session-wide flag shared by both template prompts: once either dialog returns with its
        /// do-not-ask option set, both Ask methods return true without prompting again.
        /// </summary>
        bool autoAcceptDocTransformToTemplate;

        /// <summary>
        /// Remembers which overlapped render items were picked and in what order, so
        /// SelectNextOverlappedRenderItem can cycle through them. Items are keyed by their item's
        /// Description, so two items with the same Description share one entry.
        /// </summary>
        readonly LastItemsCache<IRenderItem, string> lastItemsCache = new LastItemsCache<IRenderItem, string>(r => r.Item.Description);

        [Import]
        IClipboardService clipboardService = null;

        [Import]
        IUiService uiService = null;

        [Import]
        ITextSearchService textSearchService = null;
        #endregion

        /// <summary>
        /// Only stores the UI reference; the imported services are supplied separately by
        /// composition.
        /// </summary>
        public DrawingDocumentActions(DrawingDocumentUI ui)
        {
            this.ui = ui;
        }

        /// <summary>
        /// Releases only the UI reference; the imported services are not disposed here.
        /// </summary>
        public void Dispose()
        {
            ui = null;
        }

        /// <summary>
        /// Re-read from ui on every access, so it always reflects the control that ui currently
        /// holds.
        /// </summary>
        DrawingDocumentControl DrawingControl
        {
            get { return ui.DrawingControl; }
        }

        DrawingDocument Document
        {
            get { return ui.Document; }
        }

        #region Methods for DXF import and export
        /// <summary>
        /// Loads the importers assembly from the folder of the executing assembly, gets the
        /// ImportersEntry type and the public method named by methodName, and creates a new entry
        /// instance whose constructor receives the composition service. Callers then pass arguments
        /// through MethodInfo.Invoke, so their argument arrays must match that method's signature
        /// exactly. A new entry instance is created on every call.
        /// </summary>
        void GetImportersEntry(string methodName, out object entry, out MethodInfo method)
        {
            string importersDllPath = "Melnotro.Designer.PcbDrawing.Importers.dll";
            string modulesFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string pathToImportersDll = Path.Combine(modulesFolderPath, importersDllPath);

            Assembly importersAssembly = Assembly.LoadFrom(pathToImportersDll);
            Type type = importersAssembly.GetType("Melnotro.Designer.PcbDrawing.Importers.ImportersEntry");
            method = type.GetMethod(methodName);
            entry = Activator.CreateInstance(type, new object[] { componentCompositionService });
        }

        /// <summary>
        /// showdialog stays true only when the caller supplies a path to an existing file. When the
        /// method has to ask for the file itself, it passes false, so the importer is told whether
        /// the file came from the caller. Cancelling the open dialog returns before anything is
        /// imported.
        /// </summary>
        public void ImportFromDxf(string fileName)
        {
            bool showdialog = true;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                showdialog = false;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = DxfFilter;
                if (!(dlg.ShowDialog() ?? false))
                    return;

                fileName = dlg.FileName;
            }

            //Used to instantiate OCC before DXP's own setDllDirectory work.
            IOccWrapperHelper.InitializeOcc();

            object entry;
            MethodInfo method;
            // The argument order (file name, document, showdialog) must match the ImportFromDxf
            // signature in the importers assembly, because reflection checks it only at call time.
            GetImportersEntry("ImportFromDxf", out entry, out method);
            method.Invoke(entry, new object[] { fileName, Document, showdialog });
        }

        /// <summary>
        /// The suggested file name keeps the document's base name and swaps the extension, e.g.
        /// "Board.abc" becomes "Board.dxf". Cancelling the save dialog exports nothing.
        /// </summary>
        public void ExportToDxf()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = DxfFilter;
            dlg.FileName = Path.ChangeExtension(Path.GetFileName(DrawingControl.Document.FileName), ".dxf");
            if (!(dlg.ShowDialog() ?? false))
                return;

            string path = dlg.FileName;
            // An existing target file is deleted before exporting. If the delete fails (for
            // example the file is locked), the exception message is shown and the export is
            // abandoned, so the exporter never writes over the old file.
            if (File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    Melnotro.Controls.Wpf.MessageBox.Show(ex.Message, "Draftsman", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            object entry;
            MethodInfo method;
            GetImportersEntry("ExportToDxf", out entry, out method);
            // The drawing control is handed to the exporter through its IDrawingDocumentRenderer
            // interface.
            IDrawingDocumentRenderer drawingDocumentRenderer = DrawingControl;
            method.Invoke(entry, new object[] { path, drawingDocumentRenderer });
        }
        #endregion

        #region Methods for export from PCB board to other formats
        /// <summary>
        /// With MethodInfo.Invoke, values written to out parameters are copied back into the
        /// argument array, so the exporter's result list is read from slot 3 after the call. The
        /// null in that slot is only a placeholder for the out value.
        /// </summary>
        public void ExportToSvg(string fileName, PageExportMode pageMode, out PageExportResult[] outputFiles)
        {
            object entry;
            MethodInfo method;
            GetImportersEntry("ExportToSvg", out entry, out method);
            var drawingDocumentRenderer = (IDrawingDocumentRenderer)DrawingControl;

            object[] parameters = { fileName, drawingDocumentRenderer, pageMode, null };
            method.Invoke(entry, parameters);
            outputFiles = (PageExportResult[])parameters[3];
        }

        /// <summary>
        /// Same out-parameter pattern as ExportToSvg, with the produced file names copied back into
        /// slot 5 of the argument array.
        /// </summary>
        public void ExportToBitmap(string fileName, PageExportMode pageMode, System.Drawing.Size maxSize, bool transparentBackground, out string[] output)
        {
            object entry;
            MethodInfo method;
            GetImportersEntry("ExportToBitmap", out entry, out method);
            var drawingDocumentRenderer = (IDrawingDocumentRenderer)DrawingControl;

            object[] parameters = { fileName, drawingDocumentRenderer, pageMode, maxSize, transparentBackground, null };
            method.Invoke(entry, parameters);
            output = (string[])parameters[5];
        }
        #endregion

        /// <summary>
        /// The progress dialog is hidden in a finally block, so it also closes when ExportToPdf
        /// throws. The boolean result of ExportToPdf is not checked here.
        /// </summary>
        public void ExportDocumentToPdf()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PDF Documents|*.pdf";
            if (!(dlg.ShowDialog() ?? false))
                return;

            DialogService.ShowLoadingProgressDialog(Resources.MessageBox_GeneratingTitle, Resources.MessageBox_GeneratingDescription, 0);
            try
            {
                DrawingControl.ExportToPdf(dlg.FileName, true);
            }
            finally
            {
                DialogService.HideLoadingProgressDialog();
            }
        }

        /// <summary>
        /// Writes the PDF straight to the given path with no file dialog or progress dialog,
        /// passing false where the interactive paths pass true.
        /// </summary>
        public void ExportDocumentToPdfSilent(string outputFilePath)
        {
            DrawingControl.ExportToPdf(outputFilePath, false);
        }

        public void PrintDocument()
        {
            // GetTempFileName creates an empty temporary file. The PDF is written into it, and the
            // outer finally deletes it on every exit path, ignoring any delete error.
            string path = Path.GetTempFileName();
            try
            {
                DialogService.ShowLoadingProgressDialog(Resources.MessageBox_GeneratingTitle, Resources.MessageBox_GeneratingDescription, 0);
                bool exportResult;
                try
                {
                    // If the export reports failure, the method skips printing and goes straight
                    // to deleting the temporary file.
                    exportResult = DrawingControl.ExportToPdf(path, true);
                }
                finally
                {
                    DialogService.HideLoadingProgressDialog();
                }

                if (exportResult)
                {
                    // A null client gives a null option set, which selects the PdfViewerControl
                    // path below.
                    var option = GlobalVars.Client?.GetInternalOptions();
                    if (option != null && option.OptionExists(NewPrintDialogKey) && option.ReadBoolean(NewPrintDialogKey))
                    {
                        PrintDialogService printDialogService = new PrintDialogService();
                        printDialogService.ShowPrintPreviewDialog(path);
                        // Returning from inside the try still runs the outer finally, so the
                        // temporary PDF is deleted as soon as ShowPrintPreviewDialog returns.
                        return;
                    }
                    // AsyncDocumentLoad is false so that OpenDocument finishes loading the PDF
                    // before the page-setup dialog is shown.
                    PdfViewerControl pdfViewerControl = new PdfViewerControl()
                    {
                        AsyncDocumentLoad = false
                    };
                    pdfViewerControl.OpenDocument(path);
                    PdfPrinterSettings pdfPrinterSettings = pdfViewerControl.ShowPrintPageSetupDialog();
                    // Null settings mean the page-setup dialog was cancelled; nothing is printed,
                    // but the document is still closed below.
                    if (pdfPrinterSettings != null)
                    {
                        pdfViewerControl.PrintWithLongPathSupport(pdfPrinterSettings, true);
                    }
                    pdfViewerControl.CloseDocumentCommand.Execute(null);
                }

            }
            finally
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Inserts a new page in the document for the specified page index.
        /// </summary>
        /// <param name="pageIndex">The page index, a value of -1 will append the page.</param>
        public void InsertPage(int pageIndex)
        {
            // The new page is created for this document but is added only when the command below
            // runs.
            DrawingDocumentPage page = new DrawingDocumentPage(Document);

            // The sheet is 279 by 216 millimetres converted to points, about 11 by 8.5 inches,
            // with the width larger than the height.
            page.SheetProperties.Size = new System.Windows.Size(measurementUnitsService.MmsToPoints(279), measurementUnitsService.MmsToPoints(216));

            AddOrRemoveDocumentPageCommand command = new AddOrRemoveDocumentPageCommand()
            {
                Add = true,
                Document = Document,
                Page = page,
                PageIndex = pageIndex
            };
            // Running the insertion as a command makes it undoable through commandsService.Undo.
            commandsService.Execute(command);
        }

        /// <summary>
        /// Inserts a new page in the document, after the current page.
        /// </summary>
        public void AddPage()
        {
            // The new page goes right after the current one: with the current page at index 2, it
            // is inserted at 3. If CurrentPage is null or not in Pages, IndexOf gives -1 and the
            // page is inserted at index 0.
            InsertPage(Document.Pages.IndexOf(Document.CurrentPage) + 1);
        }

        /// <summary>
        /// Removes the specified page.
        /// </summary>
        /// <param name="page">The page to remove</param>
        public void RemovePage(DrawingDocumentPage page)
        {
            // PageIndex is the page's position before removal; IndexOf gives -1 if the page is not
            // in this document.
            AddOrRemoveDocumentPageCommand command = new AddOrRemoveDocumentPageCommand()
            {
                Add = false,
                Document = Document,
                Page = page,
                PageIndex = Document.Pages.IndexOf(page)
            };
            // The remove command gets its imports satisfied before it runs, as MoveDocumentPage
            // does with its command.
            componentCompositionService.SatisfyImportsOnce(command);
            commandsService.Execute(command);
        }

        /// <summary>
        /// Returns whether the specified page can be removed from the document.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <returns>True if the document has more than one page and a current page.</returns>
        public bool CanRemovePage(DrawingDocumentPage page)
        {
            // The page argument is not consulted: the result depends only on the document having
            // at least two pages and a current page.
            return ui.Document.Pages.Count > 1 && ui.Document.CurrentPage != null;
        }

        /// <summary>
        /// Executes Undo if allowed, otherwise this does nothing
        /// </summary>
        public void Undo()
        {
            // Undo and redo history is tracked per document by the commands service.
            commandsService.Undo(Document);
        }

        /// <summary>
        /// Executes Redo if allowed, otherwise this does nothing
        /// </summary>
        public void Redo()
        {
            commandsService.Redo(Document);
        }

        /// <summary>
        /// True if Undo will be executed successfully, false otherwise
        /// </summary>
        public bool CanUndo
        {
            get { return commandsService.CanUndo(Document); }
        }

        /// <summary>
        /// True if Redo will be executed successfully, false otherwise
        /// </summary>
        public bool CanRedo
        {
            get { return commandsService.CanRedo(Document); }
        }

        /// <summary>
        /// Checks run in this order: an active item editor blocks all insertion; templates allow
        /// everything; item types not listed in Constants.ItemsRequiredSource are always allowed;
        /// any other type needs a source board document to be found.
        /// </summary>
        public bool CanInsert(DrawingDocumentItemType itemType)
        {
            if (ui.Editing.IsItemEditorActive)
                return false;

            // Templates do not need a source board, so any item can be inserted.
            if (ui.Document.DocumentKind.IsTemplate())
                return true;

            // We may be able to get the files from other open PcbDoc or BoardFabrication (in PcbDoc/PcbLib) after committing/saving the doc 
            // but does not worth doing so complex stuff.
            if (!Constants.ItemsRequiredSource.Contains(itemType))
                return true;

            // A non-null source document name means board data can be obtained for the item types
            // that require it.
            return boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(ui.Document) != null;
        }

        /// <summary>
        /// Each Insert method only starts interactive creation; the item is actually placed once
        /// the editor completes the user's interaction.
        /// </summary>
        public void InsertLine()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Line, null);
        }

        public void InsertRectangle()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Rectangle, null);
        }

        public void InsertText()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Text, null);
        }

        public void InsertPicture()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Picture, null);
        }

        public void InsertDrillTable()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.DrillTable, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new transmission line table item.
        /// </summary>
        public void InsertTransmissionLineTable(string argParameters)
        {
            // argParameters is passed to the editor unchanged; this method does not read or check
            // it.
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.TransmissionLineTable, argParameters);
        }

        /// <summary>
        /// Starts the interactive creation of a new drill view item.
        /// </summary>
        public void InsertDrillView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardDrillView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Table item.
        /// </summary>
        public void InsertTable()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Table, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new LayerStackLegend item.
        /// </summary>
        public void InsertLayerStackLegend()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.LayerStackLegend, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BillOfMaterials item.
        /// </summary>
        public void InsertBillOfMaterials()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BillOfMaterials, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BillOfMaterials item.
        /// </summary>
        public void InsertBillOfMaterialsLegend()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BillOfMaterials, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardAssemblyView item.
        /// </summary>
        public void InsertBoardAssemblyView(string argParameters)
        {
            // argParameters is forwarded unchanged to the creation editor.
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardAssemblyView, argParameters);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardProjectionView item.
        /// </summary>
        public void InsertBoardProjectionView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardProjectionView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardFabricationView item.
        /// </summary>
        public void InsertBoardFabricationView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardFabricationView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardSectionView item.
        /// </summary>
        public void InsertBoardSectionView()
        {
            // Without board assembly data, the call returns silently and no section view editor is
            // started.
            if (ui.Document.BoardData.Assembly == null)
                return;

            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardSectionView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new MbaSectionView item.
        /// </summary>
        public void InsertMbaSectionView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.MbaSectionView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardDetailView item.
        /// </summary>
        public void InsertBoardDetailView(string argParameters)
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardDetailView, argParameters);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardRegionView item.
        /// </summary>
        public void InsertBoardRegionView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardRegionView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new CounterHole item.
        /// </summary>
        public void InsertCounterHoleView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.CounterHole, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new ViaTypeView item.
        /// </summary>
        public void InsertViaTypeView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.ViaTypeView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new BoardRealisticView item.
        /// </summary>
        public void InsertBoardRealisticView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.BoardRealisticView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new drawing item using a specific drawing item type.
        /// </summary>
        /// <param name="itemType">Can be an item type for which we don't have a dedicated method like the ones above.</param>
        public void InsertNewDrawingItem(DrawingDocumentItemType itemType, string parameters = null)
        {
            // Generic entry point: any item type and optional parameter string go straight to the
            // editing controller.
            ui.Editing.StartDrawingItemInteractiveCreation(itemType, parameters);
        }

        /// <summary>
        /// Starts the interactive creation of a new ComponentView item.
        /// </summary>
        public void InsertComponentView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.ComponentView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new HarnessComponentView item.
        /// </summary>
        public void InsertHarnessComponentView()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.HarnessComponentView, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Linear Dimension item.
        /// </summary>
        public void InsertLinearDimension()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.LinearDimension, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Radial Dimension item.
        /// </summary>
        public void InsertRadialDimension()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.RadialDimension, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Diametral Dimension item.
        /// </summary>
        public void InsertDiametralDimension()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.DiametralDimension, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Angular Dimension item.
        /// </summary>
        public void InsertAngularDimension()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.AngularDimension, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Ordinate Dimensions item.
        /// </summary>
        public void InsertOrdinateDimensions()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.OrdinateDimensions, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Axis Scale item.
        /// </summary>
        public void InsertAxisScale()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.AxisScale, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Surface Finish item.
        /// </summary>
        public void InsertSurfaceFinish()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.SurfaceFinish, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Datum Feature item.
        /// </summary>
        public void InsertDatumFeature()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.DatumFeature, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Feature Control Frame item.
        /// </summary>
        public void InsertFeatureControlFrame()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.FeatureControlFrame, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Center-Mark item.
        /// </summary>
        public void InsertCenterMark()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.CenterMark, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Callout item.
        /// </summary>
        public void InsertCallout()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Callout, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Note item.
        /// </summary>
        public void InsertNote()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Note, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Circle item.
        /// </summary>
        public void InsertCircle()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Circle, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Arc item.
        /// </summary>
        public void InsertArc()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Arc, null);
        }

        /// <summary>
        /// Starts the interactive creation of a new Arc item, the Arc will be created by specifying 3 points.
        /// </summary>
        public void InsertArc3PointArc()
        {
            // Uses the same item type as InsertArc; only the "Arc3=true" parameter string differs.
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Arc, "Arc3=true");
        }

        /// <summary>
        /// Starts the interactive creation of a new Region item.
        /// </summary>
        public void InsertRegion()
        {
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.Region, null);
        }

        /// <summary>
        /// Deletes all the items the targets are the DrawingDocumentItems.  No additional commands are created.
        /// </summary>
        /// <param name="targetItems">DrawingDocumentItems to delete.</param>
        public void DeleteAllItemsDependentFrom(IEnumerable<DrawingDocumentItem> targetItems)
        {
            // One set is shared across all targets, so an item reachable from several targets is
            // deleted only once.
            HashSet<DrawingDocumentItem> removedDependentItems = new HashSet<DrawingDocumentItem>();
            foreach (DrawingDocumentItem item in targetItems)
                DeleteAllDependentItems(item, removedDependentItems);
        }

        /// <summary>
        /// Wraps the single item in an array so it follows the same path as the collection
        /// overload.
        /// </summary>
        public void DeleteAllItemsDependentFrom(DrawingDocumentItem targetItem) => DeleteAllItemsDependentFrom(new[] { targetItem });

        /// <summary>
        /// Redraws all the items the targets are the DrawingDocumentItems.
        /// </summary>
        /// <param name="targetItems">DrawingDocumentItems to redraw.</param>
        public void RedrawAllItemsDependentFrom(IEnumerable<DrawingDocumentItem> targetItems)
        {
            // One set is shared across all targets, so a dependent reachable from several targets
            // is redrawn only once.
            HashSet<DrawingDocumentItem> redrawItems = new HashSet<DrawingDocumentItem>();
            foreach (DrawingDocumentItem item in targetItems)
                RedrawAllDependentItems(item, redrawItems);
        }

        /// <summary>
        /// Depth first: dependents of dependents are handled before the target is invalidated, and
        /// the target's direct dependents are marked as done only after the recursion. A target is
        /// added to the set only when it appears as another item's dependent.
        /// </summary>
        void RedrawAllDependentItems(DrawingDocumentItem targetItem, HashSet<DrawingDocumentItem> redrawnDependentItems)
        {
            if (redrawnDependentItems.Contains(targetItem))
                return;

            // The renderer is looked up through the renderer of the item's own page, so items on
            // any page can be processed.
            IDrawingItemRenderer renderer = ui.GetPageRenderer(targetItem.Page).GetItemRenderer(targetItem);

            IEnumerable<DrawingDocumentItem> moreItemsToProcess = ui.GetAllItemsSnappedToOrDependentFromTarget(renderer);
            foreach (DrawingDocumentItem item in moreItemsToProcess)
                RedrawAllDependentItems(item, redrawnDependentItems);

            renderer.Invalidate();                       // this is really being invalidated because it changed

            // Marking the dependents only after the recursion means a shared dependent already
            // visited through an earlier target is skipped on later visits.
            redrawnDependentItems.UnionWith(moreItemsToProcess);
        }

        /// <summary>
        /// Same traversal as RedrawAllDependentItems, but each level removes the target's snapped
        /// or dependent items from their pages, deepest dependents first, without creating
        /// commands.
        /// </summary>
        void DeleteAllDependentItems(DrawingDocumentItem targetItem, HashSet<DrawingDocumentItem> removedDependentItems)
        {
            if (removedDependentItems.Contains(targetItem))
                return;

            IDrawingItemRenderer renderer = ui.GetPageRenderer(targetItem.Page).GetItemRenderer(targetItem);

            IEnumerable<DrawingDocumentItem> moreItemsToProcess = ui.GetAllItemsSnappedToOrDependentFromTarget(renderer);
            foreach (DrawingDocumentItem item in moreItemsToProcess)
                DeleteAllDependentItems(item, removedDependentItems);

            ui.RemoveAllItemsSnappedToOrDependentFromTarget(renderer);      // deletes the item from page...not the commands
            removedDependentItems.UnionWith(moreItemsToProcess);
        }

        /// <summary>
        /// Does nothing while an item editor is active, so pressing Delete during in-place editing
        /// does not remove items.
        /// </summary>
        public void DeleteSelectedDrawingItems()
        {
            if (ui.Editing.IsItemEditorActive)
                return;

            DeleteDrawingItems(ui.Editing.SelectedItems);
        }

        /// <summary>
        /// Runs in one multi-command transaction. Dependents are first removed directly from their
        /// pages, and then each requested item that was not itself removed as a dependent gets its
        /// own remove command. For example, when deleting A and B where B is snapped to A,
        /// processing A removes B and records it, so only A gets an AddOrRemoveDocumentItemCommand.
        /// A null or empty sequence does nothing.
        /// </summary>
        public void DeleteDrawingItems(IEnumerable<DrawingDocumentItem> items)
        {
            if (items == null || !items.Any())
                return;

            // Any transaction already open is cancelled, so the deletion always starts its own
            // transaction instead of joining one.
            if (commandsService.IsInMultiCommandTransaction)
                commandsService.CancelMultiCommandTransaction();

            commandsService.BeginMultiCommandTransaction();
            HashSet<DrawingDocumentItem> removedDependentItems = new HashSet<DrawingDocumentItem>();
            try
            {
                foreach (DrawingDocumentItem item in items)
                {
                    DeleteAllDependentItems(item, removedDependentItems);
                }

                foreach (DrawingDocumentItem item in items)
                {
                    if (!removedDependentItems.Contains(item))
                    {
                        IDrawingItemRenderer renderer = ui.GetPageRenderer(item.Page).GetItemRenderer(item);

                        AddOrRemoveDocumentItemCommand command = new AddOrRemoveDocumentItemCommand()
                        {
                            Document = Document,
                            Add = false,
                            Item = item,
                            Page = item.Page
                        };
                        commandsService.Execute(command);
                    }
                }
            }
            finally
            {
                // Committed in finally, so the commands executed before an exception are still
                // committed together.
                commandsService.CommitMultiCommandTransaction();
            }
        }

        /// <summary>
        /// Only checks for a non-null selection, so an empty selection reports true;
        /// DeleteDrawingItems then returns without doing anything.
        /// </summary>
        public bool CanDeleteSelectedDrawingItems
        {
            get { return ui.Editing.SelectedItems != null; }
        }

        /// <summary>
        /// Updates the information about the linked PCB board.
        /// </summary>
        public void UpdateBoard()
        {
            // When the product reports the NoGUI feature, the interactive board update is skipped
            // entirely.
            if (IClientHelper.ProductInfo(GlobalVars.Client).SupportsUIFeature("NoGUI", false))
                return;

            try
            {
                // The finally block redraws all board views and removes items with broken snaps
                // even when the update throws, so views and snaps stay consistent with whatever
                // board data was loaded.
                boardDataRetrievalUiService.UpdateBoardInformation(ui);
            }
            finally
            {
                ui.RedrawAllBoardViews();
                RemoveAllItemsWithBrokenSnaps();
            }
        }

        /// <summary>
        /// Zooms to fit all selected items in the view.
        /// </summary>
        public void FitSelected()
        {
            ui.FitSelected();
        }

        /// <summary>
        /// Zooms to fit the entire current page in the view.
        /// </summary>
        public void FitSheet()
        {
            ui.FitSheet(null);
        }

        /// <summary>
        /// Perform zoom so that the whole space of the current page is visible.
        /// </summary>
        public void Fit()
        {
            ui.Fit();
        }

        /// <summary>
        /// Activates the Pan mode in this document.
        /// </summary>
        public void Pan()
        {
            ui.Pan();
        }

        /// <summary>
        /// Shows the Document options in the UI.
        /// </summary>
        public void ShowDocumentOptionsUI()
        {
            uiService.DisplayPropertiesPanel();
        }

        /// <summary>
        /// Toggles item snapping in this document.
        /// </summary>
        public void ToggleSnapping()
        {
            // Passes the negation of the current SnapEnabled option, so each call flips snapping.
            ui.Editing.EnableSnappingControl(!ui.Document.DocumentOptions.SnapEnabled, false);
        }

        /// <summary>
        /// Selects all the items on all pages in this document.
        /// </summary>
        public void SelectAll()
        {
            // Collects items from every page, not only the current one, and skips items whose
            // Selectable flag is false.
            DrawingDocumentItem[] items = Document.Pages.SelectMany(x => x.Items).Where(i => i.Selectable).ToArray();
            ui.Editing.SelectedItems = items;
        }

        /// <summary>
        /// Starts the specified selection mode for this document.
        /// The current action that is selected depends on the SelectionDrawMode specified
        /// </summary>
        /// <param name="mode">Specifies the selection mode to use.</param>
        public void StartSelectionMode(SelectionMode mode, SelectionDrawMode drawMode = SelectionDrawMode.Frame)
        {
            ui.Editing.StartSelectionMode(mode, drawMode);
        }

        /// <summary>
        /// Asks whether the document may be saved as a sheet template when it has more than one page
        /// or contains items not allowed in a sheet template.
        /// </summary>
        public bool AskSaveDocumentAsSheetTemplateIfNotConforms(DrawingDocument document)
        {
            // A document with no pages conforms trivially and is accepted without a prompt.
            if (document.Pages.Count == 0)
                return true;

            if (autoAcceptDocTransformToTemplate)
                return true;

            //If we have more than one page, or we have even one disallowed item, we
            //prompt
            if (document.Pages.Count > 1 || document.Pages[0].Items.Any(i => !templateService.IsPrimitiveAllowedInSheetTemplate(i)))
            {
                // The dialog is only shown for a document with several pages or with any
                // first-page item the template service disallows.
                SaveDocumentAsSheetTemplateUI dialog = new SaveDocumentAsSheetTemplateUI();
                var ret = dialog.ShowDialog();

                // The do-not-ask choice is stored whether the user confirms or cancels, so
                // cancelling with that option set still suppresses later prompts in the session.
                autoAcceptDocTransformToTemplate = dialog.DontAskDuringSession;

                // The dialog returns a Windows Forms DialogResult; only OK allows the save.
                return ret == System.Windows.Forms.DialogResult.OK;
            }
            else
                return true;
        }

        /// <summary>
        /// Asks whether the document may be saved as a document template when its first page
        /// contains items not allowed in a document template.
        /// </summary>
        public bool AskSaveDocumentAsDocumentTemplateIfNotConforms(DrawingDocument document)
        {
            if (document.Pages.Count == 0)
                return true;

            if (autoAcceptDocTransformToTemplate)
                return true;

            // Only the first page is checked, and the page count does not trigger a prompt, unlike
            // the sheet-template check.
            bool anyNotAllowed = document.Pages[0].Items.Any(i => !templateService.IsPrimitiveAllowedInDocumentTemplate(i));

            if (anyNotAllowed)
            {
                SaveDocumentAsDocumentTemplateUI dialog = new SaveDocumentAsDocumentTemplateUI();
                var ret = dialog.ShowDialog();

                // As with the sheet template, the do-not-ask choice is kept even when the dialog
                // is cancelled.
                autoAcceptDocTransformToTemplate = dialog.DontAskDuringSession;

                return ret == System.Windows.Forms.DialogResult.OK;
            }
            else
                return true;
        }

        /// <summary>
        /// When table cell content is both focused and selected, it is copied at once with a zero
        /// offset. Otherwise the user picks a reference point, and FinishCopyToClipboard performs
        /// the copy.
        /// </summary>
        public void CopyToClipboard(string parameters)
        {
            if (clipboardService.IsTableItemContentFocused(ui.Editing.SelectedItems) && clipboardService.IsTableItemContentSelected(ui.Editing.SelectedItems))
            {
                clipboardService.CopyToClipboard(ui.Editing.SelectedItems, new Vector());
                return;
            }

            // SelectMousePoint calls the callback with the snapped point and whether the pick was
            // accepted; the copy happens only inside that callback.
            ui.Editing.SelectMousePoint(FinishCopyToClipboard, "Select a reference point");
        }

        public bool CanCopyToClipboard
        {
            get { return !ui.Editing.IsItemEditorActive && clipboardService.CanCopyToClipboard(ui.Editing.SelectedItems); }
        }

        /// <summary>
        /// Mirrors CopyToClipboard, but the cut also receives ui so the service can remove items
        /// from the document.
        /// </summary>
        public void CutToClipboard(string parameters)
        {
            if (clipboardService.IsTableItemContentFocused(ui.Editing.SelectedItems) && clipboardService.IsTableItemContentSelected(ui.Editing.SelectedItems))
            {
                clipboardService.CutToClipboard(ui, ui.Editing.SelectedItems, new Vector());
                return;
            }

            ui.Editing.SelectMousePoint(FinishCutToClipboard, "Select a reference point");
        }

        public bool CanCutToClipboard
        {
            get { return !ui.Editing.IsItemEditorActive && clipboardService.CanCutToClipboard(ui.Editing.SelectedItems); }
        }

        /// <summary>
        /// Waits until the rendering queue(s) are empty.
        /// </summary>
        public void WaitForRenderIdle()
        {
            // Scans the pages in order. Whenever a page still has queued renders, it pumps UI
            // events and restarts from page 0, so it returns only after one full pass finds every
            // page's queue empty. The UI thread is blocked, apart from the pumped events, until
            // then.
            int index = 0;
            while (index < ui.Document.Pages.Count)
            {
                if (ui.GetPageRenderer(ui.Document.Pages[index]).HasRenderQueue())
                {
                    ApplicationEvents.DoEvents();
                    index = 0;
                }
                else
                    index++;
            }
        }

        public void PasteFromClipboard(string parameters)
        {
            // Items are pasted onto the page under the mouse cursor, or onto the current page when
            // the cursor is not over a page.
            DrawingDocumentPage page = ui.HitTest(ui.CurrentMouseCursorPositionWindowPoint, DrawingHitTestOptions.PagesOnly)?.Page ?? Document.CurrentPage;

            var pasteItems = clipboardService.PasteFromClipboard(ui, page)?.ToArray();
            if (pasteItems == null || !pasteItems.Any())
                return;

            IDrawingPageRenderer realPageRenderer = ui.GetPageRenderer(page);
            // The origin is the centre of the pasted items' control points minus the source
            // offset: a centre of (100, 50) with a source offset of (20, 10) gives the page point
            // (80, 40), which is then converted to window coordinates.
            System.Windows.Point offset = pasteItems.Select(i => realPageRenderer.GetItemRenderer(i)).GetControlPointsCenter() - clipboardService.SourceOffset;

            clipboardService.SourceOriginWindowPoint = DrawingPoint.CreateFromPagePoint(offset, realPageRenderer).AsWindowPoint;

            ui.Editing.SelectedItems = pasteItems;
            // The pasted items become the selection and start a drag in ObjectPaste mode, so the
            // user positions them before the paste ends.
            ui.Editing.TryBeginDragItems(pasteItems, page, DrawingItemEditingMode.ObjectPaste, parameters);
        }

        public bool CanPasteFromClipboard
        {
            get { return !ui.Editing.IsItemEditorActive && clipboardService.CanPasteFromClipboard(ui); }
        }

        /// <summary>
        /// Callback for the copy reference pick. The stored offset is the centre of the selected
        /// items' control points minus the picked point, e.g. a centre of (100, 50) and a pick at
        /// (90, 40) give (10, 10). Nothing is copied if the pick was cancelled or there is no
        /// selection or snap result.
        /// </summary>
        void FinishCopyToClipboard(ISnapManagerPositionResult snapResult, bool accept)
        {
            if (accept && ui.Editing.SelectedItems != null && snapResult != null)
            {
                // take the center of all the items and make that the source offset
                Vector offset = ui.Editing.SelectedItems.Select(x => ui.GetPageRenderer(x.Page).GetItemRenderer(x))
                    .GetControlPointsCenter().ToVector() - snapResult.SnapPosition;
                clipboardService.CopyToClipboard(ui.Editing.SelectedItems, offset);
            }
        }

        /// <summary>
        /// Same offset calculation as FinishCopyToClipboard, but the selected items are cut rather
        /// than copied.
        /// </summary>
        void FinishCutToClipboard(ISnapManagerPositionResult snapResult, bool accept)
        {
            if (accept && ui.Editing.SelectedItems != null && snapResult != null)
            {
                // take the center of all the items and make that the source offset
                Vector offset = ui.Editing.SelectedItems.Select(x => ui.GetPageRenderer(x.Page).GetItemRenderer(x))
                    .GetControlPointsCenter().ToVector() - snapResult.SnapPosition;
                clipboardService.CutToClipboard(ui, ui.Editing.SelectedItems, offset);
            }
        }

        /// <summary>
        /// Removes all items whose snap target no longer exists, and updates
        /// items whose snap geometry changed.
        /// </summary>
        public void RemoveAllItemsWithBrokenSnaps()
        {
            // Items are collected first and removed after the walk over page.Items ends, so that
            // collection is never changed while it is being enumerated. The removal does not go
            // through commands.
            foreach (var page in Document.Pages)
            {
                List<DrawingDocumentItem> itemsToRemove = new List<DrawingDocumentItem>();
                // The processed set is rebuilt for each page.
                HashSet<DrawingDocumentItem> processedDependentItems = new HashSet<DrawingDocumentItem>();
                foreach (DrawingDocumentItem item in page.Items)
                    RemoveAllItemsWithBrokenSnaps(item, processedDependentItems, itemsToRemove);

                foreach (DrawingDocumentItem item in itemsToRemove)
                    page.Items.Remove(item);
            }
        }

        /// <summary>
        /// Dependents are checked before the target. A NotFound flag queues the target for removal
        /// and takes priority over Updated; Updated alone keeps the item and makes its renderer
        /// recompute its geometry.
        /// </summary>
        void RemoveAllItemsWithBrokenSnaps(DrawingDocumentItem targetItem, HashSet<DrawingDocumentItem> processedDependentItems, List<DrawingDocumentItem> itemsToRemove)
        {
            if (processedDependentItems.Contains(targetItem))
                return;

            IDrawingItemRenderer renderer = ui.GetPageRenderer(targetItem.Page).GetItemRenderer(targetItem);
            IEnumerable<DrawingDocumentItem> snappedOrDependentItems = ui.GetAllItemsSnappedToOrDependentFromTarget(renderer);

            foreach (DrawingDocumentItem item in snappedOrDependentItems)
                RemoveAllItemsWithBrokenSnaps(item, processedDependentItems, itemsToRemove);

            SnapAnchorBindingResult brokenSnapsResult = renderer.CheckBrokenSnaps();
            if ((brokenSnapsResult & SnapAnchorBindingResult.NotFound) == SnapAnchorBindingResult.NotFound)
                itemsToRemove.Add(renderer.DrawingItem);
            else if ((brokenSnapsResult & SnapAnchorBindingResult.Updated) == SnapAnchorBindingResult.Updated)//Geometry updated but snapping is not removed
                renderer.OnGeometryChanged(true);

            processedDependentItems.UnionWith(snappedOrDependentItems);
        }

        /// <summary>
        /// Opens the same properties panel as ShowDocumentOptionsUI; the panel shows whatever is
        /// selected.
        /// </summary>
        public void EditSelectedItemProperties()
        {
            uiService.DisplayPropertiesPanel();
        }

        /// <summary>
        /// Sets the document view mode.
        /// </summary>
        /// <param name="viewMode">The desired view mode.</param>
        public void SetDocumentViewMode(DocumentViewMode viewMode)
        {
            // Changing the view mode is a command, so it appears in the document's undo history.
            SetDocumentViewModeCommand command = new SetDocumentViewModeCommand()
            {
                Document = Document,
                ViewMode = viewMode
            };
            commandsService.Execute(command);
        }

        /// <summary>
        /// Accepts only a non-null page and a target index inside [0, Count - 1] that differs from
        /// the current one. With three pages and the page at index 1, indices 0 and 2 pass, while 1
        /// and 3 fail.
        /// </summary>
        public bool CanMoveDocumentPage(DrawingDocumentPage page, int newIndex)
        {
            if (page == null)
                return false;

            if (newIndex < 0 || newIndex >= page.Document.Pages.Count)
                return false;

            //No action
            if (newIndex == page.Document.Pages.IndexOf(page))
                return false;

            return true;
        }

        public void MoveDocumentPage(DrawingDocumentPage page, int newIndex)
        {
            // Performs no checks itself; callers are expected to gate it with CanMoveDocumentPage.
            MoveDocumentPageCommand command = new MoveDocumentPageCommand()
            {
                Document = Document,
                Page = page,
                NewIndex = newIndex
            };
            componentCompositionService.SatisfyImportsOnce(command);
            commandsService.Execute(command);
        }

        /// <summary>
        /// factorX and factorY are in grid steps: factors (1, -2) with a grid size of 10 move by
        /// (10, -20). Snapped items are skipped, and each remaining item gets its own move command
        /// inside one transaction.
        /// </summary>
        public void MoveSelected(double factorX, double factorY)
        {
            // we need the doc renderer when we move the items
            Vector moveVector = new Vector(factorX, factorY) * DrawingControl.Document.DocumentOptions.GridSize;

            commandsService.BeginMultiCommandTransaction();
            try
            {
                // Items snapped to others are left out, so only free items get their own move
                // command.
                foreach (var item in ui.Editing.SelectedItems.Where(x => !x.IsSnappedItem()))
                {
                    MoveDocumentItemsCommand command = new MoveDocumentItemsCommand(Document, DrawingControl, item, moveVector);
                    commandsService.Execute(command);
                }
            }
            finally
            {
                commandsService.CommitMultiCommandTransaction();
            }
        }

        public void ZoomIn()
        {
            ui.ZoomIn();
        }

        public void ZoomOut()
        {
            ui.ZoomOut();
        }

        /// <summary>
        /// Zooms the rectangle.
        /// </summary>
        /// <param name="rect">The rect. - in document coords</param>
        public void Zoom(Rect rect)
        {
            ui.Zoom(rect);
        }

        public void FindText()
        {
            textSearchService.Find(Document);
        }

        public void FindNextText()
        {           
            textSearchService.FindNext(Document);
        }

        /// <summary>
        /// Callback for the move reference pick: if accepted, a drag of the selection starts from
        /// the hit-test result at the picked window position.
        /// </summary>
        void StartDragItems(ISnapManagerPositionResult snapResult, bool accept)
        {
            if (accept && ui.Editing.SelectedItems != null && snapResult != null)
                // start a drag operation on the selected items if possible
                ui.Editing.TryBeginDragSelection(snapResult.HitTestResult, snapResult.HitTestWindowPosition.ToWindowsPoint());
        }

        /// <summary>
        /// Does nothing without a selection. The ShowDialog parameter chooses between a typed X/Y
        /// offset and an interactive drag; if the parameter is missing or not a boolean, the drag
        /// is used.
        /// </summary>
        public void MoveSelection(string parameters)
        {
            if (ui.Editing.SelectedItems?.Any() == true)
            {
                bool showDialog = false;
                string showDialogString = "";
                if (Utils.GetParamterValue(parameters, "ShowDialog", ref showDialogString) && bool.TryParse(showDialogString, out bool showDialogBool))
                    showDialog = showDialogBool;

                if (showDialog)
                {
                    // The conversion provider lets the dialog work in the document's measurement
                    // units.
                    var conversion = new DocumentMeasurementUnitConversionsProvider(ui.Document, componentCompositionService);
                    // The typed offsets are divided by the grid size because MoveSelected
                    // multiplies by it again: an X of 25 with a grid of 5 becomes the factor 5,
                    // which moves by 25.
                    if (dialogService.ShowDialog<MoveXYDialogViewModel, MoveXYDialogResult>("Get X / Y Offsets", out var result, conversion) == true)
                        MoveSelected(result.X / DrawingControl.Document.DocumentOptions.GridSize, result.Y / DrawingControl.Document.DocumentOptions.GridSize);
                }
                else ui.Editing.SelectMousePoint(StartDragItems, "Select a reference point");
            }
        }

        /// <summary>
        /// Each command carries a rotation by angle about the centre and a second rotation by
        /// -angle about the same centre, which reverses the first.
        /// </summary>
        void InternalRotateItems(IEnumerable<DrawingDocumentItem> itemsToRotate, double angle, System.Windows.Point center)
        {
            foreach (var item in itemsToRotate)
            {
                IDrawingPageRenderer realPageRenderer = ui.GetPageRenderer(item.Page);

                TransformDocumentItemControlPointsCommand transformCommand =
                    new TransformDocumentItemControlPointsCommand(item.Document, realPageRenderer.ParentDocumentControl, item.Page, item,
                        new RotateTransform(angle, center.X, center.Y), new RotateTransform(-angle, center.X, center.Y));

                commandsService.Execute(transformCommand);
            }
        }

        /// <summary>
        /// Only items that report CanRotate are rotated. All rotation commands run in one
        /// multi-command transaction, with the picked point as the centre.
        /// </summary>
        void FinishRotateItems(ISnapManagerPositionResult snapResult, bool accept, double angle)
        {
            if (accept && ui.Editing.SelectedItems != null && snapResult != null)
            {
                IEnumerable<DrawingDocumentItem> itemsToRotate = ui.Editing.SelectedItems.Where(x => x.CanRotate());

                commandsService.DoInMultyCommandTransaction(() =>
                        InternalRotateItems(itemsToRotate, angle, snapResult.SnapPosition.ToWindowsPoint()));
            }
        }

        /// <summary>
        /// Runs only when at least one selected item can rotate. An angle of zero ends without
        /// asking for a centre; otherwise the angle is captured in the callback and the next picked
        /// point becomes the rotation centre.
        /// </summary>
        public void RotateSelection(string parameters)
        {
            if (ui.Editing.SelectedItems?.Any(x => x.CanRotate()) == true)
            {
                if (dialogService.ShowDialog<RotateDialogViewModel, RotateDialogResult>("Rotation Angle (Degrees)", out var angleResult) == true)
                {
                    double angle = angleResult.Angle;
                    if (angle != 0)
                        ui.Editing.SelectMousePoint(delegate (ISnapManagerPositionResult result, bool accept) { FinishRotateItems(result, accept, angle); }, "Select a reference point");
                }
            }
        }

        /// <summary>
        /// Edits the snap grid property in this document with the aid of a dialog.
        /// </summary>
        public void EditSnapGrid()
        {
            // The current grid size is the dialog's starting value, and the dialog writes the
            // result back into val.
            double val = Document.DocumentOptions.GridSize;
            string caption = "Snap Grid (1..1000) [" + measurementUnitsService.GetMeasurementDisplayName(Document.MeasurementSystem) + "]";
            var conversions = new DocumentMeasurementUnitConversionsProvider(Document, componentCompositionService);
            if (dialogService.ShowDialog<EditLengthViewModel, double>(caption, out val, val, conversions) == true)
            {
                // An unchanged value produces no command, so no empty undo step is recorded.
                if (val.Equals(Document.DocumentOptions.GridSize))
                    return;

                // Going through a property-change command makes the new grid size undoable.
                DocumentOptionsPropertyChangeCommand command =
                    new DocumentOptionsPropertyChangeCommand(Document, "GridSize", val);
                commandsService.Execute(command);
            }
        }

        /// <summary>
        /// Starts to interact with user to start format painting
        /// </summary>
        public void StartFormatPainter(DrawingDocumentItem item, IElementItem elementItem)
        {
            // Starts the editor in FormatPainter mode with the item and the element item passed by
            // the caller.
            DrawingItemEditingData data = new DrawingItemEditingData
            {
                UI = ui,
                ItemType = item.ItemType,
                EditingMode = DrawingItemEditingMode.FormatPainter,
                Item = item,
                ElementItem = elementItem
            };

            ui.Editing.TryBeginEdit(data);
        }

        /// <summary>
        /// Calls an editor that allows adding a snapped target.
        /// </summary>
        /// <param name="item">The callout item.</param>
        public void AddCalloutTarget(DrawingDocumentItem item)
        {
            // Opens the callout's selected-items editor with a parameter that puts it into
            // target-adding mode.
            DrawingItemEditingData data = new DrawingItemEditingData
            {
                UI = ui,
                ItemType = item.ItemType,
                EditingMode = DrawingItemEditingMode.SelectedItemsEditing,
                Parameters = CalloutDrawingItemEditor.AddCalloutTargetParameter,
                Item = item
            };
            
            ui.Editing.TryBeginEdit(data);
        }

        /// <summary>
        /// Calls an editor that allows deleting a snapped target.
        /// </summary>
        /// <param name="item">The callout item.</param>
        public void DeleteCalloutTarget(DrawingDocumentItem item)
        {
            // Same editor as AddCalloutTarget, but with the parameter that puts it into
            // target-removal mode.
            DrawingItemEditingData data = new DrawingItemEditingData
            {
                UI = ui,
                ItemType = item.ItemType,
                EditingMode = DrawingItemEditingMode.SelectedItemsEditing,
                Parameters = CalloutDrawingItemEditor.RemoveCalloutTargetParameter,
                Item = item
            };

            ui.Editing.TryBeginEdit(data);
        }

        /// <summary>
        /// A comment thread requires a document saved to disk and under version control. Each
        /// failed check shows a warning only when not in no-UI mode, and returns either way.
        /// </summary>
        public void CreateCommentThread()
        {
            if (!File.Exists(ui.Document.FileName))
            {
                if (!uiService.NoUiMode)
                    Melnotro.Controls.Wpf.MessageBox.Show(Resources.PlaceCommentWarningNotSavedDocument, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The version control manager is looked up by name from the client, and the document's
            // status must include vcsControlled.
            if (!IVcsManagerHelper.GetDocumentStatus(IClientHelper.GetServerModuleByName(GlobalVars.Client, "VersionControl") as IVcsManager, ui.Document.FileName).Contains(TVCSStatus.vcsControlled))
            {
                if (!uiService.NoUiMode)
                    Melnotro.Controls.Wpf.MessageBox.Show(Resources.PlaceCommentWarningNotUnderVCS, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Once both checks pass, the comment thread is placed like any other item, through
            // interactive creation.
            ui.Editing.StartDrawingItemInteractiveCreation(DrawingDocumentItemType.CommentsThread, null);
        }

        public void StartFreehandDrawing(string threadId)
        {
            ui.Editing.StartCommentFreehandDrawing(threadId);
        }

        public void UpdateCommentThreads()
        {
            ui.Editing.UpdateCommentsThreads();
        }

        public void ClearCommentThreads()
        {
            ui.Editing.ClearCommentThreads();
        }

        #region SetActiveCommentThread overloads

        public void SetActiveCommentThread(string threadId, bool showPopup)
        {
            ui.Editing.SetActiveCommentThread(threadId, showPopup);
        }

        public void SetActiveCommentThreadAt(string threadId, int popupX, int popupY)
        {
            ui.Editing.SetActiveCommentThreadAt(threadId, popupX, popupY);
        }

        #endregion


        /// <summary>
        /// This methods allows changing between items overlapped by cursor.
        /// </summary>
        public void SelectNextOverlappedRenderItem()
        {
            // With no usable selection, the cache is cleared fully. A selection that is not in the
            // cache starts a new cycle, which empties the map but keeps the page and counter. The
            // next item is chosen among the children whose bounds overlap the selected item's
            // bounds in page coordinates.
            if (!GetSelectedRenderItem(out IRenderItem selectedRenderItem, out IRenderItemCollection parentRenderItemCollection))
            {
                lastItemsCache.Clear(true);
                return;
            }
            if (!lastItemsCache.Contains(selectedRenderItem))
                lastItemsCache.Clear(false);

            // Bounds are converted from the item's local space to page space before the overlap
            // query.
            var currentRect = selectedRenderItem.LocalToPage(selectedRenderItem.Bounds);
            var overlappedRenderItems = parentRenderItemCollection.BoundsOverlapChildren(currentRect);

            // The next item is chosen among the overlapping children other than the current one,
            // by cache order.
            var nextRenderItem = GetNextRenderItem(selectedRenderItem, overlappedRenderItems);

            SelectRenderItem(nextRenderItem);
        }

        /// <summary>
        /// Returns true only when the first selected element item has a document item on a page,
        /// the render item is found, and that document item's renderer is a render-item collection.
        /// Setting PageId on the way clears the cache if the page changed.
        /// </summary>
        private bool GetSelectedRenderItem(out IRenderItem renderItem, out IRenderItemCollection renderItemCollection)
        {
            renderItem = null;
            renderItemCollection = null;

            var elementItem = ui.Editing.SelectionManager.ElementItemsSelector.FirstOrDefault();
            if (DrawingControl == null || elementItem == null)
                return false;

            var documentItem = elementItem.GetDrawingDocumentItem();
            var page = documentItem?.Page;
            if (documentItem == null || page == null)
                return false;

            // Assigning PageId clears the cache when the selection has moved to a different page.
            lastItemsCache.PageId = page.Id;

            renderItem = elementItem.GetRenderItem(DrawingControl.GetPageRenderer);
            renderItemCollection = DrawingControl?.GetPageControl(page)?.GetItemRenderer(documentItem) as IRenderItemCollectionRenderer;

            return (renderItem != null && renderItemCollection != null);
        }

        /// <summary>
        /// Items missing from the cache count as order 0 and sort first. OrderBy is stable, so ties
        /// keep the order that the overlap query returned; items seen longer ago come before
        /// recently picked ones.
        /// </summary>
        private IRenderItem GetNextRenderItem(IRenderItem current, IEnumerable<IRenderItem> items)
        {
            return items.Where(r => r != current).OrderBy(r => lastItemsCache.GetOrder(r)).FirstOrDefault();
        }

        /// <summary>
        /// A null target resets the cache fully. Otherwise the item is recorded as most recently
        /// picked and becomes the only selected element.
        /// </summary>
        private void SelectRenderItem(IRenderItem renderItem)
        {
            if (renderItem?.Item == null)
            {
                lastItemsCache.Clear(true);
                return;
            }

            lastItemsCache.Add(renderItem);

            ui.Editing.SelectionManager.ElementItemsSelector.Clear();
            ui.Editing.SelectionManager.ElementItemsSelector.Add(renderItem.Item);
        }

        /// <summary>
        /// The table is the first selected item only when it is a TableItem; any other first item,
        /// or no selection, yields false.
        /// </summary>
        private bool TryGetFocusedTable(out TableItem table)
        {
            table = ui.Editing.SelectedItems?.FirstOrDefault() as TableItem;
            return table != null;
        }

        #region Transform table commands

        /// <summary>
        /// Inserting rows or columns only requires a table to be the first selected item.
        /// </summary>
        bool IDrawingDocumentTableActions.CanInsertColumnRight()
        {
            return TryGetFocusedTable(out var _);
        }

        void IDrawingDocumentTableActions.InsertColumnRight()
        {
            if (TryGetFocusedTable(out var table))
            {
                // New column goes right after the selection's end column, e.g. SelEnd.X = 2 gives
                // index 3; without a selection it is appended at ColumnsCount. In these calls the
                // third argument is true for deletion and the fourth is true for rows.
                var index = table.SelEnd.HasValue ? table.SelEnd.Value.X + 1 : table.ColumnsCount;
                commandsService.Execute(new TableInsertDeleteColumnRowCommand(table, index, false, false));
            }
        }

        bool IDrawingDocumentTableActions.CanInsertColumnLeft()
        {
            return TryGetFocusedTable(out var _);
        }

        void IDrawingDocumentTableActions.InsertColumnLeft()
        {
            if (TryGetFocusedTable(out var table))
            {
                // New column goes at the selection's start column, pushing it right; without a
                // selection it goes at index 0.
                var index = table.SelStart.HasValue ? table.SelStart.Value.X : 0;
                commandsService.Execute(new TableInsertDeleteColumnRowCommand(table, index, false, false));
            }
        }

        bool IDrawingDocumentTableActions.CanInsertRowAbove()
        {
            return TryGetFocusedTable(out var _);
        }

        void IDrawingDocumentTableActions.InsertRowAbove()
        {
            if (TryGetFocusedTable(out var table))
            {
                // The new row goes at the selection's end row, or at index 0 when nothing is
                // selected.
                var index = table.SelEnd.HasValue ? table.SelEnd.Value.Y : 0;
                commandsService.Execute(new TableInsertDeleteColumnRowCommand(table, index, false, true));
            }
        }

        bool IDrawingDocumentTableActions.CanInsertRowBelow()
        {
            return TryGetFocusedTable(out var _);
        }

        void IDrawingDocumentTableActions.InsertRowBelow()
        {
            if (TryGetFocusedTable(out var table))
            {
                // The new row goes after the selection's end row, e.g. SelEnd.Y = 4 gives index 5;
                // without a selection it is appended at RowsCount.
                var index = table.SelEnd.HasValue ? table.SelEnd.Value.Y + 1 : table.RowsCount;
                commandsService.Execute(new TableInsertDeleteColumnRowCommand(table, index, false, true));
            }
        }

        bool IDrawingDocumentTableActions.CanDeleteColumn()
        {
            // A table must keep at least one column, so deletion is offered only when there are
            // two or more.
            return TryGetFocusedTable(out var table) && table.ColumnsCount > 1;
        }

        void IDrawingDocumentTableActions.DeleteColumn()
        {
            if (TryGetFocusedTable(out var table))
            {
                // Deletes the selection's end column, or the last column when there is no
                // selection.
                var index = table.SelEnd.HasValue ? table.SelEnd.Value.X : table.ColumnsCount - 1;
                commandsService.Execute(new TableInsertDeleteColumnRowCommand(table, index, true, false));
            }
        }

        bool IDrawingDocumentTableActions.CanDeleteRow()
        {
            // Like columns, the last remaining row cannot be deleted.
            return TryGetFocusedTable(out var table) && table.RowsCount > 1;
        }

        void IDrawingDocumentTableActions.DeleteRow()
        {
            if (TryGetFocusedTable(out var table))
            {
                // Deletes the selection's end row, or the last row when there is no selection.
                var index = table.SelEnd.HasValue ? table.SelEnd.Value.Y : table.RowsCount - 1;
                commandsService.Execute(new TableInsertDeleteColumnRowCommand(table, index, true, true));
            }
        }

        bool IDrawingDocumentTableActions.CanMergeCells()
        {
            // Merging needs at least two selected cells.
            return TryGetFocusedTable(out var table) && table.GetSelectedCells().Count() > 1;
        }

        void IDrawingDocumentTableActions.MergeCells()
        {
            if (TryGetFocusedTable(out var table))
            {
                // The command works from the table's current selection; merge: true joins the
                // cells.
                commandsService.Execute(new TableMergeCellsCommand(table, merge: true));
            }
        }

        bool IDrawingDocumentTableActions.CanUnmergeCell()
        {
            // Unmerging is offered only when the cell at the selection start spans more than one
            // row or column.
            if (TryGetFocusedTable(out var table))
                if (table.SelStart is CellCoords selStart)
                {
                    var cell = table.GetCell(selStart);
                    return cell.RowSpan > 1 || cell.ColumnSpan > 1;
                }
            return false;
        }

        void IDrawingDocumentTableActions.UnmergeCell()
        {
            if (TryGetFocusedTable(out var table))
            {
                // merge: false splits the merged cell back into single cells.
                commandsService.Execute(new TableMergeCellsCommand(table, merge: false));
            }
        }

        #endregion


        /// <summary>
        /// Maps each item's key to the counter value from when it was last added. A pageId of 0
        /// means inactive: Add is ignored, Contains returns false and GetOrder returns 0.
        /// </summary>
        private class LastItemsCache<T, TK>
        {
            private readonly Func<T, TK> convertFunc;
            private readonly Dictionary<TK, int> items;
            private int pageId;

            /// <summary>
            /// Switching from one non-zero page to a different one fully clears the cache before
            /// storing the new id. For example, going from 5 to 7 clears it, while going from 0 to
            /// 7 does not.
            /// </summary>
            internal int PageId
            {
                get
                {
                    return pageId;
                }
                set
                {
                    if (pageId != value && pageId != 0)
                        Clear();
                    pageId = value;
                }
            }

            /// <summary>
            /// Counter that increases with each Add and is reset only by a full Clear, so a later
            /// pick always gets a higher order.
            /// </summary>
            private int index;

            internal LastItemsCache(Func<T, TK> func)
            {
                convertFunc = func;
                items = new Dictionary<TK, int>();
                // The full clear starts the cache inactive, with the counter at 0 and no page.
                Clear(true);
            }

            /// <summary>
            /// A partial clear (full = false) empties the map but keeps the counter and page, so
            /// later orders continue upward and the cache stays active.
            /// </summary>
            internal void Clear(bool full = true)
            {
                items.Clear();
                if (full)
                {
                    index = 0;
                    pageId = 0;
                }
            }

            /// <summary>
            /// An existing key is removed first so Dictionary.Add cannot throw on a duplicate;
            /// re-adding an item moves it to the newest order.
            /// </summary>
            internal void Add(T item)
            {
                if (pageId == 0) return;

                var key = convertFunc(item);

                items.Remove(key);
                items.Add(key, index++);
            }

            internal bool Contains(T item)
            {
                return (pageId != 0 && items.ContainsKey(convertFunc(item)));
            }

            /// <summary>
            /// Unknown keys, or any key while inactive, return 0, which is also the value given to
            /// the first item added after a full clear.
            /// </summary>
            internal int GetOrder(T item)
            {
                if (pageId == 0)
                    return 0;

                if (!items.TryGetValue(convertFunc(item), out var val))
                    val = 0;

                return val;
            }
        }
    }
}
