/*
 * Loads bill-of-materials data into the board data, maps schematic and board component unique ids,
 * groups board regions by layer stack, and prepares or repairs projection data when a board is
 * reloaded. CleanRetrievedInformation must run before a reload, because the snapshot it stores in
 * OldData is where EnsureContainsBomDataFor later finds the aliases it carries over.
 * EnsureContainsBomDataFor and FixVariationDesignators both rely on GetComponentUniqueIdMap, which
 * walks the main board and then every embedded board. The ReloadFailedProjections methods, one per
 * view side, reload a component's shape from its cached file and recompute the projections that
 * failed for that side.
 */
using Melnotro.Common.Dialogs;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Enums;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1.ObjectAccess;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1.ViewSerialization.BillOfMaterial;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Document;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.SDK.Interfaces;
using DesignatorText = Melnotro.Designer.PcbDrawing.Contracts.DesignatorText;
using Melnotro.Designer.PcbDrawing.Contracts.BoardEditor;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1.ObjectAccess.BomColumn;
using Melnotro.Designer.PcbDrawing.Implementation.Board.ObjectAccess.BomColumn;
using Melnotro.Designer.PcbDrawing.Contracts.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Contracts.BillOfMaterials.BomPreprocess;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1.ViewSerialization.BillOfMaterial.ProcessingDataBrick;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1.ViewSerialization.BillOfMaterial.ProcessingDataHolders;
using Melnotro.Designer.PcbDrawing.Implementation.Board.ObjectAccess;
using DrawingComponentType = Melnotro.Designer.PcbDrawing.Contracts.DrawingComponentType;

