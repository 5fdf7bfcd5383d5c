/*
 * Saved section view state that also carries the board section information.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardSectionViewState : SectionViewStateBase
    {
        public BoardSectionInformation SectionInformation { get; set; }
    }
}
