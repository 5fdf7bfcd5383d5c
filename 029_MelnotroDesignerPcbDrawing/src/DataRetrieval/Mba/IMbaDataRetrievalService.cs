/*
 * Declares the MBA data-filling contract. Three methods fill an MbaView, an MbaSectionView or a
 * BoardRealisticView from a RetrieveDataContext and return a bool, and a fourth returns a
 * configuration string for an IServerDocument.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using DXP;

namespace Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;

/// <summary>
///     Заполняет данные для вида MBA.
/// </summary>
public interface IMbaDataRetrievalService
{
    bool RetrieveBoardInformationForMbaView(RetrieveDataContext context, MbaView item);
    bool RetrieveBoardInformationForMbaSectionView(RetrieveDataContext context, MbaSectionView item);
    bool RetrieveBoardInformationForBoardRealisticView(RetrieveDataContext context, BoardRealisticView view);
    string GetCurrentViewConfiguration(IServerDocument document);
}
