/*
 * Builds a rapid quote request from a project's board design, sends it to Belroza and turns the
 * returned quotes into a price and lead-time summary. RequestQuote drives the flow.
 * BuildBoardMetadata assembles the board outline, BOM parts with placements, minimum clearance and
 * annular ring, and the layer stackup. ConvertAlnevioIdsToOctopartIds then rewrites the part ids
 * in place, so it must run after the metadata exists and before the operation is created. The
 * reply is reduced to min/max price and days across all quotes, with the cost breakdown taken from
 * the first quote.
 */
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Models;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Melnotro.Galvaria.Plugin.Models.ProjectDesignData;
using Melnotro.Galvaria.Plugin.BelrozaAPI.Operations;
using Melnotro.Galvaria.UI.Properties;
using Melnotro.Controls.Wpf.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DialogResult = Melnotro.Controls.Wpf.Dialogs.DialogResult;
using DialogsResults = Melnotro.Controls.Wpf.Dialogs.DialogButtons;
using MessageBox = Melnotro.Controls.Wpf.Dialogs.MessageBox;
using MessageBoxImage = System.Windows.MessageBoxImage;
namespace Melnotro.Galvaria.Plugin.Services;
public class RapidQuoteRequestService: IRapidQuoteRequestService
{
    /// <summary>
    /// Maps the low/high corner form onto the corner pair the request expects: TopLeft takes the
    /// low X with the high Y, and BottomRight takes the high X with the low Y. For example, Lx=0,
    /// Ly=0, Hx=10, Hy=5 gives TopLeft (0,5) and BottomRight (10,0).
    /// </summary>
    private static ManAABBInput ConvertCoordRectToManAABBInput(PCB.CoordRect coordRect)
    {
        return new ManAABBInput
        {
            TopLeft = new ManPoint2DInput
            {
                X = coordRect.Lx,
                Y = coordRect.Hy
            },
            BottomRight = new ManPoint2DInput
            {
                X = coordRect.Hx,
                Y = coordRect.Ly
            }
        };
    }

    /// <summary>
    /// Classifies a quote line by its category and an exact, case-sensitive ident string. For
    /// example, Assembly with "PCB Assembly" gives PNPAssemblyComponent, and Fabrication with any
    /// ident other than "PCB" gives Undefined. A null category, or any unlisted ident, also falls
    /// through to Undefined, so BuildCostBreakdown sums all such lines into one Undefined group.
    /// </summary>
    private static Contracts.Enums.CostBreakdownType GetManQuoteItemCostBreakdownType(ManQuoteItem item)
    {
        if (item.Category.HasValue)
        {
            switch (item.Category)
            {
                case ManQuoteCategory.Fabrication:
                    if (item.Ident == "PCB")
                    {
                        return Contracts.Enums.CostBreakdownType.Fabrication;
                    }
                    break;
                case ManQuoteCategory.Assembly:
                    if (item.Ident == "Setup Charges" || item.Ident == "Component Loading Fees" || item.Ident == "Consignment Fees")
                    {
                        return Contracts.Enums.CostBreakdownType.AssemblyOverhead;
                    }
                    else if (item.Ident == "Base Per-Unit Labor" || item.Ident == "PCB Assembly")
                    {
                        return Contracts.Enums.CostBreakdownType.PNPAssemblyComponent;
                    }
                    break;
                case ManQuoteCategory.Bom:
                    if (item.Ident == "BOM")
                    {
                        return Contracts.Enums.CostBreakdownType.BOM;
                    }
                    break;
                case ManQuoteCategory.Nre:
                    if (item.Ident == "NRE")
                    {
                        return Contracts.Enums.CostBreakdownType.NRE;
                    }
                    break;
            }
        }

        return Contracts.Enums.CostBreakdownType.Undefined;
    }

