/*
 * COM-callable helper that exports a drawing document to PDF, exposes that file's pages and
 * objects, and builds table-of-contents entries. CreatePDFDocument finds the document UI, opening
 * the project when needed, and updates the board when the variant changed or the data is stale. It
 * then exports to a temporary file and opens it with PdfSharp. The opened document is kept in a
 * field shared by the page, content and object getters, which return 0, an empty string or nothing
 * before a successful export. GenerateTOC works from the document UI and does not touch that
 * field.
 */
using System;
using System.ComponentModel.Composition;

using EDP;
using DXP;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Advanced;

using Melnotro.Designer.PcbDrawing;
using System.IO;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Collections.Generic;

namespace Melnotro
{
    /// <summary>
    /// AutoDispatch exposes the public members through late-bound IDispatch to COM callers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisibleAttribute(true)]
    public class OutputJobPdfHelper
    {
        DrawingServerModule module;

        IBoardDiscoveryService boardDiscoveryService;
        IHostingInteractionService hostingInteractionService;

        PdfDocument pdfDocument;

        public OutputJobPdfHelper(DrawingServerModule module)
        {
            this.module = module;            
            this.boardDiscoveryService = module.ComponentCompositionService.Resolve<IBoardDiscoveryService>();
            this.hostingInteractionService = module.ComponentCompositionService.Resolve<IHostingInteractionService>();
        }

        /// <summary>
        /// Returns true only when it actually changes the document's assembly variant. If the
        /// project's current variant is not in the board's variant list, the NoVariant name is used
        /// instead.
        /// </summary>
        bool SetOutputJobDrawingDocumentVariant(DrawingDocument document)
        {
            var varianName = GetOutputJobDocumentVariant(document);

            var hasThisVariant = boardDiscoveryService.GetVariantList(document.FileName).Any(v => v.Variant.Name == varianName);

            if (!hasThisVariant)
                varianName = Variant.NoVariant.Name;

            if (document.DocumentOptions.AssemblyVariant == varianName)
                // Variant was not changed
                return false;

            document.DocumentOptions.AssemblyVariant = varianName;
            return true;            
        }

        /// <summary>
        /// Uses the description of the project's current variant as its name, or the NoVariant name
        /// when the project has no current variant.
        /// </summary>
        private string GetOutputJobDocumentVariant(DrawingDocument document)
        {
            var project = boardDiscoveryService.GetProjectByDocumentName(document.FileName);

            var currentVariant = project.DM_CurrentProjectVariant();

            if (currentVariant == null)
                return Variant.NoVariant.Name;
            
            return currentVariant.DM_Description();
        }

        public bool PreparePDFExport(string inputFilePath)
        {
            return true;
        }

        /// <summary>
        /// Appends the lowest counter that makes the caption unused within the set, then records
        /// it. With names {R1, R11} and caption R1, it tries R11 (taken), then R12, and returns
        /// R12.
        /// </summary>
        private string GetUniqCaption(HashSet<string> names, string caption)
        {
            var newCaption = caption;
            int index = 1;

            while (names.Contains(newCaption))
            {
                for (; names.Contains(newCaption + index.ToString());)
                    index++;

                newCaption += index.ToString();
            }

            names.Add(newCaption);

            return newCaption;
        }

        /// <summary>
        /// Adds one child per bookmarkable item whose renderer can render. Each item's bounds are
        /// grown on every side by 20% of the shorter side; 100x40 grows by 8 to 116x56. The result
        /// is clipped to non-negative coordinates and converted to PDF units truncated to int. The
        /// same rectangle serves as both link rectangles. Captions are made unique within this page
        /// only, because the name set is created per call.
        /// </summary>
        private void GeneratePageTOC(IDocumentParameterService documentParameterService, IMeasurementUnitsService measurementUnitsService, IDrawingDocumentUI ui, DrawingDocumentPage page, ITOCNode pageNode, int pageIndex)
        {
            var renderer = ui.GetPageRenderer(page);

            HashSet<string> names = new HashSet<string>();
            foreach (var item in page.Items.Where(x => x.CanBookmark()))
            {
                var itemRenderer = renderer.GetItemRenderer(item);
                var hasError = !itemRenderer.CanRender();
                if (hasError)
                    continue;

                System.Windows.Rect bounds = itemRenderer.GetBounds();
                double v = Math.Min(bounds.Width, bounds.Height) * 0.2;

                bounds.Inflate(v, v);
                bounds.Intersect(new System.Windows.Rect(0, 0, int.MaxValue, int.MaxValue));

                DXP.Rect linkRect = new DXP.Rect();
                linkRect.Left   = (int)measurementUnitsService.PointsToPdf(bounds.Left);
                linkRect.Top    = (int)measurementUnitsService.PointsToPdf(bounds.Top);
                linkRect.Right  = (int)measurementUnitsService.PointsToPdf(bounds.Right);
                linkRect.Bottom = (int)measurementUnitsService.PointsToPdf(bounds.Bottom);

                var caption = documentParameterService.ProcessParameters(item.GetCaption(), item);
                pageNode.AddChild(GetUniqCaption(names, caption), linkRect, linkRect, string.Empty, pageIndex, false, (int)TTOCObjectKind.tocUnknown);
            }
        }
        
