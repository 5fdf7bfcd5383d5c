/*
 * Declares the harness data-filling contract. Four methods take a shared RetrieveDataContext and
 * one target (a wiring diagram view, a layout drawing view, a wiring list or a connection table)
 * and return a bool. Two further void methods update a component projection from a BoardComponent
 * and process document parameters.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;

/// <summary>
///     Заполняет данные для харнеса.
/// </summary>
public interface IHarnessDataRetrievalService
{
    bool RetrieveBoardInformationForWiringDiagram(RetrieveDataContext context, WiringDiagramView item);
    bool RetrieveBoardInformationForLayoutDrawing(RetrieveDataContext context, LayoutDrawingView item);
    bool RetrieveBoardInformationForWiringList(RetrieveDataContext context, WiringList item);
    bool RetrieveBoardInformationForConnectionTable(RetrieveDataContext context, ConnectionTable item);
    void UpdateHarnessComponentProjection(RetrieveDataContext context, ComponentProjection data, BoardComponent component);
    void ProcessHarnessParameters(RetrieveDataContext context, DocumentParameters docParams);
}