    /// <summary>
    /// Expresses an angle as billionths of a full turn: 90 degrees gives 1,000,000,000 × 90 / 360 =
    /// 250,000,000, and 360 gives 1,000,000,000. The result fits in an int only for angles up to
    /// about ±773 degrees. Math.Round uses its default to-even rounding at exact midpoints.
    /// </summary>
    private int DegreeToBillionsOfRotation(double deg)
    {
        return (int)Math.Round(1_000_000_000.0 * deg / 360.0);
    }
    /// <summary>
    /// Iterator method, so the outline is read only when the caller enumerates the result, not when
    /// BuildBoardMetadata assigns it. Every emitted segment carries radius and both angles, even
    /// when it is a plain vertex.
    /// </summary>
    private IEnumerable<ManPathSegmentInput> BuildBoardOutline(Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        var boardOutline = projectDesignData.PCBSpecs.BoardOutline;

        PCB.TPolySegmentType prevType = PCB.TPolySegmentType.ePolySegmentLine;
        // Drops a line segment only when it directly follows an arc. For kinds Line, Arc, Line,
        // Arc, indices 0, 1 and 3 are emitted and index 2 is skipped.
        for (int i = 0; i < boardOutline.Length; i++)
        {
            // The polygon is defined as Line, Arc, Arc, Arc, ... Line, Arc,
            if (prevType == PCB.TPolySegmentType.ePolySegmentArc && boardOutline[i].Kind == PCB.TPolySegmentType.ePolySegmentLine)
            {
                // prevType is updated before skipping, so only the first line after an arc is
                // dropped. In Arc, Line, Line, the second line is emitted.
                prevType = boardOutline[i].Kind;
                continue;
            }

            yield return new ManPathSegmentInput
            {
                Type = boardOutline[i].Kind == PCB.TPolySegmentType.ePolySegmentArc ? ManPathType.Arc : ManPathType.Vertex,
                Vertex = new ManPoint2DInput
                {
                    X = boardOutline[i].Vx,
                    Y = boardOutline[i].Vy
                },
                Radius = boardOutline[i].Radius,
                StartAngle = DegreeToBillionsOfRotation(boardOutline[i].Angle1),
                EndAngle = DegreeToBillionsOfRotation(boardOutline[i].Angle2)
            };

            prevType = boardOutline[i].Kind;
        }
    }

    private string GetPartChoiceGroupKey(Contracts.Model.ProjectDesignData.IBOMPartChoice partChoice)
    {
        // Choices are grouped by AlnevioId when there is one, and by manufacturer part number only
        // when there is not. Two choices with the same MPN but different AlnevioIds therefore stay
        // in separate groups.
        return partChoice.AlnevioId != null
            ? $"{partChoice.Manufacturer} AlnevioId {partChoice.AlnevioId}"
            : $"{partChoice.Manufacturer} MPN {partChoice.ManufacturerPartNo}";
    }

