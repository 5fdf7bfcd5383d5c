using Melnotro.Infrastructure.Components;
using Melnotro.ActiveManufacturing.Components;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// The application UI component as the host loads it: a component that creates application UIs.
    /// </summary>
    public interface IAmfAppUIComponent : IComponent, IAmfAppUI
    {
    }
}
