namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    /// <summary>
    /// There are no comments for Revision_1OfLibraryDependencyDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfLibraryDependencyDataDto")]
    internal class Revision_1OfLibraryDependencyDataDto {
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private LibraryDependencyDataDto _Item;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ChangeSetId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _Date;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        /// <summary>
        /// Create a new Revision_1OfLibraryDependencyDataDto object.
        /// </summary>
        /// <param name="item">Initial value of Item.</param>
        /// <param name="changeSetId">Initial value of ChangeSetId.</param>
        /// <param name="date">Initial value of Date.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfLibraryDependencyDataDto CreateRevision_1OfLibraryDependencyDataDto(LibraryDependencyDataDto item, int changeSetId, System.DateTimeOffset date) {
            Revision_1OfLibraryDependencyDataDto revision_1OfLibraryDependencyDataDto = new Revision_1OfLibraryDependencyDataDto();
            if ((item == null)) {
                throw new System.ArgumentNullException("item");
            }
            revision_1OfLibraryDependencyDataDto.Item = item;
            revision_1OfLibraryDependencyDataDto.ChangeSetId = changeSetId;
            revision_1OfLibraryDependencyDataDto.Date = date;
            return revision_1OfLibraryDependencyDataDto;
        }
        /// <summary>
        /// There are no comments for Property Item in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual LibraryDependencyDataDto Item {
            get {
                return this._Item;
            }
            set {
                this._Item = value;
            }
        }

        /// <summary>
        /// There are no comments for Property ChangeSetId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("ChangeSetId")]
        public virtual int ChangeSetId {
            get {
                return this._ChangeSetId;
            }
            set {
                this._ChangeSetId = value;
            }
        }

        /// <summary>
        /// There are no comments for Property Date in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Date")]
        public virtual System.DateTimeOffset Date {
            get {
                return this._Date;
            }
            set {
                this._Date = value;
            }
        }

        /// <summary>
        /// There are no comments for Property UserId in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
        public virtual string UserId {
            get {
                return this._UserId;
            }
            set {
                this._UserId = value;
            }
        }
    }
}
