using Melnotro.Infrastructure.Components;

namespace Melnotro.ActiveManufacturing
{
}
