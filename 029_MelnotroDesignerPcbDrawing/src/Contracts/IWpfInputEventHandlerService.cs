/*
 * Accepts IWpfInputEventHandler instances for registration.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal interface IWpfInputEventHandlerService
    {
        void RegisterInputHandler(IWpfInputEventHandler handler);
    }
}
