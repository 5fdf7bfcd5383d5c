#region Usings

using System;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Library descriptor class.
    /// </summary>
    public class XLibraryReference : IXLibraryReference
    {
        public XLibraryReference()
        { }

        /// <summary>
        /// Copies every property; uri and isReadOnly override the source only when given.
        /// </summary>
        public XLibraryReference(IXLibraryReference copyFrom, Uri uri = null, bool? isReadOnly = null)
        {
            this.Id = copyFrom.Id;
            this.WorkspaceId = copyFrom.WorkspaceId;
            this.KindId = copyFrom.KindId;
            this.Name = copyFrom.Name;
            this.Uri = uri ?? copyFrom.Uri;
            this.IsReadOnly = isReadOnly ?? copyFrom.IsReadOnly;
        }

        #region IXLibraryDescriptor Implementation

        /// <summary>
        /// Library ID.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Library project workspace ID
        /// </summary>
        public Guid WorkspaceId { get; set; }

        /// <summary>
        /// Library type kind.
        /// </summary>
        public Guid KindId { get; set; }

        /// <summary>
        /// Library name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Absolute URI reference to the library.
        /// </summary>
        public Uri Uri { get; set; }

        /// <summary>
        /// Is library read-only?
        /// </summary>
        public bool IsReadOnly { get; set; }

        #endregion
    }
}
