namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    #region Namespaces
    using System;
    using Microsoft.OData.Client;
    using System.CodeDom.Compiler;
    #endregion
    
    /// <remarks>
    /// There are no comments for Melnotro.Data.XLibraries.RevisionDto`1[[Melnotro.Data.XLibraries.EntityExtensionDataDto]] in the schema.
    /// </remarks>
    [OriginalName("Revision_1OfEntityExtensionDataDto")]
    internal class Revision_1OfEntityExtensionDataDto
    {
        /// <remarks>
        /// There are no comments for Item in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDataDto _Item;
        
        /// <remarks>
        /// There are no comments for ChangeSetId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ChangeSetId;
        
        /// <remarks>
        /// There are no comments for Date in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::System.DateTimeOffset _Date;
        
        /// <remarks>
        /// There are no comments for UserId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        
        /// <remarks>
        /// There are no comments for Melnotro.Data.XLibraries.RevisionDto`1[[Melnotro.Data.XLibraries.EntityExtensionDataDto]] in the schema.
        /// </remarks>
        /// <param name="item">
        /// Initial value of the <see cref="Item" /> property.
        /// </param>
        /// <param name="changeSetId">
        /// Initial value of the <see cref="ChangeSetId" /> property.
        /// </param>
        /// <param name="date">
        /// Initial value of the <see cref="Date" /> property.
        /// </param>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfEntityExtensionDataDto CreateRevision_1OfEntityExtensionDataDto(global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDataDto item, int changeSetId, global::System.DateTimeOffset date)
        {
            Revision_1OfEntityExtensionDataDto revision_1OfEntityExtensionDataDto = new Revision_1OfEntityExtensionDataDto();
            if ((item == null))
            {
                throw new global::System.ArgumentNullException("item");
            }
            revision_1OfEntityExtensionDataDto.Item = item;
            revision_1OfEntityExtensionDataDto.ChangeSetId = changeSetId;
            revision_1OfEntityExtensionDataDto.Date = date;
            return revision_1OfEntityExtensionDataDto;
        }
        
        /// <remarks>
        /// There are no comments for Property Item in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Item")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDataDto Item
        {
            get
            {
                return this._Item;
            }
            set
            {
                this._Item = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property ChangeSetId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("ChangeSetId")]
        public virtual int ChangeSetId
        {
            get
            {
                return this._ChangeSetId;
            }
            set
            {
                this._ChangeSetId = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property Date in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("Date")]
        public virtual global::System.DateTimeOffset Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this._Date = value;
            }
        }
        
        /// <remarks>
        /// There are no comments for Property UserId in the schema.
        /// </remarks>
        [GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [OriginalName("UserId")]
        public virtual string UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
            }
        }
    }
}
