/*
 * Exposes one accessor through which callers obtain the component composition service.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

public interface IComponentCompositionContainer
{
    IComponentCompositionService GetComponentCompositionService();
}
