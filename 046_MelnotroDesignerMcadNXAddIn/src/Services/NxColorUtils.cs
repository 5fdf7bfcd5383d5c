/*
 * Maps a packed integer color to the index of the nearest entry in the NX color table, using the
 * UF display API's closest-color lookup.
 */
using NXOpen;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    public static class NxColorUtils
    {
        public static int ConvertIntToNXColorIndex(uint color)
        {
            // Red comes from the low byte, green from the next byte and blue from the third. Each
            // is scaled to 0–1 and rounded to three places, so 0x0000FF gives r=1.0, g=0, b=0.
            double r = System.Math.Round((color & 0xFF) / 255.0, 3);
            double g = System.Math.Round(((color >> 8) & 0xFF) / 255.0, 3);
            double b = System.Math.Round(((color >> 16) & 0xFF) / 255.0, 3);

            double[] colorArray = new double[] { r, g, b };

            UFDisp uFDisp = UFSession.GetUFSession().Disp;
            int mode = 0;
            int closestNxColor = 0;
            int method = 1;
            // If the display API is unavailable, the lookup is skipped and the method returns
            // index 0.
            if (uFDisp != null)
            {
                uFDisp.AskClosestColor(mode, colorArray, method, out closestNxColor);
            }

            return closestNxColor;
        }
    }
}
