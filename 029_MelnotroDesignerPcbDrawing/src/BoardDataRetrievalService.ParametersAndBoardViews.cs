/*
 * Gathers the data that drawing pages in a board or harness document need, and fills the shared
 * board data on the retrieval context as each piece is requested. Document parameters come from
 * project parameters, from special strings the PCB server converts against the board outline, from
 * version-control revisions and from computed board measurements. The per-view methods check or
 * load the BOM, geometry, layer stack, wire bonding and projection data in a fixed order. Layer
 * geometry is loaded lazily, one layer at a time, into the context's board data. Most of these
 * methods return false as soon as a required step fails, so the caller can stop.
 */
using Melnotro.Common;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival.Harness;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.ImageBuilder;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Settings;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DesignRule;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Enums.Primitives;
using Melnotro.Designer.PcbDrawing.Interfaces.Services.Data;
using Melnotro.Designer.PcbDrawing.OutputGenerator;
using Melnotro.Designer.PcbDrawing.Interfaces.Specific;
using Melnotro.Designer.PcbDrawing.Interfaces.Tools;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using PCB;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.PrimitiveGeometries;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.PcbLayout;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.PcbLayout.Primitives;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Schematic.GraphicalEntities;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Schematic.GraphicalEntities.GraphicalObjects;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Specific.BomManager;
using VariantHelper = Melnotro.Designer.PcbDrawing.Implementation.Extensions.VariantHelper;
using Melnotro.Designer.PcbDrawing.Implementation.Tools.ProgressInfo;
using Melnotro.Designer.PcbDrawing.Contracts.Primitives.PcbLayout;
using Melnotro.Designer.PcbDrawing.DataRetreival.Harness.PrimitivesGeometry;
using BoardLayer = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.BoardLayer;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Implementation.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival.StackupOption.Impodence;
using Melnotro.DbSchDoc.Interfaces.Enums;
using Melnotro.Designer.PcbDrawing.Interfaces.Services.Data.ConnectionLine;
using Melnotro.Designer.PcbDrawing.Interfaces.Services.Data.ConnectionLine.AutoRouter;
using Melnotro.Designer.PcbDrawing.Contracts.BoardDrawingData.WireBonding;
using Melnotro.Designer.PcbDrawing.Implementation.Common;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.LegacyLayoutDrawing.Harness;
using Melnotro.Designer.PcbDrawing.TopologyParser.Interfaces;
using Melnotro.Designer.PcbDrawing.Implementation.Settings.Options.SharedSettings.Board;
using Melnotro.Designer.PcbDrawing.Contracts.BoardDrawingData;
using Melnotro.Designer.PcbDrawing.Implementation.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Tools.ErrorManaging;
using Melnotro.Designer.PcbDrawing.Implementation.Document.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Services;
using Melnotro.Designer.PcbDrawing.Implementation.Exceptions;
using Melnotro.Designer.PcbDrawing.Contracts.Commands.BoardApi.RetrieveBoardData;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Interfaces.I18n;
using Melnotro.Designer.PcbDrawing.Contracts.Primitives;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;



namespace Melnotro.Designer.PcbDrawing;


public partial class BoardDataRetrievalService : IBoardDataRetrievalService
{
    /// <summary>
    /// Public entry point that takes the board data and document options from the drawing document
    /// and passes them to the private overload.
    /// </summary>
    public string[] GetVisibleComponentModelLabelNames(DrawingDocument document, string variantName,
        IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings)
        => GetVisibleComponentModelLabelNames(document.BoardData, document.DocumentOptions, variantName, componentDisplaySettings);

