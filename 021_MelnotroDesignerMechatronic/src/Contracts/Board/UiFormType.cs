namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Dialog a UI factory is asked to create.
    /// </summary>
    public enum UiFormType
    {
        Browse,
        CreateProject,
        Projects,
        ProjectsBrowser,
        SSO,
        SSOLogin,
        SelectProject
    }
}
