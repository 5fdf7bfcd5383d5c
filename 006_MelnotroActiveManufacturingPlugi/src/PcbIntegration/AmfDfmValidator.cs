/*
 * Runs the PCB manufacturing DRC for a fab profile and turns each reported violation into a
 * DfmRuleViolationDto. The constructor resolves the PCB board for the project document once.
 * Validate then works on the DXP module's synchronization context: it loads the AMF library, fills
 * in missing width-rule maxima from the board outline, exports the profile and options to XLib
 * entities, runs the DRC, and imports each violated rule back as a strongly typed rule. The nested
 * DfmRuleViolation derives name, layer, target and actual values from the rule kind and the
 * violation's supported interfaces. The DTO receives those values and also keeps the native
 * violation for later highlighting.
 */
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    using Melnotro.ActiveManufacturing.DesignData;
    using Melnotro.ActiveManufacturing.Dfm;
    using Melnotro.ActiveManufacturing.Libraries;
    using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
    using Melnotro.Data.Dimensional;
    using Melnotro.Data.XLibraries;
    using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Data.XLibraries.Sdk;
    using Melnotro.Infrastructure.Adapters;
    using Melnotro.Infrastructure.Composition;

    using DXP;
    using EDP;
    using Melnotro.Infrastructure.Extensions;
    using PCB;

    internal class AmfDfmValidator : IAmfDfmValidator
    {
        private readonly AmfDxpModule dxpModule;

        private readonly AmfDesignDataProvider designDataProvider;

        private readonly IMelnotroAmfLibraryProvider amfLibraryProvider;

        private readonly IXLibSdkAdapterFactory xlibSdkAdapterFactory;

        private readonly PCB.IPCB_Board pcbBoard;

        /// <summary>
        /// Stores the collaborators, keeping the design data provider as the concrete
        /// AmfDesignDataProvider whose BeginIgnoreDocumentChangesScope Validate uses. It then looks
        /// up the board by the project document's file name, and construction throws if the PCB
        /// server module or the board cannot be found.
        /// </summary>
        public AmfDfmValidator(AmfDxpModule dxpModule, AmfProjectDocument projectDocument, IAmfDesignDataProvider designDataProvider, IMelnotroAmfLibraryProvider amfLibraryProvider, IXLibSdkAdapterFactory xlibSdkAdapterFactory)
        {
            this.dxpModule = dxpModule;
            this.designDataProvider = (AmfDesignDataProvider)designDataProvider;
            this.amfLibraryProvider = amfLibraryProvider; 
            this.xlibSdkAdapterFactory = xlibSdkAdapterFactory;

            var pcbModule = this.dxpModule.Client.GetServerModuleByName("PCB") as PCB.IPCB_ServerInterface;
            if (pcbModule == null)
            {
                throw new Exception("PCB module is not available");
            }

            this.pcbBoard = pcbModule.GetPCBBoardByPath(projectDocument.DocumentInfo.Document.GetFileName());
            if (this.pcbBoard == null)
            {
                throw new Exception("PCB board is not available");
            }
        }

        #region IAmfDfmValidator Members

        /// <summary>
        /// The whole body runs through InvokeAsync on the DXP module's synchronization context, so
        /// the board access and the DRC call happen there; the awaited list is empty when the DRC
        /// reports nothing.
        /// </summary>
        public async Task<IReadOnlyList<IAmfDfmRuleViolation>> Validate(IAmfFabProfile profile, IAmfDfmCheckOptions options)
        {
            return await this.dxpModule.SynchronizationContext.InvokeAsync(
                async () =>
                    {
                        // Checked on every call rather than in the constructor; a board without
                        // the manufacturing DRC provider makes Validate fail with an exception.
                        var manufacturingDrcProvider = this.pcbBoard as PCB.IPCB_XLibManufacturingDRCProvider;
                        if (manufacturingDrcProvider == null)
                        {
                            throw new Exception("IPCB_XLibManufacturingDRCProvider is not available");
                        }

                        // Loaded before the loop because its StrongTypeProvider turns each
                        // imported rule entity back into an IAmfDfmRuleBase.
                        var amfLibrary = await this.amfLibraryProvider.Get();

                        var violations = new List<IAmfDfmRuleViolation>();
                        // The scope covers both the profile edits in FixDfmRules and the DRC run,
                        // and it is disposed when the block exits, including when RunDRC or an
                        // import throws.
                        using (this.designDataProvider.BeginIgnoreDocumentChangesScope())
                        {
                            // Must run before the export below, otherwise width rules without a
                            // maximum would reach the DRC without the board-size limit.
                            this.FixDfmRules(profile);

                            var xlibProfileEntity = this.xlibSdkAdapterFactory.ExportObject<IEntity, EDP.IXLibEntity>(profile);
                            var xlibCheckOptionsEntity = this.xlibSdkAdapterFactory.ExportObject<IEntity, EDP.IXLibEntity>(options);

                            var pcbViolations = manufacturingDrcProvider.RunDRC(xlibProfileEntity, xlibCheckOptionsEntity);
                            // A null collection from RunDRC counts as zero violations, so the loop
                            // does not run.
                            var violationsCount = pcbViolations != null ? pcbViolations.GetCount() : 0;
                            for (var i = 0; i < violationsCount; ++i)
                            {
                                var pcbViolation = pcbViolations.GetViolations(i);

                                var xlibDfmrule = pcbViolation.GetDFMRule();
                                // The violated rule comes back as a native XLib entity; importing
                                // and strong-typing it lets the switch in DfmRuleViolation choose
                                // the target by rule kind.
                                var xlibEntity = this.xlibSdkAdapterFactory.ImportObject<EDP.IXLibEntity, IEntity>(xlibDfmrule);

                                var dfmrule = xlibEntity.AsStrongTyped<IAmfDfmRuleBase>(amfLibrary.StrongTypeProvider);
                                var violation = new DfmRuleViolation(pcbViolation, dfmrule);

                                // SourceViolation is what AmfDfmViolationVisualizer later passes
                                // to HighlightViolation.
                                var violationRes = new DfmRuleViolationDto
                                {
                                    SourceViolation = violation.Violation,
                                    Name = violation.Name,
                                    Description = violation.Description,
                                    LayerName = violation.LayerName,
                                    TargetValue = violation.TargetValue,
                                    ActualValue = violation.ActualValue
                                };
                                violations.Add(violationRes);
                            }
                        }

                        return violations;
                    });
        }

        #endregion

        /// <summary>
        /// Takes the longer side of the board outline's bounding rectangle, converted with
        /// CoordToMils, as a length in mils. It sets that length as Max on each width rule whose
        /// Max is null, and leaves rules that already have a Max, and all other rule kinds,
        /// unchanged. For a 4000 by 2500 mil outline, each such width rule gets a Max of 4000 mil.
        /// </summary>
        private void FixDfmRules(IAmfFabProfile profile)
        {
            var boardOutlineBBox = ((PCB.IPCB_Primitive)pcbBoard.GetState_BoardOutline()).BoundingRectangle();
            LengthValue boardOutlineLength = new LengthValue(EDP.Utils.CoordToMils(Math.Max(boardOutlineBBox.Hx - boardOutlineBBox.Lx, boardOutlineBBox.Hy - boardOutlineBBox.Ly)), LengthUnit.Mil);

            foreach (IAmfDfmRuleBase rule in profile.Rules.Select(x => x.Entity))
            {
                IAmfDfmWidthRule widthRule = rule as IAmfDfmWidthRule;
                if (widthRule != null)
                {
                    if (widthRule.Max == null)
                    {
                        widthRule.Max = boardOutlineLength;
                    }
                    continue;
                }
            }   
        }

        /// <summary>
        /// Staging object that derives display values from a native violation and its rule;
        /// Validate copies them into a DfmRuleViolationDto. Properties that the matching path does
        /// not set remain null.
        /// </summary>
        private class DfmRuleViolation : IAmfDfmRuleViolation
        {
            public PCB.IPCB_XLibManufacturingViolation Violation { get; }

            public IAmfDfmRuleBase Rule { get; }

            public string Name { get; private set; }

            public string Description { get; private set; }

            public string LayerName { get; private set; }

            public object TargetValue { get; private set; }

            public object ActualValue { get; private set; }

            public DfmRuleViolation(PCB.IPCB_XLibManufacturingViolation violation, IAmfDfmRuleBase rule)
            {
                Violation = violation;
                Rule = rule;

                // LayerName is set only for violations that report support for the single-layer
                // interface; otherwise it stays null.
                if (Violation.IsSupported("{E8F26EA7-9D20-45F0-BED4-3588E58942FF}"))
                {
                    var singleLayerViolation = Violation as PCB.IPCB_XLibManufacturingViolation_SingleLayer;
                    LayerName = singleLayerViolation.GetLayerName();
                }
                
                // The first matching case wins, so a rule that implements several of these
                // interfaces is handled by the earliest one. Rules of any other type leave Name,
                // TargetValue and ActualValue null.
                switch (rule)
                {
                    case IAmfDfmAnnularRingRule annularRingRule:
                        InitAnnularRingViolation(annularRingRule);
                        break;
                    case IAmfDfmHoleAspectRatioRule aspectRatioRule:
                        InitAspectRatioViolation(aspectRatioRule);
                        break;
                    case IAmfDfmClearanceRule clearanceRule:
                        InitClearanceViolation(clearanceRule);
                        break;
                    case IAmfDfmWidthRule widthRule:
                        InitWidthViolation(widthRule);
                        break;
                    case IAmfDfmExpansionRule expansionRule:
                        InitExpansionViolation(expansionRule);
                        break;
                    case IAmfDfmSliverRule sliverRule:
                        InitSliverViolation(sliverRule);
                        break;
                    case IAmfDfmHoleSizeRule holesizeRule:
                        InitHoleSizeViolation(holesizeRule);
                        break;
                    case IAmfDfmThicknessRule thicknessRule:
                        InitThicknessViolation(thicknessRule);
                        break;
                }
            }
            
            /// <summary>
            /// Every Init method passes only the rule's Min, with max null, so the target becomes
            /// Min when Min is set and stays null otherwise.
            /// </summary>
            private void InitAnnularRingViolation(IAmfDfmAnnularRingRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            private void InitAspectRatioViolation(IAmfDfmHoleAspectRatioRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualHoleAspectRatio(rule.Min);
            }

            private void InitClearanceViolation(IAmfDfmClearanceRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            /// <summary>
            /// The Max filled in by FixDfmRules is not passed here, so it never becomes the
            /// reported target.
            /// </summary>
            private void InitWidthViolation(IAmfDfmWidthRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            private void InitExpansionViolation(IAmfDfmExpansionRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            private void InitSliverViolation(IAmfDfmSliverRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            private void InitHoleSizeViolation(IAmfDfmHoleSizeRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            private void InitThicknessViolation(IAmfDfmThicknessRule rule)
            {
                Name = GetViolationName();
                SetTargetAndActualLength(rule.Min);
            }

            /// <summary>
            /// Cuts the display name at its first colon, so "Clearance: Copper" yields "Clearance";
            /// a name without a colon is returned whole.
            /// </summary>
            private string GetViolationName()
            {
                int colonIndex = Rule.DisplayName.IndexOf(":");
                return colonIndex >= 0 ? Rule.DisplayName.Remove(colonIndex) : Rule.DisplayName;
            }

            /// <summary>
            /// Reads the actual length from whichever value interface the violation supports: a
            /// single coordinate value, or the distance between two points. A violation that
            /// supports neither leaves TargetValue and ActualValue null.
            /// </summary>
            private void SetTargetAndActualLength(DimValue? min)
            {
                if (Violation.IsSupported("{6BEA316B-DC69-4708-A63C-250212B4058B}"))
                {
                    var singleCoordViolation = Violation as PCB.IPCB_XLibManufacturingViolation_CoordValue;
                    SetTargetAndActualLength(min, null, singleCoordViolation.GetActualValue());
                }
                else if (Violation.IsSupported("{50189E80-D676-47DC-8F9C-FCCC3068D4D7}"))
                {
                    var twoPointsViolation = Violation as PCB.IPCB_XLibManufacturingViolation_TwoPoints;
                    SetTargetAndActualLength(min, null, twoPointsViolation.GetPoint1(), twoPointsViolation.GetPoint2());
                }
            }

            /// <summary>
            /// Aspect ratios are exchanged as strings; a violation without the string-value
            /// interface leaves both values null.
            /// </summary>
            private void SetTargetAndActualHoleAspectRatio(string min)
            {
                if (Violation.IsSupported("{6A64F22A-0DD0-48CC-863D-7ED35091F5A8}"))
                {
                    var aspectRatioViolation = Violation as PCB.IPCB_XLibManufacturingViolation_StringValue;
                    SetTargetAndActualAspectRatio(min, null, aspectRatioViolation.GetActualValue());
                }
            }

            /// <summary>
            /// Divides the raw value by 10000 and labels the result as mils, so 50000 becomes 5
            /// mil, and always sets ActualValue. The target is the only bound given. With both
            /// bounds it is the violated one, or inside the range the nearer one, with ties going
            /// to min: min 5, max 10 and actual 8 give distances 3 and 2, so max is chosen. With no
            /// bounds, TargetValue is left unchanged.
            /// </summary>
            private void SetTargetAndActualLength(DimValue? min, DimValue? max, double value)
            {
                LengthValue actualValue = new LengthValue(value / 10000d, LengthUnit.Mil);

                ActualValue = actualValue;
                if (min != null && max == null)
                {
                    TargetValue = min;
                }
                else if (min == null && max != null)
                {
                    TargetValue = max;
                }
                else if (min != null && max != null)
                {
                    if (actualValue < min)
                    {
                        TargetValue = min;
                    }
                    else if (actualValue > max)
                    {
                        TargetValue = max;
                    }
                    else
                    {
                        TargetValue = (actualValue - min.Value).Abs() <= (actualValue - max.Value).Abs() ? min : max;
                    }
                }
            }

            /// <summary>
            /// Coordinates are widened to long before subtracting so the differences cannot
            /// overflow int; points (0,0) and (30000,40000) are 50000 apart, which the overload
            /// above reports as 5 mil.
            /// </summary>
            private void SetTargetAndActualLength(DimValue? min, DimValue? max, PCB.CoordPoint coordPoint1, PCB.CoordPoint coordPoint2)
            {
                long deltaX = (long)coordPoint1.X - coordPoint2.X;
                long deltaY = (long)coordPoint1.Y - coordPoint2.Y;
                double value = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);

                SetTargetAndActualLength(min, max, value);
            }

            /// <summary>
            /// Applies the same target choice as the length overload to parsed ratios, but reports
            /// the original strings. Min "1:8" (0.125), max "1:4" (0.25) and actual "1:5" (0.2)
            /// give distances 0.075 and 0.05, so max is chosen. If both bounds parse but the actual
            /// value does not, both comparisons are false and the null differences count as zero,
            /// so min is chosen.
            /// </summary>
            private void SetTargetAndActualAspectRatio(string min, string max, string value)
            {
                double? minRatio = RatioFromString(min);
                double? maxRatio = RatioFromString(max);
                double? valueRatio = RatioFromString(value);

                ActualValue = value;
                if (minRatio != null && maxRatio == null)
                {
                    TargetValue = min;
                }
                else if (minRatio == null && maxRatio != null)
                {
                    TargetValue = max;
                }
                else if (minRatio != null && maxRatio != null)
                {
                    if (valueRatio < minRatio)
                    {
                        TargetValue = min;
                    }
                    else if (valueRatio > maxRatio)
                    {
                        TargetValue = max;
                    }
                    else if (Math.Abs((valueRatio - minRatio.Value).GetValueOrDefault()) <= Math.Abs((valueRatio - maxRatio.Value).GetValueOrDefault()))
                    {
                        TargetValue = min;
                    }
                    else
                    {
                        TargetValue = max;
                    }
                }
            }

            /// <summary>
            /// Accepts "a:b" or a plain number, treats commas as decimal points and parses with the
            /// invariant culture: "1:8" gives 0.125 and "1,5" gives 1.5. Null, empty or unparsable
            /// text, an unparsable second part or a zero divisor give null, and text after a second
            /// colon is ignored.
            /// </summary>
            private double? RatioFromString(string ratioStr)
            {
                var values = (ratioStr ?? string.Empty).Replace(",", ".").Split(':');
                if (!double.TryParse(values[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var valueFirst))
                {
                    return null;
                }

                double valueSecond = 1.0;
                if (values.Length > 1)
                {
                    if (!double.TryParse(values[1], NumberStyles.Float, CultureInfo.InvariantCulture, out valueSecond) || valueSecond == 0.0)
                    {
                        return null;
                    }
                }

                return valueFirst / valueSecond;
            }
        }
    }
}
