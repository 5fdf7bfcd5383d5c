/*
 * Lays out and draws an ordinate dimension. A zero anchor fixes a baseline, and every other anchor
 * gets an extension line and a label showing its distance measured along the direction
 * perpendicular to the zero line. The Item setter subscribes to the item, the document options and
 * each anchor's DimensionAnchorInfo. Every change notification ends in OnGeometryChanged, which
 * rebuilds the cached itemsData through UpdateControlPoints: distances, then text sizes, then
 * per-anchor layout. It then recomputes ControlLocation from GetBounds. GetBounds,
 * SelectionIndicators, ControlPoints and Render all read that cache, so they reflect only the last
 * rebuild.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Media;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Dimensions.Ordinate
{
    internal class OrdinateDimensionsItemRenderer : DrawingItemRendererBase
    {
        /// <summary>
        /// Padding added on every side of the measured label text in GetDistanceData, so both
        /// dimensions grow by 8; a 20x8 measurement becomes 28x16.
        /// </summary>
        public static readonly double TextSpace = 4;

        private OrdinateDimensionsItem item;

        /// <summary>
        /// One entry per itemsData entry, rebuilt at the end of UpdateControlPoints; the
        /// ControlPoints getter hands out a copy of this array.
        /// </summary>
        private ControlPointData[] controlPoints = new ControlPointData[0];

        /// <summary>
        /// Layout cache, replaced wholesale by FillItemsData and kept sorted by ascending
        /// Dimension; it stays empty while the item has no zero anchor.
        /// </summary>
        private List<AnchorItemData> itemsData = new List<AnchorItemData>();

        /// <summary>
        /// Maps each subscribed DimensionAnchorInfo to the anchor it came from. A key is present
        /// exactly while InfoPropertyChanged is attached to it, which keeps subscriptions and
        /// unsubscriptions balanced.
        /// </summary>
        private Dictionary<DimensionAnchorInfo, SnapAnchor> subscribedAnchors = new Dictionary<DimensionAnchorInfo, SnapAnchor>(new DefaultEqualityComparer<DimensionAnchorInfo>());

        /// <summary>
        /// These imports are filled by composition after construction; the Item setter run by the
        /// constructor does not touch them, and the layout code that does runs later.
        /// </summary>
        [Import] private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
        [Import] private Contracts.IArrowDrawingService arrowDrawingService;
        [Import] private ISnapAnchorService snapAnchorService;

        public OrdinateDimensionsItemRenderer(OrdinateDimensionsItem item, Contracts.IDrawingPageRenderer pageRenderer)
            : base(item, pageRenderer)
        {
            // Going through the property attaches all event handlers; the layout itself waits for
            // OnRendererInitialized or OnDocumentInitialized.
            Item = item;
        }

        public override void OnRendererInitialized()
        {
            // Before the document is initialized the layout is skipped here; OnDocumentInitialized
            // performs it once the document is ready.
            if (PageRenderer.DocumentInitialized)
            {
                OnGeometryChanged(true);
            }
        }

        public override void OnDocumentInitialized()
        {
            base.OnDocumentInitialized();

            OnGeometryChanged(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Assigning null runs the setter's detach branch, removing the item,
                // document-option and anchor-info handlers before the base disposal.
                Item = null;
            }

            base.Dispose(disposing);
        }

        public override DrawingDocumentItem DrawingItem
        {
            get
            {
                return Item;
            }
        }

        public OrdinateDimensionsItem Item
        {
            get
            {
                return item;
            }
            private set
            {
                // Reassigning the same item returns early, so its handlers are not detached and
                // attached again.
                if (Helper.Equals(item, value))
                {
                    return;
                }

                if (item != null)
                {
                    item.PropertyChanged -= ItemPropertyChanged;
                    item.Document.DocumentOptions.PropertyChanged -= DocumentOptionsPropertyChanged;
                    // The keys are copied first because RemoveAnchorInfo removes entries from the
                    // dictionary being enumerated.
                    foreach (DimensionAnchorInfo info in subscribedAnchors.Keys.ToArray())
                    {
                        RemoveAnchorInfo(info);
                    }
                }

                item = value;

                if (item != null)
                {
                    item.PropertyChanged += ItemPropertyChanged;
                    item.Document.DocumentOptions.PropertyChanged += DocumentOptionsPropertyChanged;
                    foreach (SnapAnchor anchor in item.DimensionAnchors)
                    {
                        // AddAnchorInfo ignores an info that is already subscribed, so anchors
                        // sharing one info object produce a single subscription.
                        AddAnchorInfo(anchor, item.GetDimensionAnchorInfo(anchor));
                    }
                }
            }
        }

        private void AddAnchorInfo(SnapAnchor anchor, DimensionAnchorInfo info)
        {
            // The first anchor registered for an info keeps the entry; later ones neither replace
            // it nor add a second handler.
            if (subscribedAnchors.ContainsKey(info))
            {
                return;
            }

            subscribedAnchors.Add(info, anchor);
            info.PropertyChanged += InfoPropertyChanged;
        }

        private void RemoveAnchorInfo(DimensionAnchorInfo info)
        {
            // Remove returns false for an info that was never added, and in that case no handler
            // is detached.
            if (!subscribedAnchors.Remove(info))
            {
                return;
            }

            info.PropertyChanged -= InfoPropertyChanged;
        }

        /// <summary>
        /// Reconciles the subscriptions with the current anchor list. Infos whose anchor the item
        /// no longer contains are removed first, then infos for newly added anchors are subscribed.
        /// It runs when DimensionAnchors changes.
        /// </summary>
        private void UpdateAnchorPresenters()
        {
            // Enumerates a copy because RemoveAnchorInfo mutates subscribedAnchors.
            foreach (KeyValuePair<DimensionAnchorInfo, SnapAnchor> pair in subscribedAnchors.ToArray())
            {
                if (!Item.ContainsAnchor(pair.Value))
                {
                    RemoveAnchorInfo(pair.Key);
                }
            }
            foreach (SnapAnchor anchor in Item.DimensionAnchors)
            {
                DimensionAnchorInfo info = Item.GetDimensionAnchorInfo(anchor);
                if (!subscribedAnchors.ContainsKey(info))
                {
                    AddAnchorInfo(anchor, info);
                }
            }
        }

        /// <summary>
        /// Starts from a zero-size rectangle at the zero anchor's page point, or Rect.Empty without
        /// one, and grows it to include every laid-out anchor position. Any exception yields a
        /// zero-size rectangle at the origin instead.
        /// </summary>
        public override System.Windows.Rect GetBounds()
        {
            try
            {
                System.Windows.Rect targetBoundingBox = Item.ZeroDimensionAnchor != null ?
                    new System.Windows.Rect(snapAnchorService.GetAnchorPointsOnPage(Item.ZeroDimensionAnchor, PageRenderer).First(), new System.Windows.Size()) :
                    System.Windows.Rect.Empty;

                // Rect is a struct, so the lambda unions into its own copy and must return it for
                // Aggregate to carry the result forward.
                targetBoundingBox = itemsData.Aggregate(targetBoundingBox, (rect, data) =>
                {
                    rect.Union(data.Data.AnchorPosition.ToWindowsPoint());
                    return rect;
                });

                return targetBoundingBox;
            }
            catch (Exception)
            {
                return new System.Windows.Rect();
            }
        }

        public override Contracts.SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                // Gives one four-point path per anchor, plus a final primitive joining all Ap
                // points, which lie along the dimension line.
                IEnumerable<Contracts.SelectionIndicatorPrimitive> result = itemsData.SelectMany(d => GetSelectionIndicatorPrimitive(d).ToArray());

                Contracts.SelectionIndicatorPrimitive helper = new Contracts.SelectionIndicatorPrimitive
                {
                    Points = itemsData.Select(d => d.Ap.ToWindowsPoint()).ToArray()
                };

                return result.Union(new[] { helper }).ToArray();
            }
        }

        /// <summary>
        /// Yields a single primitive that follows the same P1-P2-P3-P4 path Render strokes as the
        /// extension line.
        /// </summary>
        private IEnumerable<Contracts.SelectionIndicatorPrimitive> GetSelectionIndicatorPrimitive(AnchorItemData data)
        {
            Contracts.SelectionIndicatorPrimitive dim = new Contracts.SelectionIndicatorPrimitive
            {
                Points = new[] { data.P1.ToWindowsPoint(), data.P2.ToWindowsPoint(), data.P3.ToWindowsPoint(), data.P4.ToWindowsPoint() }
            };
            yield return dim;
        }

        public override ControlPointData[] ControlPoints
        {
            get
            {
                return controlPoints.ToArray();
            }
        }

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
        }

        private void InfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to the anchor list needs the info subscriptions reconciled before the
            // layout is rebuilt; every other property change only triggers the rebuild.
            if (e.PropertyName == nameof(OrdinateDimensionsItem.DimensionAnchors))
            {
                UpdateAnchorPresenters();
            }
            OnGeometryChanged(true);
        }

        private void DocumentOptionsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        /// <summary>
        /// Order matters: UpdateControlPoints refreshes itemsData, and UpdateControlLocation reads
        /// it through GetBounds.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            
            UpdateControlPoints();
            UpdateControlLocation();
        }

        protected override void UpdateControlPoints()
        {
            // When there is no zero anchor nothing is laid out, so itemsData and the control
            // points end up empty.
            itemsData.Clear();
            SnapAnchor zeroAnchor = Item.ZeroDimensionAnchor;
            if (zeroAnchor != null)
            {
                System.Windows.Vector lineDirection = Item.ZeroLineDirection;
                // The zero anchor's page point, moved ZeroLineLength along ZeroLineDirection; for
                // example (10,10) with direction (0,1) and length 5 gives (10,15). Every anchor's
                // distance is measured from this point along dimensionDirection.
                System.Windows.Vector lineP0 = snapAnchorService.GetAnchorPointsOnPageAsVector(zeroAnchor, PageRenderer).First() + lineDirection * Item.ZeroLineLength;
                System.Windows.Vector dimensionDirection = lineDirection.Perpendicular();

                // The pipeline runs in a fixed order: distinct distances, then the widest label on
                // each side, then per-anchor geometry that needs both results.
                List<DistanceData> distanceList = GetDistinctDistanceList(lineP0, dimensionDirection);
                double rightSideMaxTextHeight;
                double leftSideMaxTextHeight;
                FindMaxTextDimensions(distanceList, lineP0, dimensionDirection, out rightSideMaxTextHeight, out leftSideMaxTextHeight);
                FillItemsData(distanceList, lineP0, dimensionDirection, rightSideMaxTextHeight, leftSideMaxTextHeight);
            }

            // Control point indexes follow the sorted itemsData order, and each location is the
            // anchor's own page position.
            controlPoints = itemsData.Select((d, i) => new ControlPointData()
            {
                Location = d.Data.AnchorPosition.ToWindowsPoint(),
                Index = i,
            }).ToArray();

            OnControlPointsChanged();
        }

        /// <summary>
        /// Splits anchors by the sign of the cross product between dimensionDirection and the
        /// anchor's offset from lineP0; a zero product counts as the right side. For each side it
        /// keeps the largest TextSize.X, the padded label width.
        /// </summary>
        private void FindMaxTextDimensions(List<DistanceData> distanceList, System.Windows.Vector lineP0, System.Windows.Vector dimensionDirection, out double rightSideMaxTextHeight, out double leftSideMaxTextHeight)
        {
            rightSideMaxTextHeight = 0;
            leftSideMaxTextHeight = 0;
            foreach (DistanceData data in distanceList)
            {
                System.Windows.Vector target = data.AnchorPosition - lineP0;
                if (System.Windows.Vector.CrossProduct(dimensionDirection, target) >= 0)
                {
                    rightSideMaxTextHeight = Math.Max(rightSideMaxTextHeight, data.TextSize.X);
                }
                else
                {
                    leftSideMaxTextHeight = Math.Max(leftSideMaxTextHeight, data.TextSize.X);
                }
            }

        }

        /// <summary>
        /// Lays anchors out outward from the zero anchor in two passes. The first pass walks toward
        /// larger dimensions, the second toward smaller ones. Each pass carries the left and right
        /// offsets returned by the previous anchor, so every label is pushed clear of the one
        /// placed before it. The zero anchor is computed in both passes but kept only from the
        /// first.
        /// </summary>
        private void FillItemsData(List<DistanceData> distanceList,System.Windows.Vector lineP0,System.Windows.Vector dimensionDirection,double rightSideMaxTextHeight,double leftSideMaxTextHeight)
        {
            List<AnchorItemData> itemsData = new List<AnchorItemData>();
            // The distance list always contains the zero anchor, because GetDistinctDistanceList
            // never drops it.
            int indexZero = distanceList.FindIndex(i => i.Anchor == Item.ZeroDimensionAnchor);
            // The starting offsets are extreme enough that the first anchor's Max never picks
            // them, and halved so subtracting a dimension from them stays finite.
            double rightOffset = double.MinValue / 2;
            double leftOffset = double.MinValue / 2;
            for (int i = indexZero; i < distanceList.Count; i++)
            {
                DistanceData data = distanceList[i];
                AnchorItemData itemData = GetAnchorData(data, lineP0, dimensionDirection, rightSideMaxTextHeight, leftSideMaxTextHeight, rightOffset, leftOffset, true);
                rightOffset = itemData.RightOffset;
                leftOffset = itemData.LeftOffset;
                itemsData.Add(itemData);
            }
            // Mirrors the first pass: very large starting offsets, so Min in GetAnchorData ignores
            // them for the first anchor.
            rightOffset = double.MaxValue / 2;
            leftOffset = double.MaxValue / 2;
            for (int i = indexZero; i >= 0; i--)
            {
                DistanceData data = distanceList[i];
                AnchorItemData itemData = GetAnchorData(data, lineP0, dimensionDirection, rightSideMaxTextHeight, leftSideMaxTextHeight, rightOffset, leftOffset, false);

                rightOffset = itemData.RightOffset;
                leftOffset = itemData.LeftOffset;
                if (i != indexZero)
                {
                    itemsData.Add(itemData);
                }
            }
            // Ascending Dimension order is what Render relies on to draw arrows between
            // neighbours.
            this.itemsData = itemsData.OrderBy(i => i.Data.Dimension).ToList();
        }

        /// <summary>
        /// Computes one anchor's extension-line path and label placement. The label may slide along
        /// the dimension line by tmpOffset to clear the previous label. The returned offsets mark
        /// how far this anchor reserves space on each side, for the next call in the same pass.
        /// </summary>
        private AnchorItemData GetAnchorData(DistanceData data,System.Windows.Vector lineP0,System.Windows.Vector dimensionDir,double rightSideMaxTextLenght,double leftSideMaxTextLenght,double rightSideGlobalOffset,double leftSideGlobalOffset,bool toPlus)
        {
            double dimension = data.Dimension;
            System.Windows.Vector anchorPosition = data.AnchorPosition;

            // The unshifted point on the dimension line at this anchor's distance; towards runs
            // from the anchor to it.
            System.Windows.Vector lineOrigin = lineP0 + dimensionDir * dimension;

            System.Windows.Vector towards = lineOrigin - anchorPosition;
            double towardsLength = towards.Length;
            // When the anchor sits on the dimension line the direction is undefined, so a fixed
            // perpendicular of dimensionDir is used instead.
            System.Windows.Vector towardsNormalized = towardsLength <= OrdinateDimensionsItem.Epsilon ? -dimensionDir.Perpendicular() : towards / towardsLength;
            System.Windows.Vector p1 = anchorPosition + towardsNormalized * Item.ExtensionLinesOffset;

            // The side is decided from the anchor's position relative to lineOrigin and picks
            // which side's widest label and running offset apply.
            bool isRighSide = System.Windows.Vector.CrossProduct(dimensionDir, -towards) > 0;

            double maxText;
            double offset;
            double otherOffset;
            if (isRighSide)
            {
                maxText = rightSideMaxTextLenght;
                offset = rightSideGlobalOffset;
                otherOffset = leftSideGlobalOffset;
            }
            else
            {
                maxText = leftSideMaxTextLenght;
                offset = leftSideGlobalOffset;
                otherOffset = rightSideGlobalOffset;
            }

            double dimensionLineWidth = Item.DimensionLineStyle.Thickness / 2;
            double extensionLineWidth = Item.ExtensionLineStyle.Thickness / 2;
            double textSpace = data.TextSize.Y / 2;
            // The usable extension length past the anchor gap, clamped at zero. Example:
            // towardsLength 30 and ExtensionLinesOffset 2 give 28.
            double targetForward = towardsLength - Item.ExtensionLinesOffset;
            if (targetForward < 0)
            {
                targetForward = 0;
            }
            // Room reserved beyond the dimension line for the widest label on this side. If it
            // does not fit, it drops to 0. Example: thickness 1 and maxText 20 give 20.5, which
            // fits in 28.
            double textLeftLength = dimensionLineWidth + maxText;
            if (textLeftLength > targetForward)
            {
                textLeftLength = 0;
            }
            // Adding the transition, e.g. 3, gives 23.5; the total is capped at targetForward. The
            // break point lies that far back from lineOrigin toward the anchor, and there the line
            // turns toward the shifted label.
            double textTransitionLength = textLeftLength + Item.ExtentionLineTextTransition;
            if (textTransitionLength > targetForward)
            {
                textTransitionLength = targetForward;
            }
            System.Windows.Vector breakPoint = lineOrigin - towardsNormalized * textTransitionLength;

            // remX is the clearance against the previous label on the same side, and remY the
            // clearance against the opposite side, which must also allow half the text height.
            double remX = extensionLineWidth;
            double remY = Math.Max(textSpace, extensionLineWidth);

            double rem;
            double rem2;
            double tmpOffset;
            if (toPlus)
            {
                // Shift is the largest of 0 and the amounts needed to clear both running offsets.
                // Example: dimension 10, same-side offset 11, other offset 5, remX 0.5, remY 4
                // give max(0, 1.5, -1) = 1.5. The label sits at 11.5, with new offsets 12 and
                // 15.5.
                tmpOffset = Helper.Max(0, offset - dimension + remX, otherOffset - dimension + remY);
                rem = dimension + tmpOffset + remX;
                rem2 = dimension + tmpOffset + remY;
            }
            else
            {
                // The downward pass mirrors this with Min and subtraction, so shifts are zero or
                // negative and labels move toward smaller dimensions.
                tmpOffset = Helper.Min(0, offset - dimension - remX, otherOffset - dimension - remY);
                rem = dimension + tmpOffset - remX;
                rem2 = dimension + tmpOffset - remY;
            }

            // Ap is this shifted point on the dimension line. Point3 is textLeftLength back toward
            // the anchor, point4 is ExtensionLinesGap beyond the line, and the text centre sits
            // half a label width past point4.
            System.Windows.Vector textPos = lineP0 + dimensionDir * (dimension + tmpOffset);
            System.Windows.Vector point3 = textPos - towardsNormalized * textLeftLength;
            System.Windows.Vector point4 = textPos + towardsNormalized * Item.ExtensionLinesGap;
            System.Windows.Vector textIndent = point4 + towardsNormalized * (data.TextSize.X / 2);

            return new AnchorItemData()
            {
                Data = data,
                P1 = p1,
                P2 = breakPoint,
                P3 = point3,
                P4 = point4,
                TextPos = textIndent,
                TextDirection = towardsNormalized,
                Ap = textPos,
                LeftOffset = isRighSide ? rem2 : rem,
                RightOffset = isRighSide ? rem : rem2
            };
        }

        /// <summary>
        /// Sorts anchors by signed distance and drops those whose distance is within epsilon of
        /// zero or of the last kept entry; the zero anchor is always kept. Epsilon follows the
        /// display precision, e.g. precision 2 gives 0.01. The negated comparisons also treat a NaN
        /// distance as zero or duplicate.
        /// </summary>
        private List<DistanceData> GetDistinctDistanceList(System.Windows.Vector lineP0, System.Windows.Vector lineDirection)
        {
            DistanceData[] distinctList = GetDistanceList(lineP0, lineDirection).OrderBy((t) => t.Dimension).ToArray();
            List<DistanceData> result = new List<DistanceData>();
            DistanceData prev = null;
            double epsilon = 1 / Math.Pow(10, dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Item.ValuePrecision, Item.Document));
            foreach (DistanceData data in distinctList)
            {
                bool isZeroOrDuplicate = !(Math.Abs(data.Dimension) > epsilon) ||
                    (prev != null && !(Math.Abs(prev.Dimension - data.Dimension) > epsilon));
                if (isZeroOrDuplicate && Item.ZeroDimensionAnchor?.Equals(data.Anchor) != true)
                {
                    continue;
                }
                prev = data;
                result.Add(data);
            }
            return result;
        }

        private IEnumerable<DistanceData> GetDistanceList(System.Windows.Vector lineP0, System.Windows.Vector lineDirection)
        {
            // The zero anchor goes first so it is measured with the same projection as the others.
            List<DistanceData> distanceList = new List<DistanceData>()
            {
                GetDistanceData(lineP0, lineDirection, Item.ZeroDimensionAnchor)
            };
            distanceList.AddRange(Item.DimensionAnchors.Select((anchor) => GetDistanceData(lineP0, lineDirection, anchor)));
            return distanceList;
        }

        private DistanceData GetDistanceData(System.Windows.Vector lineP0, System.Windows.Vector lineDirection, SnapAnchor anchor)
        {
            System.Windows.Vector anchorLocation = snapAnchorService.GetAnchorPointsOnPageAsVector(anchor, PageRenderer).First();
            // WPF Vector multiplication is the dot product, so this is the signed distance of the
            // anchor along lineDirection.
            double dimensionOnPage = (anchorLocation - lineP0) * lineDirection;
            // Page distance converted into the content units of the renderer the zero anchor
            // targets, or used unchanged when there is no such renderer.
            double displayDimension = GetAnchorsDimension(dimensionOnPage);
            System.Windows.Vector textMaxSize = GetTextSize(displayDimension, GetSafeToleranceInfo(anchor));
            textMaxSize = new System.Windows.Vector(textMaxSize.X + TextSpace * 2, textMaxSize.Y + TextSpace * 2);
            return new DistanceData(anchor, anchorLocation, dimensionOnPage, displayDimension, textMaxSize);
        }

        private DimensionAnchorInfo GetSafeToleranceInfo(SnapAnchor anchor)
        {
            // The zero anchor gets a fresh default info instead of the item's per-anchor tolerance
            // data.
            if (Item.ZeroDimensionAnchor?.Equals(anchor) == true)
            {
                return new DimensionAnchorInfo();
            }
            return Item.GetDimensionAnchorInfo(anchor);
        }

        private double GetAnchorsDimension(double dimensionOnPage)
        {
            IDrawingItemRenderer targetRenderer = snapAnchorService.GetAnchorTargetRenderer(PageRenderer, Item.ZeroDimensionAnchor);
            if (targetRenderer == null)
            {
                return dimensionOnPage;
            }
            return targetRenderer.DistanceOnPageToItemContent(dimensionOnPage);
        }

        private System.Windows.Vector GetTextSize(double displayDimension,DimensionAnchorInfo info)
        {
            System.Windows.Vector dummy1;
            System.Windows.Vector dummy2;
            System.Windows.Vector dummy3;
            // Only the overall text size is used; the three extra measurements are discarded.
            return dimensionValueTextRenderingHelper.MeasureDimension(GetMeasureDrawParameters(displayDimension, info), out dummy1, out dummy2, out dummy3);
        }

        /// <summary>
        /// Builds the parameters used both to measure the labels in GetDistanceData and to draw
        /// them in Render, so the drawn text matches the size reserved for it. The value is
        /// absolute, so negative ordinates are shown without a sign.
        /// </summary>
        private DimensionValueTextRenderingHelper.DrawParameters GetMeasureDrawParameters(double displayDimension, DimensionAnchorInfo info)
        {
            return new DimensionValueTextRenderingHelper.DrawParameters
            {
                Value = Math.Abs(displayDimension),
                Precision = dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Item.ValuePrecision, Item.Document),
                Prefix = Item.TextPrefix,
                Suffix = Item.TextSuffix,
                Unit = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Item.Units, Item.UseDocumentUnits, Item.Document),
                ShowUnits = Item.ShowUnitNames,
                ToleranceType = info.ToleranceType,
                PositiveTolerance = info.PositiveTolerance,
                NegativeTolerance = info.NegativeTolerance,
                TolerancePrecision = dimensionValueTextRenderingHelper.GetEffectiveTolerancePrecision(Item.TolerancePrecision, Item.Document),
                ShowDuals = Item.ShowDualUnits,
                DualUnit = dimensionValueTextRenderingHelper.GetEffectveDualUnits(Item.DualUnits, Item.UseDocumentDualUnits, Item.Document),
                DualPrecision = dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(Item.DualValuePrecision, Item.Document),
                DualTolerancePrecision = dimensionValueTextRenderingHelper.GetEffectiveDualTolerancePrecision(Item.DualTolerancePrecision, Item.Document),
                ShowAdditionalText = false,
                AdditionalText = string.Empty,
                Separator = Item.Document.DocumentOptions.DecimalSeparator,
                Font = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Item.FontStyle, Item.UseDocumentFont, Item.Document),
                ToleranceFont = dimensionValueTextRenderingHelper.GetEffectiveFontStyle(Item.ToleranceFontStyle, Item.ToleranceUseDocumentFont, Item.Document),
                RemoveLeadingZeros = Item.Document.DocumentOptions.RemoveLeadingZeros,
            };
        }

        private void UpdateControlLocation()
        {
            System.Windows.Rect bounds = GetBounds();
            // The control location is the top-left corner of the current bounds, which depend on
            // itemsData being rebuilt first.
            ControlLocation = bounds.TopLeft;
        }

        /// <summary>
        /// Writes fresh page points into the stored AnchorPoint of every anchor from the snap
        /// service, then rebuilds the layout.
        /// </summary>
        public override void OnSnappingTargetGeometryChanged()
        {
            if (Item.ZeroDimensionAnchor != null)
            {
                Item.ZeroDimensionAnchor.AnchorPoint = snapAnchorService.GetAnchorPointsOnPage(Item.ZeroDimensionAnchor, PageRenderer).First();
            }
            foreach (SnapAnchor anchor in Item.DimensionAnchors)
            {
                anchor.AnchorPoint = snapAnchorService.GetAnchorPointsOnPage(anchor, PageRenderer).First();
            }

            OnGeometryChanged(true);
        }

        public override bool IsSnappedToItem(int itemId)
        {
            // The zero anchor matches by target id alone; other anchors match only when they are
            // of type Snap.
            return (Item.ZeroDimensionAnchor != null && Item.ZeroDimensionAnchor.SnapTargetItemId == itemId) ||
                Item.DimensionAnchors.Any(a => a.AnchorType == SnapAnchorType.Snap && a.SnapTargetItemId == itemId);
        }

        public override SnapAnchorBindingResult CheckBrokenSnaps()
        {
            // The binding results of all anchors are OR-ed together, and duplicated anchors are
            // removed only after every anchor has been bound.
            SnapAnchorBindingResult result = snapAnchorService.BindSnapAnchor(PageRenderer, Item.ZeroDimensionAnchor);
            foreach (SnapAnchor anchor in Item.DimensionAnchors)
            {
                result |= snapAnchorService.BindSnapAnchor(PageRenderer, anchor);
            }
            Item.RemoveDuplicatedAnchors();
            return result;
        }

        /// <summary>
        /// Draws the dimension in its styles. On screen it then repeats the same geometry into a
        /// second stream with 15-wide lines and text in HitTestColor, for hit testing.
        /// </summary>
        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            StreamGeometryWrapper strokeGeometry = wrapper.CreatePageCoordsStreamGeometry(PageRenderer);

            PageCoordsAdapterDrawingContextWrapper pageWrapper = wrapper.GetInPageCoordsWrapper(PageRenderer,ComponentCompositionService);

            Render(pageWrapper, strokeGeometry, Item.DimensionLineStyle, Item.ExtensionLineStyle,Item.TextColor,Item.ToleranceTextColor);

            if (wrapper.IsScreen)
            {
                StreamGeometryWrapper hitTestGeometry = wrapper.CreatePageCoordsStreamGeometry(PageRenderer);
                Render(pageWrapper, hitTestGeometry, new LineStyle()
                {
                    Color = HitTestColor,
                    Thickness = 15
                }, new LineStyle()
                {
                    Color = HitTestColor,
                    Thickness = 15
                }, HitTestColor, HitTestColor);
            }
        }

        /// <summary>
        /// The extension-line paths of all anchors go into one geometry that is stroked once.
        /// Labels follow, then arrows between consecutive Ap points in sorted order.
        /// </summary>
        protected void Render(PageCoordsAdapterDrawingContextWrapper context, StreamGeometryWrapper extensionLinesStream, LineStyle dimensionLinesStyle, LineStyle extensionLinesStyle,Color valueColor, Color toleranceColor)
        {
            foreach (AnchorItemData itemData in itemsData)
            {
                extensionLinesStream.BeginFigure(itemData.P1.ToWindowsPoint(), false, false);
                extensionLinesStream.LineTo(itemData.P2.ToWindowsPoint(), true, false);
                extensionLinesStream.LineTo(itemData.P3.ToWindowsPoint(), true, false);
                extensionLinesStream.LineTo(itemData.P4.ToWindowsPoint(), true, false);
            }
            extensionLinesStream.Draw(extensionLinesStyle, null);

            foreach (AnchorItemData item in itemsData)
            {
                dimensionValueTextRenderingHelper.DrawDimension(
                    context,
                    GetMeasureDrawParameters(item.Data.DisplayDimension, GetSafeToleranceInfo(item.Data.Anchor)),
                    item.TextPos,
                    item.TextDirection,false,valueColor,toleranceColor);
            }


            if (itemsData.Count > 1)
            {
                AnchorItemData prevData = itemsData.First();
                foreach (AnchorItemData nextData in itemsData.Skip(1))
                {
                    System.Windows.Point point1;
                    System.Windows.Point point0;
                    // Start and end are swapped so point0 is always the end nearer the zero
                    // anchor. Example: for dimensions -10, 0, 10 the arrows run 0 to -10 and 0 to
                    // 10.
                    if (nextData.Data.Anchor == Item.ZeroDimensionAnchor || nextData.Data.Dimension < 0)
                    {
                        point1 = prevData.Ap.ToWindowsPoint();
                        point0 = nextData.Ap.ToWindowsPoint();
                    }
                    else
                    {
                        point0 = prevData.Ap.ToWindowsPoint();
                        point1 = nextData.Ap.ToWindowsPoint();
                    }
                    arrowDrawingService.DrawArrowLine(context, Item.ArrowStyle, point0, point1, dimensionLinesStyle);
                    // The arrow line is drawn in page coordinates, while the head is drawn on the
                    // underlying context with points converted to canvas coordinates.
                    arrowDrawingService.DrawArrowHead(context.RealContext, Item.ArrowStyle, PageRenderer.PointOnPageToCanvas(point0), PageRenderer.PointOnPageToCanvas(point1), dimensionLinesStyle);
                    prevData = nextData;
                }
            }
        }

        /// <summary>
        /// Per-anchor layout result: P1 to P4 form the extension path, TextPos and TextDirection
        /// place the label, and Ap is the label's point on the dimension line. The offsets carry
        /// the space reserved on each side to the next anchor in a pass.
        /// </summary>
        public class AnchorItemData
        {
            public DistanceData Data { get; set; }
            public System.Windows.Vector P1 { get; set; }
            public System.Windows.Vector P2 { get; set; }
            public System.Windows.Vector P3 { get; set; }
            public System.Windows.Vector P4 { get; set; }
            public System.Windows.Vector TextPos { get; set; }
            public System.Windows.Vector TextDirection { get; set; }
            public System.Windows.Vector Ap { get; set; }
            public double RightOffset { get; set; }
            public double LeftOffset { get; set; }
        }

        /// <summary>
        /// Immutable per-anchor measurement: page position, signed page distance, converted display
        /// value and padded text size, where X is the width along the text direction.
        /// </summary>
        public class DistanceData : Tuple<SnapAnchor, System.Windows.Vector, double, double, System.Windows.Vector>
        {
            public DistanceData(SnapAnchor anchor, System.Windows.Vector anchorPosition, double dimension, double displayDimension, System.Windows.Vector textSize) : base(anchor, anchorPosition, dimension, displayDimension, textSize) { }

            public SnapAnchor Anchor { get { return Item1; } }
            public System.Windows.Vector AnchorPosition { get { return Item2; } }
            public double Dimension { get { return Item3; } }
            public double DisplayDimension { get { return Item4; } }
            public System.Windows.Vector TextSize { get { return Item5; } }
        }
    }
}
