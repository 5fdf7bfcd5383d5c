/*
 * Bill-of-materials contracts: a manager builds an IBom from a project, board or document, grouped
 * by the given parameter names. Each bom lists items, each item holds its components, and values
 * are read by parameter name at both levels.
 */
using EDP;
using PCB;
using System.Collections.Generic;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    public enum BomSource
    {
        Project,
        Pcb,
        Excel,
        Amf
    }

    /// <summary>
    /// Parameter names for designator and quantity lookups.
    /// </summary>
    public static class Const
    {
        public const string DesignatorParamName = "Designator";
        public const string QuantityParamName = "Quantity";
    }

    public interface IBomManager
    {
        IBom GetBomForProject(IProject project, IList<string> groupBy);
        IBom GetBomForPcb(IPCB_Board board, IList<string> groupBy);
        IBom GetBomForProjectBySchema(IProject project, IList<string> groupBy);
        IBom GetBomForPcbBySchema(IDocument pcbDoc, IList<string> groupBy);
    }

    public interface IBom
    {
        IList<string> ParamNames { get; }
        IList<IBomItem> Items { get; }
        IList<string> GroupBy { get; }
        /// <summary>
        /// Tells which BomSource kind produced this bom.
        /// </summary>
        BomSource Source { get; }
    }

    public interface IBomItem
    {
        IList<IBomComponent> Components { get; }
        string GetParamValue(string paramName);
    }

    public interface IBomComponent
    {
        string Designator { get; }
        string GetParamValue(string paramName);
    }
}
