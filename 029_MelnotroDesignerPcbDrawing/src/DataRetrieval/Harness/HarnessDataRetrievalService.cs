using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;

/// <summary>
/// The harness side of board data retrieval, which BoardDataRetrievalService hands harness items and
/// parameters to. The harness design (wiring, layout, connections) is the host harness server's,
/// reached through host interfaces that no part declares; so no harness data is retrieved here: the
/// harness items stay without data (false), and harness documents get no parameters of their own.
/// </summary>
[Export(typeof(IHarnessDataRetrievalService))]
internal class HarnessDataRetrievalService : IHarnessDataRetrievalService
{
    public bool RetrieveBoardInformationForWiringDiagram(RetrieveDataContext context, WiringDiagramView item) => false;

    public bool RetrieveBoardInformationForLayoutDrawing(RetrieveDataContext context, LayoutDrawingView item) => false;

    public bool RetrieveBoardInformationForWiringList(RetrieveDataContext context, WiringList item) => false;

    public bool RetrieveBoardInformationForConnectionTable(RetrieveDataContext context, ConnectionTable item) => false;

    public void UpdateHarnessComponentProjection(RetrieveDataContext context, ComponentProjection data, BoardComponent component)
    {
    }

    public void ProcessHarnessParameters(RetrieveDataContext context, DocumentParameters docParams)
    {
    }
}