    /// <summary>
    /// Returns the names to show for the variant's board components, with no duplicates once
    /// display settings narrow the set. The variant name is first resolved against the document
    /// options, so a blank or default name maps to the variant the document actually uses.
    /// </summary>
    private string[] GetVisibleComponentModelLabelNames(IDocumentBoardData boardData,
        DrawingDocumentOptions documentOptions,
        string variantName,
        IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings)
    {
        // Without BOM variants or assembly component types there is nothing to match against, so
        // the result is an empty array, not null.
        if ((boardData.BillOfMaterials?.Variants == null) || (boardData.Assembly?.ComponentTypes == null))
        {
            return new string[0];
        }

        // The old-BOM flag is read once here and used twice: for the variant filter below and for
        // how each visible name is formed.
        bool oldBom = boardData.BillOfMaterials.BomData.IsOldBom;
        variantName = VariantHelper.ActualName(VariantHelper.GetActualVariant(variantName, documentOptions));
        BomOptions bomOptions = GetBomOptionsForComponentLabels(variantName);
        IEnumerable<BoardComponent> boardComponents = boardData.BillOfMaterials.BomData.GetBoardComponents(bomOptions);
        // For an old BOM, each component is kept only if the variant finder shows its
        // variant-decorated designator in the resolved variant. This is a deferred LINQ filter, so
        // it runs when the result is enumerated.
        if (oldBom)
        {
            var variantFinder = new VariantFinder(boardData, documentOptions);
            boardComponents = boardComponents.Where(x =>
                variantFinder.IsShowInVariant(x.Designator.GetVariantDecoratedDesignator(x.SourceUniqueId),
                    variantName));
        }
        // With no display settings, every component from the BOM query is named. This path applies
        // no Distinct.
        if (componentDisplaySettings == null)
        {
            return boardComponents.Select(x => GetComponentVisibleName(x, oldBom)).ToArray();
        }

        // All placed components are flattened across component types so display settings can be
        // looked up by designator.
        List<DrawingComponent> drwComponents = boardData.Assembly.ComponentTypes.SelectMany(c => c.Components).ToList();
        // A designator counts only when it has a settings entry with ShowComponent set, and is
        // then turned into its BOM form so it can be compared with BOM component designators.
        // Example: if settings show R1 but hide R2, only the BOM entries whose designator equals
        // R1's BOM designator are kept.
        List<string> designators =
            drwComponents
            .Where(x => (componentDisplaySettings.ContainsKey(x.Designator) && componentDisplaySettings[x.Designator].ShowComponent))
                .Select(c => DesignatorText.GetBomDesignator(c.Designator)).Distinct().ToList();
        return boardComponents.Where(x => designators.Any(d => d == x.Designator)).Select(x => GetComponentVisibleName(x, oldBom)).Distinct().ToArray();
    }

    /// <summary>
    /// Decides whether a special-string name becomes a source parameter. A name already used by a
    /// project parameter is rejected, so the project value wins. Otherwise the name is accepted
    /// only if it appears in the fixed list below. Example: "Via_Count" with no matching project
    /// parameter returns true, the same name with a project parameter of that name returns false,
    /// and "Foo" returns false.
    /// </summary>
    private bool AllowPcbParameter(string param, IEnumerable<DrawingDocumentParameter> projectParams)
    {
        if (projectParams.FirstOrDefault(p => p.Name == param) != null)
        {
            return false;
        }

        List<string> deprecatedParams = new List<string>()
        {
            "Arc_Count", "Component_Count", "ComputerName", "Fill_Count", "Hole_Count", "Net_Count", "Pad_Count",
            "Pcb_File_Name", "Pcb_File_Name_No_Path", "Poly_Count", "SlotHole_Count", "SquareHole_Count", "String_Count",
            "Track_Count", "Via_Count", "Item", "ItemRevision", "ItemRevisionBase", "ItemRevisionLevel1",
            "ItemRevisionLevel2", "PCBConfigurationName", "VariantName", "Total_Thickness", "Layer_Count",
            "Hole_Size_Min", "Hole_Size_Num", "CopperOuter_Weight_Max", "CopperInner_Weight_Max",
            "ComponentSMD_Count", "ComponentThru_Count", "BlindVia_Count", "BuriedVia_Count", "MicroVia_Count",
            "Thru_Via_Count", "ComponentMixed_Count", "StackedVia_Count", "PadThru_Count", "PadSMD_Count",
            "SolderMask_Top", "SolderMask_Bottom"
        };
        return deprecatedParams.FirstOrDefault(n => n == param) != null;
    }

