/*
 * Previews a batch of design changes on the board by turning each change into disposable
 * indication items and animating them with a WinForms timer until every item reports it is
 * finished. ShowChangesPreview disposes the previous items, stores the new context and builds the
 * new items, then restarts the animation from zero. The item list and current context are shared
 * by every method and emptied by ClearCurrentIndicationContext. Items come from the imported board
 * indication service, or from a multiboard service resolved at call time for board-array changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using System.ComponentModel.Composition;
using System.Diagnostics;

namespace Melnotro.Designer.Mechatronic.Core
{
    [Export(typeof(IChangeIndicationService))]
    class ChangeIndicationService : IChangeIndicationService
    {
        #region Private fields
        /// <summary>
        /// Items owned by this service; each is disposed before the list is cleared.
        /// </summary>
        private readonly List<IChangeIndicationItem> indicationItems = new List<IChangeIndicationItem>();
        private IndicationContext currentDataContext;
        private Timer indicationBlinkTimer;
        private Stopwatch lastIndicationUpdateFrameStopwatch = new Stopwatch();
        /// <summary>
        /// Accumulated animation time passed to every item: one unit per 2000 ms of stopwatch time,
        /// reset to zero for each preview.
        /// </summary>
        private double animationParameter;
        #endregion

        #region Imported services
        [Import]
        private IBoardIndicationService boardIndicationService;

        [Import]
        private IComponentCompositionService compositionService;
        #endregion

        #region Public interface        

        #region IChangeIndicationService

        public void ShowChangesPreview(IndicationContext dataContext, IEnumerable<DesignChangeItem> changes)
        {
            // Stopping first halts the old animation; the timer is started again below once the
            // new items exist.
            if (indicationBlinkTimer != null)
            {
                indicationBlinkTimer.Stop();
            }

            ClearCurrentIndicationContext();

            // The context must be set before the next line, because the item factories read
            // currentDataContext rather than a parameter.
            currentDataContext = dataContext;

            // AddRange enumerates the lazy SelectMany immediately, while currentDataContext is
            // still this context; null items are dropped here.
            indicationItems.AddRange(changes.SelectMany(c => CreateIndicationItem(c)).Where(i => i != null));

            // The timer is created once, on the first preview, and reused afterwards.
            if (indicationBlinkTimer == null)
            {
                InitializeIndicationUpdateTimer();
            }

            animationParameter = 0;
            indicationBlinkTimer.Start();
        }

        public void CancelAllChangePreviews()
        {
            // The timer keeps running here, but with an empty list the next tick finds every item
            // finalized and stops it.
            ClearCurrentIndicationContext();
        }

        public void EndPreviewMode(IndicationContext context)
        {
            // Unlike CancelAllChangePreviews, the animation is stopped at once: the board is about to be changed.
            indicationBlinkTimer?.Stop();
            ClearCurrentIndicationContext();
        }

        private IEnumerable<IChangeIndicationItem> CreateIndicationItem(DesignChangeItem changeItem)
        {
            if (changeItem.ObjectType == DataChangeObjectType.MbaBoard)
            {
                // Yields exactly one item, which is null when no multiboard service resolves; the
                // caller filters it out.
                yield return CreateIndicationItemsForMbaChange(currentDataContext, changeItem);
            }
            else
            {
                if(changeItem.ChangeType == DataChangeType.DeleteBegin)
                {
                    // A DeleteBegin change is indicated with no board object.
                    yield return boardIndicationService.CreateIndicationItemForObject(currentDataContext, null, changeItem.ChangeType);
                }
                else
                {
                    foreach (var item in CreateIndicationItemsForChange(currentDataContext, changeItem))
                    {
                        yield return item;
                    }                    
                }              
            }
        }

        #endregion

        #endregion

        #region Private methods

        private void ClearCurrentIndicationContext()
        {
            foreach (var indicationItem in indicationItems)
            {
                indicationItem.Dispose();
            }

            indicationItems.Clear();
            currentDataContext = null;
        }

        void InitializeIndicationUpdateTimer()
        {
            indicationBlinkTimer = new Timer();
            // 100 ms gives about ten ticks per second.
            indicationBlinkTimer.Interval = 100;
            indicationBlinkTimer.Tick += IndicationBlinkTimer_Tick;
        }

        void IndicationBlinkTimer_Tick(object sender, EventArgs e)
        {
            // The stopwatch only starts at the first Restart below, so the first tick ever adds 0.
            // A 100 ms gap adds 100 / 2000 = 0.05. Only the Milliseconds part (0 to 999) of
            // Elapsed is used.
            animationParameter += lastIndicationUpdateFrameStopwatch.Elapsed.Milliseconds / 2000.0;
            try
            {
                var allItemsFinalized = true;
                foreach (var indicationItem in indicationItems)
                {
                    // Update returns true once an item is done. An empty list counts as all
                    // finalized.
                    if (!indicationItem.Update(animationParameter))
                    {
                        allItemsFinalized = false;
                    }
                }
                lastIndicationUpdateFrameStopwatch.Restart();

                if (allItemsFinalized)
                {
                    indicationBlinkTimer.Stop();
                }
            }
            catch { }
        }

        private IChangeIndicationItem CreateIndicationItemsForMbaChange(IndicationContext dataContext, DesignChangeItem change)
        {
            // Resolved on every call, so the multiboard service may or may not be available.
            var multiboardIndicationService = compositionService.TryResolve<IMultiboardIndicationService>();
            if (multiboardIndicationService != null)
            {
                return multiboardIndicationService.CreateIndicationItem(dataContext, change);
            }

            return null;
        }

        private IEnumerable<IChangeIndicationItem> CreateIndicationItemsForChange(IndicationContext dataContext, DesignChangeItem change)
        {
            var result = new List<IChangeIndicationItem>();
            var designData = dataContext.CurrentDesignData as IDesignData;

            if (change.ChangeType == DataChangeType.DeleteEnd)
            {
                designData = dataContext.CurrentDesignData as IDesignData;
            }

            var objectDesignators = new List<string>();

            // For a missing designator, or for component or board changes, the associated
            // designators are used. "R1; R2" splits on ';' and space into "R1" and "R2", and empty
            // entries are removed.
            if (change.ObjectDesignator == null
                || change.ObjectType == DataChangeObjectType.BoardComponent
                || change.ObjectType == DataChangeObjectType.Board
            )
            {
                if (!String.IsNullOrEmpty(change.AssociatedComponentDesignator))
                {
                    objectDesignators.AddRange(change.AssociatedComponentDesignator.Split(new[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            else
            {
                // Otherwise a single key is used: UniqueID when present, else ObjectDesignator.
                if(String.IsNullOrEmpty(change.UniqueID))
                {
                    objectDesignators.Add(change.ObjectDesignator);
                }
                else
                {
                    objectDesignators.Add(change.UniqueID);
                }                
            }

            foreach (var designator in objectDesignators)
            {
                var boardObject = designData.GetBoardObjectByDesignator(designator, null);
                // When the design data has no object under this designator, the change's own
                // BoardObject is used instead.
                if (boardObject == null && change != null)
                {
                    boardObject = change.BoardObject;
                }
                if (boardObject != null)
                {
                    // With ShowSourcePreview set, a component that has a SourceComponent is
                    // indicated through that source component instead of itself.
                    var item = ((change.ShowSourcePreview && (boardObject as BoardComponent)?.SourceComponent != null)?
                        boardIndicationService.CreateIndicationItemForObject2(dataContext, (BoardObject)((boardObject as BoardComponent)?.SourceComponent), change):
                        boardIndicationService.CreateIndicationItemForObject2(dataContext, boardObject, change))                    ;
                    if (item != null)
                    {
                        result.Add(item);
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
