/*
 * Single Initialize step. IRenderItem inherits it, and IDialogViewModel declares its own.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface IInitializable
    {
        void Initialize();
    }
}
