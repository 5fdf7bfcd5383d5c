/*
 * Supplies runtime descriptors for the components that are installed.
 */
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Components
{
  public interface IComponentProvider
  {
    IEnumerable<RuntimeComponentDescriptor> GetInstalledComponents();
  }
}
