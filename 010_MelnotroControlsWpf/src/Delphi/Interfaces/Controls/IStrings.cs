using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Controls
{
    /// <summary>
    /// Defines the interface for a strings control   
    /// </summary>
    /// <remarks>
    /// This interface provides strings component functionality for creating string collections with item access, 
    /// object storage, update management, and integration with Melnotro Designer's controller infrastructure 
    /// for string collection management and data storage.
    /// </remarks>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F07C979F-E8A4-44BF-961F-B5BEAA984CCC")]
    public interface IStrings
    {
        /// <summary>
        /// Items are addressed by zero-based index below GetCount(). Each one is returned as a
        /// BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetItem(int index);
        
        /// <summary>
        /// Pairs a string with an opaque pointer that is stored as given. The return value is an
        /// int, which GetObject reads back by index.
        /// </summary>
        int AddObject([In, MarshalAs(UnmanagedType.BStr)] string str, [In] IntPtr obj);
        
        IntPtr GetObject(int index);
      
        void Clear();
      
        /// <summary>
        /// BeginUpdate and EndUpdate are meant to be called in pairs around batches of changes.
        /// </summary>
        void BeginUpdate();
     
        void EndUpdate();

        int GetCount();
    }
}