    /// <summary>
    /// Builds the source-parameter list by walking the PCB server's special-string names until a
    /// null or blank name comes back. When there is no server or no converter, the list is empty.
    /// </summary>
    private List<DrawingDocumentParameter> GetPcbParameterList(IEnumerable<DrawingDocumentParameter> projectParams)
    {
        List<DrawingDocumentParameter> result = new List<DrawingDocumentParameter>();

        var pcbServer = GlobalVars.PCBServer;
        if (pcbServer != null)
        {
            var converter = pcbServer.GetState_SpecialStringConverter();
            if (converter != null)
            {
                var name = converter.FirstSpecialStringName();
                while (!string.IsNullOrWhiteSpace(name))
                {
                    // A leading dot is removed so the stored name is bare. ProcessPCBParameters
                    // adds the dot back when it asks the converter for a value.
                    if (name.StartsWith("."))
                    {
                        name = name.Substring(1, name.Length - 1);
                    }
                    if (AllowPcbParameter(name, projectParams))
                    {
                        // These parameters are system, read-only and from the source document.
                        // Their values stay unset until ProcessPCBParameters converts them.
                        DrawingDocumentParameter param = new DrawingDocumentParameter()
                        { Name = name, IsProjectParameter = false, IsDraftsmanPredefined = false, IsSourceDocumentParameter = true, IsSystem = true, IsEditable = false };
                        result.Add(param);
                    }
                    name = converter.NextSpecialStringName();
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Maps a version-control special string to the path whose revision is wanted: the drawing
    /// file, the project folder or the PCB file. Each "Short" name asks for the shortened revision
    /// string.
    /// </summary>
    private string ResolveVcsParameter(string paramName, EDP.IProject project, PCB.IPCB_Board board, DrawingDocument document)
    {
        string path = "";
        bool shortened = false;
        switch (paramName)
        {
            case "VersionControl_RevNumber":
                path = document.FileName;
                break;
            case "VersionControl_RevNumberShort":
                path = document.FileName;
                shortened = true;
                break;
            case "VersionControl_PrjFolderRevNumber":
                path = Path.GetDirectoryName(project.DM_ProjectFullPath());
                break;
            case "VersionControl_PrjFolderRevNumberShort":
                path = Path.GetDirectoryName(project.DM_ProjectFullPath());
                shortened = true;
                break;
            case "VersionControl_PCBDocumentRevNumber":
                path = board.GetState_FileName();
                break;
            case "VersionControl_PCBDocumentRevNumberShort":
                path = board.GetState_FileName();
                shortened = true;
                break;
        }

        // A name that matches no case leaves the path empty, and the result is then an empty
        // string with no call to version control.
        if (string.IsNullOrEmpty(path))
        {
            return string.Empty;
        }
        // The revision text comes from the client's server module named "VersionControl", cast to
        // the VCS manager interface.
        DXP.IVcsManager vcs = DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client, "VersionControl") as DXP.IVcsManager;
        return vcs.GetVcsRevisionStringForDocumentExt(path, shortened);
    }

    /// <summary>
    /// Adds computed board measurements as read-only system parameters. Numbers are written with a
    /// "." decimal separator, so the text does not depend on the current culture.
    /// </summary>
    private IEnumerable<DrawingDocumentParameter> GetBoardInformationParameters(PCB.IPCB_Board board)
    {
        List<DrawingDocumentParameter> result = new List<DrawingDocumentParameter>();

        void writeBoardInformation(string name, string value) =>
            result.Add(new DrawingDocumentParameter () { Name = name, Value = value, IsProjectParameter = false, IsDraftsmanPredefined = false, IsSourceDocumentParameter = true, IsSystem = true, IsEditable = false });
        var numberFormat = new NumberFormatInfo() { NumberDecimalSeparator = "." };

        // Width and height come from the board outline bounds.
        var rect = GetBoardOutlineBounds(board);
        writeBoardInformation("BoardWidth", rect.Width.ToString(numberFormat));
        writeBoardInformation("BoardHeight", rect.Height.ToString(numberFormat));
        double area = (board as PCB.IPCB_AreaCalculation).GetState_Area();
        // The area is in squared board coordinates, so its square root is converted as a length
        // and then squared again. Example: an area of 100 gives 10, which becomes p points after
        // conversion, so the stored area is p squared.
        double areaInPoints = Math.Pow(measurementUnitsService.CoordsToPoints(Math.Sqrt(area)), 2);
        writeBoardInformation("BoardArea", areaInPoints.ToString(numberFormat));
        var areaCalculationBoard = board as PCB.IPCB_AreaCalculationBoard;
        double componentsArea = areaCalculationBoard.GetState_ComponentsArea();
        double componentsAreaInPoints = Math.Pow(measurementUnitsService.CoordsToPoints(Math.Sqrt(componentsArea)), 2);
        writeBoardInformation("ComponentsArea", componentsAreaInPoints.ToString(numberFormat));
        double density = areaCalculationBoard.GetState_Density();
        // Density is stored as a whole-number percentage. Example: 0.456 becomes 45.6 and rounds
        // to 46.
        writeBoardInformation("BoardDensity", (Math.Round(density * 100)).ToString());

        return result;
    }

    /// <summary>
    /// Fills the source parameters for a PCB document. It lists the allowed special strings,
    /// converts each one against the board outline, and then appends the board measurements.
    /// </summary>
    private void ProcessPCBParameters(RetrieveDataContext context, DocumentParameters docParams)
    {
        docParams.SourceDocumentParameters = GetPcbParameterList(docParams.ProjectParameters);

        // Without a converter the listed parameters keep no value, but the board measurements are
        // still added after this block.
        var converter = GlobalVars.PCBServer.GetState_SpecialStringConverter();
        if (converter != null)
        {
            var outline = context.Board.GetState_BoardOutline();
            foreach (DrawingDocumentParameter param in docParams.SourceDocumentParameters)
            {
                // Version-control strings are resolved through the VCS manager instead of the
                // converter.
                if (converter.IsVCSRevisionSpecialString(param.Name))
                {
                    param.Value = ResolveVcsParameter(param.Name, context.Project, context.Board, context.Document);
                }
                else
                {
                    string value = string.Empty;
                    // The dot removed while listing is added back here, because the converter is
                    // asked for the dotted special-string form.
                    converter.Convert(outline, "." + param.Name, out value);
                    param.Value = value;
                }
            }
        }

        // The measurement parameters are added after the conversion loop, so their values are
        // never overwritten by the converter.
        docParams.SourceDocumentParameters.AddRange(GetBoardInformationParameters(context.Board));
    }

    /// <summary>
    /// Project parameters are always collected. Source parameters depend on the document kind: the
    /// PCB path, the harness service, or none for other kinds.
    /// </summary>
    public DocumentParameters RetrieveDocumentParameters(RetrieveDataContext context)
    {
        DocumentParameters docParams = new DocumentParameters();
        docParams.ProjectParameters = BoardRetrievalHelper.GetProjectParameters(context.Project);
        if (context.Document.DocumentKind.IsPCBDocument())
        {
            ProcessPCBParameters(context, docParams);
        }
        else if (context.Document.DocumentKind.IsHarnessDocument())
        {
            harnessDataRetrievalService.ProcessHarnessParameters(context, docParams);
        }

        // LastUpdate is set only the first time, in UTC, so later retrievals keep the first
        // timestamp.
        if (!context.BoardData.LastUpdate.HasValue)
        {
            context.BoardData.LastUpdate = DateTime.Now.ToUniversalTime();
        }
        return docParams;
    }

    /// <summary>
    /// Makes sure geometry exists for the requested layer in the context's board data. The "no
    /// layer" id does nothing.
    /// </summary>
    private void RetrieveRequiredLevelGeometry(RetrieveDataContext context, uint layerId)
    {
        if (layerId == Constants.NoLayerTv7Id)
        {
            return;
        }

        // For the all-layers id, a missing collection is loaded in full. An existing collection is
        // refreshed only for layers whose primitives are still null, so layers already loaded are
        // not read again.
        if (layerId == BoardFabricationView.AllBoardLayers.V7LayerId)
        {
            if (context.BoardData.LayersGeometry == null)
            {
                context.BoardData.LayersGeometry = RetrieveBoardLayersGeometry(context, null, null);
            }
            else
            {
                IEnumerable<uint> v7Ids = context.BoardData.LayersGeometry.LayersGeometry.Where(i => i.Primitives == null)
                    .Select(i => i.Layer.V7LayerId);
                context.BoardData.LayersGeometry =
                    RetrieveBoardLayersGeometry(context, context.BoardData.LayersGeometry, v7Ids);
            }
        }
        else
        {
            // A single layer is fetched only when it is not already present, passing the current
            // collection together with that one id.
            if (context.BoardData.LayersGeometry == null || !context.BoardData.LayersGeometry.HasLayerGeometry(layerId))
            {
                context.BoardData.LayersGeometry = RetrieveBoardLayersGeometry(context, context.BoardData.LayersGeometry,
                    new uint[] {layerId});
            }
        }
    }

    /// <summary>
    /// Loads projection data for one side only when the context's projection has none for it. The
    /// result replaces the context's projection object.
    /// </summary>
    private void RetrieveRequiredProjection(RetrieveDataContext context, BoardAssemblyProjectionSide side)
    {
        var projectionData = context.BoardData.Projection?.GetBoardAssemblyProjectionData(side);
        if (projectionData == null)
        {
            var projectionSettings = new BoardProjectionSettings {ProjectionSides = new BoardAssemblyProjectionSide[]{side}};
            context.BoardData.Projection = RetrieveBoardProjectionInformation(context, context.BoardData.Projection, projectionSettings);
        }
    }

    /// <summary>
    /// Returns true for four fixed layer ids, 35 through 38, and false for any other id.
    /// </summary>
    private bool IsSolderOrPasteLayer(uint layerId) => layerId switch
        {
            35 or 36 or 37 or 38 => true,
            _ => false
        };

    /// <summary>
    /// Prepares a fabrication view. The BOM is loaded first, then board geometry, and a failure
    /// there ends the call with false.
    /// </summary>
    private bool RetrieveBoardInformationForFabricationView(RetrieveDataContext context, BoardFabricationView item)
    {
        EnsureBillOfMaterials(context);

        if (!RetrieveBoardGeometryInformation(context))
        {
            return false;
        }

        if (item != null)
        {
            // The layer stack is needed only when the view's own layer, or any visible shown
            // layer, is one of the solder or paste ids. Its failure ends the call.
            bool solderOrPasteExists = IsSolderOrPasteLayer(item.LayerV7Id) ||
                item.ShowedLayers.Any(x => x.Visible && IsSolderOrPasteLayer(x.V7LayerId));
            if (solderOrPasteExists && !GetLayerStackInformation(context))
            {
                return false;
            }
        }

        // With no view item, geometry is loaded for all layers instead of for the view's layer.
        uint levelLayer = item?.LayerV7Id ?? BoardFabricationView.AllBoardLayers.V7LayerId;
        RetrieveRequiredLevelGeometry(context, levelLayer);

        if (!RetrieveWireBondingInformation(context))
        {
            return false;
        }

        if (item != null)
        {
            // Every layer passes the filter here, so the shown-layer list is matched against all
            // layers in the geometry.
            item.ShowedLayers = RetrieveShowedLayers(context, item.ShowedLayers.ToList(), l => true, item.LayerV7Id);
        }

        return true;
    }

    /// <summary>
    /// Brings a stored shown-layer list in line with the layers that pass the filter, and loads
    /// geometry for each layer that will be drawn. If no geometry collection exists yet, one is
    /// created with an empty id list before filtering.
    /// </summary>
    private List<BoardLayerDisplay> RetrieveShowedLayers(RetrieveDataContext context, List<BoardLayerDisplay> showedLayers, Func<Contracts.BoardLayer, bool> filter, uint activeLayer)
    {
        if (context.BoardData.LayersGeometry == null)
        {
            context.BoardData.LayersGeometry = RetrieveBoardLayersGeometry(context, null, Enumerable.Empty<uint>());
        }

        showedLayers = showedLayers ?? new List<BoardLayerDisplay>();
        var allovedLayers = context.BoardData.LayersGeometry.LayersGeometry.Where(l => filter(l.Layer)).Select(l => l.Layer.V7LayerId);
        // Stored entries for layers that the filter or the geometry no longer offer are removed. A
        // copy is taken first because the list is changed while being scanned.
        showedLayers.Where(l => !allovedLayers.Contains(l.V7LayerId)).ToList().ForEach(l => showedLayers.Remove(l));
        foreach (uint layerId in allovedLayers)
        {
            var geometry = context.BoardData.LayersGeometry.LayersGeometry.FirstOrDefault(l => l.Layer.V7LayerId == layerId);
            System.Windows.Media.Color colorOfLayer = geometry?.Layer.Color ?? System.Windows.Media.Colors.Transparent;
            var stored = showedLayers.FirstOrDefault(l => l.V7LayerId == layerId);
            if (stored != null)
            {
                // A stored layer that is visible, or that is the active layer, is forced visible
                // and has its geometry loaded. A transparent stored color is replaced by the
                // layer's own color. Example: stored layer 5, visible and transparent, stays
                // visible and takes its geometry color.
                if (stored.Visible || stored.V7LayerId == activeLayer)
                {
                    stored.Visible = true;
                    RetrieveRequiredLevelGeometry(context, layerId);
                }
                stored.Color = stored.Color == System.Windows.Media.Colors.Transparent ? colorOfLayer : stored.Color;
            }
            else
            {
                // A layer not in the stored list is added. It is visible only when it is the
                // active layer, and only then is its geometry loaded.
                if (layerId == activeLayer)
                {
                    RetrieveRequiredLevelGeometry(context, layerId);
                }
                var display = new BoardLayerDisplay(layerId);
                display.Visible = layerId == activeLayer;
                display.Color = colorOfLayer;
                showedLayers.Add(display);
            }
        }
        return showedLayers;
    }

    private bool RetrieveBoardInformationForBoardAssemblyView(RetrieveDataContext context, BoardAssemblyView item)
    {
        // The BOM options are taken from the item, and the BOM-null check below is read before
        // EnsureContainsBomDataFor runs.
        BomOptions bomOptions = Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BomExtensions.GetReferredBomOptions(item);

        // for previous instance of PCB Drawing plugin was stored Context with legacy bill of materials
        bool documentUsedNewBomOptions = (context.BoardData.BillOfMaterials == null);
        // Data for both the view's BOM options and the label options of the same variant must be
        // present. If either is missing, the call fails.
        if (!EnsureContainsBomDataFor(context, bomOptions) || !EnsureContainsBomDataFor(context, GetBomOptionsForComponentLabels(bomOptions.Variant)))
        {
            return false;
        }
        if (!RetrieveBoardAssemblyInformation(context))
        {
            return false;
        }
        if (!RetrieveWireBondingInformation(context))
        {
            return false;
        }
        // Variation designators are fixed only when the context had no bill of materials before
        // this call.
        if(documentUsedNewBomOptions)
        {
            FixVariationDesignators(context);
        }

        if (item != null)
        {
            if (item.ViewSide.IsFlatSide())
            {
                // Flat views list only mechanical layers and pass the "no layer" id, so no layer
                // is forced visible as active.
                item.ShowedLayers = RetrieveShowedLayers(context, item.ShowedLayers.ToList(), l => l.IsMechanical, Constants.NoLayerTv7Id);

                // A board with more than one region needs the layer stack even when topology, mask
                // and paste are all off. Here the layer stack result does not stop the method.
                bool multiSectionBoard = GetBoardRegions(context.Board).Count() > 1;
                if ((item.ShowTopology || item.ShowMask || item.ShowPaste) || multiSectionBoard)
                {
                    GetLayerStackInformation(context);

                    if (item.ShowTopology)
                    {
                        // For topology, geometry is loaded for each stack layer visible from the
                        // view side.
                        context.BoardData.LayerStack.Stacks.Values.GetVisibleLayers(item.ViewSide).ToList().ForEach(id => RetrieveRequiredLevelGeometry(context, id));
                    }
                    if (item.ShowMask)
                    {
                        RetrieveRequiredLevelGeometry(context, item.ViewSide.EffectiveMaskLayer());
                    }
                    if (item.ShowPaste)
                    {
                        RetrieveRequiredLevelGeometry(context, item.ViewSide.EffectivePasteLayer());
                    }
                }
                // Any silk screen mode other than None needs the overlay layer for the view side.
                if (item.SilkScreenDisplayMode != SilkScreenDisplayMode.None)
                {
                    RetrieveRequiredLevelGeometry(context, item.ViewSide.EffectiveOverlayLayer());
                }
            }

            if (item.UseProjection)
            {
                // A default projection shares the context's projection object. A custom projection
                // is built fresh from the item's variant, display settings and BOM flag, with no
                // existing data passed in.
                if (item.IsDefaultProjectionInfo)
                {

                    RetrieveRequiredProjection(context, item.ProjectionSide);
                    item.AssemblyProjectionInfo = context.BoardData.Projection; // copy from default
                }
                else
                {
                    var projectionSettings = new BoardProjectionSettings()
                    {
                        VisibleComponentModelLabelNames = GetComponentModelLabelNames(context, item.Variant, item.ComponentDisplaySettings, item.ShowNoBom),
                        ProjectionSides = new[] { item.ProjectionSide }
                    };
                    item.AssemblyProjectionInfo = RetrieveBoardProjectionInformation(context, null, projectionSettings);
                }
            }
        }
        return true;
    }

    private bool RetrieveBoardInformationForBillOfMaterials(RetrieveDataContext context, BillOfMaterialsView item)
    {
        // Harness documents fail early when no active BOM is found.
        if (context.Document.DocumentKind.IsHarnessDocument() && !CheckActiveBom(context))
        {
            return false;
        }

        // Data for the view's BOM options is required for every document kind. For harness
        // documents, layout drawing data for the active board view is collected only after that
        // succeeds.
        bool result = EnsureContainsBomDataFor(context, item.GetOptions());
        if (result && context.Document.DocumentKind.IsHarnessDocument())
        {
            // we should collect data for active board view
            harnessDataRetrievalService.RetrieveBoardInformationForLayoutDrawing(context, null);
        }
        return result;
    }

    private bool RetrieveBoardInformationForLayerStackLegend(RetrieveDataContext context)
    {
        return GetLayerStackInformation(context);
    }

    /// <summary>
    /// Geometry is loaded first, and the layer stack is read only if geometry succeeds.
    /// </summary>
    private bool RetrieveBoardInformationForBoardRegionView(RetrieveDataContext context)
    {
        return RetrieveBoardGeometryInformation(context) && GetLayerStackInformation(context);
    }
}
