/*
 * Delegate signature for a callback receiving a saved document's path.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    public delegate void DocumentSavedEventHandler(
                string documentPath);
}