        /// <summary>
        /// Returns the number of pages added, or 0 when no document UI is found or root is null.
        /// pageOffset shifts every page index, so these entries can point into a larger combined
        /// output. Each page's node is looked up by the index that AddChild returns, and that
        /// page's item entries go under it.
        /// </summary>
        public int GenerateTOC(string inputFilePath, ITOCNode root, int pageOffset)
        {
            var ui = module.ComponentCompositionService.Resolve<IDrawingDocumentUiService>().FindDocumentUiByFileName(inputFilePath);
            if (ui?.Document == null)
                return 0;

            if (root == null)
                return 0;

            var documentParameterService = module.ComponentCompositionService.Resolve<IDocumentParameterService>();
            var measurementUnitsService = module.ComponentCompositionService.Resolve<IMeasurementUnitsService>();            

            for (int i = 0; i < ui.Document.Pages.Count; i++)
            {
                var page = ui.Document.Pages[i];

                int index = root.AddChild(page.GetCaption(), new DXP.Rect(), new DXP.Rect(), string.Empty, i + pageOffset, false, (int)TTOCObjectKind.tocUnknown);

                GeneratePageTOC(documentParameterService, measurementUnitsService, ui, page, root.GetState_Children(index), i + pageOffset);
            }

            return ui.Document.Pages.Count;
        }

        /// <summary>
        /// With an invalid license, neither the variant nor the board is touched. Because of the
        /// short-circuit, a changed variant forces an update without asking IsUpToDate.
        /// </summary>
        private void UpdateIfNeeded(IDrawingDocumentUI docUI)
        {
            if (!hostingInteractionService.IsAdLicenseValid(docUI))
            {
                return;
            }

            var dataRetrievalUiService = module.ComponentCompositionService.Resolve<IBoardDataRetrievalUiService>();


            var variantChanged = SetOutputJobDrawingDocumentVariant(docUI.Document);

            var needUpdate = variantChanged 
                || !dataRetrievalUiService.IsUpToDate(docUI.Document);

            if (needUpdate)
            {
                docUI.Actions.UpdateBoard();
            }
        }
        
        /// <summary>
        /// If the UI is still missing after the project is opened, nothing is exported and any
        /// previously opened PDF stays in place. GetTempFileName creates an empty file that the
        /// export then fills; Import mode opens the result for reading its pages.
        /// </summary>
        public void CreatePDFDocument(string inputFilePath)
        {
            var serv = module.ComponentCompositionService.Resolve<IDrawingDocumentUiService>();
            var ui = serv.FindDocumentUiByFileName(inputFilePath);
            if (ui == null)
            {
                var workspace = GlobalVars.Client.GetDXPWorkspace() as IWorkspace;
                if (workspace != null) 
                {
                    workspace.DM_OpenProject(inputFilePath, false);
                }

                ui = serv.FindDocumentUiByFileName(inputFilePath);
            }

            var docUI = ui;
            if (docUI != null)
            {
                UpdateIfNeeded(docUI);
                
                var fileName = System.IO.Path.GetTempFileName();
                docUI.Actions.ExportDocumentToPdfSilent(fileName);

                pdfDocument = PdfReader.Open(fileName, PdfDocumentOpenMode.Import);
            }
        }
        public int GetPageCount()
        {
            return pdfDocument?.PageCount ?? 0;
        }
        /// <summary>
        /// Returns 0 for an index outside the page range or when no PDF is open; the same rule
        /// holds for the height getter.
        /// </summary>
        public double GetPageMediaBoxWidth(int index)
        {
            double width = 0;
            if(index >=0 && index < GetPageCount())
            {
                width = pdfDocument.Pages[index].MediaBox.Width;
            }
            return width;
        }
        public double GetPageMediaBoxHeight(int index)
        {
            double height = 0;
            if (index >= 0 && index < GetPageCount())
            {
                height = pdfDocument.Pages[index].MediaBox.Height;
            }
            return height;
        }

        /// <summary>
        /// Merges the page's content streams into one and writes its raw bytes to a new temporary
        /// file, returning that file's path. Returns an empty string for a bad index or when the
        /// merged content has no stream. The caller is left with the temporary file.
        /// </summary>
        public string GetPageContent(int index)
        {
            string fileName = "";
            if (index >= 0 && index < GetPageCount())
            {
                var serp = pdfDocument.Pages[index];
                var serpGes = serp.Contents;
                PdfContent pdfPageContent = serp.Contents.CreateSingleContent();
                if (pdfPageContent.Stream != null)
                {
                    fileName = System.IO.Path.GetTempFileName();
                    byte[] array = pdfPageContent.Stream.Value;
                    using (var fs = System.IO.File.Create(fileName))
                    {
                        fs.Write(array, 0, array.Length);
                    }
                }
            }
            return fileName;
        }

        public int GetPDFObjectCount()
        {
            return pdfDocument?.Internals.AllObjects.Length ?? 0;
        }

        /// <summary>
        /// Does nothing when no PDF has been opened.
        /// </summary>
        public void SavePDFObjectToFile(string filename, int index)
        {
            pdfDocument?.SaveRefObject(filename, index);
        }
    }
       
}
