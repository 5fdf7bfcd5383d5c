/*
 * Adds prototype lookup, renaming and a property-existence check to the generic proxy for NX
 * assembly components.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using NXOpen;
using NXOpen.Assemblies;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public interface INxComponentProxy : IMcadComponentProxy<Component>, IComponentProxy
    {
        bool TryGetInstancePrototype(out Part prototype);

        void SetName(string name);

        bool HasProperty(string name);
    }
}
