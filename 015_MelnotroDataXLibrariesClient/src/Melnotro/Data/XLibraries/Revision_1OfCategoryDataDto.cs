namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries {
    
    /// <summary>
    /// There are no comments for Revision_1OfCategoryDataDto in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Revision_1OfCategoryDataDto")]
    internal class Revision_1OfCategoryDataDto {
        
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private CategoryDataDto _Item;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private int _ChangeSetId;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private System.DateTimeOffset _Date;
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        
        /// <summary>
        /// Create a new Revision_1OfCategoryDataDto object.
        /// </summary>
        /// <param name="item">Initial value of Item.</param>
        /// <param name="changeSetId">Initial value of ChangeSetId.</param>
        /// <param name="date">Initial value of Date.</param>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static Revision_1OfCategoryDataDto CreateRevision_1OfCategoryDataDto(CategoryDataDto item, int changeSetId, System.DateTimeOffset date) {
            Revision_1OfCategoryDataDto revision_1OfCategoryDataDto = new Revision_1OfCategoryDataDto();
            if ((item == null)) {
                throw new System.ArgumentNullException("item");
            }
            revision_1OfCategoryDataDto.Item = item;
            revision_1OfCategoryDataDto.ChangeSetId = changeSetId;
            revision_1OfCategoryDataDto.Date = date;
            return revision_1OfCategoryDataDto;
        }
        
        /// <summary>
        /// There are no comments for Property Item in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Item")]
        public virtual CategoryDataDto Item {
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