    /// <summary>
    /// Produces one ManPartInput per BOM component, in BOM order. The result is an empty list when
    /// BOMSpecs or its component list is null.
    /// </summary>
    private IEnumerable<ManPartInput> BuildBOMInput(IRepository repository, Contracts.Model.IProjectInfo projectInfo,
         Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        // This must stay a List. ConvertAlnevioIdsToOctopartIds casts Parts back to
        // List<ManPartInput>.
        var part = new List<ManPartInput>();
        // ToLookup has complexity O(1), versus O(n) for FirstOrDefault, so this will reduce complexity from O(n^2) to O(n)
        var pnpListLookup = projectDesignData.PNPSpecs.PnpCompoments.ToLookup(c => c.Designator);

        if (projectDesignData.BOMSpecs?.BomCompoments == null)
        {
            return part;
        }
        foreach (var bomComponent in projectDesignData.BOMSpecs.BomCompoments)
        {
            // group part choices by manufacturer and part id
            var partChoices = new List<ManPartChoiceInput>();
            // Several choices that share a group key collapse into one part choice whose supplier
            // list holds one entry per original choice. For example, three choices where two share
            // an AlnevioId become two part choices, the first with two suppliers.
            var partChoicesGrouped = bomComponent.PartChoices.ToLookup(x => GetPartChoiceGroupKey(x));


            foreach (var group in partChoicesGrouped)
            {
                // Manufacturer, MPN and AlnevioId are all taken from the first member of the
                // group. When several choices share an AlnevioId but carry different MPNs, only
                // the first MPN is sent.
                var manPartManufacturerId = group.First().Manufacturer;
                var mpn = group.First().ManufacturerPartNo;
                List<ManPurchaseOptionInput> purchaseOptions = [];

                foreach (var partChoice in group)
                {
                    purchaseOptions.Add(new ManPurchaseOptionInput
                    {
                        Supplier = partChoice.Supplier
                    });
                }

                // At this point OctopartId holds the AlnevioId. It is replaced with the real part id
                // before the request is sent.
                var alnevioPartId = group.First().AlnevioId;
                var partChoiceInput = new ManPartChoiceInput()
                {
                    Manufacturer = manPartManufacturerId,
                    Mpn = mpn,
                    Suppliers = purchaseOptions,
                    OctopartId = alnevioPartId
                };

                partChoices.Add(partChoiceInput);
            }

            // get placements
            var placements = new List<ManPlacementInput>();
            // A null designator list is treated as empty, so the part is sent with no placements.
            foreach (var designator in bomComponent.Designators ?? [])
            {
                // A designator with no matching pick-and-place entry adds no placement. When
                // several entries share a designator, only the first is used.
                var actualComp = pnpListLookup[designator].FirstOrDefault();

                if (actualComp is not null)
                {
                    // Any side value other than Top is sent as Bottom. The bounding box comes from
                    // the component's courtyard rectangle.
                    placements.Add(new ManPlacementInput
                    {
                        Refdes = actualComp.Designator,
                        Aabb = ConvertCoordRectToManAABBInput(actualComp.CourtyardRect),
                        Location = new ManPoint2DInput
                        {
                            X = actualComp.X,
                            Y = actualComp.Y
                        },
                        Side = actualComp.Side == Contracts.Enums.PlacementSide.Top ? ManSide.Top : ManSide.Bottom
                    });
                }
            }

            // prepare for request
            var partInput = new ManPartInput
            {
                Id = bomComponent.UniqueId,
                ComponentId = repository.GetBelrozaComponentId(projectInfo, bomComponent.RevisionGuid, bomComponent.DesignItemId),
                PinCount = bomComponent.PinCount,
                Type = bomComponent.IsThroughHole ? ManMountingType.ThroughHole : ManMountingType.SurfaceMount,
                PartChoices = partChoices,
                Placements = placements
            };
            // ComponentId is looked up through the repository once per BOM component, using that
            // component's revision and design item. Id is the component's UniqueId.
            part.Add(partInput);
        }

        return part;
    }
    /// <summary>
    /// Strips an "oz" suffix in any letter case and parses the rest as a double. For example, "2oz"
    /// gives 2 and "0.5OZ" gives 0.5. Text that does not parse, and a parsed zero, both give null,
    /// the same as blank input.
    /// </summary>
    private double? ParseCopperWeigthString(string layerCopperWeightOz)
    {
        if (string.IsNullOrWhiteSpace(layerCopperWeightOz))
        {
            return null;
        }

        if (!double.TryParse(layerCopperWeightOz.ToLower().Replace("oz", ""), out double res))
        {
            res = 0;
        }

        return res != 0 ? res : null;
    }

