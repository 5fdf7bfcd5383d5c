/*
 * Delegate signature for a callback receiving a document's name and path.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    public delegate void DocumentActivatedEventHandler(
                string documentName,
                string documentPath);
}
