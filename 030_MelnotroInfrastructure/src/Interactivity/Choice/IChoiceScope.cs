using System.Collections.Generic;
using System.ComponentModel;

namespace Melnotro.Infrastructure.Interactivity.Choice
{
    public interface IChoiceScope
    {
        string DisplayName { get; }
        string Description { get; }
        IHelpTopic HelpTopic { get; set; }

        /// <summary>
        /// Adds a special visual.
        /// </summary>
        object Details { get; }

        IReadOnlyList<IChoiceOption> Options { get; }

        /// <summary>
        /// Specifies the default option.
        /// </summary>
        object DefaultOptionId { get; }

        /// <summary>
        /// Specifies the default option for an automatic choice.
        /// </summary>
        object DefaultAutomaticOptionId { get; }

        /// <summary>
        /// When true, DefaultAutomaticOptionId may be chosen without asking the user.
        /// </summary>
        bool PreferAutomaticChoice { get; }

        /// <summary>
        /// Holds the Id of an option in Options; the setter records the user's pick.
        /// </summary>
        object SelectedOptionId { get; set; }
    }
}
