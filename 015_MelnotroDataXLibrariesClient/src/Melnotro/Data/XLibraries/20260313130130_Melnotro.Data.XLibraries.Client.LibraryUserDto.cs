namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    [Microsoft.OData.Client.OriginalNameAttribute("LibraryUserDto")]
    internal class LibraryUserDto
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private string _UserId;
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        private global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryUserRole _Role;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        public static LibraryUserDto CreateLibraryUserDto(string userId, global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryUserRole role)
        {
            return new LibraryUserDto
            {
                UserId = userId,
                Role = role
            };
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("UserId")]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "#VersionNumber#")]
        [Microsoft.OData.Client.OriginalNameAttribute("Role")]
        public virtual global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryUserRole Role
        {
            get
            {
                return this._Role;
            }
            set
            {
                this._Role = value;
            }
        }
    }
}
