using Melnotro.Designer.Mechatronic.Contracts.UI;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The question shown when a board has many components: the user's choice is kept in ActionSelected.
    /// </summary>
    public class ComponentsAmountQuestionVM : ViewModelBase
    {
        public ComponentsAmountQuestionResult ActionSelected { get; set; }
    }
}
