/*
 * Builds board design data for a project and PCB board through a PcbExporter. The exporter is
 * created directly, so its own imports are satisfied through the composition service before it
 * runs. The result's coordinate system translation is then inverted and applied to it. When the
 * exporter reports disabled layers among the split lines, a warning is both added to the caller's
 * issue list and logged. The three imported services must be composed before GetDesignData is
 * called.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Platform.Properties;
using EDP;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform.Board
{
    public class BoardWrapper
    {
        public BoardDesignData GetDesignData(IProject doc, IPCB_Board board, ServerSettingsLazyCache serverSettingsLazyCache, DesignDataConfiguration designDataConfiguration, List<IssueDescriptor> issues)
        {
            var exporter = new PcbExporter(doc, board, false, PlatformFlavor.Server, serverSettingsLazyCache);
            // The exporter is created with new rather than by the container, so its imports stay
            // unset unless they are satisfied here before GetDesignData.
            componentCompositionService.SatisfyImportsOnce(exporter);
            var  result = exporter.GetDesignData(designDataConfiguration, new ProgressUtil(null), issues, false);

            // Applies the inverse of the translation stored on the result itself, to the same
            // result object.
            boardGeometryService.ApplyCoordinateSystemTranslation(result, result.CoordinateSystemTranslation.Inversed());

            if (exporter.CheckBoardForDisableLayers(result.BoardSplitLines))
            {
                string message = LocalizedStrings.MessageDisbleLayerInStack;
                issues.Add(new IssueDescriptor { Level = Status.Warning, Message = message, LogType = LogType.MechanicalDesignExporting, ObjectType = BoardObjectType.MechanicalLayersStack });
                // The warning goes to the caller's list with the mechanical export log type, and
                // to the log with LogType.NotSet.
                errorHandlingService.LogWarning(message, (LogType)LogType.NotSet);
            }

            return result;
        }

        [Import] private IComponentCompositionService componentCompositionService;
        [Import] private IBoardGeometryService boardGeometryService;
        [Import] private IErrorHandlingService errorHandlingService;
    }
}
