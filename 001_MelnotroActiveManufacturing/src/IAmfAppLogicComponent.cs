using Melnotro.Infrastructure.Components;
using Melnotro.ActiveManufacturing.Components;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// The application logic component as the host loads it: a component that creates applications.
    /// </summary>
    public interface IAmfAppLogicComponent : IComponent, IAmfAppLogic
    {
    }
}
