using System.Windows;
using Melnotro.Infrastructure.Data.Conflicts;

namespace Melnotro.Infrastructure.Wpf.Controls.Implementation
{
    /// <summary>
    /// One resolve option as listed by the conflict selectors. IsSelected is a dependency property,
    /// so the selector can watch the item the user ticks.
    /// </summary>
    public class ResolveOptionItem : DependencyObject
    {
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected",
                typeof(bool),
                typeof(ResolveOptionItem),
                new PropertyMetadata(false));

        public IConflictResolveOption ResolveOption { get; set; }

        public object Id { get; set; }

        public string Description { get; set; }

        public bool IsDefault { get; set; }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
    }
}
