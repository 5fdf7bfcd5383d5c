/*
 * Computes the primary screen's DIP-per-pixel ratio and starts the background STA threads on which
 * loading dialogs create their windows.
 */
using System.Threading;
using System.Windows;

namespace Melnotro.Controls.Wpf.Dialogs;

internal static class DialogServiceHelper
{
    public static double GetScreenScaleFactor()
    {
        var width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        // For example, 1280 DIPs over 1920 pixels gives about 0.667.
        var currentDpi = SystemParameters.FullPrimaryScreenWidth / width;

        return currentDpi;
    }

    public static CancellationTokenSource? StartDialogThread(ThreadStart windowFactory)
    {
        var thread = new Thread(windowFactory);
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;

        thread.Start();
        
        return new CancellationTokenSource();
    }
}
