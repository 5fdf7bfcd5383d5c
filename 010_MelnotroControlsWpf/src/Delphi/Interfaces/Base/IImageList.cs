/*
 * COM contract for an image list. Add takes a native bitmap handle and returns an int, Delete
 * removes an entry by index, and the image height and width can be read and set.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Common;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("366EEC53-4C30-432F-8BC2-BCD195870C20")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageList
    {
        int Add(IntPtr hbitmap);
        void Delete(int index);

        int GetCount();

        int GetHeight();
        void SetHeight(int value);

        int GetWidth();
        void SetWidth(int value);
    }
}
