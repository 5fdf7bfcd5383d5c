/*
 * Exposes a component's display name and whether it uses a 3D model from AdLibrary.
 */
namespace Melnotro.Designer.Mechatronic.Contracts;

public interface IComponentProxy
{
    bool GetIsUses3dModelFromAdLibrary();
    string GetDisplayName();
}