    /// <summary>
    /// Decides which layers receive a CopperWeight in BuildStackupInput.
    /// </summary>
    private bool IsCopperLayer(Contracts.Enums.LayerType layerType)
    {
        return layerType == Contracts.Enums.LayerType.Signal ||
               layerType == Contracts.Enums.LayerType.Conductive ||
               layerType == Contracts.Enums.LayerType.Copper ||
               layerType == Contracts.Enums.LayerType.Plane;
    }
    /// <summary>
    /// Iterator method: layers are converted, and the colour lookups below run, only when StackUp
    /// is enumerated. Layer types missing from the type map are left out of the stackup entirely.
    /// </summary>
    private IEnumerable<ManLayerInput> BuildStackupInput(Contracts.Model.IProjectInfo projectInfo, Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        var belrozaLayerTypeDict = new Dictionary<Contracts.Enums.LayerType, ManLayerType>
        {
            { Contracts.Enums.LayerType.Cover, ManLayerType.Coverlay },
            { Contracts.Enums.LayerType.Etch, ManLayerType.SurfaceFinish },
            { Contracts.Enums.LayerType.Signal, ManLayerType.Signal },
            { Contracts.Enums.LayerType.Plane, ManLayerType.Plane },
            { Contracts.Enums.LayerType.Dielectric, ManLayerType.Core },
            { Contracts.Enums.LayerType.Prepreg, ManLayerType.PrePreg },
            { Contracts.Enums.LayerType.SolderMask, ManLayerType.SolderMask },
            { Contracts.Enums.LayerType.SilkScreen, ManLayerType.Overlay }
        };
        var belrozaSolderMaskColorDict = new Dictionary<Contracts.Enums.SolderMaskColor, ManSolderMaskColour>
        {
            { Contracts.Enums.SolderMaskColor.Red, ManSolderMaskColour.Red },
            { Contracts.Enums.SolderMaskColor.Blue, ManSolderMaskColour.Blue },
            { Contracts.Enums.SolderMaskColor.LightGreen, ManSolderMaskColour.LightGreen },
            { Contracts.Enums.SolderMaskColor.DarkGreen, ManSolderMaskColour.MatteGreen },
            { Contracts.Enums.SolderMaskColor.Green, ManSolderMaskColour.Green },
            { Contracts.Enums.SolderMaskColor.DarkYellow, ManSolderMaskColour.Yellow },
            { Contracts.Enums.SolderMaskColor.DarkBlack, ManSolderMaskColour.Black },
            { Contracts.Enums.SolderMaskColor.MatteBlack, ManSolderMaskColour.MatteBlack },
            { Contracts.Enums.SolderMaskColor.WhiteHalogenFree, ManSolderMaskColour.White },
            { Contracts.Enums.SolderMaskColor.DarkBrown, ManSolderMaskColour.DarkBrown },
            { Contracts.Enums.SolderMaskColor.Aegina, ManSolderMaskColour.Transparent }
        };
        var belrozaSilkScreenColorDict = new Dictionary<Contracts.Enums.SilkScreenColor, ManSilkScreenColour>
        {
            { Contracts.Enums.SilkScreenColor.Yellow, ManSilkScreenColour.Yellow },
            { Contracts.Enums.SilkScreenColor.Red, ManSilkScreenColour.Red },
            { Contracts.Enums.SilkScreenColor.Green, ManSilkScreenColour.Green },
            { Contracts.Enums.SilkScreenColor.Blue, ManSilkScreenColour.Blue },
            { Contracts.Enums.SilkScreenColor.Black, ManSilkScreenColour.Black },
            { Contracts.Enums.SilkScreenColor.White, ManSilkScreenColour.White }
        };

        // These indexers throw KeyNotFoundException for a board colour that has no entry in the
        // maps above. Because this is an iterator, that happens on first enumeration rather than
        // when BuildBoardMetadata runs.
        var belrozaSolderMaskColor = belrozaSolderMaskColorDict[projectInfo.BoardPreferences.SolderMaskColor];
        var belrozaSilkScreenColor = belrozaSilkScreenColorDict[projectInfo.BoardPreferences.SilkScreenColor];

        foreach (Contracts.Model.ProjectDesignData.ILayerInfoData layerInfo in projectDesignData.Layers)
        {
            // Each kept layer keeps its position relative to the other kept layers, since layers
            // are yielded in their original order.
            if (belrozaLayerTypeDict.ContainsKey(layerInfo.Type))
            {
                var layerInput = new ManLayerInput()
                {
                    Type = belrozaLayerTypeDict[layerInfo.Type],
                    Material = layerInfo.Material,
                    Process = layerInfo.Process,
                    Thickness = layerInfo.Thickness
                };
                // Copper weight is set only on the copper-like types. Other layers leave it unset.
                if (IsCopperLayer(layerInfo.Type))
                {
                    layerInput.CopperWeight = ParseCopperWeigthString(layerInfo.CopperWeight);
                }
                // Every solder mask layer gets the same board-wide mask colour, and every
                // silkscreen layer below gets the same overlay colour.
                if (layerInfo.Type == Contracts.Enums.LayerType.SolderMask)
                {
                    layerInput.MaskColour = belrozaSolderMaskColor;
                }
                if (layerInfo.Type == Contracts.Enums.LayerType.SilkScreen)
                {
                    layerInput.OverlayColour = belrozaSilkScreenColor;
                }
                yield return layerInput;
            }
        }
    }
    /// <summary>
    /// Returns the smallest of the trace/pad/edge clearances. With more than two copper layers, the
    /// inner-layer values are included. With two or fewer, such as a two-layer board, only the four
    /// outer-layer values count.
    /// </summary>
    private int GetMinClearance(Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        if (projectDesignData.PCBSpecs.CopperLayerCount > 2)
        {
            //Inner layer and Outer layer
            return (new[]{
                projectDesignData.InnerLayersClearance.TraceToTraceClearance,
                projectDesignData.InnerLayersClearance.PadToPadClearance,
                projectDesignData.InnerLayersClearance.TraceToPadClearance,
                projectDesignData.InnerLayersClearance.TraceToBoardEdgeClearance,
                projectDesignData.OuterLayersClearance.TraceToTraceClearance,
                projectDesignData.OuterLayersClearance.PadToPadClearance,
                projectDesignData.OuterLayersClearance.TraceToPadClearance,
                projectDesignData.OuterLayersClearance.TraceToBoardEdgeClearance
            }).Min();
        }
        else
        {
            //Just outer layer
            return (new[]{
                projectDesignData.OuterLayersClearance.TraceToTraceClearance,
                projectDesignData.OuterLayersClearance.PadToPadClearance,
                projectDesignData.OuterLayersClearance.TraceToPadClearance,
                projectDesignData.OuterLayersClearance.TraceToBoardEdgeClearance
            }).Min();
        }
    }

