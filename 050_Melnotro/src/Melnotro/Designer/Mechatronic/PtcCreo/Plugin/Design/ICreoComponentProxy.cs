/*
 * Creo assembly-component proxy that also exposes a component type identifier.
 */
using Melnotro.Designer.Mechatronic.Plugin.Common;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

public interface ICreoComponentProxy : IMcadComponentProxy<ProAssemblyComponent>
{
    string ComponentTypeId { get; }
}
