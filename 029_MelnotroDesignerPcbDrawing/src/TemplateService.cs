/*
 * Builds and applies drawing templates for a drawing document. It turns a document into a sheet or
 * document template by stripping disallowed items, and loads template files through the import
 * service. It copies a template's first page and its parameters onto target pages, and lists
 * available templates from a vault download plus a local folder. Applying a document template
 * rebuilds the target page by page: it fetches board data for each copied item, expands a
 * full-board fabrication view into one page per included layer, rescales board views to their
 * source bounds, and spreads paged bill-of-materials items over following pages. Items copied from
 * a template are flagged OriginatedFromTemplate, and that flag is what later lets them be cleared
 * or replaced.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Projection;
using System.Linq;
using System.ComponentModel.Composition;
using System.Windows;
using Rect = System.Windows.Rect;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System.Collections.Generic;
using Melnotro.Controls.Wpf;
using DXP;
using EDP;
using System.IO;
using Melnotro.Designer.PcbDrawing.Interfaces.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// MEF exports this class as ITemplateService and fills the [Import] fields on composition, so
    /// an instance created with new has every service field null.
    /// </summary>
    [Export(typeof(ITemplateService))]
    internal class TemplateService : ITemplateService
    {
        #region Imports

        [Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

        [Import]
        private ICommandsService commandsService;

        [Import]
        private IDocumentParameterService documentParameterService;

        [Import]
        private IDocumentImportService documentImportService;

        [Import]
        private IBoardDataRetrievalUiService boardDataRetrievalUiService;

        [Import]
        private IPreferencesService preferencesService;

        #endregion

        /// <summary>
        /// Keeps only the first page and strips from it every item the sheet-template whitelist
        /// rejects, doing the removals as one multi-command transaction. The reverse loop from the
        /// last index down to 1 keeps indices valid while removing: with 4 pages it removes 3, 2
        /// and 1, leaving page 0.
        /// </summary>
        public void ConvertDocumentToPageTemplate(DrawingDocument document)
        {
            if (document.Pages.Count == 0)
            {
                //Nothing to do here...
                return;
            }

            for (int i = document.Pages.Count - 1; i > 0; i--)
            {
                document.Pages.RemoveAt(i);
            }

            // A transaction left open is cancelled first, so the removals below start in a new
            // transaction of their own.
            if (commandsService.IsInMultiCommandTransaction)
            {
                commandsService.CancelMultiCommandTransaction();
            }

            commandsService.BeginMultiCommandTransaction();
            try
            {
                var ddui = drawingDocumentUiService.GetDocumentUi(document);

                // ToList snapshots the rejected items, because the remove commands change the
                // page's item collection while this loop runs.
                var itemToRemove = document.Pages[0].Items.Where(i => !this.IsPrimitiveAllowedInSheetTemplate(i)).ToList();
                foreach (var item in itemToRemove)
                {
                    // Removal goes through the item's renderer from the document UI, so items
                    // snapped to or depending on it are removed before the item itself.
                    var renderer = ddui.GetPageRenderer(item.Page).GetItemRenderer(item);

                    //first, remove all items that are snapped to this item and their dependent items
                    ddui.RemoveAllItemsSnappedToOrDependentFromTarget(renderer);

                    //now remove the item
                    var cmd = new AddOrRemoveDocumentItemCommand
                    {
                        Document = item.Document,
                        Add = false,
                        Item = item,
                        Page = item.Page
                    };
                    commandsService.Execute(cmd);
                }
            }
            finally
            {
                // The commit sits in finally, so the transaction is closed even when a removal
                // throws.
                commandsService.CommitMultiCommandTransaction(false);
            }

            // The document's command stacks are cleared only after the commit, once all removals
            // are in.
            commandsService.ClearStacks(document);
        }

        /// <summary>
        /// A whitelist of eight item types. Any other type, such as board views or dimensions,
        /// returns false and is removed by ConvertDocumentToPageTemplate.
        /// </summary>
        public bool IsPrimitiveAllowedInSheetTemplate(DrawingDocumentItem primitive)
        {
            return primitive.ItemType is DrawingDocumentItemType.Text
                || primitive.ItemType is DrawingDocumentItemType.Rectangle
                || primitive.ItemType is DrawingDocumentItemType.Line
                || primitive.ItemType is DrawingDocumentItemType.Picture
                || primitive.ItemType is DrawingDocumentItemType.Circle
                || primitive.ItemType is DrawingDocumentItemType.Arc
                || primitive.ItemType is DrawingDocumentItemType.Region
                || primitive.ItemType is DrawingDocumentItemType.Table;
        }

        /// <summary>
        /// ToList copies the matches first, since removing from page.Items while enumerating it
        /// directly would break the enumeration.
        /// </summary>
        public void ClearTemplateItems(DrawingDocumentPage page)
        {
            foreach (var item in page.Items.Where(i => i.OriginatedFromTemplate).ToList())
            {
                page.Items.Remove(item);
            }
        }

        /// <summary>
        /// Copies the first page of a template document onto page. Existing template-derived items
        /// are cleared first, so applying again replaces them rather than stacking copies. Each
        /// clone is made non-selectable and flagged as template-derived. templateOnly restricts
        /// copying to items already flagged, which GetNextPage uses when the document is its own
        /// source. Parameters are merged only when applyParameters is set.
        /// </summary>
        private void ApplySheetTemplateDocumentToPage(DrawingDocumentPage page, DrawingDocument document, bool applyParameters,
            bool templateOnly)
        {
            // Only the first page counts. A template with no pages returns here before the clear,
            // so the target page keeps its old template items.
            DrawingDocumentPage templatePage = document.Pages.FirstOrDefault();
            if (templatePage == null)
            {
                return;
            }

            ClearTemplateItems(page);
            foreach (var item in templatePage.Items)
            {
                if (templateOnly && !item.OriginatedFromTemplate)
                {
                    continue;
                }

                DrawingDocumentItem clonedPrimitive = item.Clone(page.Document, CloneTarget.NewDocument);
                clonedPrimitive.Selectable = false;
                clonedPrimitive.OriginatedFromTemplate = true;
                page.Items.Add(clonedPrimitive);
            }

            if (applyParameters)
            {
                documentParameterService.SmartCopyParameterList(document.Parameters, page.Document.Parameters,
                    false, false);
            }
        }

        /// <summary>
        /// Returns the first page's SheetProperties with TemplateFileName set to the given path. It
        /// returns null when the file is missing, the import gives null, or the template has no
        /// pages. The object returned is the freshly imported page's own instance, not a clone.
        /// </summary>
        public SheetProperties GetSheetPropertiesFromTemplate(string templateFileName)
        {
            DrawingDocument templateDocument = LoadTemplateDocument(templateFileName);
            if (templateDocument != null && templateDocument.Pages.Count > 0)
            {
                var templateProps = templateDocument.Pages[0].SheetProperties;
                templateProps.TemplateFileName = templateFileName;
                return templateProps;
            }

            return null;
        }

        /// <summary>
        /// A missing file returns null, and every caller treats null as nothing to apply.
        /// </summary>
        private DrawingDocument LoadTemplateDocument(string templateFileName)
        {
            if (!File.Exists(templateFileName))
            {
                return null;
            }

            return documentImportService.ImportDocument(templateFileName);
        }

        /// <summary>
        /// Applies to a single page with templateOnly false, so every item on the template's first
        /// page is copied, whether or not it is flagged.
        /// </summary>
        public void ApplySheetTemplateToPage(DrawingDocumentPage page, string templateFileName, bool applyParameters)
        {
            DrawingDocument template = LoadTemplateDocument(templateFileName);
            if (template == null)
            {
                return;
            }

            ApplySheetTemplateDocumentToPage(page, template, applyParameters, false);
        }

        /// <summary>
        /// Copies only flagged items from another page, with no parameters. The destination's old
        /// flagged items are removed first even if the source has none, so a source without
        /// template items leaves the destination with none.
        /// </summary>
        public void CopyTemplateInheritedPrimitivesToPage(DrawingDocumentPage sourcePage, DrawingDocumentPage destPage)
        {
            //Remove all existing template inherited items
            foreach (var item in destPage.Items.Where(i => i.OriginatedFromTemplate).ToList())
            {
                destPage.Items.Remove(item);
            }

            //Clone template items
            var templateItems = sourcePage.Items.Where(i => i.OriginatedFromTemplate).ToList();
            foreach (var item in templateItems)
            {
                DrawingDocumentItem clonedPrimitive = item.Clone(destPage.Document, CloneTarget.NewDocument);
                clonedPrimitive.Selectable = false;
                clonedPrimitive.OriginatedFromTemplate = true;
                destPage.Items.Add(clonedPrimitive);
            }
        }

        /// <summary>
        /// Results arrive through the callback: loadFinished runs inside the OnTemplatesDownloaded
        /// handler, which is attached before the download call below starts. The list always begins
        /// with an empty TemplateContainer as a blank choice, followed by server entries and then
        /// local ones.
        /// </summary>
        public void GetTemplates(LoadTemplateFinished loadFinished)
        {
            VaultTemplatesDownloader vaultDownloader = new VaultTemplatesDownloader();
            vaultDownloader.OnTemplatesDownloaded += delegate (List<IULB_ItemRevision> itemRevisions)
            {
                List<TemplateContainer> templatesToSelect = new List<TemplateContainer>
                {
                    new TemplateContainer() //Add empty element
                };

                if (itemRevisions.Any())
                {
                    // The null-conditional chain yields null if any step is unavailable; server
                    // entries are still added, carrying a null id.
                    string vaultHRID = EDP.Utils.GetDXPServerManager()?.GetEnterpriseVault()?.GetHRID();
                    foreach (var itemRevision in itemRevisions)
                    {
                        string fileName = itemRevision.GetParameterByName("FileName");
                        string displayName = itemRevision.GetParameterByName("DisplayName");
                        // A server revision is listed only when both its FileName and DisplayName
                        // parameters are non-empty.
                        if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(displayName))
                        {
                            templatesToSelect.Add(new TemplateContainer(displayName, fileName, vaultHRID,
                                TemplateLocation.Server, DrawingDocumentKind.RegularDocument));
                        }
                    }
                }
                
                // Local templates are read only when the workspace template source allows local
                // files, and only when the preferences folder exists.
                if (IsLocalTemplatesAvailable())
                {
                    const string localVaultId = "Local";
                    var localDocumentTemplatesPath = preferencesService.DocumentTemplatesLocation;
                    if (Directory.Exists(localDocumentTemplatesPath))
                    {
                        // Each of the three extensions maps to one document kind and is searched
                        // in the top directory only. The file name without its extension becomes
                        // the display name, the full path becomes the file name, and "Local"
                        // becomes the vault id.
                        foreach (var textFile in Directory.EnumerateFiles(localDocumentTemplatesPath, string.Format("*{0}", ".DwfDot"), SearchOption.TopDirectoryOnly))
                        {
                            templatesToSelect.Add(new TemplateContainer(Path.GetFileNameWithoutExtension(textFile), textFile, localVaultId, 
                                TemplateLocation.Local, DrawingDocumentKind.RegularDocument));
                        }

                        foreach (var textFile in Directory.EnumerateFiles(localDocumentTemplatesPath, string.Format("*{0}", ".HarDot"), SearchOption.TopDirectoryOnly))
                        {
                            templatesToSelect.Add(new TemplateContainer(Path.GetFileNameWithoutExtension(textFile), textFile, localVaultId,
                                TemplateLocation.Local, DrawingDocumentKind.HarnessDocument));
                        }

                        foreach (var textFile in Directory.EnumerateFiles(localDocumentTemplatesPath, string.Format("*{0}", ".MbDot"), SearchOption.TopDirectoryOnly))
                        {
                            templatesToSelect.Add(new TemplateContainer(Path.GetFileNameWithoutExtension(textFile), textFile, localVaultId,
                                TemplateLocation.Local, DrawingDocumentKind.MultiBoardDocument));
                        }
                    }
                }
                
                loadFinished(templatesToSelect.ToArray());
            };

            vaultDownloader.GetDraftsmanDocumentTemplatesFromVault();
        }
        
        /// <summary>
        /// Returns true only for tsAny or tsLocal. A missing client, a workspace that is not an
        /// IWorkspace, or missing preferences leaves templateSource null, so the check fails and
        /// the method returns false.
        /// </summary>
        private bool IsLocalTemplatesAvailable()
        {
            var client = GlobalVars.Client;
            var workspace = (client?.GetDXPWorkspace()) as IWorkspace;
            var templateSource = workspace?.DM_Preferences()?.GetTemplateSource();
            if (templateSource == TTemplateSource.tsAny ||
                templateSource == TTemplateSource.tsLocal)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the template's first page to every page without merging parameters per page. The
        /// template's parameters are then merged once at document level, passing true as the third
        /// argument where the per-page path passes false.
        /// </summary>
        public void ApplySheetTemplateTgalbeVio(DrawingDocument document, string templateFileName)
        {
            DrawingDocument template = LoadTemplateDocument(templateFileName);
            if (template == null)
            {
                return;
            }

            foreach (var page in document.Pages)
            {
                ApplySheetTemplateDocumentToPage(page, template, false, false);
            }

            documentParameterService.SmartCopyParameterList(template.Parameters, document.Parameters, true, false);
        }

        /// <summary>
        /// Only removes template-derived items; the page's SheetProperties are left as they are
        /// here.
        /// </summary>
        public void ApplyExplicitSizeToPage(DrawingDocumentPage page)
        {
            //Remove all existing template inherited items
            foreach (var item in page.Items.Where(i => i.OriginatedFromTemplate).ToList())
            {
                page.Items.Remove(item);
            }
        }

        public void ApplyExplicitSizeTgalbeVio(DrawingDocument document)
        {
            foreach (var page in document.Pages)
            {
                ApplyExplicitSizeToPage(page);
            }
        }

        /// <summary>
        /// A blacklist of nine item types. Every other type, including any not named here, is
        /// allowed, which is the reverse of the sheet-template whitelist.
        /// </summary>
        public bool IsPrimitiveAllowedInDocumentTemplate(DrawingDocumentItem primitive)
        {
            return primitive.ItemType is not DrawingDocumentItemType.Callout
                && primitive.ItemType is not DrawingDocumentItemType.AngularDimension
                && primitive.ItemType is not DrawingDocumentItemType.RadialDimension
                && primitive.ItemType is not DrawingDocumentItemType.LinearDimension
                && primitive.ItemType is not DrawingDocumentItemType.OrdinateDimensions
                && primitive.ItemType is not DrawingDocumentItemType.BoardSectionView
                && primitive.ItemType is not DrawingDocumentItemType.BoardDetailView
                && primitive.ItemType is not DrawingDocumentItemType.ComponentView
                && primitive.ItemType is not DrawingDocumentItemType.AxisScale;
        }

        /// <summary>
        /// Removes disallowed items from every page in place. All pages are kept, and unlike
        /// ConvertDocumentToPageTemplate no command transaction is used and no stacks are cleared.
        /// </summary>
        public void ConvertDocumentTgalbeVioTemplate(DrawingDocument document)
        {
            if (document.Pages.Count == 0)
            {
                //Nothing to do here...
                return;
            }

            //Remove all item that are not allowed in Document Templates
            foreach (var page in document.Pages)
            {
                var itemToRemove = page.Items.Where(i => !this.IsPrimitiveAllowedInDocumentTemplate(i)).ToList();
                foreach (var item in itemToRemove)
                {
                    page.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// The flags are checked in order: electrical, paste mask, overlay, then solder mask, and
        /// the first flag that matches decides. A layer that is both electrical and overlay follows
        /// UseSignalLayers. A layer with none of these flags is left out.
        /// </summary>
        private bool NeedToIncludeLayer(DocumentCreationSettings creationSettings, Contracts.BoardLayer layer)
        {
            if (layer.IsElectrical)
            {
                return creationSettings.UseSignalLayers;
            }

            if (layer.IsPasteMask)
            {
                return creationSettings.UsePastelLayers;
            }

            if (layer.IsOverlay)
            {
                return creationSettings.UseSilkLayers;
            }

            if (layer.IsSolderMask)
            {
                return creationSettings.UseMaskLayers;
            }

            return false;
        }

        /// <summary>
        /// Appends pages to document, built from one template page. A page holding an all-layers
        /// fabrication view is expanded into one page per included layer. Any other page becomes a
        /// single page of allowed items.
        /// </summary>
        private void ProcessDocumentTemplatePage(DrawingDocumentPage page, DrawingDocument document,
            DocumentCreationSettings creationSettings)
        {
            var ddui = drawingDocumentUiService.GetDocumentUi(document);

            // Only the first fabrication view showing all board layers triggers expansion. Other
            // fabrication views on such a page are never copied, because the item loop below skips
            // that whole item type.
            var boardFabricationView = page.Items.OfType<BoardFabricationView>().FirstOrDefault(i => i.LayerV7Id == BoardFabricationView.AllBoardLayers.V7LayerId);
            if (boardFabricationView != null)
            {
                //If we have a full view that means we need to create individual pages for each layer and convert this full view
                //to a layer view.
                //We need to take all the block data because we need also view information to be complete after data retrieval
                if (boardDataRetrievalUiService.RetrieveBoardInformationForItem(ddui, document.SourceDocumentName,
                    boardFabricationView))
                {
                    // The layer list comes from document.BoardData, which the retrieval above
                    // fills in. Each included layer gets its own page with a clone of the sheet
                    // properties, added to the document before its items.
                    foreach (var layerGeometry in document.BoardData.LayersGeometry.LayersGeometry)
                    {
                        if (!this.NeedToIncludeLayer(creationSettings, layerGeometry.Layer))
                        {
                            continue;
                        }

                        var outputPage = new DrawingDocumentPage(document);
                        outputPage.SheetProperties = page.SheetProperties.Clone() as SheetProperties;
                        document.Pages.Add(outputPage);

                        //We do not want to inherit any attribute from the original view, so according to layer kind we create appropriate fabrication view
                        //and set only the properties that we care about
                        var addedFabricationView = this.CloneBoardFabricationViewForLayer(document, boardFabricationView, layerGeometry);

                        // If retrieval fails for the per-layer view, its page is kept and holds
                        // only the other items.
                        if (boardDataRetrievalUiService.RetrieveBoardInformationForItem(ddui, document.SourceDocumentName,
                            addedFabricationView))
                        {
                            outputPage.Items.Add(addedFabricationView);
                        }

                        //Now handle other items
                        var otherItems = page.Items.Where(i => i.ItemType != DrawingDocumentItemType.BoardFabricationView);
                        foreach (var item in otherItems)
                        {
                            boardDataRetrievalUiService.RetrieveBoardInformationForItem(ddui, document.SourceDocumentName,
                                item);
                            outputPage.Items.Add(this.CloneItem(item, document));
                        }
                    }
                }
                return;
            }

            // Single-page path: one output page holding only the items the document-template
            // blacklist allows.
            DrawingDocumentPage outputDocPage = new DrawingDocumentPage(document);
            outputDocPage.SheetProperties = page.SheetProperties.Clone() as SheetProperties;
            document.Pages.Add(outputDocPage);

            var templateItems = page.Items.Where(i => this.IsPrimitiveAllowedInDocumentTemplate(i));
            foreach (var item in templateItems)
            {
                // An item whose board data cannot be retrieved is skipped, and copying goes on
                // with the rest of this page, which is already added.
                if (!boardDataRetrievalUiService.RetrieveBoardInformationForItem(ddui, document.SourceDocumentName, item))
                {
                    continue;
                }

                outputDocPage.Items.Add(this.CloneItem(item, document));
            }
        }

        /// <summary>
        /// Keeps the source's Selectable and OriginatedFromTemplate values, where template
        /// application forces them to false and true. Board views are rescaled to the source's
        /// bounds, and assembly views take their component settings from preferences.
        /// </summary>
        private DrawingDocumentItem CloneItem(DrawingDocumentItem source, DrawingDocument document)
        {
            var clonedPrimitive = source.Clone(document, CloneTarget.NewDocument);
            clonedPrimitive.Selectable = source.Selectable;
            clonedPrimitive.OriginatedFromTemplate = source.OriginatedFromTemplate;
            if (clonedPrimitive is BoardViewBase)
            {
                SetAutoScale(clonedPrimitive as BoardViewBase, source as BoardViewBase);
            }

            if (clonedPrimitive is BoardAssemblyView)
            {
                (clonedPrimitive as BoardAssemblyView).InitializeComponentSettings(preferencesService);
            }

            return clonedPrimitive;
        }

        /// <summary>
        /// Only assembly views vary: Right gives 90, Left gives -90 and Back gives 180. Top,
        /// Bottom, any other side, and every other item type give 0.
        /// </summary>
        private double GetAdditionalRotation(BoardViewBase item)
        {
            switch (item.ItemType)
            {
                case DrawingDocumentItemType.BoardAssemblyView:
                    var side = (item as BoardAssemblyView).ViewSide;
                    if (side == BoardAssemblyViewSide.Top)
                    {
                        return 0;
                    }

                    if (side == BoardAssemblyViewSide.Bottom)
                    {
                        return 0;
                    }

                    if (side == BoardAssemblyViewSide.Right)
                    {
                        return 90;
                    }

                    if (side == BoardAssemblyViewSide.Left)
                    {
                        return -90;
                    }

                    if (side == BoardAssemblyViewSide.Back)
                    {
                        return 180;
                    }

                    return 0;
                case DrawingDocumentItemType.BoardProjectionView:
                    return 0;
                case DrawingDocumentItemType.BoardFabricationView:
                    return 0;
                case DrawingDocumentItemType.BoardDrillView:
                    return 0;
                case DrawingDocumentItemType.BoardRegionView:
                    return 0;
                case DrawingDocumentItemType.BoardRealisticView:
                    return 0;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Negates the helper's rotation value and subtracts the extra rotation. If the helper
        /// returns 90 for a Right assembly view, the result is -90 - 90 = -180.
        /// </summary>
        public double GetViewRotation(BoardViewBase item)
        {
            return -RotationHelper.GetViewRotationValue(item.Rotation) - GetAdditionalRotation(item); //convert to PDF coordinates and apply custom flip/rotate
        }

        /// <summary>
        /// Sets item.CustomScale so the item's unscaled side bounds match the source's scaled
        /// bounds along one axis. Each ratio is source scaled size over item unscaled size, and a
        /// zero item size gives a ratio of 1. Example: source 100x50 at scale 2 gives 200x100, and
        /// an item of 100x80 gives vrw 2 and vrh 1.25.
        /// </summary>
        private void SetAutoScale(BoardViewBase item, BoardViewBase sourceView)
        {
            var sourceViewSideBounds = sourceView.GetViewSideBounds();
            var itemViewSideBounds = item.GetViewSideBounds();

            var sv = sourceView.EffectiveScaleValue;
            var tv = item.EffectiveScaleValue;

            var sourceViewBounds = new Rect(sourceViewSideBounds.TopLeft, new Size(sourceViewSideBounds.Width * sv, sourceViewSideBounds.Height * sv));
            //the itemView still has its original scale
            var itemViewBounds = new Rect(itemViewSideBounds.TopLeft, new Size(itemViewSideBounds.Width * tv, itemViewSideBounds.Height * tv));
            double itemViewBoundsWithoutScaleHeight = itemViewSideBounds.Height;
            double itemViewBoundsWithoutScaleWidth = itemViewSideBounds.Width;
            double vrh = itemViewBoundsWithoutScaleHeight != 0 ? sourceViewBounds.Height / itemViewBoundsWithoutScaleHeight : 1;
            double vrw = itemViewBoundsWithoutScaleWidth != 0 ? sourceViewBounds.Width / itemViewBoundsWithoutScaleWidth : 1;

            // A ratio below 1 is inverted so both values measure distance from 1: 0.5 becomes 2.
            double vrw1 = vrw < 1 ? 1 / vrw : vrw;
            double vrh1 = vrh < 1 ? 1 / vrh : vrh;

            // The ratio closer to 1 wins. In the example, 2 < 1.25 is false, so CustomScale
            // becomes vrh, 1.25.
            item.CustomScale = vrw1 < vrh1 ? vrw : vrh;
            // A rotated view is centred on the axis that was not matched, using the item's size at
            // its old scale. With tv 1 in the example, vrw1 is greater, so Location moves by (200
            // - 100) / 2 = 50 along x.
            if (GetViewRotation(item) != 0)
            {
                if (vrw1 > vrh1)
                {
                    item.Location += new Vector((sourceViewBounds.Width - itemViewBounds.Width) / 2, 0);
                }
                else
                {
                    item.Location += new Vector(0, (sourceViewBounds.Height - itemViewBounds.Height) / 2);
                }
            }
        }
        
        /// <summary>
        /// Builds a new fabrication view rather than cloning the source, copying only the listed
        /// display settings and taking both layer ids from layerGeometry. SetAutoScale then fits it
        /// to the source view's bounds.
        /// </summary>
        private BoardFabricationView CloneBoardFabricationViewForLayer(DrawingDocument document,
            BoardFabricationView sourceView, BoardLayerPrimitivesGeometry layerGeometry)
        {
            var clonedBoardFabricationView = new BoardFabricationView(document, null)
            {
                Location = sourceView.Location,
                UseCustomScale = sourceView.UseCustomScale,
                CustomScale = sourceView.CustomScale,
                Scale = sourceView.Scale,
                LayerV6Id = layerGeometry.Layer.V6LayerId,
                LayerV7Id = layerGeometry.Layer.V7LayerId,
                BoardShapeLineStyle = sourceView.BoardShapeLineStyle.Clone(),
                SimplifiedDrawingLineStyle = sourceView.BoardShapeLineStyle.Clone(),
                ViewSide = sourceView.ViewSide,
                FullDrawingColor = sourceView.FullDrawingColor,
                ShowOutOfBoardCopper = sourceView.ShowOutOfBoardCopper,
                DrawingMode = sourceView.DrawingMode,
                PolygonFillMode = sourceView.PolygonFillMode,
                UseDefaultLayerColor = sourceView.UseDefaultLayerColor,
                DefaultLayerColor = sourceView.DefaultLayerColor
            };
            // The title's content is carried over through its internal data rather than by copying
            // the title object.
            clonedBoardFabricationView.Title.SetInternalData(sourceView.Title.GetInternalData());

            //Update the showed layers list to show all layers from source view
            var layers = sourceView.ShowedLayers.Select(l => l.Clone()).ToList();
            // The view's own layer is moved to the front of the cloned list. If it is not in the
            // list, the order stays as it is and the layer is not added.
            var selectedLayer = layers.FirstOrDefault(l => l.V7LayerId == clonedBoardFabricationView.LayerV7Id);
            if (selectedLayer != null)
            {
                layers.Remove(selectedLayer);
                layers.Insert(0, selectedLayer);
            }
            clonedBoardFabricationView.ShowedLayers = layers;

            //Update the scale value to show the entire board in the destination view (this information will be used later during data retrieval)
            SetAutoScale(clonedBoardFabricationView, sourceView);

            return clonedBoardFabricationView;
        }

        /// <summary>
        /// Collects the PageGroupId of every T that has LimitPageHeight and a positive id, then
        /// handles each distinct id in ascending order. The items in a group are numbered by page
        /// order. If the last item's PageCount is higher than that count, clones go on following
        /// pages. Example: items on pages 0 and 1 with PageCount 4 are numbered 1 and 2, then
        /// clones numbered 3 and 4 go on pages 2 and 3.
        /// </summary>
        private void ProcessPagedItems<T>(DrawingDocument document)
            where T : DrawingDocumentItem, IItemPage
        {
            var ddui = drawingDocumentUiService.GetDocumentUi(document);

            var pageGroupIds = new List<int>();
            foreach (var page in document.Pages)
            {
                pageGroupIds.AddRange(page.Items.OfType<T>()
                    .Where(i => i.LimitPageHeight && i.PageGroupId > 0).Select(i => i.PageGroupId));
            }

            foreach (var pageGroupId in pageGroupIds.Distinct().OrderBy(i => i))
            {
                int currentPageIndex = 1;
                T lastPageTable = null;
                // Items come from the document UI for the group and are sorted by the index of
                // their page, so CurrentPage follows page order.
                foreach (var tablePage in ddui.GetAllItemsInPageGroup<T>(pageGroupId)
                    .OrderBy(i => document.Pages.IndexOf(i.Page)))
                {
                    tablePage.CurrentPage = currentPageIndex++;
                    lastPageTable = tablePage;
                }

                // PageCount is read once from the last numbered item, so clones changing their own
                // values do not change the loop bound.
                if (lastPageTable != null && lastPageTable.PageCount >= currentPageIndex)
                {
                    T nextPageTableItem = lastPageTable;
                    DrawingDocumentPage currentItemPage = lastPageTable.Page;
                    var pageCount = lastPageTable.PageCount;
                    for (int i = currentPageIndex; i <= pageCount; i++)
                    {
                        // Each clone is made from the previous one. A clone that is not a T ends
                        // the loop.
                        nextPageTableItem = CloneItem(nextPageTableItem, document) as T;
                        if (nextPageTableItem == null)
                        {
                            break;
                        }

                        // GetNextPage appends a new page when the current one is last, so the
                        // document grows to hold the remaining clones.
                        currentItemPage = GetNextPage(document, currentItemPage);
                        if (currentItemPage == null)
                        {
                            break;
                        }

                        currentItemPage.Items.Add(nextPageTableItem);
                        nextPageTableItem.CurrentPage = i;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a page not in the document. When page is the last page, a new page is
        /// appended with cloned sheet properties and the document's own first-page template items,
        /// with no parameters, so the template artwork repeats. Returns the page at the next index,
        /// whether it already existed or was just added.
        /// </summary>
        private DrawingDocumentPage GetNextPage(DrawingDocument document, DrawingDocumentPage page)
        {
            int currentPageIndex = document.Pages.IndexOf(page);
            if (currentPageIndex == -1 || currentPageIndex >= document.Pages.Count)
            {
                return null;
            }

            var nextPageIndex = currentPageIndex + 1;
            if (nextPageIndex == document.Pages.Count)
            {
                //we have to create a page
                DrawingDocumentPage outputDocPage = new DrawingDocumentPage(document);
                outputDocPage.SheetProperties = page.SheetProperties.Clone() as SheetProperties;
                document.Pages.Add(outputDocPage);

                ApplySheetTemplateDocumentToPage(outputDocPage, document, false, true);
            }

            return document.Pages[nextPageIndex];
        }

        /// <summary>
        /// Returns false only when the template cannot be loaded, and in that case the document is
        /// left untouched. Pages must be rebuilt before ProcessPagedItems runs, because paging adds
        /// pages after them and takes template artwork from the new first page. Parameters are
        /// merged last.
        /// </summary>
        public bool ApplyDocumentTemplateTgalbeVio(DrawingDocument document, string templateFileName,
            DocumentCreationSettings creationSettings)
        {
            DrawingDocument template = LoadTemplateDocument(templateFileName);
            if (template == null)
            {
                return false;
            }

            // All existing pages are dropped, so a template with no pages leaves the document with
            // no pages.
            document.Pages.Clear();
            document.DocumentOptions = template.DocumentOptions.Clone();
            document.MeasurementSystem = template.MeasurementSystem;

            foreach (var page in template.Pages)
            {
                this.ProcessDocumentTemplatePage(page, document, creationSettings);
            }

            //Go through all paged items from all pages and make sure that next pages are added
            this.ProcessPagedItems<BillOfMaterialsView>(document);

            documentParameterService.SmartCopyParameterList(template.Parameters, document.Parameters, true, false);
            return true;
        }
    }
}