    /// <summary>
    /// Same layer-count rule as GetMinClearance, applied to pad and via annular rings. For example,
    /// a four-layer board compares four values and a two-layer board compares two.
    /// </summary>
    private int GetMinAnnularRing(Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        if (projectDesignData.PCBSpecs.CopperLayerCount > 2)
        {
            //Inner layer and Outer layer
            return (new[]{
                projectDesignData.InnerLayersClearance.PadAnnularRing,
                projectDesignData.InnerLayersClearance.ViaAnnularRing,
                projectDesignData.OuterLayersClearance.PadAnnularRing,
                projectDesignData.OuterLayersClearance.ViaAnnularRing
            }).Min();
        }
        else
        {
            //Just outer layer
            return (new[]{
                projectDesignData.OuterLayersClearance.PadAnnularRing,
                projectDesignData.OuterLayersClearance.ViaAnnularRing
            }).Min();
        }
    }
    /// <summary>
    /// Parts is filled right away as a concrete list, which the id conversion step then edits in
    /// place. BoardOutline and StackUp stay deferred sequences, so their work, and any exception
    /// they raise, happens when they are enumerated.
    /// </summary>
    private ManBoardMetaInput BuildBoardMetadata(IRepository repository, Contracts.Model.IProjectInfo projectInfo,
        Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        var boardMetadata = new ManBoardMetaInput
        {
            ProjectId = repository.GetBelrozaProjectId(projectInfo),
            BoardOutline = BuildBoardOutline( projectDesignData),
            Parts = BuildBOMInput(repository, projectInfo, projectDesignData),
            MinClearance = GetMinClearance(projectDesignData),
            MinAnnularRing = GetMinAnnularRing(projectDesignData),
            StackUp = BuildStackupInput(projectInfo, projectDesignData)
        };

        return boardMetadata;
    }

