namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Instanticates a custom UI form, such as the Collaboration UI. Instantiate
    /// only those forms that can't be implemented solely in C#. Most forms should be
    /// nice to also use a generic function such as CreateUiForm.
    /// 
    /// Note that such functions/forms might only be supported on a dot-net/VB
    /// hosting environments (not the native/C++ clients).
    /// </summary>
    public interface IUiFactory
    {
        /// <summary>
        /// Creates Collaboration UI form
        /// </summary>
        object CreateCollaborationUi ( CollaborationUiConfiguration configuration );

        /// <summary>
        /// Creates a new "UI-form".
        /// </summary>
        object CreateUiForm(UiFormType formType, object viewModel);

    }
}
