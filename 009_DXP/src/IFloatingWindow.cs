/*
 * Controls a floating window's transparency by starting and ending it and setting an int level,
 * and reports the window's handle and visibility.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFloatingWindow
    {
        [DispId(141)]
        uint GetHandle();

        [DispId(142)]
        void InitTransparent();

        [DispId(143)]
        void DoneTransparent();

        [DispId(144)]
        void SetTransparencyLevel(int argValue);

        [DispId(145)]
        bool GetVisible();
    }
}
