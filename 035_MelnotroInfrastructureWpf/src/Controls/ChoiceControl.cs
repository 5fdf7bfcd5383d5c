using System.Windows;
using System.Windows.Controls;
using Melnotro.Infrastructure.Interactivity.Choice;

namespace Melnotro.Infrastructure.Wpf.Controls
{
    /// <summary>
    /// Lists the options of a choice scope. The scope's selected option, else its default, starts
    /// selected, and every selection the user makes is written back to ChoiceScope.SelectedOptionId.
    /// </summary>
    public class ChoiceControl : ListBox
    {
        private ChoiceContext choiceContext;

        public ChoiceControl()
        {
            DisplayMemberPath = nameof(IChoiceOption.DisplayName);
            SelectedValuePath = nameof(IChoiceOption.Id);
            SelectionMode = SelectionMode.Single;
        }

        public ChoiceContext ChoiceContext
        {
            get { return choiceContext; }
            set
            {
                choiceContext = value;
                var scope = value?.ChoiceScope;
                ItemsSource = scope?.Options;
                if (scope != null)
                {
                    SelectedValue = scope.SelectedOptionId ?? scope.DefaultOptionId;
                    scope.SelectedOptionId = SelectedValue;
                }
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (choiceContext?.ChoiceScope != null)
                choiceContext.ChoiceScope.SelectedOptionId = SelectedValue;
        }
    }
}
