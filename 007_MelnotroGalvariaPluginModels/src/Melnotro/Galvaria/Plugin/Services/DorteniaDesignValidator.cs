/*
 * Checks a loaded board design against fixed fabrication limits and returns the breaches as
 * violation records for display. ValidateDesign loads the board document named in the project info
 * and passes the project, board and repository to GetGeneralViolations. That method chains the
 * individual checks with Concat, so the order of the chain is the order of the results. Most
 * checks read precomputed design data from projectInfo, while the trace-width and hole-size checks
 * run a manufacturing DRC on the live board. The checks are lazy iterators, so nothing, including
 * the DRC runs, executes until the caller enumerates the result, and a second enumeration runs
 * everything again.
 */
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using Melnotro.Galvaria.Contracts.Model.Validations;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Melnotro.Galvaria.Plugin.Extensions;
using Melnotro.Galvaria.Plugin.Models.Validations;
using Melnotro.Galvaria.UI.Properties;
using Melnotro.Data.Dimensional;
using DXP;
using EDP;
using PCB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melnotro.Galvaria.Plugin.Services
{
    /// <summary>
    /// Holds only readonly limits and keeps no state between calls, so one instance can validate
    /// any number of designs.
    /// </summary>
    public class DorteniaDesignValidator : IDesignValidatorService
    {
        /// <summary>
        /// A board passes only when its copper layer count equals one of these values exactly; the
        /// same array, comma-joined, becomes the violation's Value.
        /// </summary>
        private readonly int[] allowedLayerCount = [2, 4, 6, 8];
        /// <summary>
        /// Applied to width and height separately, in millimetres, after converting the board's
        /// coordinates.
        /// </summary>
        private readonly double maxBoardDimensionMM = 478;
        /// <summary>
        /// Kept in millimetres and converted to board coordinates at the moment of comparison.
        /// </summary>
        private readonly double maxBoardThicknessMM = 1.6;
        /// <summary>
        /// Limit in mils, converted with MilsToCoord when the DRC rule is built.
        /// </summary>
        private readonly double minTraceWidthMil = 2.995;
        private readonly double minHoleSizeMil = 3.995;
        /// <summary>
        /// Compared without regard to case against the Process of every soldermask layer.
        /// </summary>
        private readonly string allowedSurfaceFinish = "ENIG";
        /// <summary>
        /// A copper layer passes if its weight text matches either this string or the gram form
        /// below; only this ounce form is shown as the Value.
        /// </summary>
        private readonly string copperWeightConstraintOz = "1oz";
        private readonly string copperWeightConstraintGram = "28.35g";
        private readonly double minComponentPitchMM = 0.325;
        /// <summary>
        /// Both counts are compared with a strict greater-than, so exactly 200 BOM lines or 600
        /// placements still pass.
        /// </summary>
        private readonly int maxUniqueComponents = 200;
        private readonly int maxTotalPlacements = 600;

        /// <summary>
        /// Yields at most one error when the copper layer count is not in the allowed set. Example:
        /// a count of 3 yields one violation with Value "2, 4, 6, 8".
        /// </summary>
        private IEnumerable<IViolationInfo> GetLayerCountViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            // Every design-data check begins with this guard, so missing project info or design
            // data yields an empty sequence rather than an exception.
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            var boardLayerCount = projectInfo.ProjectDesignData.PCBSpecs.CopperLayerCount;

            if (!allowedLayerCount.Contains(boardLayerCount))
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.LayerCountViolationCaption, ViolationSeverity.Error)
                {
                    Value = string.Join(", ", allowedLayerCount),
                    Action = () =>
                    {
                        // Runs only when the user clicks the violation link; it reaches the board
                        // captured in the closure, which GetGeneralViolations has already checked
                        // is not null.
                        DxpHelper.OpenLayerStackManager(board.GetState_FileName());
                        repository.ReportFeature("Clicked", "ViolationLink");
                    },
                    ActionName = Resources.CheckAndFixAction,
                };
        }

        /// <summary>
        /// Yields an error when the stored board thickness exceeds the limit.
        /// </summary>
        private IEnumerable<IViolationInfo> GetBoardThicknessViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            var boardThickness = projectInfo.ProjectDesignData.PCBSpecs.BoardThickness;
            // The stored thickness is in board coordinates, so the millimetre limit is converted
            // here rather than the thickness converted to millimetres.
            if (boardThickness > EDP.Utils.MMsToCoord(maxBoardThicknessMM))
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MaxBoardThicknessViolationCaption, ViolationSeverity.Error)
                {
                    Value = new LengthValue(maxBoardThicknessMM, LengthUnit.Millimetre).ToString(),
                    Action = () =>
                    {
                        DxpHelper.OpenLayerStackManager(board.GetState_FileName());
                        repository.ReportFeature("Clicked", "ViolationLink");
                    },
                    ActionName = Resources.CheckAndFixAction,
                };
        }

        /// <summary>
        /// Yields one error if any signal or internal-plane layer has a copper weight other than
        /// the accepted ounce or gram text.
        /// </summary>
        private IEnumerable<IViolationInfo> GetCopperWeightViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            // Keeps only Signal and InternalPlane layers; the Select maps all other layers to null
            // and the Where drops them.
            var signalCopperLayers = projectInfo.ProjectDesignData.Layers
                .Select(x => x.Type is LayerType.Signal or LayerType.InternalPlane ? x : null)
                .Where(x => x is not null);

            // All returns true on an empty sequence, so a design with no signal or plane layers
            // raises no copper weight error. Example: weights "1OZ" and "28.35G" both pass because
            // the comparison ignores case.
            var hasCopperWeightViolation = !signalCopperLayers.All(x =>
                string.Equals(x?.CopperWeight, copperWeightConstraintOz, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(x?.CopperWeight, copperWeightConstraintGram, StringComparison.OrdinalIgnoreCase));

            if (hasCopperWeightViolation)
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.CopperWeightViolationCaption, ViolationSeverity.Error)
                {
                    Value = copperWeightConstraintOz,
                    Action = () =>
                    {
                        DxpHelper.OpenLayerStackManager(board.GetState_FileName());
                        repository.ReportFeature("Clicked", "ViolationLink");
                    },
                    ActionName = Resources.CheckAndFixAction,
                };
        }

        /// <summary>
        /// Yields one error unless every soldermask layer names the allowed finish as its Process.
        /// </summary>
        private IEnumerable<IViolationInfo> GetSurfaceFinishViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            var soldermaskLayers = projectInfo.ProjectDesignData.Layers
                .Select(x => x.Type is LayerType.Soldermask ? x : null)
                .Where(x => x is not null);

            // Unlike the copper weight check, having no soldermask layers at all counts as a
            // violation.
            var isSurfaceFinishViolated = !soldermaskLayers.Any() || !soldermaskLayers.All(x =>
                string.Equals(x?.Process, allowedSurfaceFinish, StringComparison.OrdinalIgnoreCase));

            if (isSurfaceFinishViolated)
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.SurfaceFinishViolationCaption, ViolationSeverity.Error)
                {
                    Value = allowedSurfaceFinish,
                    Action = () =>
                    {
                        DxpHelper.OpenLayerStackManager(board.GetState_FileName());
                        repository.ReportFeature("Clicked", "ViolationLink");
                    },
                    ActionName = Resources.CheckAndFixAction,
                };
        }

        /// <summary>
        /// Any design flagged as rigid-flex is rejected outright, with no limit value to report.
        /// </summary>
        private IEnumerable<IViolationInfo> GetRigidFlexViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            var isRigidFlexViolated = projectInfo.ProjectDesignData.PCBSpecs.IsRigidFlex;
            if (isRigidFlexViolated)
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.RigidFlexViolationCaption, ViolationSeverity.Error)
                {
                    Value = "",
                    Action = () =>
                    {
                        DxpHelper.OpenLayerStackManager(board.GetState_FileName());
                        repository.ReportFeature("Clicked", "ViolationLink");
                    },
                    ActionName = Resources.CheckAndFixAction,
                };
        }

        /// <summary>
        /// Checks width and height independently, so one board can yield zero, one or two errors.
        /// These violations carry no Action.
        /// </summary>
        private IEnumerable<IViolationInfo> GetBoardSizeViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            // Converts the coordinate dimensions to millimetres before comparing. Example: a board
            // 500 mm wide and 300 mm tall yields only the width error.
            var boardWidthMM = EDP.Utils.CoordToMMs(projectInfo.ProjectDesignData.PCBSpecs.Width);
            var boardHeightMM = EDP.Utils.CoordToMMs(projectInfo.ProjectDesignData.PCBSpecs.Height);

            if (boardWidthMM > maxBoardDimensionMM)
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MaxBoardWidthViolationCaption, ViolationSeverity.Error)
                {
                    Value = new LengthValue(maxBoardDimensionMM, LengthUnit.Millimetre).ToString(),
                };

            if (boardHeightMM > maxBoardDimensionMM)
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MaxBoardHeightViolationCaption, ViolationSeverity.Error)
                {
                    Value = new LengthValue(maxBoardDimensionMM, LengthUnit.Millimetre).ToString(),
                };
        }

        /// <summary>
        /// Yields an error when the smallest component pitch recorded in the design data is below
        /// the limit, naming the component that sets that pitch.
        /// </summary>
        private IEnumerable<IViolationInfo> GetMinComponentPitchViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            // Both sides are in board coordinates; the millimetre limit is converted just for this
            // comparison.
            if (projectInfo.ProjectDesignData.PCBSpecs.MinComponentPitch < EDP.Utils.MMsToCoord(minComponentPitchMM))
            {
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MinComponentPitchViolationCaption, ViolationSeverity.Error)
                {
                    Value = $"{projectInfo.ProjectDesignData.PCBSpecs.MinComponentPitchComponentName} {new LengthValue(minComponentPitchMM, LengthUnit.Millimetre)}",
                };
            }
        }

        private IEnumerable<IViolationInfo> GetMaxUniqueComponentsViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            // Each BOM line counts as one unique component for this limit.
            if (projectInfo.ProjectDesignData.BOMSpecs.BOMLineCount > maxUniqueComponents)
            {
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MaxBOMLineCountExceeded, ViolationSeverity.Error)
                {
                    Value = maxUniqueComponents.ToString(),
                };
            }
        }

        private IEnumerable<IViolationInfo> GetMaxTotalPlacementsViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            // Reads the placement total from the assembly data, not from the board itself.
            if (projectInfo.ProjectDesignData.Assembly.TotalPlacements > maxTotalPlacements)
            {
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MaxTotalPlacementsExceeded, ViolationSeverity.Error)
                {
                    Value = maxTotalPlacements.ToString(),
                };
            }
        }

        /// <summary>
        /// Reports blind and buried vias as separate errors, so a design using both yields two
        /// violations.
        /// </summary>
        private IEnumerable<IViolationInfo> GetHoleViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null)
                yield break;

            // Only the presence of each via option in the design data matters here, not how many
            // vias of that kind exist.
            var hasBlindVias = projectInfo.ProjectDesignData.HolesData.ViaOptions.Contains(TManufacturingViaOption.BlindVia);
            var hasBuriedVias = projectInfo.ProjectDesignData.HolesData.ViaOptions.Contains(TManufacturingViaOption.BuriedVia);

            if (hasBlindVias)
            {
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.BlindViasViolationCaption, ViolationSeverity.Error)
                {
                    Value = "",
                };
            }

            if (hasBuriedVias)
            {
                yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.BuriedViasViolationCaption, ViolationSeverity.Error)
                {
                    Value = "",
                };
            }
        }

        /// <summary>
        /// Runs a manufacturing DRC on the board with a single ConflictingCopper rule and yields at
        /// most one violation, the first matching one in the report.
        /// </summary>
        private IEnumerable<IViolationInfo> GetMinTraceWidthViolations(IPCB_ManufacturingDRCProvider drcProvider, IRepository repository)
        {
            // Limits the rule to the signal layers of the PCB server's layer set.
            var layerSet = PCB.IPCB_LayerSetUtilsHelper.CreateLayerSet(PCB.IPCB_ServerInterfaceHelper.LayerSet(PCB.GlobalVars.PCBServer)).IncludeSignalLayers();
            var rundeckRules = PCB.IPCB_ManufacturingDRCProviderHelper.CreateRuleList(drcProvider);
            // The rule's limit is the trace width in mils converted to board coordinates.
            PCB.IPCB_ManufactruingRuleListHelper.AddManufacturingRule(rundeckRules, TPCB_ManufacturingRuleKind.ConflictingCopper, layerSet, EDP.Utils.MilsToCoord(minTraceWidthMil));
            var report = PCB.IPCB_ManufacturingDRCProviderHelper.RunDRC(drcProvider, rundeckRules);

            if (report is not null)
            {
                // Walks the report in order and filters by rule kind, since the report entries are
                // read back through their rule kind.
                for (var i = 0; i < report.GetCount(); i++)
                {
                    var violation = PCB.IPCB_ManufacturingViolationReportHelper.GetViolations(report, i);
                    if (PCB.IPCB_ManufacturingViolationHelper.GetRuleKind(violation) == TPCB_ManufacturingRuleKind.ConflictingCopper)
                    {
                        yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MinTraceWidthViolationCaption, ViolationSeverity.Error)
                        {
                            Value = new LengthValue(minTraceWidthMil, LengthUnit.Mil).ToString(),
                            Action = () =>
                            {
                                // Highlights the specific DRC entry captured for this iteration,
                                // so the link shows the first offending spot found.
                                drcProvider.HighlightViolation(violation, true);
                                repository.ReportFeature("Clicked", "ViolationLink");
                            },
                            ActionName = Resources.ViewAction,
                        };
                        // Stops after the first match, so a board with many narrow traces still
                        // yields a single error.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs a DRC with one minimum-hole-size rule and yields only the first HoleSize entry in
        /// the report.
        /// </summary>
        private IEnumerable<IViolationInfo> GetMinHoleSizeViolations(IPCB_ManufacturingDRCProvider drcProvider, IRepository repository)
        {
            var ruleHole = PCB.IPCB_ServerInterfaceHelper.PCBRuleFactory(PCB.GlobalVars.PCBServer, TRuleKind.eRule_MaxMinHoleSize) as IPCB_MaxMinHoleSizeConstraint;
            ruleHole.SetState_MinLimit(EDP.Utils.MilsToCoord(minHoleSizeMil));
            // The maximum is set to int.MaxValue so that, in practice, only the minimum limit can
            // flag a hole.
            ruleHole.SetState_MaxLimit(int.MaxValue);
            var rundeckRules = PCB.IPCB_ManufacturingDRCProviderHelper.CreateRuleList(drcProvider);
            rundeckRules.AddPCBRule(ruleHole);
            var report = PCB.IPCB_ManufacturingDRCProviderHelper.RunDRC(drcProvider, rundeckRules);

            if (report is not null)
            {
                for (var i = 0; i < report.GetCount(); i++)
                {
                    var violation = PCB.IPCB_ManufacturingViolationReportHelper.GetViolations(report, i);
                    if (PCB.IPCB_ManufacturingViolationHelper.GetRuleKind(violation) == TPCB_ManufacturingRuleKind.HoleSize)
                    {
                        yield return new ViolationInfo(Resources.GeneralLimitationsGroup, Resources.MinHoleSizeViolationCaption, ViolationSeverity.Error)
                        {
                            Value = new LengthValue(minHoleSizeMil, LengthUnit.Mil).ToString(),
                            Action = () =>
                            {
                                drcProvider.HighlightViolation(violation, true);
                                repository.ReportFeature("Clicked", "ViolationLink");
                            },
                            ActionName = Resources.ViewAction,
                        };
                        // As with trace width, one error stands for any number of undersized
                        // holes.
                        break;
                    }
                }
            }
        }

        private IEnumerable<IViolationInfo> GetViaUnderSMDViolations(IPCB_ManufacturingDRCProvider drcProvider)
        {
            var rule = PCB.IPCB_ServerInterfaceHelper.PCBRuleFactory(PCB.GlobalVars.PCBServer, TRuleKind.eRule_ViasUnderSMD) as IPCB_ViasUnderSMDConstraint;
            rule.SetState_Allowed(false);
            var rundeckRules = PCB.IPCB_ManufacturingDRCProviderHelper.CreateRuleList(drcProvider);
            rundeckRules.AddPCBRule(rule);
            var report = PCB.IPCB_ManufacturingDRCProviderHelper.RunDRC(drcProvider, rundeckRules);

            if (report is not null)
            {
                for (var i = 0; i < report.GetCount(); i++)
                {
                    var violation = PCB.IPCB_ManufacturingViolationReportHelper.GetViolations(report, i);
                    if (PCB.IPCB_ManufacturingViolationHelper.GetRuleKind(violation) == TPCB_ManufacturingRuleKind.HoleSize)
                    {
                        var violationCaption = $"{Resources.ViaUnderSMDPadViolationCaption} ({report.GetCount()})";
                        yield return new ViolationInfo(Resources.GeneralLimitationsGroup, violationCaption, ViolationSeverity.Warning)
                        {
                            Value = "",
                        };
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Groups the two DRC-based checks; it is not itself an iterator, so it returns at once,
        /// and the DRC runs happen only when the concatenated sequence is enumerated.
        /// </summary>
        private IEnumerable<IViolationInfo> GetManufacturingRuleViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            if (projectInfo?.ProjectDesignData is null) return Enumerable.Empty<IViolationInfo>();

            // The board object is used directly as the DRC provider for both runs.
            var drcProvider = board as IPCB_ManufacturingDRCProvider;
            return GetMinTraceWidthViolations(drcProvider, repository)
                .Concat(GetMinHoleSizeViolations(drcProvider, repository));
        }

        /// <summary>
        /// Builds the full result by concatenation, so the output lists layer count first and
        /// placements last, in the order written below.
        /// </summary>
        private IEnumerable<IViolationInfo> GetGeneralViolations(IProjectInfo projectInfo, IProject project, IPCB_Board board, IRepository repository)
        {
            // Without a loaded board or project no check runs, which also guarantees a non-null
            // board for the action closures in the checks.
            if (board is null || project is null) return Enumerable.Empty<IViolationInfo>();

            return GetLayerCountViolations(projectInfo, project, board, repository)
                .Concat(GetBoardSizeViolations(projectInfo, project, board, repository))
                .Concat(GetSurfaceFinishViolations(projectInfo, project, board, repository))
                .Concat(GetCopperWeightViolations(projectInfo, project, board, repository))
                .Concat(GetBoardThicknessViolations(projectInfo, project, board, repository))
                .Concat(GetRigidFlexViolations(projectInfo, project, board, repository))
                .Concat(GetHoleViolations(projectInfo, project, board, repository))
                .Concat(GetMinComponentPitchViolations(projectInfo, project, board, repository))
                .Concat(GetManufacturingRuleViolations(projectInfo, project, board, repository))
                .Concat(GetMaxUniqueComponentsViolations(projectInfo, project, board, repository))
                .Concat(GetMaxTotalPlacementsViolations(projectInfo, project, board, repository));
        }

        /// <summary>
        /// Returns an already-completed task; no work runs asynchronously, and the checks
        /// themselves run only when the caller enumerates the sequence.
        /// </summary>
        public Task<IEnumerable<IViolationInfo>> ValidateDesign(IProjectInfo projectInfo, IRepository repository)
        {
            // Both stay null when no board path is given, which leads GetGeneralViolations to
            // return an empty sequence.
            IProject project = null;
            IPCB_Board board = null;

            if (!string.IsNullOrEmpty(projectInfo.PCBBoardDocumentPath))
            {
                // Either element of the returned pair may be null, so the null-conditional calls
                // leave project or board null instead of throwing.
                var (doc, serverDoc) = DxpHelper.LoadServerDocument(projectInfo.PCBBoardDocumentPath);
                project = doc?.DM_Project();
                board = serverDoc?.GetPCBBoard();
            }

            // Wraps the lazy sequence unevaluated; every enumeration by the caller repeats the
            // checks and both DRC runs.
            return Task.FromResult(GetGeneralViolations(projectInfo, project, board, repository));
        }
    }
}