using Melnotro.Designer.PcbDrawing.Implementation.PageLodData;
using System.ComponentModel.Composition;
using System.Linq;
using System.Drawing;
using System;
using System.Collections.Generic;
using OccProxy;
using Melnotro.Designer.PcbDrawing.Contracts.LoadingData;
using DevExpress.Mvvm.Native;
using Melnotro.Common;
using Melnotro.Designer.PcbDrawing.Properties;
using EDP;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class BoardDataRetrievalService : IBoardDataRetrievalService
    {
        /// <summary>
        /// Returns true on every path; the early exit covers a BOM already built for these exact
        /// options.
        /// </summary>
        private bool EnsureContainsBomDataFor(RetrieveDataContext context, BomOptions options)
        {
            var board_data = context.BoardData;
            if (board_data.BillOfMaterials?.BomData.Contains(options) ?? false)
                return true; // there is a BOM with the desired parameters;

            // Must run before the Update call below, which dereferences BillOfMaterials without a
            // null check.
            EnsureBillOfMaterials(context);

            uiService.ReportProgress(context.ProgressData, "Retrieving BOM ...", 0, 0);
            var dataSet = EdpBomAdapter.GetEdpBomData(options, context.Project, context.Board);
            // Aliases are carried over only when the project has no BOM document or the options
            // read from the board; a project with a BOM document and a non-board source keeps the
            // aliases of the new dataset.
            if (!(BoardRetrievalHelper.ProjectHasDocumentKind(context.Project, "BOM") && options.DataSource != BomDataSource.Board))
            {
                // OldData is the snapshot taken by CleanRetrievedInformation, so on a first load
                // with no previous data nothing is copied.
                if ((context.OldData?.BillOfMaterials?.ContainsKey(options) ?? false) && context.OldData.BillOfMaterials.BomData.TryGetData(options, out var oldData))
                {
                    dataSet.Aliases = oldData.Aliases;
                }
            }

            // Stores the dataset under this single options key, replacing any entry with the same
            // key.
            board_data.BillOfMaterials.BomData.Update(new[] { options }, _ => dataSet);

            // Only PCB documents get SourceUniqueId filled on the dataset components.
            if (context.Document.DocumentKind.IsPCBDocument())
            {
                RetrievePcbUniqueIds(context, dataSet);
            }

            return true;
        }

        /// <summary>
        /// The map is built with schToPcb set, so its keys are trimmed source unique ids and its
        /// values are board component unique ids; a dataset component whose Id matches a key gets
        /// that board unique id written to SourceUniqueId.
        /// </summary>
        private void RetrievePcbUniqueIds(RetrieveDataContext context, BomDataSet dataSet)
        {
            var boardComponentUniqueIds = GetComponentUniqueIdMap(context, schToPcb: true);
            // No usable board components means there is nothing to match, and the dataset is left
            // as retrieved.
            if (boardComponentUniqueIds.Count == 0)
            {
                return;
            }

            foreach (var boardComponent in dataSet.Rows.SelectMany(row => row.Components, (row, component) => component))
            {
                // Components with a null Id or no match keep their existing SourceUniqueId.
                if (boardComponent.Id != null && boardComponentUniqueIds.TryGetValue(boardComponent.Id, out var sourceUniqueId))
                {
                    boardComponent.SourceUniqueId = sourceUniqueId;
                }
            }
        }

        /// <summary>
        /// Maps each variation's UniqueId through the source-to-board unique id map to an assembly
        /// component, then replaces the variation's designator with the BOM part of that
        /// component's designator; variations with no match are left unchanged.
        /// </summary>
        private void FixVariationDesignators(RetrieveDataContext context)
        {
            // Without variants or assembly component types there is nothing to map, so the method
            // returns before walking any board.
            if (context?.BoardData?.BillOfMaterials?.Variants is null || context?.BoardData?.Assembly?.ComponentTypes is null)
                return;
            var boardComponentUniqueIds = GetComponentUniqueIdMap(context, schToPcb: true);
            if (boardComponentUniqueIds.Count == 0)
                return;

            //ui component and it's bom designator
            var bomDesignatorMap = context.BoardData.Assembly.ComponentTypes.SelectMany(t => t.Components).ToDictionarySafe(
                c => c.UniqueId,
                c => c.Designator,
                false);

            //loop only thru variation component
            foreach (var variation in context.BoardData.BillOfMaterials.Variants.SelectMany(v => v.ComponentVariations))
            {
                // try to map component to BoardData bom desigantors
                if (variation.UniqueId is not null
                    && boardComponentUniqueIds.TryGetValue(variation.UniqueId, out var schComponentUniqueId)
                    && bomDesignatorMap.TryGetValue(schComponentUniqueId, out var designator))
                {
                    // The assembly designator is parsed, and only its Bom part is stored on the
                    // variation.
                    var designatorIndex = DesignatorText.Parse(designator);
                    variation.Designator = designatorIndex.Bom;
                }
            }
        }

        /// <summary>
        /// Entries from the main board are added before those of embedded boards, and a key already
        /// present is never overwritten, so for a duplicate key the main board's value wins.
        /// </summary>
        private Dictionary<string, string> GetComponentUniqueIdMap(RetrieveDataContext context, bool schToPcb)
        {
            var boardComponentsDict = new Dictionary<string, string>();
            //Collect from MainBoard
            RetrieveChildUniqueIdMap(context.Board, boardComponentsDict, schToPcb);

            // Runs before RetreiveEmbeddedInformation, whose callback adds each embedded board's
            // components to the same dictionary.
            CheckEmbeddedBoards(context);
            RetreiveEmbeddedInformation(context, (embeddedBoard, embeddedBoardData) =>
            {
                //Collected from Embedded
                RetrieveChildUniqueIdMap(embeddedBoard, boardComponentsDict, schToPcb);
            });

            return boardComponentsDict;
        }

        /// <summary>
        /// Standard and net-tie components marked as no-BOM, and graphical components, are the
        /// kinds kept out of the unique id maps.
        /// </summary>
        private bool IsNotBomKind(TComponentKind kind)
        {
            return kind == TComponentKind.eComponentKind_Standard_NoBOM ||
                kind == TComponentKind.eComponentKind_NetTie_NoBOM ||
                kind == TComponentKind.eComponentKind_Graphical;
        }

        /// <summary>
        /// Hidden components and non-BOM kinds are skipped; with schToPcb the map goes from source
        /// unique id to component unique id, otherwise the reverse.
        /// </summary>
        private void RetrieveChildUniqueIdMap(IPCB_Board board, Dictionary<string, string> dict, bool schToPcb)
        {
            foreach (var item in board.GetBoardComponents()
                .Where(c => !c.IsHidden() && !IsNotBomKind(IPCB_ComponentHelper.GetState_ComponentKind(c)))
                .Select(c => new KeyValuePair<string, string>(c.GetState_UniqueId(), c.GetState_SourceUniqueId())))
            {
                // Removes every leading backslash, so a source id written as two backslashes
                // followed by ABC becomes ABC; a null source id stays null.
                var sourceUniqueId = item.Value?.TrimStart('\\');
                var key = schToPcb ? sourceUniqueId : item.Key;
                var value = schToPcb ? item.Key : sourceUniqueId;
                // Pairs with an empty key or value are dropped, and the first pair for a key is
                // kept.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value) && !dict.ContainsKey(key))
                {
                    dict.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Only region objects whose viewable id is BoardRegion are returned; other regions on the
        /// board are filtered out.
        /// </summary>
        private IEnumerable<IPCB_Region> GetBoardRegions(PCB.IPCB_Board board)
        {
            return board.GetPcbObjects<IPCB_Region>(new TObjectSet(new[] { TObjectId.eRegionObject }), null)
                .Where(r => IPCB_PrimitiveHelper.GetState_ViewableObjectID(r) == TViewableObjectID.eViewableObject_BoardRegion);
        }

        /// <summary>
        /// Groups board regions by the ID of their layer stack; each entry holds the region
        /// identifier and its polygon segments in board order.
        /// </summary>
        private Dictionary<string, List<Tuple<string, DrawingPolySegment[]>>> GetBoardStackRegions(PCB.IPCB_Board board)
        {
            var result = new Dictionary<string, List<Tuple<string, DrawingPolySegment[]>>>();
            foreach (var basicPrimitive in GetBoardRegions(board))
            {
                // Regions that are not board regions or have no layer stack are skipped.
                if (basicPrimitive is IPCB_BoardRegion region && IPCB_BoardRegionHelper.GetState_LayerStack(region) is { } layerStack)
                {
                    var id = layerStack.ID();
                    if (!result.TryGetValue(id, out var regions))
                    {
                        regions = new List<Tuple<string, DrawingPolySegment[]>>();
                        result.Add(id, regions);
                    }
                    // The first region seen for a layer stack creates that stack's list, and later
                    // regions are appended to it.
                    regions.Add(new Tuple<string, DrawingPolySegment[]>(region.GetState_Identifier(), GetPolySegments(region)));
                }
            }
            return result;
        }

        /// <summary>
        /// Only BoardOrigin is filled; every other member keeps its default value.
        /// </summary>
        private Contracts.BoardProjectionInformation GetNewBoardProjectionInformation(PCB.IPCB_Board board)
        {
            return new Contracts.BoardProjectionInformation()
            {
                BoardOrigin = GetBoardOrigin(board),
            };
        }

        /// <summary>
        /// The clone must be taken before Clear, otherwise OldData would hold the emptied data and
        /// the aliases could not be carried over.
        /// </summary>
        private void CleanRetrievedInformation(RetrieveDataContext context)
        {
            context.OldData = context.BoardData.Clone();
            context.BoardData.Clear();

            // Items from all pages are copied into an array before the loop changes their
            // projection info.
            var items =
                context.Document.Pages.SelectMany(p => p.Items).ToArray();
            foreach (var item in items)
            {
                switch (item.ItemType)
                {
                    // whenever the board is reloaded this is not usefull and can only cause problems
                    case DrawingDocumentItemType.BoardAssemblyView:
                        if (item is BoardAssemblyView assembly_item)
                        {
                            // Assembly projection info is dropped so that it is rebuilt from the
                            // reloaded board rather than reused.
                            assembly_item.AssemblyProjectionInfo = null;
                        }
                        break;
                    case DrawingDocumentItemType.BoardProjectionView:
                        if (item is BoardProjectionView projection_item)
                        {
                            // Because the new components will be loaded we need to get rid of the old one
                            // Because the new one may have the same key we don't need to remove it.
                            // We need to destroy it because the information inside the controls isn't valid any more
                            projection_item.ProjectionInfo = null;
                        }
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// The existing pool is kept when RestartAdding succeeds; otherwise a new pool replaces it
        /// and OCC is initialized.
        /// </summary>
        private void EnsureProjectionTasksCreated(IDocumentBoardData boardData)
        {
            if (boardData.ProjectionTasks is null || (!boardData.ProjectionTasks.RestartAdding()))
            {
                // Pending work of the old pool is awaited before the pool is replaced; when there
                // is no pool this does nothing.
                boardData.ProjectionTasks?.Wait();

                boardData.ProjectionTasks = new ProjectionTaskPool(boardData, measurementUnitsService);

                //Ensure OCC dll are loaded
                IOccWrapperHelper.InitializeOcc();
            }
        }

        /// <summary>
        /// Assembly views give 10 with projection and 0 without, projection views 20, section views
        /// 30, component views 40, and every other item 100.
        /// </summary>
        private int GetUpdatePriority(DrawingDocumentItem item)
        {
            if (item.ItemType == DrawingDocumentItemType.BoardAssemblyView)
            {
                // The ?? binds before ?:, so an item that does not cast to BoardAssemblyView, or
                // has UseProjection false, gives 0.
                return (item as BoardAssemblyView)?.UseProjection ?? false ? 10 : 0;
            }
            else if (item.ItemType == DrawingDocumentItemType.BoardProjectionView)
            {
                return 20;
            }
            else if (item.ItemType == DrawingDocumentItemType.BoardSectionView)
            {
                return 30;
            }
            else if (item.ItemType == DrawingDocumentItemType.ComponentView)
            {
                return 40;
            }
            return 100;
        }

        /// <summary>
        /// Does nothing unless the shape was already initialized and its cached file still exists.
        /// </summary>
        private void ReloadComponentShape(DrawingComponentType componentType)
        {
            if (componentType.ShapeInited && System.IO.File.Exists(componentType.ShapeFileName))
            {
                // The old shape is disposed and the flag cleared before the reload, so
                // LoadComponentShape starts from an uninitialized type.
                componentType.Shape?.Dispose();
                componentType.Shape = null;
                componentType.ShapeInited = false;
                LoadComponentShape(componentType);
                // The cached file is deleted only after LoadComponentShape has run, so a later
                // call for this type finds no file and skips the reload.
                System.IO.File.Delete(componentType.ShapeFileName);
            }
        }

        private void ReportReloadingComponent(RetrieveDataContext context, DrawingComponentType comp)
        {
            uiService.ReportProgress(context.ProgressData, Properties.Resources.Message_Fixing_Component_Model + comp.DisplayName, 0, 0);
        }

        /// <summary>
        /// Unlike the other sides, the top projection gets no ShapeManager and no list of
        /// rotations, only the body and the reloaded shape.
        /// </summary>
        private void ReloadFailedProjectionsTop(RetrieveDataContext context)
        {
            foreach (var comp in context.BoardData.Assembly.ComponentTypes.Where(comp => comp.NotInitializedProjectionsTop?.Any() ?? false))
            {
                // A new projection maker is created for each component that has uninitialized top
                // projections.
                var asyncProjectionMaker = new AsyncProjectionMaker(measurementUnitsService);
                ReportReloadingComponent(context, comp);
                ReloadComponentShape(comp);
                // When the reload yields no shape, the component's failed projections are left as
                // they are.
                if (comp.Shape is not null)
                {
                    foreach (var body in comp.Bodies)
                    {
                        asyncProjectionMaker.GetComponentBodiesProjectionByOCCTop(body, comp.Shape, null);
                    }
                }
            }
        }
        /// <summary>
        /// Each component gets its own ShapeManager, disposed once all of its bodies have been
        /// projected.
        /// </summary>
        private void ReloadFailedProjectionsLeft(RetrieveDataContext context)
        {
            foreach (var comp in context.BoardData.Assembly.ComponentTypes.Where(comp => comp.NotInitializedProjectionsLeft?.Any() ?? false))
            {
                using (var mgr = new ShapeManager())
                {
                var asyncProjectionMaker = new AsyncProjectionMaker(measurementUnitsService);
                ReportReloadingComponent(context, comp);
                ReloadComponentShape(comp);
                if (comp.Shape is not null)
                {
                    foreach (var body in comp.Bodies)
                    {
                        // The rotations of the still uninitialized left projections are passed for
                        // every body of the component.
                        asyncProjectionMaker.GetComponentBodiesProjectionByOCCLeft(body,
                            comp.NotInitializedProjectionsLeft.Select(proj => proj.GetRotation()).ToList(), mgr, comp.Shape, null);
                    }
                }
                }
            }
        }
        /// <summary>
        /// Same sequence as the left side, driven by NotInitializedProjectionsRight and the
        /// right-side OCC projection call.
        /// </summary>
        private void ReloadFailedProjectionsRight(RetrieveDataContext context)
        {
            foreach (var comp in context.BoardData.Assembly.ComponentTypes.Where(comp => comp.NotInitializedProjectionsRight?.Any() ?? false))
            {
                using (var mgr = new ShapeManager())
                {
                var asyncProjectionMaker = new AsyncProjectionMaker(measurementUnitsService);
                ReportReloadingComponent(context, comp);
                ReloadComponentShape(comp);
                if (comp.Shape is not null)
                {
                    foreach (var body in comp.Bodies)
                    {
                        // The rotation list is rebuilt from NotInitializedProjectionsRight for
                        // each body.
                        asyncProjectionMaker.GetComponentBodiesProjectionByOCCRight(body,
                            comp.NotInitializedProjectionsRight.Select(proj => proj.GetRotation()).ToList(), mgr, comp.Shape, null);
                    }
                }
                }
            }
        }
        /// <summary>
        /// Same sequence as the left side, driven by NotInitializedProjectionsFront and the
        /// front-side OCC projection call.
        /// </summary>
        private void ReloadFailedProjectionsFront(RetrieveDataContext context)
        {
            foreach (var comp in context.BoardData.Assembly.ComponentTypes.Where(comp => comp.NotInitializedProjectionsFront?.Any() ?? false))
            {
                using (var mgr = new ShapeManager())
                {
                var asyncProjectionMaker = new AsyncProjectionMaker(measurementUnitsService);
                ReportReloadingComponent(context, comp);
                ReloadComponentShape(comp);
                if (comp.Shape is not null)
                {
                    foreach (var body in comp.Bodies)
                    {
                        // The rotation list is rebuilt from NotInitializedProjectionsFront for
                        // each body.
                        asyncProjectionMaker.GetComponentBodiesProjectionByOCCFront(body,
                            comp.NotInitializedProjectionsFront.Select(proj => proj.GetRotation()).ToList(), mgr, comp.Shape, null);
                    }
                }
                }
            }
        }
        /// <summary>
        /// Same sequence as the left side, driven by NotInitializedProjectionsBack and the
        /// back-side OCC projection call.
        /// </summary>
        private void ReloadFailedProjectionsBack(RetrieveDataContext context)
        {
            foreach (var comp in context.BoardData.Assembly.ComponentTypes.Where(comp => comp.NotInitializedProjectionsBack?.Any() ?? false))
            {
                using (var mgr = new ShapeManager())
                {
                var asyncProjectionMaker = new AsyncProjectionMaker(measurementUnitsService);
                ReportReloadingComponent(context, comp);
                ReloadComponentShape(comp);
                if (comp.Shape is not null)
                {
                    foreach (var body in comp.Bodies)
                    {
                        // The rotation list is rebuilt from NotInitializedProjectionsBack for each
                        // body.
                        asyncProjectionMaker.GetComponentBodiesProjectionByOCCBack(body,
                            comp.NotInitializedProjectionsBack.Select(proj => proj.GetRotation()).ToList(), mgr, comp.Shape, null);
                    }
                }
                }
            }
        }
    }
}