    private IEnumerable<Contracts.Model.Validations.IViolationInfo> BuildViolations(ManQuote? quote, Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        var violations = quote?.Violations;

        if (violations is not null)
        {
            foreach (var violation in violations)
            {
                switch (violation.Type)
                {
                    case ManViolationType.Inconsistent:
                        break;
                    case ManViolationType.TooBig:
                        break;
                    case ManViolationType.TooSmall:
                        break;
                    case ManViolationType.Unknown:
                        break;
                    case ManViolationType.Unsupported:
                        break;
                    default:
                        break;
                } 
            } 
        }

        return Enumerable.Empty<Contracts.Model.Validations.IViolationInfo>();
    }
    /// <summary>
    /// Returns null rather than an empty sequence when there is no quote. Otherwise it sums amounts
    /// per breakdown type: lines PCB 100, Setup Charges 20 and Consignment Fees 5 give Fabrication
    /// 100 and AssemblyOverhead 25. The grouping is deferred until the result is enumerated.
    /// </summary>
    private IEnumerable<Contracts.Model.ProjectDesignData.ICostBreakdownItem> BuildCostBreakdown(ManQuote? quote)
    {
        if (quote is null)
            return null;

        return quote.Items.GroupBy(GetManQuoteItemCostBreakdownType).Select(x =>
            new CostBreakdownItem(x.Key,
                x.Sum(item => (double)item.Amount!.Value)));
    }

    /// <summary>
    /// Collects every AlnevioId in the parts and fetches the part ids in one call. It then writes the
    /// results back in the same order.
    /// </summary>
    private async Task ConvertAlnevioIdsToOctopartIds(IRepository repository, ManBoardMetaInput boardMetadata)
    {
        // The capacity is only a starting size based on the part count. The list grows as needed
        // when there are more choices than parts.
        var idsToConvert = new List<string>(((List<ManPartInput>)boardMetadata.Parts).Count);

        foreach (var part in boardMetadata.Parts)
        {
            foreach (var partChoice in part.PartChoices)
            {
                // Choices without an AlnevioId are neither collected here nor touched in the
                // second pass.
                if (partChoice.OctopartId != null)
                {
                    idsToConvert.Add(partChoice.OctopartId);
                }
            }
        }

        // get partids from alnevio ids
        var octopartIds = (await repository.GetPartIdsFromAlnevioIds(idsToConvert)).ToArray();

        // The second pass must visit the choices in the same order, with the same null test, as
        // the first pass, so that index k pairs with the k-th id sent. Starting at -1 and
        // incrementing before use makes the first match read index 0. A result array shorter than
        // the number of ids sent would throw IndexOutOfRangeException.
        int counter = -1;
        foreach (var part in boardMetadata.Parts)
        {
            foreach (var partChoice in part.PartChoices)
            {
                if (partChoice.OctopartId != null)
                {
                    ++counter;
                    partChoice.OctopartId = octopartIds[counter];
                }
            }
        }

    }

    /// <summary>
    /// Passed to the request operation as its wait time for quote responses.
    /// </summary>
    private const int QuoteResponseWaitTime = 3;

