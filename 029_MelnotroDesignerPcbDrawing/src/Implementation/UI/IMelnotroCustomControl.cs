/*
 * Declares an interface for controls that can turn their own custom drawing on and off.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.UI
{
    interface IMelnotroCustomControl
    {
        void DisableCustomDraw();

        void EnableCustomDraw();
    }
}
