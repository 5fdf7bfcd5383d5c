using System.ComponentModel;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Preferences;

/// <summary>
/// Only DataMember members are serialized: GroupName, IsExpanded and Height. PrimitiveClass and
/// SuppressNotification are not.
/// </summary>
[DataContract]
public class StateGroupDefenition : INotifyPropertyChanged
{
    private bool isExpanded;
    private double height;

    public event PropertyChangedEventHandler? PropertyChanged;

    public StateGroupDefenition()
    {
    }

    public StateGroupDefenition(string groupName, bool isExpanded)
    {
        GroupName = groupName;
        // Sets the field rather than the property, so construction raises no PropertyChanged.
        this.isExpanded = isExpanded;
    }

    /// <summary>
    ///     Class type of primitives included in state group
    /// </summary>
    public string? PrimitiveClass { get; set; }

    [DataMember]
    public string GroupName { get; set; }

    /// <summary>
    /// While true, the setters still store new values but raise no PropertyChanged.
    /// </summary>
    public bool SuppressNotification { get; set; }

    /// <summary>
    ///     Determines if group is expanded in the View of allowed primitives
    /// </summary>
    [DataMember]
    public bool IsExpanded
    {
        get => isExpanded;
        set
        {
            // An equal value returns early, so listeners hear only real changes.
            if (value == isExpanded)
                return;

            isExpanded = value;

            if (!SuppressNotification)
                OnPropertyChanged("IsExpanded");
        }
    }

    /// <summary>
    ///     Determines a Height of the Group
    /// </summary>
    [DataMember]
    public double Height
    {
        get => height;
        set
        {
            if (value == height)
                return;

            height = value;

            if (!SuppressNotification)
                OnPropertyChanged("Height");
        }
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
