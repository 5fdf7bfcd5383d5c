/*
 * Describes one completion entry: its displayed name, image name and description, the Text it
 * stands for, a ParsePattern matched against content IDs, a Parent/Children tree, a Priority and
 * an action command.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.AutoComplete.Model
{
    public interface IIntelliSenseSourceObject
    {
        string ImageVisualName { get; }
        string Name { get; }
        string ParsePattern { get; }
        IIntelliSenseSourceObject Parent { get; }
        IEnumerable<IIntelliSenseSourceObject> Children { get; }
        ICommand ActionCommand { get; }
        string Text { get; }
        double Priority { get; }
        string Description { get; }
    }
}
