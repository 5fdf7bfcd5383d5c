#region Usings

using System;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Library descriptor class.
    /// </summary>
    public class XLibraryDirectoryReference : IXLibDirectoryReference
    {
        #region IXLibDirectoryReference Implementation

        /// <summary>
        /// Library directroy name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Absolute URI reference to the library directroy.
        /// </summary>
        public Uri Uri { get; set; }

        /// <summary>
        /// Directory is read-only
        /// </summary>
        public bool IsReadOnly { get; set; }

        #endregion
    }
}
