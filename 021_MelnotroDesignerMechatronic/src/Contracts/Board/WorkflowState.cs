namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Send/receive exchange state of a design; None until an exchange starts.
    /// </summary>
    public enum WorkflowState
    {
        None
    }
}
