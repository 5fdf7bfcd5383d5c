/*
 * Shows a preview of design changes on a board by creating indication items through the board
 * indication service and then animating them from a single WinForms timer. ShowChangesPreview
 * replaces any earlier preview for the same board context. It turns each DesignChangeItem into
 * BoardChangeIndicationItem wrappers, stores them per board in a dictionary and starts the timer.
 * Each 100 ms tick walks all stored boards and, by change type, either blinks an item's visibility
 * or moves it from its old to its new location; other types stay still. Removing a board's preview
 * takes its items back out of the indication service, and CancelAllChangePreviews does this for
 * every board.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    /// <summary>
    /// Exported through MEF as IChangeIndicationService. The three [Import] fields below are set
    /// only when the instance is created through composition, and every public method relies on
    /// them.
    /// </summary>
    [Export(typeof(IChangeIndicationService))]
    internal class ChangeIndicationService : IChangeIndicationService
    {
        /// <summary>
        /// Stores change indication data and indexes it by board context objects.
        /// </summary>
        private Dictionary<object, BoardChangeIndicationData> _changeIndicationDataForBoards = new Dictionary<object, BoardChangeIndicationData>();

        /// <summary>
        /// Used as a frame update millisecond counter.
        /// </summary>
        private Stopwatch _lastIndicationUpdateFrameStopwatch = new Stopwatch();
        /// <summary>
        /// Created on the first ShowChangesPreview call and reused afterwards. It is stopped while
        /// a preview is rebuilt and started again once the new items exist.
        /// </summary>
        private Timer _indicationBlinkTimer;

        [Import]
        private IBoardIndicationService _boardIndicationService;
        [Import]
        private IBoardGeometryService _boardGeometryService;
        [Import]
        private IUiService _uiService;

        /// <summary>
        /// The dictionary indexer throws if the board has no entry, so callers pass only keys that
        /// are already present.
        /// </summary>
        private void RemoveIndicationForBoard(object boardContext)
        {
            var indicationData = _changeIndicationDataForBoards[boardContext];

            if (indicationData.IndicationItems != null)
            {
                foreach (var item in indicationData.IndicationItems)
                {
                    _boardIndicationService.RemoveIndicationItem(item.IndicationItem);
                }

                indicationData.IndicationItems = null;
            }

            _changeIndicationDataForBoards.Remove(boardContext);
        }

        /// <summary>
        /// Builds the wrappers for a single change: one item for a board outline change, otherwise
        /// one item per affected designator. Each item gets its material here and, where a board
        /// object or movement is known, its first placement. Each wrapper keeps the data set its
        /// objects were looked up in.
        /// </summary>
        private BoardChangeIndicationItem[] CreateIndicationItemsForChange(object boardContext, DesignChangeItem change, IDesignData oldData, IDesignData newData)
        {
            var boardIndicationItems = new List<BoardIndicationItem>();

            IDesignData dataToUse = null;
            uint itemColor = (0xff00ff);
            double itemScaling = 1.0;
            double itemEmissiveColor = 0.5;

            switch (change.ChangeType)
            {
                //Board Outline Change
                case DataChangeType.BoardOutlineChanged:
                    dataToUse = newData;
                    boardIndicationItems.Add(_boardIndicationService.CreateIndicationItemForBoardOutline(boardContext, newData.BoardOutline));

                    // The outline uses an emissive value of 0.4 instead of the itemEmissiveColor
                    // default.
                    _boardIndicationService.SetIndicationItemMaterial(boardIndicationItems[0], 0xff00ff, 0.4);

                    break;

                //Component, Net or Pin change
                default:
                    // Any change type not listed here that is also not an outline change ends in
                    // an exception. The caller skips ProductVariantChanged before it gets here.
                    switch (change.ChangeType)
                    {
                        case DataChangeType.Deleted:
                        case DataChangeType.Modified:
                        case DataChangeType.ObjectSwap:
                        case DataChangeType.PartialSystemReuse:
                            dataToUse = newData;
                            break;
                        case DataChangeType.New:
                            // New objects are looked up in newData, with their own
                            // scaling and emissive values. For a Component the scale is 1.2.
                            dataToUse = newData;
                            itemColor = (0xff00ff);
                            itemScaling = (change.ObjectType == DataChangeObjectType.Component ? 1.2 : 1.0);
                            itemEmissiveColor = 0.2;
                            break;
                        default:
                            throw new Exception();
                    }

                    var requestedObjects = new List<string>();
                    // One tag per change is shared by every item created for that change. The N
                    // format gives 32 hex digits without hyphens.
                    string itemGroupTag = Guid.NewGuid().ToString("N");

                    if (change.ObjectType == DataChangeObjectType.Pin)
                    {
                        // A pin change is shown on the components it belongs to. The designator
                        // list is split on semicolons and spaces with empty parts dropped, so "R1;
                        // C2" gives R1 and C2, each with its own item.
                        requestedObjects.AddRange(change.AssociatedComponentDesignator.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    else
                    {
                        requestedObjects.Add(change.ObjectDesignator);
                    }

                    foreach (var requestedObject in requestedObjects)
                    {
                        var component = dataToUse.GetBoardObjectByDesignator(requestedObject);

                        // A deleted object may be missing from newData, so oldData is tried
                        // instead. For other types a missing object stays null and is still passed
                        // to the indication service.
                        if (component == null && change.ChangeType == DataChangeType.Deleted)
                        {
                            component = oldData.GetBoardObjectByDesignator(requestedObject);
                        }

                        var changeItem = _boardIndicationService.CreateIndicationItemForObject(itemGroupTag, boardContext, component, change.ChangeType);

                        // For New the emissive value is 0.2 and Components are scaled 1.2; all
                        // other types keep 0.5 and 1.0.
                        _boardIndicationService.SetIndicationItemMaterial(changeItem, itemColor, itemEmissiveColor);

                        boardIndicationItems.Add(changeItem);
                    }

                    break;
            }

            var changeIndicationItems = new List<BoardChangeIndicationItem>();

            foreach (var changeItem in boardIndicationItems)
            {
                var newBoardChangeItem = new BoardChangeIndicationItem()
                {
                    Change = change,
                    IndicationItem = changeItem,
                    SourceBoardData = dataToUse,
                };

                // Null items are still kept as wrappers; both update methods do no drawing for a
                // wrapper whose IndicationItem is null.
                if (changeItem == null)
                {
                    changeIndicationItems.Add(newBoardChangeItem);
                }
                else
                {
                    if (change.ChangeType == DataChangeType.Modified)
                    {
                        var travelDistance = changeItem.Translation;
                        var oldData2 = oldData.GetBoardObjectByDesignator(change.ObjectDesignator);
                        var originalLocation = oldData2.Location;

                        // The old object is moved temporarily so its placement data reflects the
                        // shifted start. For example, an old location of (100, 50) with a
                        // Translation of (10, -5) gives a StartLocation of (110, 45).
                        oldData2.Location = new BoardPoint(oldData2.Location.X + travelDistance.X, oldData2.Location.Y + travelDistance.Y);
                        // Prefers the board object attached to the indication item and falls back
                        // to looking the designator up in newData.
                        var newData2 = (changeItem.BoardObject != null ? changeItem.BoardObject : newData.GetBoardObjectByDesignator(change.ObjectDesignator));

                        newBoardChangeItem.StartLocation = oldData2.Location;
                        newBoardChangeItem.EndLocation = newData2.Location;
                        newBoardChangeItem.FinalObjectPlacement = _boardGeometryService.GetBoardObjectPlacementData(newData2);
                        // The new object's placement data is kept with EndLocation as its
                        // location; each animation frame copies it and swaps only the location.
                        newBoardChangeItem.FinalObjectPlacement.Location = newBoardChangeItem.EndLocation;

                        // The item is first drawn at the shifted start with the scaling chosen
                        // above.
                        _boardIndicationService.SetIndicationItemPlacement(dataToUse, changeItem, _boardGeometryService.GetBoardObjectPlacementData(oldData2), itemScaling);

                        // Restores Location so the object returned from oldData ends up as it was
                        // before the temporary shift.
                        oldData2.Location = originalLocation;
                    }
                    else if (changeItem.BoardObject != null)
                    {
                        // Other changes are placed once at their board object's own placement; no
                        // movement follows for them.
                        _boardIndicationService.SetIndicationItemPlacement(dataToUse, changeItem, _boardGeometryService.GetBoardObjectPlacementData(changeItem.BoardObject), itemScaling);
                    }

                    changeIndicationItems.Add(newBoardChangeItem);
                }
            }

            return changeIndicationItems.ToArray();
        }

        /// <summary>
        /// Pairs one indication item with its change, its source data set and the per-item
        /// animation state that the timer updates.
        /// </summary>
        private class BoardChangeIndicationItem
        {
            public BoardChangeIndicationItem()
            {
                LastObjectChangeBlinkStopwatch = new Stopwatch();
            }

            public DesignChangeItem Change { get; set; }
            public BoardIndicationItem IndicationItem { get; set; }
            public IDesignData SourceBoardData { get; set; }

            //Blink animation
            public int ObjectChangeBlinksCount { get; set; }
            /// <summary>
            /// Set on the first update and cleared once the blink count passes 5.
            /// </summary>
            public bool ObjectChangeBlinking { get; set; }
            /// <summary>
            /// Measures the time since the last visibility toggle. It starts on the first update,
            /// not on creation.
            /// </summary>
            public Stopwatch LastObjectChangeBlinkStopwatch { get; set; }

            /// <summary>
            /// The fraction of the movement that is done, from 0 to 1. It advances only for
            /// Modified changes.
            /// </summary>
            public double MovementAnimationPercentage { get; set; }

            public BoardPoint StartLocation { get; set; }
            public BoardPoint EndLocation { get; set; }
            public BoardObjectPlacementData FinalObjectPlacement { get; set; }
        }

        /// <summary>
        /// IndicationItems is set after all items are created and nulled when the board's preview
        /// is removed.
        /// </summary>
        private class BoardChangeIndicationData
        {
            public object BoardContext { get; set; }
            public BoardChangeIndicationItem[] IndicationItems { get; set; }
        }

        private void InitializeIndicationUpdateTimer()
        {
            _indicationBlinkTimer = new Timer();
            _indicationBlinkTimer.Interval = 100;
            _indicationBlinkTimer.Tick += IndicationBlinkTimer_Tick;
        }

        /// <summary>
        /// Passes each item the time since the previous tick, then restarts the stopwatch. The
        /// stopwatch is not running before its first Restart, so the first tick after creation
        /// reports zero elapsed time.
        /// </summary>
        private void IndicationBlinkTimer_Tick(object sender, EventArgs e)
        {
            _uiService.ExceptionBarrier(() =>
            {
                foreach (var boardIndicationCollection in _changeIndicationDataForBoards.Values)
                {
                    foreach (var indicationItem in boardIndicationCollection.IndicationItems)
                    {
                        UpdateIndicationItem(indicationItem, _lastIndicationUpdateFrameStopwatch.Elapsed);
                    }
                }

                _lastIndicationUpdateFrameStopwatch.Restart();
            });
        }

        /// <summary>
        /// Deleted, outline, ObjectSwap and New changes blink, and Modified changes move.
        /// PartialSystemReuse and any other type get no animation.
        /// </summary>
        private void UpdateIndicationItem(BoardChangeIndicationItem item, TimeSpan timeSinceLastUpdate)
        {
            switch (item.Change.ChangeType)
            {
                case DataChangeType.Deleted:
                case DataChangeType.BoardOutlineChanged:
                case DataChangeType.ObjectSwap:
                case DataChangeType.New:
                    UpdateObjectChangeIndicationItem(item, timeSinceLastUpdate);
                    break;
                case DataChangeType.Modified:
                    UpdateObjectPlacementChangeIndicationItem(item, timeSinceLastUpdate);
                    break;
            }
        }

        /// <summary>
        /// The first call only starts the sequence. After that, each call that finds 200 ms or more
        /// since the last toggle flips visibility and counts it; at a 100 ms tick that is about one
        /// toggle per two ticks. After six toggles the count exceeds 5, blinking stops with the
        /// item visible, and later calls return at once.
        /// </summary>
        private void UpdateObjectChangeIndicationItem(BoardChangeIndicationItem item, TimeSpan timeSinceLastUpdate)
        {
            if (item.IndicationItem == null)
            {
                return;
            }

            if (item.ObjectChangeBlinksCount == 0 && !item.ObjectChangeBlinking)
            {
                item.ObjectChangeBlinking = true;
                item.LastObjectChangeBlinkStopwatch.Restart();
                return;
            }

            if (!item.ObjectChangeBlinking)
            {
                return;
            }

            if (item.ObjectChangeBlinksCount > 5)
            {
                item.ObjectChangeBlinking = false;
                _boardIndicationService.SetIndicationItemVisibility(item.IndicationItem, true);
                return;
            }

            if (item.LastObjectChangeBlinkStopwatch.ElapsedMilliseconds >= 200)
            {
                item.LastObjectChangeBlinkStopwatch.Restart();
                item.ObjectChangeBlinksCount += 1;
                _boardIndicationService.SetIndicationItemVisibility(item.IndicationItem, !item.IndicationItem.IsVisible);
            }
        }

        private void UpdateObjectPlacementChangeIndicationItem(BoardChangeIndicationItem item, TimeSpan timeSinceLastUpdate)
        {
            // Exactly 1.0 is reached only through the clamp below, so this ends all updates once
            // the move has finished.
            if (item.MovementAnimationPercentage == 1.0)
            {
                return;
            }

            const double animationDurationMilliseconds = 2000.0;

            // Uses the Milliseconds part of the TimeSpan divided by 2000. A 100 ms tick adds 0.05,
            // so about 20 ticks finish the move.
            item.MovementAnimationPercentage += timeSinceLastUpdate.Milliseconds / animationDurationMilliseconds;

            if (item.MovementAnimationPercentage > 1.0)
            {
                item.MovementAnimationPercentage = 1.0;
            }

            // The percentage still advances for items without a placement, so they count as
            // finished after the same time but are never moved.
            if (item.IndicationItem == null || item.IndicationItem.Placement == null)
            {
                return;
            }

            const double distanceTravelledFromStart = 1.0;
            const double distanceTravelledFromEnd = 1.0;
            const double travelDurationOfStart = 1.0;
            const double travelDurationOfEnd = 1.0;

            // Location is set on the Clone result, not on the stored FinalObjectPlacement.
            var finalPlacement = item.FinalObjectPlacement.Clone();

            MathUtilities.SmoothTimeCurveInterpolation(travelDurationOfStart, travelDurationOfEnd, distanceTravelledFromStart, distanceTravelledFromEnd, item.MovementAnimationPercentage);
            // Each coordinate comes from MathUtilities.Lerp between the start and end values at
            // the current percentage, truncated to int.
            var currentX = (int)MathUtilities.Lerp(item.StartLocation.X, item.EndLocation.X, item.MovementAnimationPercentage);
            var currentY = (int)MathUtilities.Lerp(item.StartLocation.Y, item.EndLocation.Y, item.MovementAnimationPercentage);

            finalPlacement.Location = new BoardPoint(currentX, currentY);

            _boardIndicationService.SetIndicationItemPlacement(item.SourceBoardData, item.IndicationItem, finalPlacement, item.IndicationItem.Scale);
        }

        /// <summary>
        /// Rebuilds the preview for one board in this order: stop the timer, drop the old entry,
        /// register the new entry, create items for each change, then restart the timer.
        /// </summary>
        public void ShowChangesPreview(object boardContext, DesignChangeItem[] changes, IDesignData oldData, IDesignData newData)
        {
            // Stopping first keeps Tick from iterating this board while its entry is replaced and
            // IndicationItems is still null.
            if (_indicationBlinkTimer != null)
            {
                _indicationBlinkTimer.Stop();
            }

            if (_changeIndicationDataForBoards.ContainsKey(boardContext))
            {
                RemoveIndicationForBoard(boardContext);
            }

            var indicationData = new BoardChangeIndicationData()
            {
                BoardContext = boardContext,
            };

            _changeIndicationDataForBoards.Add(boardContext, indicationData);

            var currentIndicationMessageItems = new List<BoardChangeIndicationItem>(changes.Length);

            foreach (var change in changes)
            {
                // PartialSystemReuse changes that carry a BoardComponentType get no items, and
                // ProductVariantChanged changes never do.
                if (change.ChangeType == DataChangeType.PartialSystemReuse && change.BoardComponentType != null)
                {
                    continue;
                }

                if (change.ChangeType == DataChangeType.ProductVariantChanged)
                {
                    continue;
                }

                currentIndicationMessageItems.AddRange(CreateIndicationItemsForChange(boardContext, change, oldData, newData));
            }

            indicationData.IndicationItems = currentIndicationMessageItems.ToArray();

            if (_indicationBlinkTimer == null)
            {
                InitializeIndicationUpdateTimer();
            }

            // The timer restarts on every call, and it keeps animating all boards.
            _indicationBlinkTimer.Start();
        }

        public void CancelAllChangePreviews()
        {
            // Keys are copied first because RemoveIndicationForBoard removes entries, which would
            // break an enumeration over the live Keys collection. The timer keeps running, and
            // later ticks find no boards.
            var keyArray = _changeIndicationDataForBoards.Keys.ToArray();

            foreach (var key in keyArray)
            {
                RemoveIndicationForBoard(key);
            }
        }
    }
}
