namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum DocumentKind
    {
        Pcb,
        /// <summary>
        /// The member name Assemly is used as spelled.
        /// </summary>
        Assemly,
        Part,
        Unknown
    }

    /// <summary>
    /// Names the applications that exchange board data.
    /// </summary>
    public enum SupportedApplication
    {
        MelnotroDesigner,
        SolidWorks,
        Melnotro_Designer
    }
}
