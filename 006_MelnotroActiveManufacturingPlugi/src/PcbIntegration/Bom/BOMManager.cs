/*
 * Factory that chooses a bill-of-materials builder by source: a project, a board object, or a
 * schematic-based builder fed either a project or a board document. Each call returns a new
 * instance, and nothing is cached between calls.
 */
using System.Collections.Generic;
using EDP;
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    class BOMManager
    {
        public IBom GetBomForProject(IProject project, IList<string> groupBy)
        {
            return new ProjectBom(project, groupBy);
        }

        public IBom GetBomForPcb(IPCB_Board board, IList<string> groupBy)
        {
            return new PcbBom(board, groupBy);
        }

        public IBom GetBomForProjectBySchema(IProject project, IList<string> groupBy)
        {
            return new SchemaBom(project, groupBy);
        }

        /// <summary>
        /// Takes a board document rather than a board object, and passes it to the same
        /// schematic-based builder as the project variant.
        /// </summary>
        public IBom GetBomForPcbBySchema(IDocument pcbDoc, IList<string> groupBy)
        {
            return new SchemaBom(pcbDoc, groupBy);
        }
    }
}
