/*
 * Renders a callout drawing item: a leader line from each target anchor to one shared leader end,
 * optional arrowheads, symbols and line texts, then a stack of tag texts with elbows and optional
 * borders at that leader end. Tag texts come from each anchor's source and are resolved through
 * the note numbering, document parameter, snap anchor and bill-of-materials services, with "[N/A]"
 * as the fallback. Callout, document, note and project events all lead into OnGeometryChanged,
 * which does nothing until the page's document is initialized and then refreshes control points
 * and the control location. Editing goes through ControlPoints, whose index layout
 * ApplyControlPointLocations depends on: anchors first, then the leader end, then three handles
 * per anchor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.ComponentModel.Composition;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Keeps no geometry of its own: every position is recomputed from Callout.TargetAnchors and
    /// Callout.Leader each time it is needed, and the leader end is always the middle point of
    /// anchor 0 plus Leader.
    /// </summary>
    internal class CalloutDrawingItemRenderer : RenderItemCollectionRendererBase, ICalloutDrawingItemRenderer
    {
        /// <summary>
        /// Fallback tag text for every source kind that cannot be resolved, not only BOM items:
        /// also component parameters, board regions and via structures.
        /// </summary>
        private const string NotLinkedToABomItemText = "[N/A]";

        /// <summary>
        /// Thickness of the invisible leader lines drawn on screen in RenderToWrapper. These lines
        /// only widen the area that hit testing accepts.
        /// </summary>
        public static readonly double LeaderHitTestSize = 15d;

        /// <summary>
        /// These services are filled by MEF composition. The constructor uses none of them; they
        /// are only read from methods that run after construction.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;
        
        [Import]
        private ITextCachingService textCachingService;
        
        [Import]
        private INoteNumberingService noteNumberingService;
        
        [Import]
        private IDocumentParameterService documentParameterService;
        
        [Import]
        private ISnapAnchorService snapAnchorService;
        
        [Import]
        private IShowCustomContextMenuService showContextMenuService;
        
        [Import]
        private IBorderDrawingService borderDrawingService;
        
        [Import]
        private IArrowDrawingService arrowDrawingService;

        /// <summary>
        /// Subscribes only to the callout and the global project notification here. Document and
        /// note-numbering events are added later in OnRendererInitialized, and Dispose removes all
        /// of them.
        /// </summary>
        public CalloutDrawingItemRenderer(CalloutDocumentItem callout, IDrawingPageRenderer pageRenderer) : base(callout, pageRenderer)
        {
            Callout = callout;
            Callout.PropertyChanged += Callout_PropertyChanged;
            Callout.OnGetTargetAnchorText += Callout_OnGetTargetAnchorText;

            UI.OnProjectChangedNotificationReceived += UI_OnProjectChangedNotificationReceived;
        }

        /// <summary>
        /// When the document is not initialized yet, geometry is skipped here and computed later by
        /// OnDocumentInitialized.
        /// </summary>
        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();

            if (PageRenderer.DocumentInitialized)
            {
                OnGeometryChanged(true);
            }

            // Each handler below only calls OnGeometryChanged, which returns early while the
            // document is uninitialized, so subscribing before initialization is harmless.
            noteNumberingService.DocumentNotesChanged += NoteNumberingService_DocumentNotesChanged;
            Callout.Document.PropertyChanged += Document_PropertyChanged;
            Callout.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        /// <summary>
        /// Geometry must be computed before UpdateAnchorElements runs, because anchor middle points
        /// are only meaningful once the document is initialized.
        /// </summary>
        public override void OnDocumentInitialized()
        {
            base.OnDocumentInitialized();
            OnGeometryChanged(true);
            Callout.UpdateAnchorElements();
        }

        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);

            // Reacts only to a single right click that the base class did not already handle;
            // double clicks and other buttons are ignored.
            if (e.Handled || e.ChangedButton != MouseButton.Right || e.ClickCount != 1)
            {
                return;
            }

            showContextMenuService.ShowCalloutMenu();
            // Marking the event handled prevents any parent element from also reacting to the same
            // click.
            e.Handled = true;
        }

        private void UI_OnProjectChangedNotificationReceived(object sender, DxpNotificationEventArgs e)
        {
            OnGeometryChanged(true);
        }

        /// <summary>
        /// Bill-of-materials changes only matter when at least one anchor source shows a BOM item
        /// line number; for any other property or source kind the redraw is skipped.
        /// </summary>
        private void Document_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "BillOfMaterialsInformation" || !Callout.TargetAnchors.Sources.Any(x => x.SourceType == CalloutSourceType.BomItem))
                return;

            OnGeometryChanged(true);
        }

        private void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A font change in the document options only affects callouts that use the document
            // font; otherwise Callout.FontStyle applies and the event is ignored.
            if (!Callout.UseDocumentFont) return;
            if (e.PropertyName == "FontStyle")
            {
                OnGeometryChanged(true);
            }
        }

        private void Callout_OnGetTargetAnchorText(CalloutDocumentItem item, int index, ref string text)
        {
            // A BOM item source can yield several line numbers for one anchor, so they are joined
            // with line breaks into a single string.
            text = string.Join(Environment.NewLine, this.GetSourceText(index));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Document events are removed through Callout.Document, so this relies on the
                // callout still referencing the same document it had when OnRendererInitialized
                // subscribed.
                if (Callout != null)
                {
                    Callout.PropertyChanged -= Callout_PropertyChanged;
                    Callout.OnGetTargetAnchorText -= Callout_OnGetTargetAnchorText;
                    Callout.Document.PropertyChanged -= Document_PropertyChanged;
                    Callout.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                }

                noteNumberingService.DocumentNotesChanged -= NoteNumberingService_DocumentNotesChanged;
                UI.OnProjectChangedNotificationReceived -= UI_OnProjectChangedNotificationReceived;
            }
        }

        private void NoteNumberingService_DocumentNotesChanged(object sender, DrawingDocumentEventArgs e)
        {
            OnGeometryChanged(true);
        }

        /// <inheritdoc/>
        public override DrawingDocumentItem DrawingItem => Callout;

        /// <inheritdoc/>
        public CalloutDocumentItem Callout
        {
            get;
            private set;
        }

        /// <inheritdoc/>
        public override void OnGeometryChanged(bool invalidate)
        {
            // Geometry updates are ignored until the page reports the document as initialized.
            // OnControlPointsChanged runs before UpdateControlLocation, and UpdateControlLocation
            // recomputes the bounds from the current anchors and leader.
            if (!PageRenderer.DocumentInitialized)
            {
                return;
            }
            base.OnGeometryChanged(invalidate);
            OnControlPointsChanged();
            UpdateControlLocation();
        }

        /// <summary>
        /// The callout may have multiple text lines/sources for multiple targets/snaps if
        /// the border is not visible (null or underline) "Note Elements in Callouts"
        /// </summary>
        private IEnumerable<string> GetSourceText(int index)
        {
            // Runs lazily as an iterator, so no service is called until the result is enumerated.
            // The same index selects both the source and the anchor. Each case yields exactly one
            // string except BomItem, which yields every line number that GetBomItemTagText finds.
            // Unknown source types yield one empty string.
            var source = Callout.TargetAnchors.GetSource(index);

            switch (source.SourceType)
            {
                case CalloutSourceType.CustomText:
                {
                    yield return documentParameterService.ProcessParameters(source.CustomText, Callout);
                    break;
                }
                case CalloutSourceType.BomItem:
                {
                    IEnumerable<string> bomTags = GetBomItemTagText(index);
                    foreach (var bomText in bomTags)
                    {
                        yield return bomText;
                    }
                    break;
                }
                case CalloutSourceType.NoteItem:
                {
                    yield return GetNoteItemTagText(source);
                    break;
                }
                case CalloutSourceType.ComponentParameter:
                    yield return GetComponentParameterTagText(index, source);
                    break;
                case CalloutSourceType.BoardRegion:
                    yield return GetBoardRegionTagText(index);
                    break;
                case CalloutSourceType.ViaStructure:
                    yield return GetViaStructureText(index);
                    break;
                default:
                    yield return string.Empty;
                    break;
            }
        }

        private void CombineTagTexts(List<string> result, int index, ref bool allEqual)
        {
            // allEqual is shared across calls for all anchors, and each text is compared only with
            // result[0], case-sensitively using the invariant culture. For example, texts "3",
            // "3", "4" clear the flag at the third text.
            foreach(var text in GetSourceText(index))
            {
                result.Add(text);
                if (allEqual && result.Count > 1 && string.Compare(result[0], text, false, System.Globalization.CultureInfo.InvariantCulture) != 0)
                {
                    allEqual = false;
                }

            }
        }

        /// <summary>
        /// Combines the text from each source from each anchor
        /// Which is combined and displayed on the StackPanel of tag texts on the callout
        /// If all portions of text are equal, the text won't be duplicated in the tag
        /// </summary>
        private List<string> GetNoBorderTagTexts()
        {
            // Example: two anchors whose texts are "5" and "5" leave allEqual true, so the list is
            // cut down to the single entry "5". Texts "5" and "7" keep both entries. With no
            // anchors the result is empty.
            var result = new List<string>();
            var allEqual = true;
            var anchorCount = Callout.TargetAnchors.Count;
            for (var i = 0; i < anchorCount; i++)
            {
                CombineTagTexts(result, i, ref allEqual);
            }
            // Only the first entry survives, so a callout pointing at several targets with the
            // same text shows that text once.
            if (allEqual)
            {
                while (result.Count > 1)
                {
                    result.RemoveAt(result.Count - 1);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a list of all unique text values associated with the components from each anchor index
        /// This is currently used specifically for the harness views since they'll have hundreds of connections to cavities
        /// </summary>
        private List<string> GetNoBorderTagTextsDistinct()
        {
            // Unlike GetNoBorderTagTexts, duplicates are removed individually while first-seen
            // order is kept, so "2", "3", "2", "4" becomes "2", "3", "4" and is not collapsed to a
            // single entry.
            var result = new List<string>();
            for(var i = 0; i < Callout.TargetAnchors.Count; i++)
            {
                result.AddRange(GetSourceText(i));
            }
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Combines all the text sources for all targets/snaps/anchors into a list
        /// </summary>
        public List<string> GetTagTexts()
        {
            // A border that is not an underline holds exactly one text: the first text of anchor
            // 0, and null if that source yields nothing. Underlines, no border and ElbowUnderTag
            // (for which HasBorder is false) stack the texts of all anchors instead.
            var borderStyle = GetBorderStyle();
            if (HasBorder(borderStyle) && borderStyle != ReferenceBorderStyle.Underline)
            {
                return new List<string> { GetSourceText(0).FirstOrDefault() };
            }
            else
            {
                // Harness documents use the distinct list instead of the all-equal collapse.
                var isHarness = Callout.Document.DocumentKind.IsHarnessDocument();
                if (isHarness) 
                {
                    return GetNoBorderTagTextsDistinct();
                }
                
                return GetNoBorderTagTexts();
            }
        }

        private string GetNoteItemTagText(CalloutSource source)
        {
            // A missing id or a note element that can no longer be found gives an empty tag, not
            // "[N/A]".
            if (source.NoteElementId == null)
                return string.Empty;
            var noteElementItem = noteNumberingService.GetNoteElementItemById(Callout.Document, source.NoteElementId);
            if (noteElementItem == null)
                return string.Empty;

            // The tag is the callout prefix followed directly by the note's current number, so
            // renumbering notes changes the text; DocumentNotesChanged triggers the redraw.
            return Callout.Prefix + noteElementItem.Number;
        }

        private bool FindBomGroup(IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomGroup> groups, string designator, out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup bomGroup, out int bomIndex, out string lineNumber)
        {
            // Outputs are preset so that a failed search returns a null group, an empty line
            // number and a bomIndex equal to the number of groups scanned.
            bomIndex = 0;
            bomGroup = null;
            lineNumber = string.Empty;

            foreach (var group in groups)
            {
                // Designators are compared after variant decoration using each component's
                // SourceUniqueId, so the caller's designator must be in the same decorated form.
                if (group.Components.Any(x => Implementation.Board.DataRetreival.BoardRetrievalHelper.GetVariantDecoratedDesignator(x.Designator, x.SourceUniqueId) == designator))
                {
                    bomGroup = group;
                    // When the group has no formatted LineNumber value, the 1-based group position
                    // is used: a match in the third group gives bomIndex 2 and line number "3".
                    lineNumber = group.SupportsFormattedValueFor(Interfaces.Data.Document.Board.BillOfMaterials.BomColumn.LineNumber)
                        ? group.GetFormattedValue(Interfaces.Data.Document.Board.BillOfMaterials.BomColumn.LineNumber)
                        : (bomIndex +1).ToString();

                    return true;
                }

                bomIndex++;
            }

            return false;
        }

        /// <summary>
        /// Same search and line-number rule as FindBomGroup, but matches a component by Id instead
        /// of by decorated designator.
        /// </summary>
        private bool FindBomGroupById(IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomGroup> groups, string id, out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup bomGroup, out int bomIndex, out string lineNumber)
        {
            bomIndex = 0;
            bomGroup = null;
            lineNumber = string.Empty;

            foreach (var group in groups)
            {
                if (group.Components.Any(component => component.Id == id))
                {
                    bomGroup = group;
                    lineNumber = group.SupportsFormattedValueFor(Interfaces.Data.Document.Board.BillOfMaterials.BomColumn.LineNumber)
                        ? group.GetFormattedValue(Interfaces.Data.Document.Board.BillOfMaterials.BomColumn.LineNumber)
                        : (bomIndex + 1).ToString();

                    return true;
                }

                bomIndex++;
            }

            return false;
        }

        private void AddAssociatedPartsLineNumbers(IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomGroup> groups, string designator, List<string> lineNumbers)
        {
            // Assumes BoardData and LayoutDrawing are present; AddHarnessAssociatedParts checks
            // both before calling this.
            var associatedParts = Callout.Document.BoardData.LayoutDrawing.GetAssociatedParts(designator);
            if (associatedParts == null)
                return;

            for (int j = 0; j < associatedParts.Count; j++)
            {
                // Each associated part is first tried as a designator and then as a component id.
                // A part found by neither adds nothing, and duplicates are not filtered here.
                if (FindBomGroup(groups, associatedParts[j], out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup assocationPartBomGroup, out int assocationPartBomGroupIndex, out var assocationPartLineNumber))
                {
                    lineNumbers.Add(assocationPartLineNumber);
                    continue;
                }

                if (FindBomGroupById(groups, associatedParts[j], out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup assocationPartBomGroupById, out int assocationPartBomGroupIndexById, out var assocationPartLineNumberById))
                {
                    lineNumbers.Add(assocationPartLineNumberById);
                    continue;
                }
            }
        }

        private void AddCavityPartsLineNumbers(IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomGroup> groups, string designator, List<string> lineNumbers)
        {
            var layoutDrawing = Callout.Document.BoardData.LayoutDrawing;
            var components = layoutDrawing.Components;
            if (components == null)
                return;

            // A designator that is not in the layout's component map adds nothing.
            if (!components.TryGetValue(designator, out var component))
                return;

            var partCavities = component.PartCavities;
            if (partCavities == null)
                return;

            // Flattens every cavity list of the component, skipping null lists, into the part ids
            // placed in those cavities.
            var cavityPartIds = partCavities.Values
                .Where(list => list != null)
                .SelectMany(cavityList => cavityList)
                .Select(cavity => cavity.PartId);

            foreach (var cavityPartId in cavityPartIds)
            {
                // Cavity parts are matched only by component id. The same line number can be added
                // once per cavity that holds the part.
                if (FindBomGroupById(groups, cavityPartId, out var cavityBomGroup, out var cavityBomGroupIndex, out var cavityLineNumber))
                {
                    lineNumbers.Add(cavityLineNumber);
                }
            }
        }

        private void AddHarnessAssociatedParts(IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BomGroup> groups, string designator, List<string> lineNumbers, bool includeCavities)
        {
            // Both BoardData and LayoutDrawing may be null here; either one stops the lookup
            // without adding line numbers.
            var layoutDrawing = Callout.Document.BoardData?.LayoutDrawing;
            if (layoutDrawing == null)
                return;

            // Associated-part line numbers always come before cavity line numbers in the list.
            AddAssociatedPartsLineNumbers(groups, designator, lineNumbers);

            if(includeCavities)
            {
                AddCavityPartsLineNumbers(groups, designator, lineNumbers);
            }
           
        }

        private bool GetBomGroup(int anchorIndex, out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup bomGroup, out int bomIndex, out IEnumerable<string> lineNumbers)
        {
            bomIndex = 0;
            bomGroup = null;

            // The anchor's snap target decides which component designator is looked up in the bill
            // of materials.
            var anchor = Callout.TargetAnchors.GetAnchor(anchorIndex);
            var designator = snapAnchorService.GetSnapTargetComponentDesigator(anchor);
            var boardData = Callout.Document.BoardData;
            if (designator == null || boardData?.BillOfMaterials == null)
            {
                // Without a designator or a bill of materials, lineNumbers holds "0" and false is
                // returned; callers then show "[N/A]".
                lineNumbers = new string[] { bomIndex.ToString() };
                return false;
            }

            var snapRenderer = snapAnchorService.GetAnchorTargetRenderer(PageRenderer, anchor);
            var assemblyView = snapRenderer?.DrawingItem as IAssemblyView;
            // The variant comes from the assembly view the anchor snaps to, with an empty string
            // when there is none, and is then resolved against the document options before the BOM
            // is grouped.
            var variant = assemblyView?.Variant ?? string.Empty;
            variant = VariantHelper.ActualName(VariantHelper.GetActualVariant(variant, Callout.Document.DocumentOptions));

            var bomOptions = Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView.GetCommonSharedOptions(Callout.Document, new Interfaces.Data.Document.Board.BillOfMaterials.BomOptions(Interfaces.Data.Document.Board.BillOfMaterials.BomDataSource.Project, variant));
            var groups = boardData.BillOfMaterialsLogic.GetGroupedComponents(bomOptions);

            var lineNumbersList = new List<string>();
            // The component's own line number goes first. bomGroup stays null when the component
            // itself is not in any group, even if associated parts are found below.
            if (FindBomGroup(groups, designator, out bomGroup, out bomIndex, out string lineNumber))
            {
                lineNumbersList.Add(lineNumber);
            }

            // Cavity part line numbers are only added when the anchor snaps to the physical-model
            // designation.
            AddHarnessAssociatedParts(groups, designator, lineNumbersList, anchor.Snap?.SnapDesignation == DrawingSnapDesignation.PhysicalModel);
                
            // Success means at least one line number was found, from the component, its associated
            // parts or its cavities, so true can come back with a null bomGroup.
            if(lineNumbersList.Count > 0)
            {
                lineNumbers = lineNumbersList;
                return true;

            }

            lineNumbers = null;
            return false;
        }

        private IEnumerable<string> GetBomItemTagText(int index)
        {
            // Failure for any reason yields the single text "[N/A]".
            if (!this.GetBomGroup(index, out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup group, out var groupIndex, out IEnumerable<string> lineNumbers))
                return new[] { NotLinkedToABomItemText }.AsEnumerable();

            return lineNumbers;
        }

        private string GetComponentParameterTagText(int anchorIndex, CalloutSource source)
        {
            // The conditions are checked in order: missing BOM logic, no line numbers, then a null
            // group, each of which gives "[N/A]". The group check covers the case where only
            // associated parts were found.
            if (this.Callout.Document.BoardData.BillOfMaterialsLogic == null || !this.GetBomGroup(anchorIndex, out Interfaces.Data.Document.Board.BillOfMaterials.BomGroup group, out var groupIndex, out IEnumerable<string> lineNumbers) || group == null)
                return NotLinkedToABomItemText;

            var column = source.ComponentParameter;
            // Columns with a formatted group value use it directly; other columns are read from
            // the table with a Real row key whose index is the group's position.
            if (group.SupportsFormattedValueFor(column))
                return group.GetFormattedValue(column);

            var key = new Interfaces.Data.Document.Board.BillOfMaterials.RowKey(Interfaces.Data.Document.Board.BillOfMaterials.RowKey.RowType.Real, groupIndex);
            var value = this.Callout.Document.BoardData.BillOfMaterialsLogic.GetTableValue(key, column, group.Components);
            return Interfaces.Data.Document.Board.BillOfMaterials.BomExtensions.GetItemStringValue(value, column.BomColumnType, groupIndex, null);
        }

        private string GetBoardRegionTagText(int anchorIndex)
        {
            // The name returned is that of the first stack whose regions include the anchor's
            // stack id, comparing each region's Item1.
            var stacks = Callout.Document.BoardData?.LayerStack?.Stacks;
            var stackId = this.snapAnchorService.GetSnapTargetStackId(Callout.TargetAnchors.GetAnchor(anchorIndex));
            if (stacks != null && stackId != null)
            {
                var region = stacks.Values.Where(s => s.Regions.Select(r => r.Item1).Contains(stackId)).FirstOrDefault();
                return region ?. Name ?? NotLinkedToABomItemText;
            }
            return NotLinkedToABomItemText;
        }

        private string GetViaStructureText(int anchorIndex)
        {
            // A null via structure from the snap service becomes "[N/A]".
            return this.snapAnchorService.GetSnapTargetViaStructure(Callout.TargetAnchors.GetAnchor(anchorIndex)) ?? NotLinkedToABomItemText;
        }

        private ReferenceBorderStyle GetBorderStyle()
        {
            // Only the source of anchor 0 decides the border for the whole callout.
            var source = Callout.TargetAnchors.GetSource(0);

            // Undefined source types, BOM items, component parameters, board regions and any
            // source with a Gost border style use the source's own border style.
            if (!Enum.IsDefined(typeof(CalloutSourceType), source.SourceType) ||
                source.SourceType == CalloutSourceType.BomItem ||
                source.SourceType == CalloutSourceType.ComponentParameter ||
                source.SourceType == CalloutSourceType.BoardRegion ||
                source.BorderStyle.IsGost())
                return source.BorderStyle;

            // Note items take the border style of the note element itself, or None when the
            // element cannot be found.
            if (source.SourceType == CalloutSourceType.NoteItem)
            {
                var noteElementItem = noteNumberingService.GetNoteElementItemById(Callout.Document, source.NoteElementId);
                return noteElementItem == null ? ReferenceBorderStyle.None : noteElementItem.Element.BorderStyle;
            }

            // Custom text and via structure sources with a non-Gost style always get no border.
            return ReferenceBorderStyle.None;
        }

        private void CalcTextParams(IEnumerable<string> texts, FontStyle font, out double width, out double[] height)
        {
            // Produces the widest text width and one height per text, in list order; with an empty
            // list width is 0 and the height array is empty.
            var index = 0;
            width = 0;
            height = new double[texts.Count()];
            foreach (var text in texts)
            {
                var formatTextResult = textCachingService.GetFormattedText(text, font, Colors.Black,
                    Contracts.HorizontalAlignment.Left);

                height[index++] = formatTextResult.Height;
                if (formatTextResult.Width > width)
                    width = formatTextResult.Width;
            }
        }

        private void RenderAnchorLines(PageCoordsAdapterDrawingContextWrapper context, Point leaderEnd)
        {
            var anchorIndex = 0;

            var refMargin = measurementUnitsService.MmsToPoints(0.15d * 10);

            var targetMargin = measurementUnitsService.MmsToPoints(0.3d * 10);

            // Each anchor draws its own leader line to the shared leader end, and its source is
            // taken from the same position using the running anchorIndex.
            foreach (var anchor in Callout.TargetAnchors.Anchors)
            {
                var target = snapAnchorService.GetAnchorMiddlePointOnPage(anchor, PageRenderer);

                arrowDrawingService.DrawArrowLine(context, Callout.ArrowStyle, leaderEnd, target, Callout.LineStyle);

                if (Callout.ArrowStyle.HeadStyle != ArrowHeadStyle.None)
                {
                    // Arrowheads are drawn on the underlying context, so both points are first
                    // converted from page to canvas coordinates.
                    arrowDrawingService.DrawArrowHead(context.RealContext, Callout.ArrowStyle, PageRenderer.PointOnPageToCanvas(leaderEnd), PageRenderer.PointOnPageToCanvas(target), Callout.LineStyle);
                }
                var source = Callout.TargetAnchors.GetSource(anchorIndex++);
                if (source != null)
                {
                    var ref1 = target;
                    var ref1Reference = source.TextAboveReference;
                    var ref2Reference = source.TextBelowReference;
                    // direction points from the target to the leader end, and AngleBetween
                    // measures it against the positive X axis in degrees.
                    var direction = leaderEnd - target;
                    var angle = Vector.AngleBetween(direction, new Vector(1, 0));
                    // For a leader pointing left, for example at 135 degrees, the text is anchored
                    // at the leader end with the direction reversed so it reads left to right. The
                    // references are mirrored to keep the same spot on the line: 0.2 becomes 0.8.
                    if (angle > 90 || angle <= -90)
                    {
                        ref1Reference = 1 - ref1Reference;
                        ref2Reference = 1 - ref2Reference;
                        ref1 = leaderEnd;
                        direction = -direction;
                    }
                    if (!string.IsNullOrEmpty(source.TextAboveLine))
                        DrawLineText(context, source.TextAboveLine, ref1Reference, ref1, direction, true);
                    if (!string.IsNullOrEmpty(source.TextBelowLine))
                        DrawLineText(context, source.TextBelowLine, ref2Reference, ref1, direction, false);
                    // The symbol is 3 mm in size and placed along the leader by the source's
                    // SymbolReference.
                    if(Callout.Symbol != CalloutSymbol.None)
                    {

                        var indicatorDimension = measurementUnitsService.MmsToPoints(3d);

                        arrowDrawingService.DrawCalloutSymbol(context.RealContext, Callout.Symbol, indicatorDimension, source.SymbolReference, PageRenderer.PointOnPageToCanvas(leaderEnd), PageRenderer.PointOnPageToCanvas(target), Callout.LineStyle);

                        if (Callout.SymbolContour)
                        {
                            // The contour is a square centred on the leader end whose corner
                            // radius is half its side, so it draws as a circle around the
                            // junction.
                            context.DrawRoundedRectangle(
                                new Rect(
                                    new Point(leaderEnd.X - indicatorDimension / 2, leaderEnd.Y - indicatorDimension / 2),
                                    new Size(indicatorDimension, indicatorDimension)),
                                new Size(indicatorDimension / 2, indicatorDimension / 2),
                                Callout.LineStyle,
                                null);
                        }
                    }
                }
            }
        }

        /// <param name="reference">
        /// reference .. where on the line text should be printed
        /// if the line is pointing to the left side, it shows up on the left ;) 
        /// 0 - left side
        /// 0.5 - middle
        /// 1 - right side
        /// </param>
        public void DrawLineText(PageCoordsAdapterDrawingContextWrapper context, string text, double reference, Point location, Vector direction, bool aboveLine)
        {
            // length is taken before the direction is normalized, so the reference is a fraction
            // of the full line length.
            var calloutFont = this.GetEffectiveFont();
            var length = direction.Length;
            var formatTextResult = textCachingService.GetFormattedText(text, calloutFont, Colors.Black, Contracts.HorizontalAlignment.Left);
            var textSize = new Vector(formatTextResult.Width, formatTextResult.Height);
            direction.Normalize();
            // The Y component is flipped before the angle is worked out. dotProduct is the
            // absolute cosine of the line's angle to the X axis, and the sign of X*Y picks the
            // quadrant.
            direction.Y = -direction.Y;
            var dotProduct = Math.Abs(new Vector(1, 0) * direction);
            var sign = direction.X * direction.Y < 0 ? -1 : 1;
            // The result lies between -90 and 90 degrees, so text is never upside down. Example: a
            // normalized, flipped direction of (0.707, 0.707) gives acos(0.707) = 45 and sign +1,
            // so the rotation is 45.
            var rotation = Math.Acos(dotProduct) * 180 / Math.PI % 360 * sign;
            // Vertical lines could come out as either +90 or -90; forcing -90 gives them one fixed
            // reading direction.
            if (MathService.AreCloseToEqual(rotation, 90))
                rotation = -90;

            context.PushRotateTransform(rotation, location.X, location.Y);
            // The finally block always pops the rotation; without it, an exception in DrawText
            // would leave later drawing rotated.
            try
            {
                var textMargin = measurementUnitsService.MmsToPoints(0.1 * 10);
                // Text above the line is offset by its own height plus a 1 mm margin, and text
                // below is not offset, because the text is drawn with top alignment.
                var verticalOffset = aboveLine ? textSize.Y + textMargin : 0;
                // Centres the text on the chosen fraction of the line: with a length of 100, a
                // reference of 0.5 and a text width of 20, the text starts 40 units along the
                // rotated axis.
                location += new Vector(length * reference - textSize.X / 2, verticalOffset);
                context.DrawText(text, location, calloutFont, Callout.TextColor, Contracts.HorizontalAlignment.Left,
                    Contracts.VerticalAlignment.Top);
            }
            finally
            {
                context.PopTransform();
            }
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var context = wrapper.GetInPageCoordsWrapper(PageRenderer,ComponentCompositionService);
            // Only the left and right elbow positions are accepted here. Any other value throws
            // before anything is drawn.
            if (!Enum.IsDefined(typeof(CalloutElbowPosition), Callout.ElbowPosition))
                throw new Exception();

            // Elbow styles outside the range NoElbow to ElbowUnderTag are rejected before anything
            // is drawn.
            if (Callout.ElbowStyle < CalloutElbowStyle.NoElbow || Callout.ElbowStyle > CalloutElbowStyle.ElbowUnderTag)
                throw new Exception();

            var topAnchor = snapAnchorService.GetAnchorMiddlePointOnPage(Callout.TargetAnchors.GetAnchor(0), PageRenderer);
            var leaderEnd = topAnchor + Callout.Leader;

            var texts = this.GetTagTexts();

            var font = this.GetEffectiveFont();
            var borderStyle = this.GetBorderStyle();

            // Anchor lines are drawn first, so borders and tag texts are painted over them.
            RenderAnchorLines(context, leaderEnd);

            CalcTextParams(texts, font, out var maxWidth, out var height);

            var origin = leaderEnd;
            var maxTextIndex = texts.Count - 1;
            var textBlockMargin = measurementUnitsService.MmsToPoints(0.2d * 10);

            // The border size is computed once from the widest text and the first text's height,
            // so every stacked tag gets the same border.
            var borderSize = GetBorderSize(borderStyle, maxWidth, height[0]);
            var calloutWithoutBorder = borderStyle == ReferenceBorderStyle.None &&
                                                 Callout.ElbowStyle != CalloutElbowStyle.ElbowUnderTag;

            // Each text gets its own elbow, border and text at the current origin. The origin then
            // moves along Y to the next block, and the last block leaves the origin where the
            // connecting line ends.
            for (var i = 0; i <= maxTextIndex; i++)
            {
                var elbowEnd = DrawElbow(context, origin);
                var borderPosition = GetBorderOrigin(elbowEnd, borderStyle, borderSize);
                
                var textPosition = GetTextOrigin(borderStyle, borderPosition, borderSize, new Size(maxWidth, height[i]), maxTextIndex > 1);
                if (HasBorder(borderStyle))
                {
                    borderDrawingService.DrawBorder(context, borderStyle, borderPosition, borderSize,
                        Callout.BorderLineStyle,
                        new FillStyle()
                        {
                            Color = Callout.BackgroundColor
                        });
                }

                 context.DrawText(texts[i], textPosition, font, Callout.TextColor, Contracts.HorizontalAlignment.Left,
                    Contracts.VerticalAlignment.Top);

                if (i == maxTextIndex)
                    break;

                // Without a border the step is the mean of the two heights: heights of 10 and 14
                // give 12, plus the block margin. With a border the step is the next text's full
                // height plus the margin.
                var elbowHeight = calloutWithoutBorder ? (height[i] + height[i + 1]) / 2.0 : height[i + 1];
                origin -= new Vector(0, textBlockMargin + elbowHeight);
            }
            // Joins the leader end to the last block's origin so stacked elbows hang from one
            // vertical line; with a single text this line has zero length.
            context.DrawLine(leaderEnd, origin, Callout.LineStyle, PenLineCap.Round, PenLineCap.Round);
        }


        private bool HasBorder(ReferenceBorderStyle borderStyle)
        {
            // ElbowUnderTag removes the border even when a border style is set, so the tag text
            // sits on the elbow line instead.
            return borderStyle != ReferenceBorderStyle.None &&
                   Callout.ElbowStyle != CalloutElbowStyle.ElbowUnderTag;
        }

        private FontStyle GetEffectiveFont()
        {
            // The same choice is made for tag texts, line texts and the text-height sample in
            // ControlPoints.
            return Callout.UseDocumentFont ? Callout.Document.DocumentOptions.FontStyle : Callout.FontStyle;
        }


        private Point DrawElbow(PageCoordsAdapterDrawingContextWrapper context, Point leaderEnd)
        {
            // -1 extends the elbow to the left of the leader end and +1 to the right, by
            // ElbowLength.
            var direction = (Callout.ElbowPosition == CalloutElbowPosition.Left) ? -1 : 1; 
            var elbowEnd = leaderEnd + direction * new Vector(Callout.ElbowLength, 0);

            // The elbow line is drawn for ElbowUnderTag too, where it serves as the line the text
            // sits on.
            if (Callout.ElbowStyle != CalloutElbowStyle.NoElbow)
            {
                context.DrawLine(leaderEnd, elbowEnd, Callout.LineStyle, PenLineCap.Round, PenLineCap.Round);
            }
            // Borders and texts attach to the elbow end only for styles that have a separate
            // elbow; NoElbow and ElbowUnderTag keep them at the leader end.
            return (Callout.ElbowStyle == CalloutElbowStyle.NoElbow || Callout.ElbowStyle == CalloutElbowStyle.ElbowUnderTag) ?
                leaderEnd : elbowEnd;
        }

        private Point GetTextOrigin(ReferenceBorderStyle borderStyle, Point borderOrigin, Size borderSize, Size textSize, bool multiLine)
        {
            Point textPosition;
            var leftPos = Callout.ElbowPosition == CalloutElbowPosition.Left;
            var margin = measurementUnitsService.MmsToPoints(0.1d * 10);
            var textBlockMargin = measurementUnitsService.MmsToPoints(0.2d * 10);

            if (Callout.ElbowStyle == CalloutElbowStyle.ElbowUnderTag)
            {
                var x = ((leftPos) ? -1 : 1);

                // Single-line example with ElbowLength 40 and text width 10: on the right dx is 15
                // and the text spans 15 to 25, centred at 20. On the left dx is 25 and the offset
                // is -25, so it spans -25 to -15, centred at -20.
                var dx = multiLine ? (leftPos ? textBlockMargin + textSize.Width : textBlockMargin) : ((Callout.ElbowLength / 2.0) - x * textSize.Width / 2.0);
                textPosition = borderOrigin + new Vector(x * dx, margin + textSize.Height);
            }
            else if (borderStyle == ReferenceBorderStyle.None)
            {
                // With no border the text sits beside the origin, separated by the block margin on
                // the elbow side, and is raised by half its height.
                var dx = leftPos ? -(textBlockMargin + textSize.Width) : textBlockMargin;
                textPosition = borderOrigin + new Vector(dx, textSize.Height / 2d);
            }
            else if (borderStyle == ReferenceBorderStyle.Underline)
            {
                // Underlined text starts one block margin in from the border origin and sits its
                // height plus the margin above the line.
                textPosition = borderOrigin + new Vector(textBlockMargin, margin + textSize.Height);
            }
            else
            {
                // A triangle whose text is more than half the border's width or height would
                // overflow the centred position, so it is placed near the apex instead, with a
                // quarter of the margin.
                if (borderStyle.IsTriangle() &&
                    (textSize.Height > borderSize.Height * 0.5 || textSize.Width > borderSize.Width * 0.5))
                {
                    // make space for bigger text in triangles
                    margin /= 4.0;
                    var center = new Point(borderOrigin.X + borderSize.Width / 2.0, borderOrigin.Y - borderSize.Height + margin);
                    textPosition = new Point(center.X - textSize.Width / 2.0, center.Y + textSize.Height);
                }
                else
                {
                    // center the text in all other cases
                    var center = new Point(borderOrigin.X + borderSize.Width / 2.0, borderOrigin.Y - borderSize.Height / 2.0);
                    textPosition = new Point(center.X - textSize.Width / 2.0, center.Y + textSize.Height / 2.0);

                    // only for triangle, move text a little bit up
                    if (borderStyle == ReferenceBorderStyle.Triangle)
                        textPosition -= new Vector(0, textSize.Height / 6.0);
                }
            }

            return textPosition;
        }

        private Size GetBorderSize(ReferenceBorderStyle borderStyle, double textWidth, double textHeight)
        {
            // Callouts without a border get an empty size, which GetBorderOrigin and GetTextOrigin
            // also treat as no border.
            var borderSize = new Size(0, 0);
            if (!HasBorder(borderStyle))
                return borderSize;

            if (Callout.BorderAutoSize)
            {
                var textMargin = measurementUnitsService.MmsToPoints(0.2d * 10);
                // Auto size adds a 2 mm margin on every side of the text. Example: with text 30
                // wide and 10 high and a margin m, the box is 30+2m by 10+2m.
                var textSize = new Size(textWidth + textMargin * 2, textHeight + textMargin * 2);
                var autoMaxOfBothDimensions = Math.Max(textSize.Width, textSize.Height);
                if (borderStyle == ReferenceBorderStyle.Underline)
                {
                    borderSize = new Size(textSize.Width, 0);
                }
                else if ((borderStyle == ReferenceBorderStyle.Box ||
                        borderStyle == ReferenceBorderStyle.Oblong ||
                        borderStyle == ReferenceBorderStyle.Flag) &&
                        textSize.Width > textSize.Height)
                {
                    borderSize = new Size(textSize.Width, textSize.Height);
                }
                else
                {
                    borderSize = new Size(autoMaxOfBothDimensions, autoMaxOfBothDimensions);
                }

            }
            else
            {
                // Manual sizes are used as given, except that underlines have no height and
                // equilateral styles are squared to the larger of width and height.
                borderSize = new Size(Callout.BorderWidth, Callout.BorderHeight);
                if (borderStyle == ReferenceBorderStyle.Underline)
                {
                    borderSize = new Size(Callout.BorderWidth, 0);
                }
                else if (borderStyle.IsEquilateral())
                {
                    var maxOfBothDimensions = Math.Max(Callout.BorderWidth, Callout.BorderHeight);
                    borderSize = new Size(maxOfBothDimensions, maxOfBothDimensions);
                }
            }
            return borderSize;
        }

        private Point GetBorderOrigin(Point elbowEnd, ReferenceBorderStyle borderStyle, Size borderSize)
        {
            var point = elbowEnd;
            // The border origin is used as the corner with the larger Y: GetTextOrigin centres
            // text at origin.Y minus half the border height.
            if (!HasBorder(borderStyle))
                return point;

            // For a Gost circle without an elbow, the circle centre is moved from the leader end
            // by half its size along the leader angle, so the leader meets the circle's edge
            // instead of its centre.
            if (borderStyle == ReferenceBorderStyle.CircleGost && Callout.ElbowStyle == CalloutElbowStyle.NoElbow)
            {
                var angle = Vector.AngleBetween(new Vector(1, 0), Callout.Leader)*Math.PI/180;
                return elbowEnd +
                       new Vector((borderSize.Width/2)*Math.Cos(angle), (borderSize.Height/2)*Math.Sin(angle)) -
                       new Vector(borderSize.Width/2, -borderSize.Height/2);
            }

            if (borderStyle == ReferenceBorderStyle.TriangleGost)
            {
                // A Gost triangle is placed entirely on one side of the elbow end, offset by its
                // full height, instead of centred on it.
                point = elbowEnd + new Vector(0, borderSize.Height);
            }
            else
            {
                point = elbowEnd + new Vector(0, borderSize.Height / 2.0);
                if (borderStyle == ReferenceBorderStyle.Triangle)
                {
                    // triangle border is in the center of the area and we need to move it
                    // halfway towards left border (or right) so as the border doesn't go too far
                    var direction = Callout.ElbowPosition == CalloutElbowPosition.Left ? 1 : -1;
                    // direction moves the triangle toward the elbow: right for a left elbow and
                    // left for a right elbow, by the amount the helper returns.
                    var triangleAdj = GetTriangleBorderXPositionAdjustment(Callout, borderSize.Width, borderSize.Height) * direction;
                    point += new Vector(triangleAdj, 0);
                }

            }

            // border is always terminating the elbow line
            if (Callout.ElbowPosition == CalloutElbowPosition.Left)
                point -= new Vector(borderSize.Width, 0);

            return point;
        }

        private double GetTriangleBorderXPositionAdjustment(CalloutDocumentItem callout, double borderWidth, double borderHeight)
        {
            // ortVector points along a triangle side from mid-base toward the apex; after
            // normalizing, it is scaled to half the height.
            var ortVector = new Vector(0.5 * borderWidth, borderHeight);
            ortVector.Normalize();

            var trianglePoint = new Vector(0, -1) + (ortVector * (borderHeight / 2.0));
            // Only the X offset is used, plus half the line thickness. Example: a 20 by 20 border
            // gives the normalized vector (0.447, 0.894), an X of 4.47, and 4.72 with a line
            // thickness of 0.5.
            return trianglePoint.X + callout.LineStyle.Thickness / 2.0;
        }

        /// <inheritdoc/>
        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            InternalRender(wrapper);
            // The transparent hit-test lines are drawn only on screen, never into printed or
            // exported output.
            if (wrapper.IsScreen)
            {
                Point? first = null;
                foreach (var anchor in Callout.TargetAnchors.Anchors)
                {
                    var target = snapAnchorService.GetAnchorMiddlePointOnPage(anchor, PageRenderer);
                    if (!first.HasValue)
                    {
                        // Every hit line runs to the same leader end, taken from anchor 0.
                        first = target + Callout.Leader;
                    }

                    var lineStyle = new LineStyle { Color = Colors.Transparent, Thickness = LeaderHitTestSize };
                    wrapper.DrawLine(PageRenderer.PointOnPageToCanvas(target), PageRenderer.PointOnPageToCanvas(first.Value),
                        lineStyle, PenLineCap.Round, PenLineCap.Round);
                }
            }
        }

        private void UpdateControlLocation()
        {
            // The control sits at the top-left of the anchor-to-leader-end bounds, which leave out
            // tag texts and borders.
            var rect = CalculateBoundsImpl();
            ControlLocation = rect.TopLeft;

            Callout.UpdateAnchorElements();
        }

        private void Callout_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these property names lead to a redraw; any other callout property change is
            // ignored here.
            if (e.PropertyName == "TargetAnchors" ||
                e.PropertyName == "ElbowStyle" ||
                e.PropertyName == "ElbowPosition" ||
                e.PropertyName == "ElbowLength" ||
                e.PropertyName == "FontStyle" ||
                e.PropertyName == "UseDocumentFont" ||
                e.PropertyName == "TextColor" ||
                e.PropertyName == "Leader" ||
                e.PropertyName == "ArrowStyle" ||
                e.PropertyName == "LineStyle" ||
                e.PropertyName == "BorderLineStyle" ||
                e.PropertyName == "BackgroundColor" ||
                e.PropertyName == "Symbol" ||
                e.PropertyName == "SymbolContour" ||
                e.PropertyName == "Prefix" ||
                e.PropertyName == "BorderAutoSize" ||
                e.PropertyName == "BorderWidth" ||
                e.PropertyName == "BorderHeight")
            {
                OnGeometryChanged(true);
            }
        }

        public override void OnSnappingTargetGeometryChanged()
        {
            OnGeometryChanged(true);
        }

        public override ControlPointData[] ControlPoints
        {
            get
            {
                // The point list follows a fixed layout: indices 0 to N-1 are the anchor targets,
                // index N is the leader end, and each anchor with a source then adds symbol,
                // above-text and below-text handles. Example with N = 2: anchors 0 and 1, leader
                // end 2, handles 3 to 5 for anchor 0 and 6 to 8 for anchor 1.
                Point? first = null;
                var result = new List<ControlPointData>();
                var additionalPoints = new List<ControlPointData>();
                var controlPointIndex = Callout.TargetAnchors.Count;

                // The height of a single "0" in the effective font sets how far the text handles
                // sit from the line.
                var textSize = textCachingService.GetFormattedText(
                    "0", GetEffectiveFont(), Colors.Black,
                    Contracts.HorizontalAlignment.Left);
                var lineThickness = measurementUnitsService.MmsToPoints(1);
                // The above-text handle is placed half a text height plus 1 mm from the line; the
                // below-text handle only half a text height.
                var textControlPointYOffset = textSize.Height / 2.0 + lineThickness;
                var symbolControlPointYOffset = textSize.Height / 2.0;

                for (var i = 0; i < Callout.TargetAnchors.Count; i++)
                {
                    var target = snapAnchorService.GetAnchorMiddlePointOnPage(Callout.TargetAnchors.GetAnchor(i), PageRenderer);
                    result.Add(new ControlPointData {Index = i, Location = target});

                    if (!first.HasValue)
                    {
                        first = target + Callout.Leader;
                        // The leader-end handle is added once, with anchor 0, so it always has
                        // index N as ApplyControlPointLocations expects.
                        additionalPoints.Add(new ControlPointData { Index = controlPointIndex++, Location = target + Callout.Leader });
                    }
                    var direction = first - target;
                    var source = Callout.TargetAnchors.GetSource(i);
                    if (source != null)
                    {
                        additionalPoints.Add(new ControlPointData
                        {
                            Index = controlPointIndex++,
                            IsHidden = Callout.Symbol == CalloutSymbol.None,
                            Location = target + direction.Value * source.SymbolReference
                        });
                        additionalPoints.Add(new ControlPointData
                        {
                            Index = controlPointIndex++,
                            IsHidden = string.IsNullOrEmpty(source.TextAboveLine),
                            Location = OrtOffsetPoint(target, direction.Value, source.TextAboveReference, true, textControlPointYOffset)
                        });
                        additionalPoints.Add(new ControlPointData
                        {
                            Index = controlPointIndex++,
                            IsHidden = string.IsNullOrEmpty(source.TextBelowLine),
                            Location = OrtOffsetPoint(target, direction.Value, source.TextBelowReference, false, symbolControlPointYOffset)
                        });
                    }
                }
                result.AddRange(additionalPoints);
                return result.ToArray();
            }
        }

        private Point OrtOffsetPoint(Point location, Vector direction, double reference, bool above, double length)
        {
            // The side flips for left-pointing directions in the same way DrawLineText mirrors its
            // text, so each handle stays on the side where its text is drawn.
            var sign = (above) ? 1 : -1;
            var angle = Vector.AngleBetween(direction, new Vector(1, 0));
            if (angle > 90 || angle <= -90)
                sign = -sign;
            var ort = new Vector(direction.X, direction.Y);
            ort.Normalize();

            ort = VectorGraphicsExtensions.RotateCounterClockwise(ort, sign * Math.PI / 2, length);

            // The handle lies at fraction reference along the full, unnormalized direction from
            // location, then moves sideways by the rotated vector.
            return location + (direction * reference) + ort;
        }

        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            // Positions are worked out relative to anchor 0, since Leader is stored as an offset
            // from it.
            var firstAnchor = (Vector)snapAnchorService.GetAnchorMiddlePointOnPage(Callout.TargetAnchors.GetAnchor(0), PageRenderer);

            var activePoints = points.Where(x => x.Active).ToList();
            foreach (var point in activePoints)
            {
                // The leader end is only moved when it is the sole active point; dragging it
                // together with other points leaves Leader unchanged.
                if (point.Index == Callout.TargetAnchors.Count && activePoints.Count == 1)
                {
                    Callout.Leader = (Vector)point.Location - firstAnchor;
                }
                else if (point.Index < Callout.TargetAnchors.Count && !Callout.IsSnappedItem())
                {
                    if (activePoints.Count() == 1)
                    {
                        // When anchor 0 is dragged alone by an offset d, subtracting d from Leader
                        // keeps the leader end where it was.
                        Callout.Leader -= (Vector)point.Location - firstAnchor;
                    }
                    // The anchors are cloned and assigned back, not changed in place, so the
                    // change goes through the TargetAnchors setter.
                    var result = Callout.TargetAnchors.Clone();
                    // point.Index identifies the anchor being moved.
                    result.GetAnchor(point.Index).AnchorPoint = point.Location;
                    Callout.TargetAnchors = result;
                }
            }
        }

        private Rect CalculateBoundsImpl()
        {
            // The bounds are the union of rectangles from each anchor to the leader end. With no
            // anchors the result is the default empty Rect at the origin.
            Point? first = null;
            var result = new Rect();
            foreach (var anchor in Callout.TargetAnchors.Anchors)
            {
                var anchorMiddlePoint = snapAnchorService.GetAnchorMiddlePointOnPage(anchor, PageRenderer);
                if (!first.HasValue)
                {
                    first = anchorMiddlePoint + Callout.Leader;
                    result = new Rect(anchorMiddlePoint, first.Value);
                }
                else
                {
                    result = Rect.Union(result, new Rect(anchorMiddlePoint, first.Value));
                }
            }
            return result;
        }

        public override Rect GetBounds()
        {
            return CalculateBoundsImpl();
        }

        public override bool IsSnappedToItem(int itemId)
        {
            // Only anchors of the Snap type count; free anchors never match an item id.
            return Callout.TargetAnchors.Anchors.Any(x => x.AnchorType == SnapAnchorType.Snap && x.SnapTargetItemId == itemId);
        }

        //binds every snap anchor and combines the results
        public override SnapAnchorBindingResult CheckBrokenSnaps()
        {
            // With no anchors the result stays None; otherwise it is the bitwise union of every
            // anchor's binding flags.
            var result = SnapAnchorBindingResult.None;
            for (var i = 0; i < Callout.TargetAnchors.Count; i++)
            {
                result |= snapAnchorService.BindSnapAnchor(PageRenderer, Callout.TargetAnchors.GetAnchor(i));
            }
            return result;
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var result = new List<SelectionIndicatorPrimitive>();
                Point? first = null;
                // Each anchor gets one two-point indicator running from its target to the shared
                // leader end.
                for (var i = 0; i < Callout.TargetAnchors.Count; i++)
                {
                    var target = snapAnchorService.GetAnchorMiddlePointOnPage(Callout.TargetAnchors.GetAnchor(i), PageRenderer);
                    if (!first.HasValue)
                    {
                        first = target + Callout.Leader;
                    }

                    result.Add(new SelectionIndicatorPrimitive
                    {
                        Points = new[] { target, first.Value }
                    });
                }
                return result.ToArray();
            }
        }

        public override void UpdateBoundsAndMatrix()
        {
            Bounds = GetBounds();
            var matrix = Matrix.Identity;
            // The matrix only translates to the top-left of the bounds; it has no scale or
            // rotation.
            matrix.Translate(Bounds.Left, Bounds.Top);
            Matrix = matrix;
        }
    }
}
