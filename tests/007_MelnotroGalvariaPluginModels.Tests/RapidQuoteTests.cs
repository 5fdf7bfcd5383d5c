/*
 * Tests the rapid quote request. It checks how design data and project info become the request's
 * variables, and how the service's quotes become price and lead-time ranges, a BOM issue flag and
 * a cost breakdown. Design gives each clearance and annular ring a distinct value so the minimums
 * sent can be traced, and it includes a misc layer that must stay out of the stack-up. The
 * stack-up test calls the private builder through reflection to check every solder-mask colour
 * without a service call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Models;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Melnotro.Galvaria.Plugin.Models.ProjectDesignData;
using Melnotro.Galvaria.Plugin.Services;
using PCB;
using Xunit;

namespace Melnotro.Galvaria.Plugin.Tests
{
    public class RapidQuoteTests
    {
        private static ProjectDesignData Design()
        {
            // The distinct values make the minimums traceable. minClearance is 50000, the smallest
            // of the four clearances, and minAnnularRing is 30000, the smaller of the two rings.
            // Because the rings are kept out of minClearance, it is not 30000.
            var clearance = new ClearanceData { TraceToTraceClearance = 60000, PadToPadClearance = 50000, TraceToPadClearance = 70000, TraceToBoardEdgeClearance = 80000, PadAnnularRing = 40000, ViaAnnularRing = 30000 };
            return new ProjectDesignData
            {
                PCBSpecs = new PCBSpecsData
                {
                    CopperLayerCount = 2,
                    BoardOutline = new[] { new SPolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = 0, Vy = 0 }, new SPolySegment { Kind = TPolySegmentType.ePolySegmentLine, Vx = 1000000, Vy = 0 } }
                },
                OuterLayersClearance = clearance,
                InnerLayersClearance = clearance,
                Layers = new ILayerInfoData[]
                {
                    new LayerInfoData { Type = LayerType.Signal, Name = "Top", CopperWeight = "1oz", Thickness = 14000 },
                    new LayerInfoData { Type = LayerType.SolderMask, Name = "Top Solder", Thickness = 4000 },
                    new LayerInfoData { Type = LayerType.Misc, Name = "Drawing" }
                },
                PNPSpecs = new PNPSpecsData { PnpCompoments = new IPNPComponentData[] { new PNPComponentData { Designator = "R1", X = 10, Y = 20, Side = PlacementSide.Top } } },
                BOMSpecs = new BOMSpecsData
                {
                    BomCompoments = new IBOMComponentData[]
                    {
                        new BOMComponentData
                        {
                            // Designator R1 ties this BOM line to the pick-and-place entry, and
                            // the part choice's id is replaced by the id the service returns for
                            // it.
                            UniqueId = "U-1", Designators = new[] { "R1" }, PinCount = 2, RevisionGuid = "REV", DesignItemId = "RES-10K",
                            PartChoices = new IBOMPartChoice[] { new BomPartChoiceData { Manufacturer = "Maker", ManufacturerPartNo = "R10K", Supplier = "Seller", AlnevioId = "alnevio-1" } }
                        }
                    }
                }
            };
        }

        [WpfFact]
        public async Task QuoteGivesPriceAndDayRangesOfAllQuotesAndTheFirstQuotesCostBreakdown()
        {
            using var service = new TestQuoteService();
            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":\"token-quote\"}");
            service.Answer("supPartIdsFromAlnevioIds", "{\"supPartIdsFromAlnevioIds\":[\"octo-1\"]}");
            // The third quote has a lead time but no total.
            service.Answer("manCreateRapidQuoteRequest", @"{""manCreateRapidQuoteRequest"":{""id"":""RQ-7"",
                ""request"":{""bomResolutionUrl"":""https://127.0.0.1/bom"",""meta"":{""bomIssues"":{""issueCount"":1}}},
                ""quotes"":[{""leadtime"":5,""total"":200.0,""items"":[{""category"":""FABRICATION"",""ident"":""PCB"",""amount"":120.0},
                                                                       {""category"":""ASSEMBLY"",""ident"":""Setup Charges"",""amount"":30.0},
                                                                       {""category"":""ASSEMBLY"",""ident"":""Consignment Fees"",""amount"":50.0}]},
                            {""leadtime"":10,""total"":150.0,""items"":[]},
                            {""leadtime"":2}]}}");
            TestSetup.SignedInClient(service, "gsid-quote");
            var container = Bootstrapper.Build();
            var project = new ProjectInfo { Name = "Board", ManagedProjectGUID = "P-GUID", BoardCount = 10 };

            var quote = await container.Resolve<IRapidQuoteRequestService>().RequestQuote(container.Resolve<IRepository>(), project, Design());

            Assert.Equal("RQ-7", quote.RapidQuoteRequestId);
            // The ranges come from the first two quotes only: prices 150 and 200, days 5 and 10.
            // The third quote's two days is not counted, or MinDays would be 2.
            Assert.Equal((150.0, 200.0, 5, 10), (quote.MinPrice, quote.MaxPrice, quote.MinDays, quote.MaxDays));
            Assert.True(quote.HasBomViolations);
            Assert.Equal("https://127.0.0.1/bom", quote.BomViolationsUrl);
            var cost = quote.CostBreakdowns.ToDictionary(c => c.CostType, c => c.Value);
            Assert.Equal(120.0, cost[CostBreakdownType.Fabrication]);
            // Assembly overhead adds the first quote's two assembly items, 30 + 50 = 80, and
            // fabrication is its single 120 item.
            Assert.Equal(80.0, cost[CostBreakdownType.AssemblyOverhead]);

            var request = service.Requests.Single(r => r.Field == "manCreateRapidQuoteRequest").Body["variables"];
            // The board quantity sent is the project's BoardCount of 10.
            Assert.Equal(10, (int)request["boardQuantity"]);
            var meta = request["boardMetadata"];
            Assert.Equal(50000, (int)meta["minClearance"]);
            Assert.Equal(30000, (int)meta["minAnnularRing"]);
            Assert.Equal("octo-1", (string)meta["parts"][0]["partChoices"][0]["octopartId"]);
            Assert.Equal("R1", (string)meta["parts"][0]["placements"][0]["refdes"]);
            Assert.Equal(2, meta["stackUp"].Count());
        }

        [Fact]
        public void StackUpAsksForTheSolderMaskColourOfTheBoardPreferences()
        {
            // BuildStackupInput is private, so it is reached by reflection and invoked on a new
            // service instance.
            var build = typeof(RapidQuoteRequestService).GetMethod("BuildStackupInput", BindingFlags.Instance | BindingFlags.NonPublic);
            var project = new ProjectInfo();
            // Select is lazy: when Assert.Equal enumerates the result, each colour is set on the
            // shared project just before its own build call.
            var masks = new[] { SolderMaskColor.Red, SolderMaskColor.Blue, SolderMaskColor.Green, SolderMaskColor.LightGreen }.Select(color =>
            {
                ((BoardPreferences)project.BoardPreferences).SolderMaskColor = color;
                var layers = (IEnumerable<ManLayerInput>)build.Invoke(new RapidQuoteRequestService(), new object[] { project, Design() });
                return layers.Single(l => l.Type == ManLayerType.SolderMask).MaskColour;
            });
            // Each board colour must map to the solder-mask colour of the same name.
            Assert.Equal(new ManSolderMaskColour?[] { ManSolderMaskColour.Red, ManSolderMaskColour.Blue, ManSolderMaskColour.Green, ManSolderMaskColour.LightGreen }, masks);
        }
    }
}
