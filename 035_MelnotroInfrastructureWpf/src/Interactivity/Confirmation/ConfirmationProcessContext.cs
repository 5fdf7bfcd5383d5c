namespace Melnotro.Infrastructure.Interactivity.Confirmation
{
    /// <summary>
    /// Asks the user to confirm; Result holds the answer, and a Result set beforehand is offered as
    /// the default.
    /// </summary>
    public class ConfirmationProcessContext : IInteractiveProcessContext
    {
        public ConfirmationProcessContext(string displayName, string description, ConfirmationResult? result = null)
        {
            DisplayName = displayName;
            Description = description;
            Result = result;
        }

        public string DisplayName { get; }

        public string Description { get; }

        public ConfirmationResult? Result { get; set; }
    }
}
