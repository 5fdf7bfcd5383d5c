/*
 * Deletes hole cutouts and board areas from a single-board outline part, re-adds cutouts from
 * board data, and raises progress events. Both single-board removals look up the model feature,
 * fetch its sketch, then remove the feature before the sketch. RemoveBoardArea routes multiregion
 * assemblies to a separate path. Dispose releases the assembly explorer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        private void RemoveBoardHoleCutoutForSingleBoard(string designator, string uniqueId)
        {
            var holeFeature = assemblyExplorer.GetHoleFeature(designator, uniqueId);

            // A missing record or a record without a model feature is a silent no-op.
            if (holeFeature == null || holeFeature.Feature == null)
            {
                return;
            }

            // A positive pattern status makes SplitHolesPattern run on the outline part before
            // this feature is removed.
            if (holeFeature.Feature.StatusPattern > 0)
            {
                SplitHolesPattern(boardContext.BoardOutlinePart, holeFeature.Feature);
            }

            // The sketch is looked up from the feature, so this must happen before Remove; it may
            // be null.
            var sketch = ExtrudeFactory.GetSketcherFeature(holeFeature.Feature);
            holeFeature.Feature.Remove();
            sketch?.Remove();
            // Drops the explorer's entry for this designator and id once the model feature is
            // gone.
            assemblyExplorer.RemoveFeature(designator, uniqueId);
        }

        private void ReAddCutout(string designator, string uniqueId)
        {
            // Removal always happens, so a designator that no longer maps to a BoardCutout ends
            // with the cutout removed and nothing re-added.
            RemoveBoardHoleCutout(designator, uniqueId);

            var boardCutout = boardContext.BoardData.GetBoardObjectByDesignator(designator) as BoardCutout;
            if (boardCutout == null)
            {
                return;
            }

            // Insert again with new state
            AddCutoutInternal(boardCutout);
        }

        private void RemoveBoardArea(string designator)
        {
            if (assemblyExplorer.IsMultiregion)
            {
                RemoveBoardAreaRF(designator);
            }
            else
            {
                RemoveBoardAreaForSingleBoard(designator);
            }
        }

        private void RemoveBoardAreaForSingleBoard(string designator)
        {
            var coreOutlineAreas = BoardAssemblyExporter.GetBoardAreas(boardContext.BoardOutlinePart, false);
            // Only the first area whose designator matches is removed.
            var coreOutlineAreasBoardArea = coreOutlineAreas.Keys.FirstOrDefault(k => k.Designator == designator);
            if (coreOutlineAreasBoardArea == null)
            {
                return;
            }
            var feature = coreOutlineAreas[coreOutlineAreasBoardArea];
            var sketch = ExtrudeFactory.GetSketcherFeature(feature);
            feature.Remove();
            sketch?.Remove();
        }

        protected void RaiseProgressStarted(int totalItems)
        {
            // With no subscribers, nothing is raised.
            ProgressStarted?.Invoke(totalItems);
        }

        protected void RaiseProgressStatusChanged(string status)
        {
            ProgressStatusChanged?.Invoke(status);
        }

        protected void RaiseProgressIncremented()
        {
            ProgressIncremented?.Invoke();
        }

        public void Dispose()
        {
            assemblyExplorer?.Dispose();
        }
    }
}
