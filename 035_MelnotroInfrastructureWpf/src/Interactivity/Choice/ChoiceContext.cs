namespace Melnotro.Infrastructure.Interactivity.Choice
{
    /// <summary>
    /// Asks the user to pick one option of a choice scope; the pick is left in
    /// ChoiceScope.SelectedOptionId (null when the user cancels).
    /// </summary>
    public class ChoiceContext : IInteractiveProcessContext
    {
        public ChoiceContext(IChoiceScope choiceScope)
        {
            ChoiceScope = choiceScope;
        }

        public IChoiceScope ChoiceScope { get; }

        public string DisplayName => ChoiceScope.DisplayName;

        public string Description => ChoiceScope.Description;
    }
}
