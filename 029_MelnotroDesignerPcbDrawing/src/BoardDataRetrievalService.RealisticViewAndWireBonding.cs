/*
 * Gathers board data for drawing views. It captures and reapplies the PCB editor's graphical view
 * state (configuration string, camera, 2D/3D mode and variant) so it can render realistic board
 * bitmaps. It also collects counter-hole diameters, and it finds the wire-bonding layer pairs and
 * the bond-finger pads, grouped by die component. Each RetrieveBoardInformationFor method fills or
 * reuses caches on context.BoardData (Projection, DrillTable, WireBonding, rendered bitmaps) and
 * returns false when a prerequisite retrieval fails. Rendering changes the live editor view and
 * then undoes its changes in finally blocks, in reverse order.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Drilling;
using Melnotro.Designer.PcbDrawing.Implementation.Exceptions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Utilities;
using OccProxy;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows;
using Rect = DXP.Rect;

namespace Melnotro.Designer.PcbDrawing
{
    public partial class BoardDataRetrievalService : IBoardDataRetrievalService
    {
        #region Board Realistic

        /// <summary>
        /// Captures the view state that SetGraphicalViewState later reapplies. With config3D true
        /// it reads the ".config_3d" configuration through the IPCB_BoardEx interface; if the board
        /// doesn't implement it or the read fails, ViewConfiguration stays null. Otherwise it reads
        /// the currently active configuration as a type/data pair. ViewSide is always Custom, so a
        /// zero-zoom restore of this state asks for extents with the bottom-side flag false.
        /// </summary>
        private BoardRealisticViewSettings GetGraphicalViewState(bool config3D, RetrieveDataContext context, PCB.IPCB_GraphicalView graphicalView)
        {
            BoardRealisticViewSettings state = new BoardRealisticViewSettings();
            state.ViewSide = BoardRealisticViewSide.Custom;
            if (config3D)
            {
                if (context.Board is PCB.IPCB_BoardEx board && board.GetViewConfigurationByTypeAsString(".config_3d", out var data1))
                {
                    state.ViewConfiguration = new Tuple<string, string>(".config_3d", data1);
                }
            }
            else
            {
                if (context.Board.GetState_ViewConfigAsString(out var type, out var data))
                {
                    // Returns the current value of the view configuration.
                    state.ViewConfiguration = new Tuple<string, string>(type, data);
                }
            }
            
            CustomCameraSettings camera = new CustomCameraSettings();
            // Camera settings are stored only when GetState_Camera succeeds. Otherwise
            // CameraSettings stays unset, and a later restore reads all zeros, which skips the
            // camera calls there. The up vector, field of view and folding rate are read only in
            // the success case.
            if (graphicalView.GetState_Camera(out camera.LookAtX, out camera.LookAtY, out camera.LookAtZ, out camera.QuatX, out camera.QuatY, out camera.QuatZ, out camera.QuatW, out camera.Zoom))
            {
                graphicalView.GetState_CameraUpVector(out camera.UpX, out camera.UpY, out camera.UpZ);
                graphicalView.GetState_CameraFov(out camera.Fov);

                camera.FoldingRate = graphicalView.GetState_FoldingRate();

                state.CameraSettings = camera;
            }


            // Is3D and the variant are captured whether or not the camera read succeeded, so a
            // restore always sets the 2D/3D mode and the variant back.
            state.Is3D = graphicalView.Is3D();
            state.Variant = BoardRetrievalHelper.GetCurrentVariantName(context.Project);

            return state;
        }

        /// <summary>
        /// Captures state with the ".config_3d" configuration; the realistic-view render uses this
        /// to put the 3D configuration back after rendering.
        /// </summary>
        private BoardRealisticViewSettings GetGraphicalViewState3D(RetrieveDataContext context, PCB.IPCB_GraphicalView graphicalView)
        {
            return GetGraphicalViewState(true, context, graphicalView);
        }

        /// <summary>
        /// Captures state with whichever configuration is currently active; the realistic-view
        /// render restores this one last.
        /// </summary>
        private BoardRealisticViewSettings GetGraphicalViewStateCurrent(RetrieveDataContext context, PCB.IPCB_GraphicalView graphicalView)
        {
            return GetGraphicalViewState(false, context, graphicalView);
        }

        /// <summary>
        /// Applies a captured or requested state to the live view. The order is fixed: variant
        /// first, then the view configuration with a forced rebuild, then folding rate and 2D/3D
        /// mode, and only then field of view and camera, as the note below requires.
        /// </summary>
        private void SetGraphicalViewState(RetrieveDataContext context, PCB.IPCB_GraphicalView graphicalView, BoardRealisticViewSettings settings)
        {
            // The settings' variant reference is resolved against the document options to a
            // concrete name before it is made current on the project.
            string currentVariant = settings.Variant.GetActualVariant(context.Document.DocumentOptions).ActualName();
            BoardRetrievalHelper.SetCurrentVariant(context.Project, currentVariant);

            // Without a stored configuration, the ".config_3d" configuration is applied with empty
            // data.
            if (settings.ViewConfiguration != null)
            {
                context.Board.SetState_ViewConfigFromString_ForceRebuild(settings.ViewConfiguration.Item1, settings.ViewConfiguration.Item2);
            }
            else
            {
                context.Board.SetState_ViewConfigFromString_ForceRebuild(".config_3d", "");
            }

            // It's important to set the view to the 'current' state first.
            // The details of what follows gives us the result that any entry
            // of AD22 (where the bug was introduced), which is not in 3D mode,
            // will not cause the 'RestoreRealisticState' to throw an exception
            // while attempting to call 'SetState_CameraFov'.
            //
            // 'graphicalView.Is3D()' is the only thing we've found that properly
            // states the current state.
            // A view without captured camera settings reads as all zeros (no zoom, no quaternion).
            CustomCameraSettings camera = settings.CameraSettings.GetValueOrDefault();
            graphicalView.SetState_FoldingRate(camera.FoldingRate);
            graphicalView.SetIs3D(settings.Is3D);

            // The look-at point and zoom are copied into locals so the zero-zoom case below can
            // replace them with the board extents, while the rotation still comes from the stored
            // camera.
            float lookAtX = camera.LookAtX;
            float lookAtY = camera.LookAtY;
            float lookAtZ = camera.LookAtZ;
            double zoom = camera.Zoom;

            if (zoom == 0)
            {
                // V23 Build Master - For some reason, when the artist flow runs at startup, this value will always equal zero.
                // Resulting in a zoom error in the images, because if zoom is out of range then it will just default to fit the entire
                // board on the image. 
                // Quick Fix - whenever this happens, just make the zoom equal to the exact size of the auto cut extent of the clipped geometry.
                graphicalView.GetExtents_CameraIncludeComponents(out lookAtX, out lookAtY, out lookAtZ, out zoom, out var lookAtWidth, out var lookAtHeight, settings.ViewSide == BoardRealisticViewSide.Bottom);
            }

            // An all-zero quaternion means no camera was captured (see GetGraphicalViewState), so
            // field of view, camera and up vector are left as the view mode set them. Any nonzero
            // component applies all three, field of view first.
            if (camera.QuatX != 0 ||
                camera.QuatY != 0 ||
                camera.QuatZ != 0 ||
                camera.QuatW != 0)
            {
                graphicalView.SetState_CameraFov(camera.Fov);
                graphicalView.SetState_Camera(lookAtX,
                                              lookAtY,
                                              lookAtZ,
                                              camera.QuatX,
                                              camera.QuatY,
                                              camera.QuatZ,
                                              camera.QuatW,
                                              zoom);

                graphicalView.SetState_CameraUpVector(camera.UpX,
                                                      camera.UpY,
                                                      camera.UpZ);
            }
        }
        #endregion

        /// <summary>
        /// Succeeds exactly when the layer stack information can be gathered; the table argument
        /// isn't read here.
        /// </summary>
        private bool RetrieveBoardInformationForTransmissionLineTable(RetrieveDataContext context, TransmissionLineTable table)
        {
            if (!GetLayerStackInformation(context))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the drill table's counter-hole list from every counter-hole pad on the board
        /// and replaces any earlier list. For each pad, every depth/diameter entry is converted
        /// from board coordinates to points and kept in list order together with its material.
        /// </summary>
        private void AddCounterHoles(RetrieveDataContext context)
        {
            IEnumerable<PCB.IPCB_Pad3> holes = GetCounterHolePrimitives(context.Board);
            List<CounterHole> holeList = new List<CounterHole>();
            foreach (PCB.IPCB_Pad3 hole in holes)
            {
                PCB.IPCB_CounterHoleDiameterOnDepthList list = PCB.IPCB_Pad3Helper.GetCounterHoleDiameters(hole);
                int count = list.GetCount();
                List<CounterHoleDiameter> counterHoleDiameters = new List<CounterHoleDiameter>();
                for (int i = 0; i < count; i++)
                {
                    PCB.CounterHoleDiameterOnDepth diameterInfo = PCB.IPCB_CounterHoleDiameterOnDepthListHelper.Get(list, i);
                    CounterHoleDiameter counterHoleDiameter = new CounterHoleDiameter
                    {
                        Depth = measurementUnitsService.CoordsToPoints(diameterInfo.GetDepth()),
                        Diameter = measurementUnitsService.CoordsToPoints(diameterInfo.GetDiameter()),
                        Material = diameterInfo.GetMaterial()
                    };

                    counterHoleDiameters.Add(counterHoleDiameter);
                }

                // The id is the pad name or, for a pad owned by a component, the pad name, a
                // backslash and the component name, e.g. "1\U3" for pad 1 of U3. This gives pads
                // with the same name in different components distinct ids.
                string id = hole.GetState_Name();
                if (hole.GetState_InComponent())
                {
                    id = id + "\\" + PCB.IPCB_ComponentHelper.GetState_Name(PCB.IPCB_PrimitiveHelper.GetState_Component(hole));
                }

                CounterHole counterHole = new CounterHole
                {
                    Id = id,
                    Name = hole.GetState_DescriptorString(),
                    Diameters = counterHoleDiameters
                };

                holeList.Add(counterHole);
            }

            context.BoardData.DrillTable.CounterHoles = holeList;
        }


        /// <summary>
        /// A counter-hole list already on the drill table means drill data was gathered earlier, so
        /// the full drill-table retrieval is skipped. An empty list also counts as present.
        /// </summary>
        private bool RetrieveBoardInformationForCounterHoleView(RetrieveDataContext context, CounterHoleView view)
        {
            if (context.BoardData.DrillTable?.CounterHoles != null)
            {
                return true;
            }

            if (!GetDrillTableInformation(context))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This view needs only layer stack data.
        /// </summary>
        private bool RetrieveBoardInformationForViaTypeView(RetrieveDataContext context, ViaTypeView view)
        {
            return GetLayerStackInformation(context);
        }

        /// <summary>
        /// Replaces one "key=value" entry in a pipe-separated configuration string. The entry
        /// starts at the first occurrence of param and runs up to the next "|" (not included) or to
        /// the end. With fullStr "A=1|CFG3D.WORKSPACEBEGINCOLOR=5|B=2", the text
        /// "CFG3D.WORKSPACEBEGINCOLOR=5" becomes value. If param is absent the string comes back
        /// unchanged, so no entry is added. String.Replace swaps every occurrence of that entry
        /// text.
        /// </summary>
        private string ReplaceColorStr(string fullStr, string param, string value)
        {
            string strTemp = fullStr;
            int nStart = strTemp.IndexOf(param);
            if (nStart >= 0)
            {
                int nEnd = strTemp.IndexOf("|", nStart);
                if (nEnd < 0)
                {
                    nEnd = strTemp.Length;
                }
                strTemp = strTemp.Replace(strTemp.Substring(nStart, nEnd - nStart), value);
            }
            return strTemp;
        }

        /// <summary>
        /// Returns a clone of settings whose 3D workspace begin and end colours both equal
        /// background, leaving the input untouched. The colour is packed as blue times 65536 plus
        /// green times 256 plus red. Color.Red (R 255, G 0, B 0) gives 255, and pure blue gives
        /// 16711680.
        /// </summary>
        private BoardRealisticViewSettings UpdateGraphicalViewState(BoardRealisticViewSettings settings, Color background)
        {
            BoardRealisticViewSettings newSettings = settings.Clone();
            int nColor = (background.B * 256 * 256) + (background.G * 256) + background.R;
            string defaultWorkspaceBeginColor = "CFG3D.WORKSPACEBEGINCOLOR=" + nColor.ToString();
            string defaultWorkspaceEndColor = "CFG3D.WORKSPACEENDCOLOR=" + nColor.ToString();
            // With no configuration, a new ".config_3d" entry is created holding just the two
            // colour keys. Otherwise each key is replaced in place by ReplaceColorStr and the
            // configuration type is kept.
            if (newSettings.ViewConfiguration == null)
            {
                newSettings.ViewConfiguration = new Tuple<string, string>(".config_3d", defaultWorkspaceBeginColor + "|" + defaultWorkspaceEndColor);
            }
            else
            {
                string strConfig = ReplaceColorStr(newSettings.ViewConfiguration.Item2, "CFG3D.WORKSPACEBEGINCOLOR=", defaultWorkspaceBeginColor);
                strConfig = ReplaceColorStr(strConfig, "CFG3D.WORKSPACEENDCOLOR=", defaultWorkspaceEndColor);
                newSettings.ViewConfiguration = new Tuple<string, string>(newSettings.ViewConfiguration.Item1, strConfig);
            }
            return newSettings;
        }

        /// <summary>
        /// Scales width and height down in proportion so neither exceeds 4000. Width is clamped
        /// first, then height is checked using the already-reduced values. For example, 5000 x 9000
        /// becomes 4000 x 7200 (ratio 1.25), then 2222 x 4000 (ratio 1.8). Sizes at or under 4000
        /// pass unchanged, and the int casts truncate.
        /// </summary>
        private void CheckRealisticMaxSize(ref int width, ref int height)
        {
            // make sure no size not over 4000, otherwise, there will be GDI OutOfMemoryException
            if (width > 4000)
            {
                double ratio = (double)width / 4000;
                width = 4000;
                height = (int)(height / ratio);
            }
            if (height > 4000)
            {
                double ratio = (double)height / 4000;
                height = 4000;
                width = (int)(width / ratio);
            }
        }

        /// <summary>
        /// Renders the board view into a new bitmap whose size comes from the view settings. For a
        /// fixed side, the longer side of the component-inclusive camera extents gets
        /// Settings.Width and the other side is scaled by the aspect ratio. Cut extents of 200 x
        /// 100 with Width 1000 give 1000 x 500, and equal extents give a square of Width x Width.
        /// </summary>
        private Bitmap GetRealisticBitmap(RetrieveDataContext context, BoardRealisticView view, PCB.IPCB_GraphicalView boardView)
        {
            int nWidth;
            int height;
            if (view.Settings.ViewSide != BoardRealisticViewSide.Custom)
            {
                // get bounding box
                boardView.GetExtents_CameraIncludeComponents(out _, out _, out _, out _,
                    out var nCutWidth, out var nCutHeight, view.Settings.ViewSide == BoardRealisticViewSide.Bottom);
                nWidth = nCutWidth > nCutHeight ? view.Settings.Width : (int)(view.Settings.Width * ((double)nCutWidth / nCutHeight));
                height = nCutHeight > nCutWidth ? view.Settings.Width : (int)(view.Settings.Width * ((double)nCutHeight / nCutWidth));
            }
            else
            {
                nWidth = view.Settings.Width;
                // For a custom view the height follows the captured screen aspect: 1920 x 1080
                // with Width 1000 gives height 562. If either screen dimension is zero, it uses
                // the viewport size in mils instead, and if that can't be read, a square.
                Debug.Assert(view.CameraSettings.ScreenWidth > 0 && view.CameraSettings.ScreenHeight > 0,
                    "ScreenWidth and ScreenHeight are zero");
                if (view.CameraSettings.ScreenWidth != 0 && view.CameraSettings.ScreenHeight != 0)
                    height = (int)((double)view.Settings.Width * view.CameraSettings.ScreenHeight / view.CameraSettings.ScreenWidth);
                else if (boardView.GetState_ViewPortMils(out var viewPortWidth, out var viewPortHeight))
                    height = (int)((double)view.Settings.Width * viewPortHeight / viewPortWidth);
                else
                    height = view.Settings.Width;
            }

            // Clamping happens after the aspect calculation, so both sides shrink by the same
            // ratio.
            CheckRealisticMaxSize(ref nWidth, ref height);

            Bitmap bitmap = new Bitmap(nWidth, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The device context comes from the bitmap's Graphics and is released in finally
                // before the Graphics is disposed, even if rendering throws. The source and
                // destination rectangles both cover the whole bitmap.
                var hdc = g.GetHdc();
                try
                {
                    Rect rtOut = new Rect(new DXP.SRect() { Left = 0, Top = 0, Bottom = height, Right = nWidth });
                    boardView.RenderToDCTransparent((uint)hdc, nWidth, height, rtOut, rtOut, true);
                }
                finally
                {
                    g.ReleaseHdc();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Entry point for a realistic view; a null view counts as success with nothing to do. It
        /// makes sure the board projection exists before either path runs, because the rendered
        /// bitmap is cached on it. Multi-board documents go to the multi-board retrieval service.
        /// </summary>
        private bool RetrieveBoardInformationForBoardRealisticView(RetrieveDataContext context, BoardRealisticView view)
        {
            if (view == null)
            {
                return true;
            }
            if (context.BoardData.Projection == null)
            {
                context.BoardData.Projection = GetNewBoardProjectionInformation(context.Board);
            }
            if (view.Document.DocumentKind.IsMultiBoardDocument())
            {
                return mbaDataRetrievalService.RetrieveBoardInformationForBoardRealisticView(context, view);
            }
            return  RetrieveBoardInformationForBoardRealisticViewPCB(context, view);
        }
        
        /// <summary>
        /// Renders and caches one realistic bitmap per distinct settings. The BOM is ensured first,
        /// and the bitmap width is updated before the cache lookup so the lookup uses the final
        /// settings. If a bitmap for these settings is already on the projection, nothing is
        /// rendered. It returns false when the board has no main graphical view.
        /// </summary>
        private bool RetrieveBoardInformationForBoardRealisticViewPCB(RetrieveDataContext context, BoardRealisticView view)
        {
            EnsureBillOfMaterials(context);

            view?.UpdateBitmapWidth();

            if (!(view is null) && context.BoardData.Projection?.GetBoardRealisticBitmap(view.Settings) == null)
            {
                PCB.IPCB_GraphicalView boardView = PCB.IPCB_BoardHelper.GetState_MainGraphicalView(context.Board);

                if (boardView == null)
                    return false;

                // We need to save off the current BoardRealisticViewSettings to return the Board to its
                // original state upon completing this operation.
                BoardRealisticViewSettings orginalBoardRealisticViewSettings = GetGraphicalViewStateCurrent(context, boardView);
                // Three nested try/finally blocks undo the changes in reverse order. The temporary
                // window is closed, then the 3D configuration captured before rendering is
                // reapplied, then the state captured first. This way the editor ends as it began
                // even when rendering throws.
                try
                {
                    // If we've not cleared the selection yet, do so. This must be done before rendering the
                    // Board Image because when 3D Models are enabled, the Melnotro Software will zoom to the selected
                    // objects and not the correct viewing extents for rendering the Image.
                    if (context.SelectionCleared == false)
                    {
                        // Remove all selections.
                        String sRequest = "Clear=True";
                        // Running the query with "Clear=True" removes the selection; the flag
                        // limits this to once per context.
                        DXP.IClientHelper.GetCommandLauncher(DXP.GlobalVars.Client).LaunchCommand("PCB:RunQuery", ref sRequest, null);
                        context.SelectionCleared = true;
                    }

                    // We must notify the Software *before* going into 3D.
                    string actualVariant = view.Settings.Variant.GetActualVariant(context.Document.DocumentOptions).ActualName();
                    BoardRetrievalHelper.SetCurrentVariant(context.Project, actualVariant);

                    // 2. Restore the state to the 'original views'. Do NOT use the
                    // result of 'transaction save current state and reload'; this
                    // will only save the 2D or 3D state.
                    BoardRealisticViewSettings currentState3d = GetGraphicalViewState3D(context, boardView);
                    try
                    {
                        // The temporary window is sized to the captured screen dimensions so the
                        // render uses that aspect. It is closed afterwards only when this call
                        // reports that it changed the state.
                        bool isStateChanged = boardView.SetState_TemporaryWindow(view.CameraSettings.ScreenWidth, view.CameraSettings.ScreenHeight);
                        try
                        {
                            // The requested settings are applied with the workspace background
                            // forced to red through UpdateGraphicalViewState, then the bitmap is
                            // rendered. It is stored under a clone of the settings, so later
                            // changes to view.Settings don't alter the cache key.
                            SetGraphicalViewState(context, boardView, UpdateGraphicalViewState(view.Settings, Color.Red));
                            Bitmap bitmap = GetRealisticBitmap(context, view, boardView);
                            context.BoardData.Projection.SetBoardRealisticBitmap(view.Settings.Clone(), bitmap);
                        }
                        finally
                        {
                            if (isStateChanged)
                            {
                                boardView.CloseState_TemporaryWindow();
                            }
                        }
                    }
                    finally
                    {
                        SetGraphicalViewState(context, boardView, currentState3d);
                    }
                }
                finally
                {
                    SetGraphicalViewState(context, boardView, orginalBoardRealisticViewSettings);
                    
                }
            }
            return true;
        }
        #region Board Drilling
        /// <summary>
        /// Drill table and type table views need only drill table data.
        /// </summary>
        private bool RetrieveBoardInformationForDrillTable(RetrieveDataContext context)
        {
            return GetDrillTableInformation(context);  // For Drill-Table-View and Typetable, only needs this call!
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so assembly data is fetched only after drill table
        /// retrieval succeeds.
        /// </summary>
        private bool RetrieveBoardInformationForBoardDrillView(RetrieveDataContext context)
        {
            return GetDrillTableInformation(context) && RetrieveBoardAssemblyInformation(context);
        }
        #endregion

        #region Board Assembly Data

        /// <summary>
        /// Chooses which visible-label lookup to run for a variant: with showNoBom the PCB version
        /// is used, otherwise the standard one. Both take the same board data, document options,
        /// variant name and display settings.
        /// </summary>
        private string[] GetComponentModelLabelNames(RetrieveDataContext context, string variantName, IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings, bool showNoBom)
        {
            if (showNoBom)
            {
                return GetVisibleComponentModelLabelNamesPCB(context.BoardData, context.Document.DocumentOptions, variantName, componentDisplaySettings);
            }

            return GetVisibleComponentModelLabelNames(context.BoardData, context.Document.DocumentOptions, variantName, componentDisplaySettings);
        }

        /// <summary>
        /// Returns false for a null item, or when assembly data or BOM data for the item's resolved
        /// variant can't be ensured. A default projection view shares the context projection for
        /// its side. A custom one gets its own projection, limited to its side and to the labels
        /// visible for its variant, and the context projection is still created if absent. Success
        /// means the item ends up with projection info.
        /// </summary>
        private bool RetrieveBoardInformationForBoardProjectionView(RetrieveDataContext context, BoardProjectionView item)
        {
            if (item == null)
                return false;

            if (!RetrieveBoardAssemblyInformation(context))
            {
                return false;
            }

            BomOptions bomOptions = new BomOptions(BomDataSource.Board, item.Variant.GetActualVariant(context.Document.DocumentOptions).ActualName());
            if (!EnsureContainsBomDataFor(context, bomOptions))
            {
                return false;
            }

            if (item != null)
            {
                if (item.IsDefaultProjectionInfo)
                {
                    RetrieveRequiredProjection(context, item.ViewSide);
                    item.ProjectionInfo = context.BoardData.Projection;
                }
                else
                {
                    // We need to specify a concrete variant here, or the parts may not show up for the standard variant and cause
                    // the error "No position information was found for..."
                    BoardProjectionSettings projectionSettings = new BoardProjectionSettings
                    {
                        VisibleComponentModelLabelNames = GetComponentModelLabelNames(context, item.Variant, null, item.ShowNoBom),
                        ProjectionSides = new[] { item.ViewSide }
                    };

                    item.ProjectionInfo = RetrieveBoardProjectionInformation(context, null, projectionSettings);

                    if (context.BoardData.Projection == null)
                    {
                        context.BoardData.Projection = GetNewBoardProjectionInformation(context.Board);
                    }
                }
            }
            return !(item?.ProjectionInfo is null);
        }

        /// <summary>
        /// Scans the board's mechanical layer pairs for a wire-bonding pair and a die-pad pair, and
        /// copies each pair's two layer IDs into slots 0 and 1 of info. A later pair of the same
        /// kind overwrites an earlier one, so the last match wins. Returns true only when both
        /// kinds were found; otherwise info may be partly filled.
        /// </summary>
        private bool GetWireBondingLayers(RetrieveDataContext context, WireBondingInformation info)
        {
            bool bonding = false;
            bool diePad = false;

            PCB.IPCB_MechanicalLayerPairs pairs = PCB.IPCB_BoardHelper.GetState_MechanicalPairs(context.Board);
            for (int i = 0; i < pairs.Count(); i++)
            {
                PCB.TMechanicalLayerPairKind kind = PCB.IPCB_MechanicalLayerPairsHelper.GetState_LayerPairKind(pairs, i);
                if (kind == PCB.TMechanicalLayerPairKind.mlpWirebonding)
                {
                    PCB.MechanicalLayerPair pair = PCB.IPCB_MechanicalLayerPairsHelper.GetState_LayerPair(pairs, i);
                    info.BondLayers[0] = new PCB.V7_Layer() { ID = pair.GetLayer1().GetID() };
                    info.BondLayers[1] = new PCB.V7_Layer() { ID = pair.GetLayer2().GetID() };

                    bonding = true;
                }

                if (kind == PCB.TMechanicalLayerPairKind.mlpDiePads)
                {
                    PCB.MechanicalLayerPair pair = PCB.IPCB_MechanicalLayerPairsHelper.GetState_LayerPair(pairs, i);
                    info.DiePadLayers[0] = new PCB.V7_Layer() { ID = pair.GetLayer1().GetID() };
                    info.DiePadLayers[1] = new PCB.V7_Layer() { ID = pair.GetLayer2().GetID() };

                    diePad = true;
                }
            }

            return bonding && diePad;
        }

        /// <summary>
        /// Keeps only primitives whose viewable object id marks them as wirebonds; everything else
        /// from the iteration is ignored.
        /// </summary>
        private void AddWireBondingToList(List<PCB.IPCB_Wirebond> list, PCB.IPCB_Primitive obj)
        {
            if (PCB.IPCB_PrimitiveHelper.GetState_ViewableObjectID(obj) == PCB.TViewableObjectID.eViewableObject_Wirebond)
                list.Add((PCB.IPCB_Wirebond)obj);
        }

        /// <summary>
        /// Builds the pad's geometry and keeps only the copper items on the given layer. Returns
        /// null when the pad has no copper there. Otherwise it returns a pad centred on the pad
        /// location converted to points, named by the pad name and always typed as SMD.
        /// </summary>
        private DrawingBoardPad GetPadLayerGeometry(RetrieveDataContext context, PCB.IPCB_Pad pad, PCB.V7_Layer layer)
        {
            PCB.IPCB_GeometryItems items = PCB.IPCB_GeometryMakerHelper.BuildGeometry(context.GeometryMaker, pad);
            BoardPrimitiveGeometryItem[] geometryItems = GetLayerGeometryItems(items, layer, PCB.TGeometryLayerType.eGeometryLayerType_Copper);
            if (geometryItems.Length == 0)
            {
                return null;
            }

            System.Windows.Point point = measurementUnitsService.CoordsToPoints(new PCB.CoordPoint { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() });

            string designator = pad.GetState_Name();

            return new DrawingBoardPad
            {
                CenterPoint = point,
                Designator = designator,
                Geometry = geometryItems,
                PadType = PadType.Smd
            };
        }

        /// <summary>
        /// Inspects the primitives at one end of a bond and skips non-pad primitives. A pad on a
        /// die-pad layer supplies the designator of its owning component, and a pad on any other
        /// layer supplies finger-pad geometry. Both values are ref, so the start and end calls
        /// write into the same variables. A later match overwrites an earlier one, possibly with
        /// null geometry.
        /// </summary>
        private void ProcessBondConnections(RetrieveDataContext context, PCB.IPCB_PrimitiveList list, ref DrawingBoardPad padGeometry, ref string designator)
        {
            for (int i = 0, n = list.GetCount(); i < n; i++)
            {
                PCB.IPCB_Primitive prim = PCB.IPCB_PrimitiveListHelper.Get(list, i);
                if (PCB.IPCB_PrimitiveHelper.GetState_ObjectID(prim) == PCB.TObjectId.ePadObject)
                {
                    PCB.IPCB_Pad2 pad = (PCB.IPCB_Pad2)prim;
                    PCB.V7_Layer layer = new PCB.V7_Layer(PCB.IPCB_PrimitiveHelper.GetState_V7Layer(pad));

                    if (context.BoardData.WireBonding.IsDiePadLayer(layer.ID))
                    {
                        PCB.IPCB_Component component = PCB.IPCB_PrimitiveHelper.GetState_Component(pad);
                        if (component is not null)
                        {
                            designator = GetComponentDesignator(component);
                        }
                    }
                    else
                    {
                        padGeometry = GetPadLayerGeometry(context, pad, layer);
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the die component at one end of a bond with the finger pad at the other, and files
        /// the finger pad under that designator in BondFingerPads. A bond lacking either a
        /// designator or pad geometry is dropped. A designator with several bonds collects one pad
        /// per bond, in bond order.
        /// </summary>
        private void AddBondPads(RetrieveDataContext context, PCB.IPCB_Wirebond bond)
        {
            DrawingBoardPad padGeometry = null;
            string designator = null;

            PCB.IPCB_PrimitiveList startPrimitives = PCB.IPCB_WirebondHelper.GetPrimitivesAtStart(bond);
            ProcessBondConnections(context, startPrimitives, ref padGeometry, ref designator);

            PCB.IPCB_PrimitiveList endPrimitives = PCB.IPCB_WirebondHelper.GetPrimitivesAtEnd(bond);
            ProcessBondConnections(context, endPrimitives, ref padGeometry, ref designator);

            if (!String.IsNullOrEmpty(designator) && padGeometry != null)
            {
                if (!context.BoardData.WireBonding.BondFingerPads.TryGetValue(designator, out List<DrawingBoardPad> pads))
                {
                    pads = new List<DrawingBoardPad>();
                    context.BoardData.WireBonding.BondFingerPads.Add(designator, pads);
                }
                pads.Add(padGeometry);
            }
        }

        /// <summary>
        /// Wire-bonding data is built once per board data. When the board lacks the bonding or the
        /// die-pad layer pair, WireBonding stays null and true is returned so callers carry on
        /// without it; a later call scans the layers again.
        /// </summary>
        private bool RetrieveWireBondingInformation(RetrieveDataContext context)
        {
            if (context.BoardData.WireBonding == null)
            {
                var info = new WireBondingInformation();
                if (!GetWireBondingLayers(context, info))
                    return true; // We can't fill any additional information.

                context.BoardData.WireBonding = info;
            }

            // Geometry for both layers of each pair is requested on every call, even when the
            // information was already cached.
            RetrieveRequiredLevelGeometry(context, context.BoardData.WireBonding.BondLayers[0].ID);
            RetrieveRequiredLevelGeometry(context, context.BoardData.WireBonding.BondLayers[1].ID);
            RetrieveRequiredLevelGeometry(context, context.BoardData.WireBonding.DiePadLayers[0].ID);
            RetrieveRequiredLevelGeometry(context, context.BoardData.WireBonding.DiePadLayers[1].ID);

            // Bond pads are collected only while the dictionary is empty, so repeated calls don't
            // add the same pads twice. Wirebonds are found by iterating track objects and
            // filtering them by viewable object id.
            if (!context.BoardData.WireBonding.BondFingerPads.Any())
            {
                var bonds = new List<PCB.IPCB_Wirebond>();
                IteratePCBObjects(context.Board, PCB.TObjectId.eTrackObject, obj => AddWireBondingToList(bonds, obj));

                for (int i = 0; i < bonds.Count; ++i)
                    AddBondPads(context, bonds[i]);
            }

            return true;
        }

        /// <summary>
        /// Prepares data for a single component view. Assembly data and the all-components BOM must
        /// be available, otherwise it returns false. With an item, it also ensures the BOM for the
        /// item's resolved variant; that result isn't checked.
        /// </summary>
        private bool RetrieveBoardInformationForComponentView(RetrieveDataContext context, ComponentView item)
        {
            IDocumentBoardData boardData = context.BoardData;
            if (!RetrieveBoardAssemblyInformation(context))
            {
                return false;
            }

            BomOptions bomOptions = ComponentView.AllComponentsBomOptions;
            if (!EnsureContainsBomDataFor(context, bomOptions))
            {
                return false;
            }

            if (item != null)
            {
                VariantReference variant = item.Variant.GetActualVariant(context.Document.DocumentOptions);
                EnsureContainsBomDataFor(context, new BomOptions(BomDataSource.Board, variant.ActualName()));

                // The requested designator is looked up in the all-components BOM, and the first
                // component is used if it isn't found. The chosen designator is written back to
                // the item, or null when the BOM has no components.
                IEnumerable<BoardComponent> components = item.BoardData.BillOfMaterials.GetComponents(bomOptions);
                BoardComponent boardComponent
                    = (components.FirstOrDefault(x => x.Designator == item.ComponentDesignator)
                    ?? components.FirstOrDefault());

                item.ComponentDesignator = boardComponent?.Designator;

                if (boardComponent != null)
                {
                    // Wire-bonding data is loaded only for a component that has a side.
                    if (boardComponent.Side is not null)
                    {
                        // Load bonding layer geometry and add bond pads for each finger given our designator.
                        if (!RetrieveWireBondingInformation(context))
                        {
                            return false;
                        }
                    }
                }

                // Projections are added only for sides other than Bottom. For that side the method
                // returns true without checking the projection.
                if (item.ViewSide != BoardAssemblyViewSide.Bottom) // Bottom is Default, when not specified.
                {
                    if (!String.IsNullOrWhiteSpace(item.ComponentDesignator))
                    {
                        // A projection for this designator and side is added only once, and a
                        // context projection is created first if none exists. The designator was
                        // taken from boardComponent, so a non-blank designator here means
                        // boardComponent is not null when passed to UpdateComponentProjection.
                        if (!(boardData.Projection?.ComponentProjections.HasComponentProjection(item.ComponentDesignator, item.ViewSide.ToProjectionSide()) ?? false))
                        {
                            if (boardData.Projection == null)
                            {
                                boardData.Projection = GetNewBoardProjectionInformation(context.Board);
                            }

                            var command = new ComponentProjection
                            {
                                Designator = item.ComponentDesignator,
                                ViewSide = item.ViewSide.ToProjectionSide()
                            };

                            boardData.Projection.ComponentProjections.AddComponentProjection(command);
                            UpdateComponentProjection(context, command, boardComponent);
                        }
                    }

                    // With a blank designator no projection is created, so the result then depends
                    // on whether the context already had one.
                    return !(boardData.Projection is null);
                }
            }

            // Reached with a null item or for the Bottom side.
            return true;
        }

        /// <summary>
        /// This method determines whether the component is valid for a harness
        /// or not. A valid harness should have either library reference, library name or revision guid.
        /// This condition will be false for components that are not part of libraries
        /// such as harnesses.
        /// </summary>
        /// <param name="component"> The component to check. </param>
        /// <returns> Whether or not the component is valid for a harness. </returns>
        // Example of a component that would be NOT valid for harness:
        // BoardComponent {Name="Channel_Harness",Pattern="SC_Channel_Harness",Designator="HrBoard",
        // PrimitiveGuid="{cbde32cc-2e7b-40c0-af23-48a1cb9683ef}",Layer="MECHANICAL2",
        // IsVariantInstalled=False}
        private bool IsValidHarnessComponent(BoardComponent component)
        {
            // A component with no pattern is rejected before the library and revision checks. One
            // with a pattern but neither a source footprint library nor a revision GUID, like the
            // example above, is rejected too.
            if (string.IsNullOrEmpty(component.Pattern))
            {
                return false;
            }

            return !string.IsNullOrEmpty(component.SourceFootprintLibrary) ||
                   !string.IsNullOrEmpty(component.RevisionGuid);
        }

        #endregion
    }
}
