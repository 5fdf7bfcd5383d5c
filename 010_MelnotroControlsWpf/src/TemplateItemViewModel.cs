/*
 * Holds one template entry: its TemplateLocation and its display and group names, all fixed at
 * construction, plus a data object that GetData hands back as it was given.
 */
namespace Melnotro.Controls.Wpf;

public class TemplateItemViewModel : NotifyPropertyChangedBase, ITemplateLocationContainer
{
    private readonly object data;
    public TemplateLocation Location { get; }
    public string DisplayName { get; }
    public string GroupName { get; }

    public TemplateItemViewModel(TemplateLocation location, string displayName, string groupName, object data)
    {
        Location = location;
        DisplayName = displayName;
        GroupName = groupName;
        this.data = data;
    }

    public object GetData() => data;
}