    /// <summary>
    /// Returns null, after showing a dialog, when the design data lacks a BOM or the service
    /// returns no quotes. Otherwise it returns a summary built from every returned quote.
    /// </summary>
    public async Task<Contracts.Model.IRapidQuoteResponse?> RequestQuote(IRepository repository, Contracts.Model.IProjectInfo projectInfo,
        Contracts.Model.ProjectDesignData.IProjectDesignData projectDesignData)
    {
        Logger.Info($"Requesting rapid quote for {projectInfo.Name}");

        // stop if we don't have sufficient information to provide a BOM
        if (projectDesignData?.BOMSpecs is null)
        {
            // Also reached when projectDesignData itself is null, because the null-conditional
            // access yields null.
            MessageBox.Show(Resources.ErrorMessageBoxTitle, Resources.UnableToProvideQuoteMessage, MessageBoxImage.Error, DialogsResults.OK);
            return null;
        }

        // The metadata must be built first, because the conversion that follows edits its Parts
        // list in place.
        var boardMetadata = BuildBoardMetadata(repository, projectInfo, projectDesignData);

        // alnevio ids need to converted to partIds before we send them off to Belroza
        await ConvertAlnevioIdsToOctopartIds(repository, boardMetadata);

        var operation =
            new CreateRapidQuoteRequestOperation(projectInfo.BoardCount, boardMetadata, QuoteResponseWaitTime);

        // A null operation result, or one without this payload, is handled the same way as an
        // empty quote list below.
        var manCreateRapidQuoteResponse = (await operation.ExecuteAsync())?.ManCreateRapidQuoteRequest;

        if (manCreateRapidQuoteResponse is null || manCreateRapidQuoteResponse.Quotes.Count == 0)
        {
            var button = MessageBox.Show(Resources.ErrorMessageBoxTitle,
                $"{Resources.UnableToProvideQuoteMessage}\n{Resources.UnableToProvideQuoteCopyDetailMessage}",
                MessageBoxImage.Error, DialogsResults.No, DialogsResults.Yes);

            // On Yes, the request id is placed on the clipboard with its message prefix. Passing
            // false means the data is not kept after the application exits. The copy is retried up
            // to 5 times, 200 ms apart.
            if (button == DialogResult.Yes)
            {
                Clipboard.SetDataObject($"{Resources.UnableToProvideQuoteSendDetailMessage}{operation.GetRequestId()}", false, 5, 200);
            }

            return null;
        }

        // Quotes missing either lead time or total are ignored. For example, (5 days, 100), (10
        // days, 80) and (none, 50) give days 5–10 and price 80–100. If every quote is skipped,
        // MinDays stays int.MaxValue, MinPrice stays double.MaxValue, and both maxima stay 0.
        int minTime = int.MaxValue, maxTime = 0;
        double minPrice = double.MaxValue, maxPrice = 0;

        //Use to re-calculate cost and delivery estimates
        foreach (var quote in manCreateRapidQuoteResponse.Quotes)
        {
            if (quote.Leadtime != null && quote.Total != null)
            {
                minTime = Math.Min(minTime, (int)quote.Leadtime);
                maxTime = Math.Max(maxTime, (int)quote.Leadtime);
                minPrice = Math.Min(minPrice, (double)quote.Total);
                maxPrice = Math.Max(maxPrice, (double)quote.Total);
            }
        }

        // The BOM is flagged when the request metadata reports at least one BOM issue, and the
        // resolution URL is passed through unchanged.
        bool bomHasViolations = manCreateRapidQuoteResponse.Request.Meta.BomIssues.IssueCount > 0;

        string bomViolationsUrl = manCreateRapidQuoteResponse.Request.BomResolutionUrl;

        var violations = BuildViolations(manCreateRapidQuoteResponse.Quotes.FirstOrDefault(), projectDesignData);

        // The cost breakdown reflects only the first quote, even though the price and day ranges
        // span all quotes.
        var cost = BuildCostBreakdown(manCreateRapidQuoteResponse.Quotes.FirstOrDefault());


        var rapidQuoteResponse = new RapidQuoteResponse
        {
            RapidQuoteRequestId = manCreateRapidQuoteResponse.Id,
            MinPrice = minPrice,
            MaxPrice = maxPrice,
            MinDays = minTime,
            MaxDays = maxTime,
            HasBomViolations = bomHasViolations,
            BomViolationsUrl = bomViolationsUrl,
            Violations = violations,
            CostBreakdowns = cost
        };

        return rapidQuoteResponse;
    }
}
