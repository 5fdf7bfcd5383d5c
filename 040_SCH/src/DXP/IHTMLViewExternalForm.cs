/*
 * Controls navigation and new-window behaviour for an HTML view. Each getter's DispId is one lower
 * than its setter's, even though it is declared after it, which shows that binding follows the ids
 * and not the member order.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLViewExternalForm
    {
        [DispId(681)] void SetCtrlClickInNewWindow(bool argValue);
        [DispId(680)] bool GetCtrlClickInNewWindow();
        [DispId(682)] void NavigateTo(string argURL);
        [DispId(797)] void SetAlwaysInNewWindow(bool argValue);
        [DispId(796)] bool GetAlwaysInNewWindow();


    }
}
