/*
 * Looks up a named state group for a primitive class, adding it when absent.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Preferences;

public interface IViewGroupService
{
    StateGroupDefenition GetOrAddStateGroupDefenitionByName(string primitiveClass, string groupName);
}
