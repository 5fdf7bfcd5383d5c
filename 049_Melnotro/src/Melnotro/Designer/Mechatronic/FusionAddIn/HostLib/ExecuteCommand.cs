/*
 * Delegate signature for a callback taking one string argument.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    public delegate void ExecuteCommand(string @object);
}
