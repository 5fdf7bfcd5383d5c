namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Side of the collaboration a design revision belongs to (ECAD or MCAD) and the repository kinds the hosts report.
    /// </summary>
    public enum RepositoryDomain
    {
        ECAD,
        MCAD,
        Collaboration,
        Documents,
        Ecad,
        FlexDataManagement,
        Fusion,
        Hosting,
        ManagedProject,
        Mcad,
        Mechanical,
        Primary,
        Solidworks,
        Windows
    }
}
