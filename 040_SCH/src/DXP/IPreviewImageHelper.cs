/*
 * Converts the Rect to IRect and forwards the uint DC unchanged for proportional drawing.
 */
namespace DXP;

public static class IPreviewImageHelper
{
    public static void DrawLargeImageProportional(this IPreviewImage previewimageIntf, uint argDC, Rect argRect)
    {
        IRect i = argRect;
        previewimageIntf.DrawLargeImageProportional(argDC, i);
    }
}
